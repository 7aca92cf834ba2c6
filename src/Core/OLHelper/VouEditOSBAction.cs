namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// What an edit does to a party line's bill-wise (outstanding) details: a new line, a change
    /// of an existing one, and for a sale / purchase whether it opens a new reference, goes on
    /// account or adjusts earlier bills.
    /// </summary>
    public enum VouEditOSBAction
    {
        /// <summary>
        /// none is 0, the default until an edit sets an action.
        /// </summary>
        none,
        add_entry,
        edit_entry_change,
        add_sp_newref,
        add_sp_onacc,
        add_sp_adjust,
        edit_sp_change
    }
}
