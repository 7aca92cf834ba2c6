namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Kind of document a custom field is read from. The values are the custom-field context
    /// types of CFContextList (1 accounts, 2 vouchers, 3 voucher entries, 5 items, 8 batches).
    /// </summary>
    public enum CFSrcType
    {
        accounts = 1,
        vouchers = 2,
        /// <summary>
        /// splits are the voucher entries, context type 3.
        /// </summary>
        splits = 3,
        items = 5,
        batches = 8
    }
}
