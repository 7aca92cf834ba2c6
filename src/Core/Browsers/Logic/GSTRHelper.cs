/*
 * Helpers used by return browsers. They classify a voucher using its first split's amount and a
 * state compared with the company's state, format a state with its two-digit code and find a
 * return's source voucher. They also total tax on an entry's child splits and fetch a document's
 * custom field value.
 */
namespace Gartevex.Core.Browsers.Logic
{
    using System;
    using System.Linq;
    using GARTEVEX.Core;
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.ObjList;
    using GARTEVEX.Core.OLHelper;
    using GARTEVEX.Core.Browsers;

    public static class GSTRHelper
    {
        /// <summary>
        /// Only aSplit[0] is read, so the voucher needs at least one split. The result is true when
        /// that amount is at most 250000 or the state matches the company's; for example, 300000 to
        /// another state gives false.
        /// </summary>
        public static bool IsB2CS(VoucherInfo vou, string state)
        {
            bool ret = false;
            if (vou.aSplit[0].aSplit.Amount <= 250000 || Company.info.addrstate == state)
                ret = true;
            return ret;
        }

        /// <summary>
        /// This is the exact negation of IsB2CS, so every voucher passes exactly one of the two
        /// checks.
        /// </summary>
        public static bool IsB2CL(VoucherInfo vou, string state)
        {
            bool ret = false;
            if (vou.aSplit[0].aSplit.Amount > 250000 && Company.info.addrstate != state)
                ret = true;
            return ret;
        }

        /// <summary>
        /// The code is padded to two digits, so code 7 gives "07-" followed by the name; a null or
        /// empty state gives "".
        /// </summary>
        public static string GetStateWithCode(string state)
        {
            if (!string.IsNullOrEmpty(state))
            {
                return IndianStates.GetCode(state).ToString("00") + "-" + state;
            }

            return "";
        }

        /// <summary>
        /// Returns the first non-empty srcVou in split order, or Guid.Empty if no split has one.
        /// </summary>
        public static Guid GetSourceForReturn(VoucherInfo vou)
        {
            foreach (CashedASplitInfo cASplit in vou.aSplit)
            {
                if (cASplit.aSplit.srcVou != Guid.Empty) return cASplit.aSplit.srcVou;
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Both outputs start at zero, and only entryType 2 splits whose account's parent is under
        /// grpId add to them. Rates are added, not averaged: two children at 9 give 18.
        /// </summary>
        public static void GetTaxAndRate(VoucherInfo vou, CashedASplitInfo entry, Guid grpId, out decimal taxRate, out decimal taxAmt)
        {
            taxAmt = 0;
            taxRate = 0;
            foreach (CashedASplitInfo cASplit in vou.aSplit)
            {
                // Check all entries individually if they are children of entry and belong under grpId
                if (cASplit.aSplit.entryType == 2 && cASplit.aSplit.parent == entry.aSplit.id)
                {
                    if (OLManager.Groups.IsUnder(OLManager.Accounts.GetParent(cASplit.aSplit.acc), grpId))
                    {
                        taxAmt += cASplit.aSplit.Amount;
                        taxRate += cASplit.aSplit.rate;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true at the first split whose account is under taxGrpId; a voucher with no
        /// splits returns false.
        /// </summary>
        public static bool IsVoucherRelevant(VoucherInfo vou, Guid taxGrpId)
        {
            bool ret = false;
            foreach (CashedASplitInfo v in vou.aSplit)
            {
                if (OLManager.Accounts.IsUnder(v.aSplit.acc, taxGrpId))
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Fills exactly one cell on every path, either with the value or with a skip, so the
        /// columns after it stay aligned.
        /// </summary>
        public static void WriteCustomFileColumn(LoadedBrowser data, Guid cfId, Guid docId)
        {
            CachedCustomFields cusData = new CachedCustomFields();

            if (cfId != Guid.Empty)
            {
                cusData.Read(docId);
                if (cusData.data.ContainsKey(cfId))
                {
                    data.Write(cusData.data[cfId]);
                    return;
                }

                data.Skip();
                return;
            }

            data.Skip();
        }

        /// <summary>
        /// Uses the same lookup, but returns "" in the cases where WriteCustomFileColumn skips.
        /// </summary>
        public static string GetCustomFileColumn(Guid cfId, Guid docId)
        {
            string value = "";
            CachedCustomFields cusData = new CachedCustomFields();

            if (cfId != Guid.Empty)
            {
                cusData.Read(docId);
                if (cusData.data.ContainsKey(cfId))
                {
                    value = cusData.data[cfId];
                }
            }

            return value;
        }
    }
}
