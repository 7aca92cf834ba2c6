/*
 * Sorts the vouchers of a date range into GST return categories and records each one as passing or
 * failing a header check in a table for that category. SortVouchersForGst reads each posted,
 * non-cancelled voucher and loads its splits. It then sends the voucher to the classifier for its
 * type. The classifier returns a main category and sometimes a second one, and the voucher is
 * counted in both. While classifying, the generator fills two static lists that it shares with its
 * callers: the distinct party accounts met, and the vouchers that have no billing address. Both
 * lists are reset only at the start of SortVouchersForGst.
 */
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace Gartevex.Core.GST
{
    public class StateSupplyURDComp
    {
        public string state;
        public decimal UrdAssVal;
        public decimal UrdIgst;
        public decimal CompAssVal;
        public decimal CompIgst;
    }
    public class GSTRTableGenerator
    {
        /// <summary>
        /// Ids of party accounts already put in usedParties, so that each party is listed only once
        /// however many vouchers name it.
        /// </summary>
        private static HashSet<Guid> lookup = new HashSet<Guid>();
        /// <summary>
        /// One entry per distinct party account of a classified sale, purchase, expense, asset or
        /// return voucher. At the end of a run it is sorted by account name.
        /// </summary>
        public static List<GSTPartyErrors> usedParties = new List<GSTPartyErrors>();
        /// <summary>
        /// Vouchers found with a GST problem during the last run, in the order they were read and
        /// not sorted.
        /// </summary>
        public static List<GSTVouErrors> vouErrors = new List<GSTVouErrors>();
        /// <summary>
        /// Only sales, purchase, expense and asset vouchers are checked, and only for an empty
        /// billing address. Every other case returns an entry whose error is none and whose other
        /// fields are unset. The party name comes from the account on the first split.
        /// </summary>
        static GSTVouErrors GetVoucherGSTErrors(VoucherInfo vou)
        {
            GSTVouErrors gstErr = new GSTVouErrors { error = GSTVouErrorCategory.none};

            if (vou.hdr.type == VTC.type_Sales || vou.hdr.type == VTC.type_Purchase || vou.hdr.type == VTC.type_Expense || vou.hdr.type == VTC.type_Asset)
                {
                if (vou.hdr.billAddr == Guid.Empty)
                {
                    gstErr = new GSTVouErrors
                    {
                        vouId = vou.hdr.id,
                        type = vou.hdr.type,
                        vouDate = vou.hdr.date,
                        vouNum = vou.hdr.vounum,
                        partyVouNum = vou.hdr.partyVounum,
                        party = OLManager.Accounts.GetName(vou.aSplit[0].aSplit.acc),
                        error = GSTVouErrorCategory.noBillingAddress
                    };
                }
            }
            return gstErr;
        }
        /// <summary>
        /// The return classifiers also call this, but their voucher types fail the type test in
        /// GetVoucherGSTErrors, so returns never add an error.
        /// </summary>
        static void ScanVoucherErrors(VoucherInfo vou)
        {
            GSTVouErrors gstErr = GetVoucherGSTErrors(vou);
            if (gstErr.error != GSTVouErrorCategory.none)
                vouErrors.Add(gstErr);
        }

        /// <summary>
        /// A registered or composition party gives Sale_b2b. Any other party type gives Sale_b2cs,
        /// or Sale_b2cl when the party is in another state and the first split's amount is above
        /// 250000. For example, 300000 to another state gives Sale_b2cl with otherCat
        /// Sale_UrdOtherState, while exactly 250000 gives Sale_b2cs with the same otherCat. The
        /// method assumes that aSplit has at least one entry and that entry 0 is the party split.
        /// </summary>
        public static GSTRCatagory GetGSTRCatagoryForSaleVoucher(VoucherInfo vou, out GSTRCatagory otherCat)
        {
            GSTRCatagory cat = GSTRCatagory.none;

            int partyType = vou.hdr.partyType;
            otherCat = GSTRCatagory.none;

            ScanVoucherErrors(vou);

            bool anotherState, inSEZ, inPort, regUnreg;
            // Of these attributes, only anotherState is used here. It depends on both the party
            // account and the billing address on the voucher.
            OLManager.Accounts.GetPartyAttribs(vou.aSplit[0].aSplit.acc, vou.hdr.billAddr, partyType, out anotherState, out inSEZ, out inPort, out regUnreg);
            if (!lookup.Contains(vou.aSplit[0].aSplit.acc))
            {
                lookup.Add(vou.aSplit[0].aSplit.acc);
                usedParties.Add(new GSTPartyErrors(vou.aSplit[0].aSplit.acc));
            }

            switch (partyType)
            {
                case VTC.PARTYTYPE_REGD:
                case VTC.PARTYTYPE_COMP:
                    // A composition party in another state is still counted as Sale_b2b, and it is
                    // also counted under Sale_CompositionOtherState.
                    if (anotherState && partyType == VTC.PARTYTYPE_COMP)
                    {
                        otherCat = GSTRCatagory.Sale_CompositionOtherState;
                    }
                    cat = GSTRCatagory.Sale_b2b;
                    break;
                default:
                    if (anotherState)
                    {
                        otherCat = GSTRCatagory.Sale_UrdOtherState;
                        if (vou.aSplit[0].aSplit.Amount > 250000m)
                        {
                            cat = GSTRCatagory.Sale_b2cl;
                            break;
                        }
                    }
                    cat = GSTRCatagory.Sale_b2cs;
                    break;
            }
            return cat;
        }
        /// <summary>
        /// Scans the splits in order and returns the first non-empty source voucher id, or
        /// Guid.Empty when none of the splits names a source.
        /// </summary>
        public static Guid GetSourceForReturn(VoucherInfo vou)
        {
            foreach (CashedASplitInfo ca in vou.aSplit)
                if (ca.aSplit.srcVou != Guid.Empty)
                    return ca.aSplit.srcVou;
            return Guid.Empty;
        }
        /// <summary>
        /// Registered and composition parties give SaleRet_rd, and every other party type gives
        /// SaleRet_urd. The extra SaleRet_urd_b2cl category is set from the original voucher, not
        /// from the return. It is set only when that voucher's first split is above 250000 and its
        /// billing address state differs from the company state. A return with no source voucher
        /// gets no extra category.
        /// </summary>
        public static GSTRCatagory GetGSTRCatagoryForSaleRet(VoucherInfo vou, out GSTRCatagory otherCat)
        {
            GSTRCatagory cat = GSTRCatagory.none;

            int partyType = vou.hdr.partyType;
            otherCat = GSTRCatagory.none;

            ScanVoucherErrors(vou);

            bool anotherState, inSEZ, inPort, regUnreg;
            OLManager.Accounts.GetPartyAttribs(vou.aSplit[0].aSplit.acc, vou.hdr.billAddr, partyType, out anotherState, out inSEZ, out inPort, out regUnreg);
            if (!lookup.Contains(vou.aSplit[0].aSplit.acc))
            {
                lookup.Add(vou.aSplit[0].aSplit.acc);
                usedParties.Add(new GSTPartyErrors(vou.aSplit[0].aSplit.acc));
            }

            switch (partyType)
            {
                case VTC.PARTYTYPE_REGD:
                case VTC.PARTYTYPE_COMP:
                    cat = GSTRCatagory.SaleRet_rd;
                    break;
                default:
                    cat = GSTRCatagory.SaleRet_urd;
                    Guid src = GetSourceForReturn(vou);
                    if (src != Guid.Empty)
                    {
                        // Builds a separate VoucherInfo so that the return's own header and
                        // splits, still needed by the caller, are left unchanged.
                        VoucherInfo svou = new VoucherInfo();
                        svou.hdr = OLManager.VouHeaders.Get(src);
                        svou.ReadASplits();
                        if (svou.aSplit[0].aSplit.Amount > 250000m)
                        {
                            AddressInfo ai = OLManager.Addresss.Get(svou.hdr.billAddr);
                            // A missing billing address on the source voucher leaves otherCat as
                            // none.
                            if (ai != null && ai.state != Company.info.addrstate)
                            {
                                otherCat = GSTRCatagory.SaleRet_urd_b2cl;
                            }
                        }
                    }
                    break;
            }
            return cat;
        }

        /// <summary>
        /// Depends only on the party type: registered or composition gives PurcRet_rd, and anything
        /// else gives PurcRet_urd. There is no second category.
        /// </summary>
        public static GSTRCatagory GetGSTRCatagoryForPurcRet(VoucherInfo vou)
        {
            GSTRCatagory cat = GSTRCatagory.none;

            int partyType = vou.hdr.partyType;

            ScanVoucherErrors(vou);

            bool anotherState, inSEZ, inPort, regUnreg;
            OLManager.Accounts.GetPartyAttribs(vou.aSplit[0].aSplit.acc, vou.hdr.billAddr, partyType, out anotherState, out inSEZ, out inPort, out regUnreg);
            if (!lookup.Contains(vou.aSplit[0].aSplit.acc))
            {
                lookup.Add(vou.aSplit[0].aSplit.acc);
                usedParties.Add(new GSTPartyErrors(vou.aSplit[0].aSplit.acc));
            }

            switch (partyType)
            {
                case VTC.PARTYTYPE_REGD:
                case VTC.PARTYTYPE_COMP:
                    cat = GSTRCatagory.PurcRet_rd;
                    break;
                default:
                    cat = GSTRCatagory.PurcRet_urd;
                    break;
            }
            return cat;
        }
        /// <summary>
        /// Maps the party type to Purc_rd, Purc_comp or Purc_urd. The expense and asset classifiers
        /// below use the same mapping and the same party and error tracking.
        /// </summary>
        public static GSTRCatagory GetGSTRCatagoryForPurchaseVoucher(VoucherInfo vou)
        {
            int partyType = vou.hdr.partyType;
            bool anotherState, inSEZ, inPort, regUnreg;
            GSTRCatagory cat = GSTRCatagory.none;

            ScanVoucherErrors(vou);

            OLManager.Accounts.GetPartyAttribs(vou.aSplit[0].aSplit.acc, vou.hdr.billAddr, partyType, out anotherState, out inSEZ, out inPort, out regUnreg);
            if (!lookup.Contains(vou.aSplit[0].aSplit.acc))
            {
                lookup.Add(vou.aSplit[0].aSplit.acc);
                usedParties.Add(new GSTPartyErrors(vou.aSplit[0].aSplit.acc));
            }

            if (partyType == VTC.PARTYTYPE_REGD)
                cat = GSTRCatagory.Purc_rd;
            else if (partyType == VTC.PARTYTYPE_COMP)
                cat = GSTRCatagory.Purc_comp;
            else
                cat = GSTRCatagory.Purc_urd;

            return cat;
        }
        public static GSTRCatagory GetGSTRCatagoryForExpVoucher(VoucherInfo vou)
        {
            GSTRCatagory cat = GSTRCatagory.none;

            int partyType = vou.hdr.partyType;

            ScanVoucherErrors(vou);

            bool anotherState, inSEZ, inPort, regUnreg;
            OLManager.Accounts.GetPartyAttribs(vou.aSplit[0].aSplit.acc, vou.hdr.billAddr, partyType, out anotherState, out inSEZ, out inPort, out regUnreg);
            if (!lookup.Contains(vou.aSplit[0].aSplit.acc))
            {
                lookup.Add(vou.aSplit[0].aSplit.acc);
                usedParties.Add(new GSTPartyErrors(vou.aSplit[0].aSplit.acc));
            }

            if (partyType == VTC.PARTYTYPE_REGD)
                cat = GSTRCatagory.Purc_rd;
            else if (partyType == VTC.PARTYTYPE_COMP)
                cat = GSTRCatagory.Purc_comp;
            else
                cat = GSTRCatagory.Purc_urd;

            return cat;
        }

        public static GSTRCatagory GetGSTRCatagoryForAssetPurchaseVoucher(VoucherInfo vou)
        {
            GSTRCatagory cat = GSTRCatagory.none;

            int partyType = vou.hdr.partyType;

            ScanVoucherErrors(vou);

            bool anotherState, inSEZ, inPort, regUnreg;
            OLManager.Accounts.GetPartyAttribs(vou.aSplit[0].aSplit.acc, vou.hdr.billAddr, partyType, out anotherState, out inSEZ, out inPort, out regUnreg);
            if (!lookup.Contains(vou.aSplit[0].aSplit.acc))
            {
                lookup.Add(vou.aSplit[0].aSplit.acc);
                usedParties.Add(new GSTPartyErrors(vou.aSplit[0].aSplit.acc));
            }

            if (partyType == VTC.PARTYTYPE_REGD)
                cat = GSTRCatagory.Purc_rd;
            else if (partyType == VTC.PARTYTYPE_COMP)
                cat = GSTRCatagory.Purc_comp;
            else
                cat = GSTRCatagory.Purc_urd;

            return cat;
        }

        /// <summary>
        /// Counted as Purc_urd only when VTC finds taxes on the voucher at its date, and otherwise
        /// left out. Neither error scanning nor party tracking runs for payment or journal
        /// vouchers.
        /// </summary>
        public static GSTRCatagory GetGSTRCatagoryForPaymentVoucher(VoucherInfo vou)
        {
            VTDetails vtd = VTC.GetVoucherTaxes(vou, vou.hdr.date);
            if (vtd == null)
                return GSTRCatagory.none;
            return GSTRCatagory.Purc_urd;
        }
        public static GSTRCatagory GetGSTRCatagoryForJournalVoucher(VoucherInfo vou)
        {
            VTDetails vtd = VTC.GetVoucherTaxes(vou, vou.hdr.date);
            if (vtd == null)
                return GSTRCatagory.none;
            return GSTRCatagory.Purc_urd;
        }
        /// <summary>
        /// Callers must run this before reading usedParties or vouErrors, because they reflect only
        /// the most recent run.
        /// </summary>
        public static GSTRTables SortVouchersForGst(GARTEVEX.Core.Common.dateRange dr)
        {
            // A single VoucherInfo is reused for every voucher. Its header and splits are replaced
            // on each pass, so classifiers must not keep a reference to it.
            VoucherInfo vouInfo = new VoucherInfo();
            GSTRTables tables = new GSTRTables();

            lookup.Clear();
            usedParties.Clear();
            vouErrors.Clear();
            GSTRCatagory cat, otherCat;
            using (VoucherLoop vl = new VoucherLoop(dr))
                while (vl.Read())
                {
                    // Only the sale and sale-return classifiers assign otherCat, so it is reset
                    // here to stop a value from the previous voucher carrying over.
                    otherCat = GSTRCatagory.none;
                    vouInfo.hdr = vl.info;

                    if (vouInfo.hdr.IsCanceled || vouInfo.hdr.IsUnposted)
                        continue;

                    // Splits must be loaded before classifying, because every classifier reads
                    // aSplit[0].
                    vouInfo.ReadASplits();

                    cat = GSTRCatagory.none;
                    if (vouInfo.hdr.type == VTC.type_Sales)
                    {
                        cat = GetGSTRCatagoryForSaleVoucher(vouInfo, out otherCat);
                    }
                    else if (vouInfo.hdr.type == VTC.type_Purchase)
                    {
                        cat = GetGSTRCatagoryForPurchaseVoucher(vouInfo);
                    }
                    else if (vouInfo.hdr.type == VTC.type_Expense)
                    {
                        cat = GetGSTRCatagoryForExpVoucher(vouInfo);
                    }
                    else if (vouInfo.hdr.type == VTC.type_Asset)
                    {
                        cat = GetGSTRCatagoryForAssetPurchaseVoucher(vouInfo);
                    }
                    else if (vouInfo.hdr.type == VTC.type_Payment)
                    {
                        cat = GetGSTRCatagoryForPaymentVoucher(vouInfo);
                    }
                    else if (vouInfo.hdr.type == VTC.type_Journal)
                    {
                        cat = GetGSTRCatagoryForJournalVoucher(vouInfo);
                    }
                    else if (vouInfo.hdr.type == VTC.type_SalesRet)
                    {
                        cat = GetGSTRCatagoryForSaleRet(vouInfo, out otherCat);
                    }
                    else if (vouInfo.hdr.type == VTC.type_PurchaseRet)
                    {
                        cat = GetGSTRCatagoryForPurcRet(vouInfo);
                    }
                    // Voucher types with no classifier, and payment or journal vouchers without
                    // taxes, are skipped here. A second category is recorded only when the main
                    // one is set.
                    if (cat != GSTRCatagory.none)
                    {
                        tables.Add(vouInfo, cat, ValidateVou.ValidateHeader(vouInfo.hdr.spType, vouInfo.aSplit[0].aSplit.acc, vouInfo.hdr.billAddr));
                        if (otherCat != GSTRCatagory.none)
                        {
                            // The same header check runs again, so a voucher passes or fails in
                            // both of its categories alike.
                            tables.Add(vouInfo, otherCat, ValidateVou.ValidateHeader(vouInfo.hdr.spType, vouInfo.aSplit[0].aSplit.acc, vouInfo.hdr.billAddr));
                        }
                    }
                }
            // Sorting calls GSTPartyErrors.CompareTo, which looks up both account names on every
            // comparison.
            usedParties.Sort();
            return tables;
        }
    }
    /// <summary>
    /// Orders parties by account name using string CompareTo. Comparing with an object that is not
    /// a GSTPartyErrors throws an InvalidCastException.
    /// </summary>
    public class GSTPartyErrors : IComparable
    {
        public Guid PartyId;
        public GSTPartyErrors(Guid PartyId)
        {
            this.PartyId = PartyId;
        }
        public int CompareTo(object obj)
        {
            return OLManager.Accounts.GetName(this.PartyId).CompareTo(OLManager.Accounts.GetName(((GSTPartyErrors)obj).PartyId));
        }
    }
    /// <summary>
    /// One row per voucher with a problem, holding what is needed to find that voucher again.
    /// Instances compare by voucher date only.
    /// </summary>
    public class GSTVouErrors : IComparable
    {
        public Guid vouId;
        public DateTime vouDate;
        public int type;
        public string vouNum;
        public string partyVouNum;
        public string party;
        public GSTVouErrorCategory error;

        public int CompareTo(object obj)
        {
            return this.vouDate.CompareTo(((GSTVouErrors)obj).vouDate);
        }
    }
    /// <summary>
    /// Creates the table for a category when the first voucher for it arrives, so a category that
    /// was never used has no key.
    /// </summary>
    public class GSTRTables
    {
        public Dictionary<GSTRCatagory, GSTRTable> tables;
        public GSTRTables()
        {
            tables = new Dictionary<GSTRCatagory, GSTRTable>();
        }
        internal void Add(VoucherInfo vou, GSTRCatagory cat, geVouHeader hdrErr)
        {
            if (!tables.ContainsKey(cat))
                tables[cat] = new GSTRTable();
            tables[cat].Add(vou, hdrErr);
        }
    }
    /// <summary>
    /// countAll always equals passlist.Count plus faillist.Count, and countError equals
    /// faillist.Count. A voucher that sits in two categories appears in both of their tables.
    /// </summary>
    public class GSTRTable
    {
        public int countAll;
        public int countError;
        public List<Guid> passlist;
        public List<Guid> faillist;

        public GSTRTable()
        {
            passlist = new List<Guid>();
            faillist = new List<Guid>();
        }

        internal void Add(VoucherInfo vou, geVouHeader hdrErr)
        {
            countAll++;
            // Passing means the header check returned geVouHeader.none, and any other result is
            // counted as a failure.
            if (hdrErr == geVouHeader.none)
            {
                passlist.Add(vou.hdr.id);
            }
            else
            {
                countError++;
                faillist.Add(vou.hdr.id);
            }
        }
    }
    /// <summary>
    /// Each constant is a separate bit, from 1 up to 1 &lt;&lt; 10 = 1024, so several can be
    /// combined with OR into vouSteps or into an entry of splitSteps and tested with AND. For
    /// example, FORCED_IGST | COMP_LOCAL_SALE = 8 + 256 = 264.
    /// </summary>
    public class TaxCalcSteps
    {
        public const int NO_ITEM = 1;
        public const int NO_GST_APPLICABLE = 1 << 1;
        public const int SPECIFIED_ASSBL_VAL = 1 << 2;
        public const int FORCED_IGST = 1 << 3;
        public const int NIL_EXMPT_NONGST = 1 << 4;
        public const int COMP_UNREGISTERED = 1 << 5;
        public const int COMP_SEZ_EXP_WITH_TAX = 1 << 6;
        public const int COMP_SEZ_EXP_NO_TAX = 1 << 7;
        public const int COMP_LOCAL_SALE = 1 << 8;
        public const int COMP_INTERSTATE_SALE = 1 << 9;
        public const int COMP_RD_RCM = 1 << 10;

        public int vouSteps;
        public int[] splitSteps;
        /// <summary>
        /// Makes one step word per split, each starting at zero, meaning no step has been recorded
        /// yet.
        /// </summary>
        public TaxCalcSteps(int SplitCount)
        {
            splitSteps = new int[SplitCount];
        }
    }
}
