using System;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// GST rates (percent) of an item or account from fromDate on. taxability is an ieTaxability
    /// value; a non-GST supply may name a tax group instead. ratePercent is the share of the rate
    /// that applies (65 for the reduced-rate case, else 100).
    /// </summary>
    public class gstRatesInfo : IComparable
    {
        public bool deleted;
        public Guid id;
        public Guid objId;
        public DateTime fromDate;
        public decimal cgst;
        public decimal sgst;
        public decimal igst;
        public decimal cess;
        public bool isReverseCharge;
        public int taxability;
        public bool isNoITC;
        public Guid taxGroup;
        /// <summary>
        /// This is a percentage of the rate, not a rate itself. 100 means the full rate applies.
        /// </summary>
        public decimal ratePercent;

        public void SetDefaults()
        {
            deleted = false;
            id = Guid.Empty;
            objId = Guid.Empty;
            fromDate = DataBase.MinDate;
            cgst = 0;
            sgst = 0;
            igst = 0;
            cess = 0;
            isReverseCharge = false;
            taxability = ieTaxability.taxable;
            isNoITC = false;
            taxGroup = Guid.Empty;
            ratePercent = 100;
        }

        public gstRatesInfo GetCopy()
        {
            // Every field is a value type, so the copy shares no state with the original.
            return (gstRatesInfo)this.MemberwiseClone();
        }

        /// <summary>
        /// The full GST rate: IGST, or CGST and SGST together where no IGST rate is given.
        /// </summary>
        public decimal GetIGSTRate()
        {
            // An igst of 0 means CGST and SGST apply. For example, cgst 9, sgst 9 and igst 0 give
            // 18, while igst 18 gives 18 whatever CGST and SGST hold.
            return igst != 0 ? igst : cgst + sgst;
        }

        public decimal GetCESSRate()
        {
            return cess;
        }

        static string Perc(decimal d)
        {
            // This shows at most two decimals and drops trailing zeros, so 18.0000 gives "18%" and
            // 12.5 gives "12.5%". The decimal separator follows the current culture.
            return d.ToString("0.##") + "%";
        }

        /// <summary>
        /// The rate as charged on a sale, e.g. "GST 18%" or "GST 28% + Cess 12%".
        /// </summary>
        public string ToStringSaleSide()
        {
            string s = "GST " + Perc(GetIGSTRate());
            if (cess != 0)
                s += " + Cess " + Perc(cess);
            return s;
        }

        public override string ToString()
        {
            // For a supply that is not taxable no rates are shown, only the taxability name and
            // its group if one is set.
            if (taxability != ieTaxability.taxable)
            {
                string s = ieTaxability.GetName(taxability);
                if (taxGroup != Guid.Empty)
                    s += " (" + OLManager.TaxGroups.GetName(taxGroup) + ")";
                return s;
            }
            string r = ToStringSaleSide();
            // For example, GST 18% at ratePercent 65 reads "GST 18% @ 65%".
            if (ratePercent != 100)
                r += " @ " + Perc(ratePercent);
            if (isReverseCharge)
                r += " (RCM)";
            if (isNoITC)
                r += " (No ITC)";
            return r;
        }

        /// <summary>
        /// Orders rates by the date they start.
        /// </summary>
        public int CompareTo(object obj)
        {
            // Rates starting on the same date compare equal. obj must be a gstRatesInfo or the
            // cast throws.
            return fromDate.CompareTo(((gstRatesInfo)obj).fromDate);
        }
    }
}
