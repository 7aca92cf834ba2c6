/*
 * Builds two GSTR-1 summaries. One holds exempt, nil-rated and non-GST totals per supply category.
 * The other is an HSN-wise summary of sales. Every Add call either merges its amounts into an
 * existing row whose key matches or appends a new row, so each list keeps rows in the order their
 * keys first appeared. Ledger entries (GstrEntry) are first filtered to sales and sale returns,
 * then resolved to their item to find the unit and quantity ratio, and finally keyed by HSN code
 * or item name, plus unit and IGST rate.
 */
using System.Collections.Generic;
using Gartevex.Core;
using Gartevex.Core.GST;
using GARTEVEX.Core.ObjList;

namespace Gartevex.BelsaRen
{
    public class GSTR1ExEmp
    {
        /// <summary>
        /// Rows in the order their categories were first added.
        /// </summary>
        public List<ExemptRec> list;

        public GSTR1ExEmp()
        {
            this.list= new List<ExemptRec>();
        }

        /// <summary>
        /// Adds the three amounts to the row for desc, creating it on first use. Example:
        /// Add(SameStateURD, 100, 0, 0) then Add(SameStateURD, 50, 20, 0) leaves one row with
        /// NilRated 150 and Exempted 20.
        /// </summary>
        public void Add(GSTR1ExEmpDesc desc, decimal nilRated, decimal exempted, decimal nongst)
        {
            bool found = false;
            // The loop does not stop at the first match, so every row with this category receives
            // the amounts.
            foreach (ExemptRec rec in list)
            {
                if (rec.Description == desc)
                {
                    found = true;
                    rec.NilRated += nilRated;
                    rec.Exempted += exempted;
                    rec.NonGST += nongst;
                }
            }

            if (!found)
            {
                list.Add(new ExemptRec()
                {
                    Description = desc,
                    NilRated = nilRated,
                    Exempted = exempted,
                    NonGST = nongst
                });
            }
        }
    }

    public class ExemptRec
    {
        public GSTR1ExEmpDesc Description;
        public decimal NilRated;
        public decimal Exempted;
        public decimal NonGST;

        /// <summary>
        /// Returns the caption for the four known categories; any other value yields an empty
        /// string.
        /// </summary>
        public string GetDescription()
        {
            switch (Description)
            {
                case GSTR1ExEmpDesc.InterStateRD:
                    return "Inter-State supplies to registered persons";

                case GSTR1ExEmpDesc.SameStateRD:
                    return "Intra-State supplies to registered persons";

                case GSTR1ExEmpDesc.InterStateURD:
                    return "Inter-State supplies to unregistered persons";

                case GSTR1ExEmpDesc.SameStateURD:
                    return "Intra-State supplies to unregistered persons";
            }
            return "";
        }
    }

    public class HSNSummary
    {
        public List<HSNRec> list;

        public HSNSummary()
        {
            this.list = new List<HSNRec>();
        }

        /// <summary>
        /// Merges a ready-made row. Here the key ignores Rate: with an HSN code it is code plus
        /// unit, without one it is description plus unit, all compared case-insensitively. Which
        /// key is used depends on the incoming row, so a row with no code merges only with a row of
        /// the same description and unit.
        /// </summary>
        public void Add(HSNRec rec)
        { 
            bool found =false;
            foreach (HSNRec rec1 in list)
            {
                if (string.IsNullOrEmpty(rec.HSNCode))
                {
                    if (string.Compare(rec1.Description, rec.Description, true) == 0 &&
                        string.Compare(rec1.UQC, rec.UQC, true) == 0)
                    {
                        found = true;
                    }     
                }
                else
                {
                    if (string.Compare(rec1.HSNCode, rec.HSNCode, true) == 0 &&
                        string.Compare(rec1.UQC, rec.UQC, true) == 0)
                    {
                        found = true;
                    }
                }

                // The first matching row absorbs the amounts and the search stops.
                if (found)
                {
                    rec1.TotalQuantity += rec.TotalQuantity;
                    rec1.TotalValue += rec.TotalValue;
                    rec1.TaxableValue += rec.TaxableValue;
                    rec1.IGST += rec.IGST;
                    rec1.CGST += rec.CGST;
                    rec1.SGST += rec.SGST;
                    rec1.CESS += rec.CESS;

                    break;
                }
            }

            // The passed object itself is stored, so later merges change the caller's instance.
            if (!found)
                list.Add(rec);
        }

