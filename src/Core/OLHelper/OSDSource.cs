namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// A type of outstanding source document a voucher can pull from. isPullClosed closes the
    /// pulled lines of the source; notInList keeps the type out of the party's pending list.
    /// </summary>
    public class OSDSource
    {
        public int type;
        public bool isPullClosed;
        public bool notInList;

        /// <summary>
        /// notInList stays false here; set it after construction to keep the type out of the list.
        /// </summary>
        public OSDSource(int type, bool isPullClosed)
        {
            this.type = type;
            this.isPullClosed = isPullClosed;
        }
    }
}
