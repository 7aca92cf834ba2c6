using GARTEVEX.Core.ObjList;

namespace Gartevex.Core.GST
{
    /// <summary>
    /// Voucher types that are notes issued by the company itself, so their own voucher number is
    /// the one reported: a credit note is a sale return, a debit note a purchase return.
    /// </summary>
    public static class GartevexVouType
    {
        /// <summary>
        /// These equal the const_voutype values, so either name compares directly with a voucher's
        /// type.
        /// </summary>
        public const int CrNote = const_voutype.saleRet;
        public const int PurReturn = const_voutype.purcRet;
    }
}