        /// <summary>
        /// Converts one ledger entry into HSN totals. Unlike the other overload, the key also
        /// includes the IGST rate, so the same HSN code at two rates gives two rows.
        /// </summary>
        public void Add(GstrEntry rec)
        {
            bool found = false;
            decimal multiplier = 1;
            // The item is looked up before the filter below, but its result is only used once the
            // entry passes.
            ItemInfo item = (ItemInfo)OLManager.Items.gcGet(rec.item);

            // Only sales and sale returns are counted. Ignored entries and non-GST supply types
            // are skipped, and so are entries whose item cannot be found.
            if ((rec.vouType != const_voutype.sales && rec.vouType != const_voutype.saleRet) || 
                rec.ignored || rec.nonGstSPType)
            {
                return;
            }

            if(item== null)
            {
                return;
            }

            string uqc;

            // Without a UQC the item's primary unit is used and quantities stay as entered; with a
            // UQC the quantity is scaled by uqcratio, e.g. qty 10 with ratio 0.5 counts as 5.
            if (string.IsNullOrEmpty(item.uqc))
            {
                uqc = item.prUnit;
            }
            else
            {
                uqc = item.uqc;
                multiplier = item.uqcratio;
            }

            decimal rate;
            // Entries without rates are grouped at rate 0.
            if (rec.rates != null)
            {
                rate = rec.rates.igst;
            }
            else
            {
                rate = 0;
            }

            foreach (HSNRec rec1 in list)
            {
                if (string.IsNullOrEmpty(rec.hsn))
                {
                    if (string.Compare(rec1.Description, item.name, true) == 0 &&
                        string.Compare(rec1.UQC, uqc, true) == 0 &&
                        rec1.Rate == rate )                        
                    {
                        found = true;
                    }
                }
                else
                {
                    if (string.Compare(rec1.HSNCode, rec.hsn, true) == 0 &&
                        string.Compare(rec1.UQC, uqc, true) == 0 &&
                        rec1.Rate == rate )
                    {
                        found = true;
                    }
                }

                if (found)
                {
                    rec1.TotalQuantity += rec.qty * multiplier;
                    // The total value is the taxable amount plus all four taxes: 1000 taxable with
                    // 90 CGST and 90 SGST adds 1180.
                    rec1.TotalValue += rec.asesAmt + rec.igst + rec.cgst + rec.sgst + rec.cess;
                    rec1.TaxableValue += rec.asesAmt;
                    rec1.IGST += rec.igst;
                    rec1.CGST += rec.cgst;
                    rec1.SGST += rec.sgst;
                    rec1.CESS += rec.cess;

                    break;
                }
            }

            if (!found)
            {
                list.Add(new HSNRec()
                {
                    HSNCode = rec.hsn,
                    Description = item.name,
                    UQC = uqc,
                    TotalQuantity = rec.qty * multiplier,
                    TotalValue = rec.asesAmt + rec.igst + rec.cgst + rec.sgst + rec.cess,
                    TaxableValue = rec.asesAmt,
                    IGST = rec.igst,
                    SGST = rec.sgst,
                    CGST = rec.cgst,
                    CESS = rec.cess,
                    Rate = rate
                });
            }
        }
    }

    public class HSNRec
    {
        public string HSNCode;
        public string Description;
        public string UQC;
        public decimal Rate;
        public decimal TotalQuantity;
        public decimal TotalValue;
        public decimal TaxableValue;
        public decimal IGST;
        public decimal SGST;
        public decimal CGST;
        public decimal CESS;
    }

    public class GSTR1Split
    {
        public decimal rate;
        public decimal taxableamt;
        public decimal cess;
        public int taxability;
    }

    public class GSTR1B2CSplit
    {
        public decimal rate;
        public string state;
        public string ecom_gstn;
        public decimal taxableamt;
        public decimal cess;
    }
}
