namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Says that a column holds the id of a document whose custom fields can be added to the
    /// report: the name shown for that source and the kind of document (vouType for voucher and
    /// entry fields, -1 for every type).
    /// </summary>
    public class ColCFSrcDef
    {
        public string name;
        public CFSrcType type;
        /// <summary>
        /// -1 takes the fields of every voucher type.
        /// </summary>
        public int vouType = -1;
    }
}
