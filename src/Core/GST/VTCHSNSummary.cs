namespace Gartevex.Core.GST
{
    /// <summary>
    /// Taxable value and taxes of a voucher for one HSN/SAC code and set of rates, as the voucher
    /// print variables (VCTaxEntry) read them.
    /// </summary>
    public class VTCHSNSummary
    {
        /// <summary>
        /// There is one entry per HSN code and set of rates, so a code taxed at two rates gives two
        /// entries.
        /// </summary>
        public string hsn;
        public decimal taxableValue;
        public decimal igst;
        public decimal cgst;
        public decimal sgst;
        public decimal cess;
        public decimal igst_rate;
        public decimal cgst_rate;
        public decimal sgst_rate;
        public decimal cess_rate;
    }
}
