using Gartevex.Core.GST;
using GARTEVEX.Core.OLHelper;
using System;
using System.Collections.Generic;

namespace Gartevex.Engine.AQVars
{
    /// <summary>
    /// The voucher's tax by tax account: "taxacctotal->NAME" is the entered tax of the account of
    /// that name (any case); 0 when the voucher has none of it.
    /// </summary>
    public class VCTaxAccTotal : IVarContext
    {
        VoucherInfo vou;
        VTDetails vouTaxInfo;

        public static void SetInfo()
        {
            VarInfo.list["VCTaxAccTotal"] = new List<VarInfo> {
            };
        }

        public VCTaxAccTotal(VoucherInfo vou, VTDetails vouTaxInfo)
        {
            this.vou = vou;
            this.vouTaxInfo = vouTaxInfo;
        }

        public IVarContext Resolve(string var, VarContext rootContext)
        {
            // Any name is taken as an account name; no match or no tax details gives 0, never
            // null.
            decimal total = 0;
            // Every tax entry of that account adds in, so the same account on several entries
            // sums.
            if (vouTaxInfo != null && vouTaxInfo.taxes != null)
                foreach (TaxEntry t in vouTaxInfo.taxes)
                    if (t.accInfo != null && string.Equals(t.accInfo.name, var.Trim(), StringComparison.OrdinalIgnoreCase))
                        total += t.enteredTaxAmt;
            // The total is not flipped for party-debit vouchers, unlike VCEntry.
            return new VCAmount(total);
        }

        public override string ToString()
        {
            return "";
        }
    }
}
