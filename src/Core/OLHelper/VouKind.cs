namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// Family of a voucher type (VouDef.def[type].kind).
    /// </summary>
    public enum VouKind
    {
        /// <summary>
        /// acc is 0, so a vouTypeDef whose kind is never set counts as an account voucher.
        /// </summary>
        acc,
        sale,
        purc,
        gtr,
        prod,
        jobwork
    }
}
