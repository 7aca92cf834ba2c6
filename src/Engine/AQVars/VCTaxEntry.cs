/*
 * Presents one HSN/SAC summary row of a voucher's GST breakdown: the code, the taxable value, and
 * the IGST, CGST, SGST and cess rates and amounts. Every numeric key is negated when the voucher's
 * type has isPartyDr set in VouDef.def, so the printed sign follows the voucher type. The code
 * itself is returned as is. ToString is empty, so the row prints only through its keys.
 */
using Gartevex.Core.GST;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using System;
using System.Collections.Generic;

namespace Gartevex.Engine.AQVars
{
    public class VCTaxEntry : IVarContext
    {
        /// <summary>
        /// Supplies the voucher type that decides the sign of every numeric key.
        /// </summary>
        VoucherInfo vou;
        /// <summary>
        /// Figures for one HSN/SAC row; a null entry makes every key resolve to null.
        /// </summary>
        VTCHSNSummary entry;

        public static void SetInfo()
        {
            VarInfo.list["VCTaxEntry"] = new List<VarInfo> {
                new VarInfo ("hsnsac","HSN/SAC code","VCString"){},
                new VarInfo ("taxableamount","Taxable Amount","VCAmount") {},
                new VarInfo ("igstrate","IGST Rate","VCAmount") { },
                new VarInfo ("igsttax","IGST Tax","VCAmount"){},
                new VarInfo ("cgstrate","CGST Rate","VCAmount") { },
                new VarInfo ("cgsttax","CGST Tax","VCAmount"){},
                new VarInfo ("sgstrate","SGST Rate","VCAmount") { },
                new VarInfo ("sgsttax","SGST Tax","VCAmount"){},
                new VarInfo ("cessrate","Cess Rate","VCAmount") { },
                new VarInfo ("cesstax","Cess Tax","VCAmount"){},
            };
        }

        /// <summary>
        /// Both objects are kept as given; numeric keys read vou.hdr.type, so vou must be set
        /// whenever entry is.
        /// </summary>
        public VCTaxEntry(VoucherInfo vou, VTCHSNSummary entry)
        {
            this.vou = vou;
            this.entry = entry;
        }

        public IVarContext Resolve(string var, VarContext rootContext)
        {
            IVarContext ret = null;
            if (entry == null) return ret;
            switch (var.Trim().ToLower())
            {
                case "hsnsac": return new VCString(entry.hsn);
                // A taxable value of 1000 prints as -1000 on a voucher whose type has isPartyDr
                // set and as 1000 otherwise; every key below repeats this rule.
                case "taxableamount":
        if (VouDef.def[vou.hdr.type].isPartyDr)
                            return new VCAmount(-entry.taxableValue);
                    return new VCAmount(entry.taxableValue);
                // Rates are flipped as well, so a rate of 18 appears as -18 under isPartyDr.
                case "igstrate": 
                     if (VouDef.def[vou.hdr.type].isPartyDr)
                        return new VCAmount(-entry.igst_rate);
                    return new VCAmount(entry.igst_rate);
                case "igsttax":
                     if (VouDef.def[vou.hdr.type].isPartyDr)
                        return new VCAmount(-entry.igst);
                    return new VCAmount(entry.igst);
                case "cgstrate":
                     if (VouDef.def[vou.hdr.type].isPartyDr)
                        return new VCAmount(-entry.cgst_rate);
                    return new VCAmount(entry.cgst_rate);
                case "cgsttax":
                     if (VouDef.def[vou.hdr.type].isPartyDr)
                        return new VCAmount(-entry.cgst);
                    return new VCAmount(entry.cgst);
                case "sgstrate":
                    if (VouDef.def[vou.hdr.type].isPartyDr)
                        return new VCAmount(-entry.sgst_rate);
                    return new VCAmount(entry.sgst_rate);
                case "sgsttax":
                     if (VouDef.def[vou.hdr.type].isPartyDr)
                        return new VCAmount(-entry.sgst);
                    return new VCAmount(entry.sgst);
                case "cessrate":
                    if (VouDef.def[vou.hdr.type].isPartyDr)
                        return new VCAmount(-entry.cess_rate);
                    return new VCAmount(entry.cess_rate);
                case "cesstax":
                    if (VouDef.def[vou.hdr.type].isPartyDr)
                        return new VCAmount(-entry.cess);
                    return new VCAmount(entry.cess);
                default: return ret;
            }
        }

        public override string ToString()
        {
            return "";
        }
    }
}
