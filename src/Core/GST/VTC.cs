using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.Common;
using Gartevex.Core.OLHelper;

namespace Gartevex.Core.GST
{
    /// <summary>
    /// Voucher tax calculation for GST: works out the taxes of every line of a voucher
    /// (VTDetails), and tells which export and import details a voucher needs.
    /// </summary>
    public static class VTC
    {
        public const int type_Journal = const_voutype.journal;
        public const int type_Payment = const_voutype.payment;
        public const int type_Purchase = const_voutype.purchase;
        public const int type_Sales = const_voutype.sales;
        public const int type_Expense = const_voutype.crexp;
        public const int type_Asset = const_voutype.crast;
        public const int type_SalesRet = const_voutype.saleRet;
        public const int type_PurchaseRet = const_voutype.purcRet;

        public const int PARTYTYPE_REGD = iePartyType.registered;
        public const int PARTYTYPE_COMP = iePartyType.composition;

        static bool IsSale(int vouType)
        {
            // vouType must be a valid index into VouDef.def.
            return VouDef.def[vouType].kind == VouKind.sale;
        }

        static bool IsPurc(int vouType)
        {
            return VouDef.def[vouType].kind == VouKind.purc;
        }

        /// <summary>
        /// A bill of entry comes with an import of goods: a purchase from a foreign party, or from a
        /// SEZ party when the purchase is made with a bill of entry.
        /// </summary>
        public static bool IsBOERequired(int vouType, int partyType, bool isImpWithBOE, bool hasGoods)
        {
            // A purchase from a SEZ party needs a bill of entry only when it is made with one. A
            // purchase from a foreign party always needs one when it has goods.
            return hasGoods && IsPurc(vouType) && (partyType == iePartyType.foreign || (partyType == iePartyType.sez && isImpWithBOE));
        }

        /// <summary>
        /// A shipping bill comes with an export of goods: a sale to a foreign party.
        /// </summary>
        public static bool IsShippingRequired(int vouType, int partyType, bool isImpWithBOE, bool hasGoods)
        {
            return hasGoods && IsSale(vouType) && partyType == iePartyType.foreign;
        }

        /// <summary>
        /// The port code is asked for wherever a shipping bill or a bill of entry is.
        /// </summary>
        public static bool IsPortCodeRequired(int vouType, int partyType, bool isImpWithBOE, bool hasGoods)
        {
            return IsShippingRequired(vouType, partyType, isImpWithBOE, hasGoods) || IsBOERequired(vouType, partyType, isImpWithBOE, hasGoods);
        }

        /// <summary>
        /// An export or a supply to a SEZ made without payment of tax needs the company's LUT or
        /// bond.
        /// </summary>
        public static bool IsLUTBondRequired(int vouType, int partyType, bool isExpWithTaxes)
        {
            // Applies to sales only, and only when no tax is paid on the export or SEZ supply.
            return IsSale(vouType) && (partyType == iePartyType.foreign || partyType == iePartyType.sez) && !isExpWithTaxes;
        }

        /// <summary>
        /// Whether the shipping bill / bill of entry number and date can be entered for a voucher
        /// of this type with a party of this type, before its lines are known.
        /// </summary>
        public static bool IsShippingBOEAvailable(int vouType, int partyType, bool withBOE)
        {
            // hasGoods is passed as true because the lines are not known yet. The fields are
            // offered whenever the type and party could need them.
            return IsShippingRequired(vouType, partyType, withBOE, true) || IsBOERequired(vouType, partyType, withBOE, true);
        }

        public static bool IsPortCodeAvailable(int vouType, int partyType, bool withBOE)
        {
            return IsPortCodeRequired(vouType, partyType, withBOE, true);
        }

        public static VTDetails GetVoucherTaxes(VoucherInfo vou, DateTime vouDate)
        {
            return GetVoucherTaxes(vou, vouDate, null, null);
        }

