using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Comp
{
    /// <summary>
    /// The change a session log entry (SessionDetInfo.action) records, as frmSessDetails reads it.
    /// Voucher changes are the ieSecAction voucher actions; the account and preference changes
    /// have values of their own after the ieSecAction range.
    /// </summary>
    public enum ChgLogFlag
    {
        add = ieSecAction.ADD_VOUCHER,
        edit = ieSecAction.EDIT_VOUCHER,
        delete = ieSecAction.DELETE_VOUCHER,

        /// <summary>
        /// Values are read back from stored log entries, so existing numbers must stay unchanged.
        /// </summary>
        acc_hide = 101,
        acc_show,
        acc_groupChanged,

        pref_set = 201,
        pref_clear,
        pref_other
    }
}
