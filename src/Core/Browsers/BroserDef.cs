using GARTEVEX.Core.ObjList;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// The static description of a report, read by BrowserManager from the report class: the
    /// version of its settings, its options and modes, whether it takes a date range, what it
    /// needs picked before it can run, and the text of its "edit input" button.
    /// </summary>
    public class BroserDef
    {
        public string id;
        public string title;
        public string accessId;
        public int version;
        /// <summary>
        /// Empty rather than null when the report class gives no options.
        /// </summary>
        public BroserOptDef[] options = new BroserOptDef[0];
        /// <summary>
        /// Null when the report has no modes; GetCurMode then returns null.
        /// </summary>
        public BroserModeDef[] modes;
        /// <summary>
        /// A report class that sets no drt gets a date range.
        /// </summary>
        public DateRangeType drt = DateRangeType.range;
        public SelectionCriteria accIdSC;
        public SelectionCriteria accListSC;
        public SelectionCriteria grpIdSC;
        public SelectionCriteria itemIdSC;
        public SelectionCriteria godownIdSC;
        public SelectionCriteria csIdSC;
        public SelectionCriteria csGrpIdSC;
        public SelectionCriteria prListIdSC;
        /// <summary>
        /// Null when the report class names no text for its "edit input" button.
        /// </summary>
        public string userInputEditStringId;
        public bool UserInputSaveWarning;
    }
}
