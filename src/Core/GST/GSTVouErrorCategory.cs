/*
 * Voucher error categories; none is zero, so a default value means no error.
 */
namespace Gartevex.Core.GST
{
    public enum GSTVouErrorCategory
    {
        none,
        noBillingAddress,
    }
}
