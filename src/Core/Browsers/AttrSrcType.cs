namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Source of an attribute column. accounts, items and vouchers are indexes into the account,
    /// item and voucher id slots that LoadedBrowser keeps for the line being written.
    /// </summary>
    public enum AttrSrcType
    {
        /// <summary>
        /// -1 lies outside the id slots, so none never names a slot.
        /// </summary>
        none = -1,
        accounts = 0,
        items = 1,
        vouchers = 2
    }
}
