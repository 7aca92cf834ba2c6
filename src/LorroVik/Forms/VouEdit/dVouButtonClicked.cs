/*
 * Callback that takes a voucher type as an int.
 */
namespace Gartevex.LorroVik.Forms.VouEdit
{
    public delegate void dVouButtonClicked(int voutype);
}
