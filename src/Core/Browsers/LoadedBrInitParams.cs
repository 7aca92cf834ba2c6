/*
 * Settings a report fills in and passes to LoadedBrowser.Init. By default they allow sorting,
 * filtering, computed columns and rearranging columns.
 */
namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// What a report hands to LoadedBrowser.Init before writing its lines.
    /// </summary>
    public class LoadedBrInitParams
    {
        public brColumnLayout colDef;
        public uint[] VisibleAttribs = new uint[0];
        public bool isVouList;
        public bool hasCheckboxes;
        public bool isOsDocBr;
        public int topFixedRows;
        public string entryName;
        /// <summary>
        /// Title and totals areas each default to one line.
        /// </summary>
        public int nLinesTitles = 1;
        public int nLinesTotals = 1;
        public bool canSort = true;
        public bool canFilter = true;
        public bool canAddCompCol = true;
        public bool canRearrageCols = true;
    }
}
