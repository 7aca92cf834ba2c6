/*
 * Totals the entered tax of a whole voucher for one tax group. Resolve treats the name it receives
 * as a group name and adds up every tax of each line whose rates point at that group. SetInfo
 * registers an empty variable list, and ToString prints "", so this context yields a value only
 * once a group name follows it.
 */
using Gartevex.Core.GST;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using System;
using System.Collections.Generic;

namespace Gartevex.Engine.AQVars
{
    /// <summary>
    /// The voucher's tax by tax group: "taxgrptotal->NAME" is the entered tax of the lines whose
    /// rates belong to the tax group of that name (any case).
    /// </summary>
    public class VCTaxGrpTotal : IVarContext
    {
        VoucherInfo vou;
        VTDetails vouTaxInfo;

        public static void SetInfo()
        {
            VarInfo.list["VCTaxGrpTotal"] = new List<VarInfo> {
            };
        }

        public VCTaxGrpTotal(VoucherInfo vou, VTDetails vouTaxInfo)
        {
            this.vou = vou;
            this.vouTaxInfo = vouTaxInfo;
        }

        public IVarContext Resolve(string var, VarContext rootContext)
        {
            decimal total = 0;
            if (vouTaxInfo != null && vouTaxInfo.splitTaxes != null)
                foreach (STDetails std in vouTaxInfo.splitTaxes)
                {
                    if (std == null || std.rates == null || std.taxes == null) continue;
                    // The group comes from the GST rates when they are present, otherwise from the
                    // rates themselves. Lines without a group are skipped, so an unknown name
                    // totals 0.
                    Guid grp = std.rates.gstRates != null ? std.rates.gstRates.taxGroup : std.rates.taxGroup;
                    if (grp == Guid.Empty || !string.Equals(OLManager.TaxGroups.GetName(grp), var.Trim(), StringComparison.OrdinalIgnoreCase))
                        continue;
                    foreach (STaxInfo t in std.taxes)
                        total += t.enteredTaxamt;
                }
            return new VCAmount(total);
        }

        public override string ToString()
        {
            return "";
        }
    }
}
