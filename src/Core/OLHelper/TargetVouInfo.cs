namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// A voucher type that can be raised from another by pulling its item lines.
    /// hasPostItem says whether the new voucher's postItems is fixed, and postItemVal to what.
    /// </summary>
    public class TargetVouInfo
    {
        public int vouType;
        /// <summary>
        /// none is the value a new object starts with.
        /// </summary>
        public TragetVouCondition cond;
        /// <summary>
        /// postItemVal counts only when hasPostItem is true.
        /// </summary>
        public bool isPullRev;
        public bool hasPostItem;
        public bool postItemVal;
    }
}