        /// <summary>
        /// Works out the taxes of a voucher at vouDate. Returns null for a voucher that is no GST
        /// type, and for a payment or journal with no line that carries GST rates.
        /// splitTaxes gets one entry per voucher line (null for lines that are not taxed), and
        /// taxes one entry per tax account. Charges whose account is distributed over the
        /// assessable value are spread over the lines first. The entered tax of each account
        /// (from the taxes given, or else from the voucher's tax lines) is shared out over the
        /// forward-charge lines in proportion to their computed tax; reverse-charge taxes keep
        /// their computed amount. Lines marked deleted in aSplitActions are left out.
        /// </summary>
        public static VTDetails GetVoucherTaxes(VoucherInfo vou, DateTime vouDate, List<UserAction> aSplitActions, List<TaxEntry> taxes)
        {
            if (vou == null || vou.hdr == null || !const_voutype.IsGSTType(vou.hdr.type))
                return null;

            bool isAccVou = vou.hdr.type == type_Payment || vou.hdr.type == type_Journal;
            VTDetails vtd = new VTDetails(vou, vouDate, vou.aSplit.Count);
            bool anyRates = false;

            for (int i = 0; i < vou.aSplit.Count; i++)
            {
                aSplitInfo split = vou.aSplit[i].aSplit;
                // Payments and journals tax every positive line that is not a GST tax account or a
                // sundry creditor or debtor. Other vouchers tax only their assessable lines.
                bool candidate = !IsDeleted(aSplitActions, i);
                if (candidate)
                {
                    if (isAccVou)
                        candidate = split.Amount > 0 && !IsTaxAccount(split.acc)
                            && !OLManager.Accounts.IsUnder(split.acc, GroupList.PDG_SUNDRY_CRED)
                            && !OLManager.Accounts.IsUnder(split.acc, GroupList.PDG_SUNDRY_DEBT);
                    else
                        candidate = split.entryType == EntryType.ASSESABLE;
                }
                if (!candidate)
                {
                    // The null keeps splitTaxes indexed like aSplit. DistributeCharges and
                    // steps.splitSteps both look lines up by that index.
                    vtd.splitTaxes.Add(null);
                    continue;
                }
                if (vtd.AddDetails(split, vouDate, isAccVou))
                    anyRates = true;
            }

            if (isAccVou && !anyRates)
                return null;

            // This runs before the taxes are computed, so each line already carries its share of
            // the charges when its taxes are worked out.
            DistributeCharges(vou, vtd, aSplitActions);

            for (int i = 0; i < vtd.splitTaxes.Count; i++)
            {
                STDetails std = vtd.splitTaxes[i];
                if (std == null)
                    continue;
                if (CompSettingManager.settings.IsIndiaGST)
                    std.ComputeGSTTaxes(vtd, vou.hdr.forceIgst);
                else
                    std.ComputeTaxes(vtd);
                if (std.isRCM)
                    vtd.rdRcmFound |= std.isRdRcm;
                else if (std.taxes.Count > 0)
                    vtd.nonRcfForwardFound = true;
                vtd.steps.splitSteps[i] = std.calcSteps;
            }

            // This must follow the computation, because the entered amounts are shared in
            // proportion to the computed tax.
            ShareEnteredTaxes(vou, vtd, aSplitActions, taxes);

            // Totals per tax account are kept in the order the accounts are first met. An account
            // that cannot be found is left out.
            Dictionary<Guid, TaxEntry> lookup = new Dictionary<Guid, TaxEntry>();
            foreach (STDetails std in vtd.splitTaxes)
            {
                if (std == null)
                    continue;
                foreach (STaxInfo sti in std.taxes)
                {
                    TaxEntry te;
                    if (!lookup.TryGetValue(sti.taxacc, out te))
                    {
                        AccountInfo acc = (AccountInfo)OLManager.Accounts.gcGet(sti.taxacc);
                        if (acc == null)
                            continue;
                        te = new TaxEntry(acc, 0, 0);
                        lookup[sti.taxacc] = te;
                        vtd.taxes.Add(te);
                    }
                    te.asesAmt += std.asesAmt;
                    te.computedTaxAmt += sti.cmptTaxamt;
                    te.enteredTaxAmt += sti.enteredTaxamt;
                }
            }

            vtd.DitectErrors();
            return vtd;
        }

        static bool IsDeleted(List<UserAction> aSplitActions, int i)
        {
            // Lines beyond the end of aSplitActions count as not deleted.
            return aSplitActions != null && aSplitActions.Count > i && aSplitActions[i] == UserAction.delete;
        }

        static bool IsTaxAccount(Guid acc)
        {
            return acc == GSTData.IGST || acc == GSTData.CGST || acc == GSTData.SGST || acc == GSTData.CESS;
        }

