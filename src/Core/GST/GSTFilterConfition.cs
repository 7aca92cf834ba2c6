/*
 * Decides whether a GstrEntry matches one configured filter. Each field set on an instance narrows
 * what CanPass accepts: the plain bools are always compared, while the nullable bools and the sets
 * are skipped when null. nonGstPay and nonPartyPay start as false rather than null, so a default
 * instance filters on them too. The two static sets of voucher-type numbers are not read by
 * CanPass.
 */
using GARTEVEX.Core;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Gartevex.Core.GST
{
    public class GSTFilterConfition
    {
        static public HashSet<int> inwordSupplyVTypes = new HashSet<int> { 4, 17, 14
                                                                                    , 25, 15,
                                                                                    26, 3, 2};
        /// <summary>
        /// Holds the first six values of inwordSupplyVTypes, without 3 and 2.
        /// </summary>
        static public HashSet<int> B2BInwordSupplyVTypes = new HashSet<int> { 4, 17, 14
                                                                                    , 25, 15,
                                                                                    26,};
        public HashSet<int> vouTypes;
        public HashSet<int> PartyTypes, PartyTypes_not, PartyLocatins;
        /// <summary>
        /// All five start null, so none of these flags filters until it is set.
        /// </summary>
        public bool? isRCM, isRCMLiable, isNoITC, isUrdRCM, isRCMItem = null;
        public bool? hasError;
        public bool ignored = false;
        /// <summary>
        /// nonGstPay defaults to false, so entries with nonGstPay true are rejected unless it is
        /// set to null or true.
        /// </summary>
        public bool? isGstLarge = null, isSrcGstLarge = null, nonGstPay = false;
        public bool? nonPartyPay = false;
        public bool nonGstSPType = false;
        public bool? isService = null, isSezBoe = null, isExpWithTax = null, vouHasTaxEntry = null;
        public HashSet<int> taxability;
        /// <summary>
        /// Runs the checks in order and returns false at the first mismatch; true only if every
        /// active check passes. The cheap field comparisons come before the isSrcGstLarge check,
        /// which loads voucher data.
        /// </summary>
        internal bool CanPass(GstrEntry entry)
        {
            // Since ignored defaults to false, ignored entries are rejected unless the filter sets
            // ignored to true.
            if (entry.ignored != ignored)
                return false;
            if (entry.nonGstSPType != nonGstSPType)
                return false;
            if (this.nonGstPay.HasValue)
                if (entry.nonGstPay != nonGstPay)
                    return false;
            if (this.isService.HasValue)
                if (entry.isService != isService)
                    return false;
            if (this.isSezBoe.HasValue)
                if (entry.isSezBoe != isSezBoe)
                    return false;
            if (this.vouHasTaxEntry.HasValue)
                if (entry.vouHasTaxEntry != vouHasTaxEntry)
                    return false;
            if (this.isExpWithTax.HasValue)
                if (entry.isExpWithTax != isExpWithTax)
                    return false;

            if (this.nonPartyPay.HasValue)
                if (entry.nonPartyPay != nonPartyPay)
                    return false;
            // A null set accepts any location, but an empty set rejects every entry.
            if (this.PartyLocatins != null)
                if (PartyLocatins.Contains(entry.PartyLocatin) == false)
                    return false;
            if (PartyTypes != null)
                if (PartyTypes.Contains(entry.PartyType) == false)
                    return false;
            // An exclusion list; it can be combined with PartyTypes, and an entry must pass both.
            if (PartyTypes_not != null)
                if (PartyTypes_not.Contains(entry.PartyType) == true)
                    return false;
            if (vouTypes != null)
                if (vouTypes.Contains(entry.vouType) == false)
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

            if (isUrdRCM != null)

                if (entry.isUrdRCM != isUrdRCM)
                    return false;


            // When entry.rates is null the left side is null, which never equals a set isRCMItem,
            // so such entries are always rejected here.
            if (isRCMItem != null)

                if (entry.rates?.isReverseCharge != isRCMItem)
                    return false;

            // A set hasError rejects an entry whose error bit does not match it; the invoice-value,
            // source-value and taxability checks below still apply. The mask 16777216 is bit 24
            // of vouGstAttr.
            if (hasError != null)

                if (hasError.Value)
                {
                    if ((entry.vouGstAttr & 16777216) == 0) return false;
                }
                else
                {
                    if ((entry.vouGstAttr & 16777216) != 0) return false;
                }

            // An invValue of exactly 250000 counts as not large: it fails when isGstLarge is true
            // and passes when it is false.
            if (isGstLarge != null)
                if (isGstLarge == true)
                {
                    if (entry.invValue <= 250000) return false;

                }
                else
                {
                    if (entry.invValue > 250000) return false;
                }
            // Compares against the source voucher's value rather than the entry's own invoice
            // value.
            if (isSrcGstLarge != null)
            {
                VoucherList.Read(entry.vouId);
                // Stays 0 when there is no source voucher, so such entries pass when isSrcGstLarge
                // is false and fail when it is true.
                decimal srcVal = 0;
                if (entry.srcVouId != Guid.Empty)
                {
                    VoucherInfo hdr_att = new VoucherInfo();
                    hdr_att.hdr = OLManager.VouHeaders.Get(entry.srcVouId);
                    hdr_att.ReadASplits();
                    // Takes the source voucher's value from the Amount of its first split.
                    srcVal = hdr_att.aSplit[0].aSplit.Amount;
                }
                if (isSrcGstLarge == true)
                {
                    if (srcVal <= 250000) return false;

                }
                else
                {
                    if (srcVal > 250000) return false;
                }


            }
            // Entries without rates map to -1, so a taxability set lacking -1 rejects them.
            int taxabilityType = entry.rates == null ? -1 : entry.rates.taxability;
            if (taxability != null)
                if (taxability.Contains(taxabilityType) == false)
                    return false;
            return true;
        }
    }
}
