namespace Gartevex.Core.GST
{
    public enum list_drillin_action_type
    {
        /// <summary>
        /// show_next_screen is 0, so it is the default action.
        /// </summary>
        show_next_screen,

        //When drill-in on this link vouchers are listed screen will be cleared
        //and selected voucher will be opened for edit
        edit_voucher
    }
}
