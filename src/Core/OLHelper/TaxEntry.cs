using GARTEVEX.Core.ObjList;

namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// One tax account of a voucher: the assessable amount it was worked on, the computed tax
    /// and the amount entered (the computed one until the user changes it).
    /// </summary>
    public class TaxEntry
    {
        public AccountInfo accInfo;
        public decimal asesAmt;
        public decimal computedTaxAmt;
        /// <summary>
        /// This starts equal to the computed tax. For example, a computed tax of 18.00 is entered
        /// as 18.00 until the user edits it.
        /// </summary>
        public decimal enteredTaxAmt;

        public TaxEntry(AccountInfo accInfo, decimal asesAmt, decimal computedTaxAmt)
        {
            this.accInfo = accInfo;
            this.asesAmt = asesAmt;
            this.computedTaxAmt = computedTaxAmt;
            // asesAmt and computedTaxAmt are kept as given, so a change of the entered amount
            // leaves the computed one to compare against.
            this.enteredTaxAmt = computedTaxAmt;
        }
    }
}
