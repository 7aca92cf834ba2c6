/*
 * Decides whether one GstrEntry matches the criteria held in this object's public fields: callers
 * set the fields they care about and then test each entry with CanPass. A null nullable flag or a
 * null set means no restriction. A non-null value admits an entry only on an exact match or on set
 * membership. Checks run in a fixed order, the first mismatch returns false, and an entry passes
 * only when every configured check succeeds.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;

namespace Gartevex.Core.GST
{
    public class GSTEntryFilter
    {
        /// <summary>
        /// A non-null set restricts by membership, so an empty set rejects every entry.
        /// </summary>
        public HashSet<int> vouTypes;
        public HashSet<int> PartyTypes;
        /// <summary>
        /// Inverted set: an entry passes only when its PartyType is absent from here.
        /// </summary>
        public HashSet<int>PartyTypes_not;
        public HashSet<int> PartyLocatins;
        public bool? isRCM;
        public bool? isRCMLiable;
        public bool? isNoITC;
        public bool? isUrdRCM;
        public bool? hasError;
        public bool? isGstLarge;
        public bool? isSrcGstLarge;
        /// <summary>
        /// These two start as false rather than null, so a filter that leaves them alone admits
        /// only entries with both flags false; set them to null to drop the restriction.
        /// </summary>
        public bool? nonGstPay = false;
        public bool? nonPartyPay = false;
        public bool? isService;
        public bool? isSezBoe;
        public bool? isExpWithTax;
        public bool? vouHasTaxEntry;
        /// <summary>
        /// Not nullable, so it is compared on every call: by default ignored entries are rejected,
        /// and with true only ignored entries pass.
        /// </summary>
        public bool ignored = false;

        public HashSet<int> taxability;

        internal bool CanPass(GstrEntry entry)
        {
            if (entry.ignored != ignored)
                return false;
            if (nonGstPay != null)
                if (entry.nonGstPay != nonGstPay)
                    return false;
            if (isService != null)
                if (entry.isService != isService)
                    return false;
            if (isSezBoe != null)
                if (entry.isSezBoe != isSezBoe)
                    return false;
            if (vouHasTaxEntry != null)
                if (entry.vouHasTaxEntry != vouHasTaxEntry)
                    return false;
            if (isExpWithTax != null)
                if (entry.isExpWithTax != isExpWithTax)
                    return false;
            if (nonPartyPay != null)
                if (entry.nonPartyPay != nonPartyPay)
                    return false;

            if (PartyLocatins != null)
                if (!PartyLocatins.Contains(entry.PartyLocatin))
                    return false;
            if (PartyTypes != null)
                if (!PartyTypes.Contains(entry.PartyType))
                    return false;

            if (PartyTypes_not != null)
                if (PartyTypes_not.Contains(entry.PartyType))
                    return false;

            if (vouTypes != null)
                if (!vouTypes.Contains(entry.vouType))
                    return false;

            if (isRCM != null)
                if (entry.isRCM != isRCM)
                    return false;
            if (isRCMLiable != null)
                if (entry.isRCMLiable != isRCMLiable)
                    return false;
            if (isNoITC != null)
                if (entry.isNoITC != isNoITC)
                    return false;
            if(isUrdRCM != null)
                if (entry.isUrdRCM != isUrdRCM)
                    return false;

            // When hasError is set, an entry whose error bit does not match it is rejected and
            // the large-invoice and taxability checks after it still apply.
            if (hasError != null)
            {
                if (hasError.Value)
                {
                    if ((entry.vouGstAttr & 0x1000000) == 0)
                        return false;
                }
                else
                {
                    if (0 != (entry.vouGstAttr & 0x1000000))
                        return false;
                }
            }

            // The limit is exclusive: an invValue of 250000 counts as not large and fails when
            // isGstLarge is true, while 250000.01 passes.
            if (isGstLarge != null)  // is total invoice amount more than 2.5L
            {
                if (isGstLarge.Value)
                {
                    if (entry.invValue <= 250000)
                        return false;
                }
                else
                {
                    if (entry.invValue > 250000)
                        return false;
                }
            }
            // The amount here comes from the voucher named by srcVouId, taken as its first split's
            // amount and fetched through OLManager for each entry checked. With no source voucher
            // the total stays 0, so such entries pass only when isSrcGstLarge is false.
            if (isSrcGstLarge != null)  // is total invoice amount more than 2.5L
            {
                VoucherList.Read(entry.vouId);
                decimal totalForPayment = 0;
                if (entry.srcVouId != Guid.Empty)
                {
                    VoucherInfo info = new VoucherInfo();
                    info.hdr = OLManager.VouHeaders.Get(entry.srcVouId);
                    info.ReadASplits();
                    totalForPayment += info.aSplit[0].aSplit.Amount;
                }

                if (isSrcGstLarge.Value)
                {
                    if (totalForPayment <= 250000)
                        return false;
                }
                else
                {
                    if (totalForPayment > 250000)
                        return false;
                }
            }

            // Entries without rates map to -1, so taxability {-1} admits only rate-less entries; a
            // null set skips this check.
            int tx = ((entry.rates == null) ? -1 : entry.rates.taxability);

            if (taxability != null && !taxability.Contains(tx))
                return false;

            return true;
        }
    }
}