        /// <summary>
        /// Spreads each charge line whose account is set to be distributed (distType 1 by amount,
        /// 2 by quantity) over the taxed lines it targets, in proportion to their weight; the last
        /// line takes what rounding leaves, so the whole charge is spread.
        /// </summary>
        static void DistributeCharges(VoucherInfo vou, VTDetails vtd, List<UserAction> aSplitActions)
        {
            for (int s = 1; s < vou.aSplit.Count; s++)
            {
                aSplitInfo charge = vou.aSplit[s].aSplit;
                if (IsDeleted(aSplitActions, s) || charge.entryType != EntryType.Generic || vtd.splitTaxes[s] != null)
                    continue;
                AccountInfo acc = (AccountInfo)OLManager.Accounts.gcGet(charge.acc);
                if (acc == null || acc.distType == 0)
                    continue;
                DistrInfo di = new DistrInfo(vou, aSplitActions, acc.distType, acc.distTarget);
                // Only taxed lines take a share. When their weights add to 0, the charge is not
                // spread.
                List<DistSplitInfo> targets = di.splits.FindAll(d => vtd.splitTaxes[d.index] != null);
                decimal total = 0;
                foreach (DistSplitInfo d in targets)
                    total += d.val;
                if (total == 0)
                    continue;
                decimal given = 0;
                for (int i = 0; i < targets.Count; i++)
                {
                    // Each share is rounded, and the last line takes the remainder. If 100 is
                    // spread over three equal weights and the first two round to 33.33, the last
                    // gets 33.34.
                    decimal amt = i < targets.Count - 1
                        ? (targets[i].val * charge.Amount / total).RoundAmt(1)
                        : charge.Amount - given;
                    given += amt;
                    vtd.splitTaxes[targets[i].index].AddDistribution(new DistDetails() { acc = charge.acc, amt = amt });
                }
            }
        }

        static void ShareEnteredTaxes(VoucherInfo vou, VTDetails vtd, List<UserAction> aSplitActions, List<TaxEntry> taxes)
        {
            Dictionary<Guid, decimal> entered = new Dictionary<Guid, decimal>();
            // Taxes that are given replace the voucher's own tax lines. Several entries for one
            // account are added together.
            if (taxes != null)
            {
                foreach (TaxEntry te in taxes)
                {
                    decimal v;
                    entered.TryGetValue(te.accInfo.id, out v);
                    entered[te.accInfo.id] = v + te.enteredTaxAmt;
                }
            }
            else
            {
                for (int i = 1; i < vou.aSplit.Count; i++)
                {
                    aSplitInfo split = vou.aSplit[i].aSplit;
                    if (split.entryType == EntryType.Tax && !IsDeleted(aSplitActions, i))
                    {
                        decimal v;
                        entered.TryGetValue(split.acc, out v);
                        entered[split.acc] = v + split.Amount;
                    }
                }
            }

            Dictionary<Guid, List<STaxInfo>> byAcc = new Dictionary<Guid, List<STaxInfo>>();
            Dictionary<Guid, decimal> computed = new Dictionary<Guid, decimal>();
            foreach (STDetails std in vtd.splitTaxes)
            {
                if (std == null)
                    continue;
                foreach (STaxInfo sti in std.taxes)
                {
                    // Reverse-charge taxes keep their entered amount and take no share.
                    // Forward-charge taxes are reset first, so a tax whose computed amount is 0
                    // ends at 0.
                    if (std.isRCM)
                        continue;
                    sti.enteredTaxamt = 0;
                    if (sti.cmptTaxamt == 0)
                        continue;
                    if (!byAcc.ContainsKey(sti.taxacc))
                    {
                        byAcc[sti.taxacc] = new List<STaxInfo>();
                        computed[sti.taxacc] = 0;
                    }
                    byAcc[sti.taxacc].Add(sti);
                    computed[sti.taxacc] += sti.cmptTaxamt;
                }
            }

            foreach (KeyValuePair<Guid, List<STaxInfo>> kv in byAcc)
            {
                decimal total;
                // An account with no entered tax leaves all its forward-charge taxes at 0.
                if (!entered.TryGetValue(kv.Key, out total))
                    continue;
                decimal given = 0;
                for (int i = 0; i < kv.Value.Count; i++)
                {
                    STaxInfo sti = kv.Value[i];
                    // If 101 is entered against computed taxes of 30 and 70, the first gets 30.3
                    // and the last gets what remains, 70.7. The entered total is therefore always
                    // matched exactly.
                    sti.enteredTaxamt = i < kv.Value.Count - 1
                        ? (sti.cmptTaxamt * total / computed[kv.Key]).RoundAmt(1)
                        : total - given;
                    given += sti.enteredTaxamt;
                }
            }
        }
    }
}
