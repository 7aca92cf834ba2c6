/*
 * Works out GST status and per-line tax for sale and purchase vouchers and checks the party data
 * behind them. VTDetails is built once per voucher and reads the party type, billing address,
 * state and GSTIN into packed bits in vouGstAttr and a shared VouGSTError. AddDetails then adds
 * one STDetails per split, each finding its rates or tax group; ComputeGSTTaxes or ComputeTaxes
 * fill in the tax entries, using VTDetails to pick IGST or CGST/SGST, forward or reverse.
 * ValidateVou turns that state, or a party's default address, into a flag word, and DistrInfo
 * picks the splits and the base that a charge is spread over.
 */
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gartevex.Core.GST
{
    public static class ValidateVou
    {
        /// <summary>
        /// Masks the party type held in the low byte of the flag word. The bits below it are status
        /// flags set next to the type, and GetGSTVouAtrrib copies only the low four bits of the
        /// type.
        /// </summary>
        public const int GSTV_PARTYTYPE = 0xFF;
        public const int GSTV_INTERSTATE = 0x200;
        public const int GSTV_NON_GST_VOU = 0x800;
        public const int GSTV_REV_CHARGE = 0x1000;

        /// <summary>
        /// Mask over all voucher error bits; each GSTV_ERR_ constant below is one bit from
        /// 0x00010000 upward, so several errors can be set in one result.
        /// </summary>
        public const int GSTV_HAS_ERR = 0xFFF0000;
        public const int GSTV_ERR_NOPARTYTYPE = 0x00010000;
        public const int GSTV_ERR_NOBILLINGADDR = 0x00020000;
        public const int GSTV_ERR_NOSTATE = 0x00040000;
        public const int GSTV_ERR_NOGSTN = 0x00080000;
        public const int GSTV_ERR_GSTN_LEN = 0x00100000;
        public const int GSTV_ERR_GSTN_FORMAT = 0x00200000;
        public const int GSTV_ERR_GSTN_STATE = 0x00400000;
        public const int GSTV_ERR_TAXMISMATCH = 0x00800000;

        /// <summary>
        /// Party-check flags for ValidateGSTParty; they reuse the voucher bit positions, so the two
        /// results read the same way but come from different sources.
        /// </summary>
        public const int GSTP_PARTYTYPE = 0xFF;

        /// <summary>
        /// Mask over all party error bits, each GSTP_ERR_ constant being one bit inside it.
        /// </summary>
        public const int GSTP_HAS_ERR = 0xFFF0000;
        public const int GSTP_ERR_NOPARTYTYPE = 0x00010000;
        public const int GSTP_ERR_NODEFADDR = 0x00020000;
        public const int GSTP_ERR_NOSTATE = 0x00040000;
        public const int GSTP_ERR_NOGSTN = 0x00080000;
        public const int GSTP_ERR_GSTN_LEN = 0x00100000;
        public const int GSTP_ERR_GSTN_FORMAT = 0x00200000;
        public const int GSTP_ERR_GSTN_STATE = 0x00400000;

        /// <summary>
        /// Header rules keyed by the id that spTypes gives for a type name. Only AddHeaderRule
        /// writes to it, and a second rule for the same id replaces the first.
        /// </summary>
        static Dictionary<Guid, HeaderRules> hr = new Dictionary<Guid, HeaderRules>();

        /// <summary>
        /// Builds the voucher's GST flag word from the VTDetails that VTC.GetVoucherTaxes returns.
        /// Example: party type 1, billing state other than the company's, a valid GSTIN and one
        /// reverse-charge split give 0x1 | 0x200 | 0x1000 = 0x1201.
        /// </summary>
        public static int GetGSTVouAtrrib(VoucherInfo vou)
        {
            int attr = 0;
            VTDetails vtDet = VTC.GetVoucherTaxes(vou, vou.hdr.date, null, null);
            // With no tax details the result is only GSTV_NON_GST_VOU; the party-type 2 check at
            // the end still runs, but the type bits are zero here.
            if (vtDet == null)
            {
                attr = GSTV_NON_GST_VOU;
            }
            else
            {
                // The low four bits of vouGstAttr hold the party type from the voucher header.
                // Zero means none was chosen and is flagged as an error.
                attr |= vtDet.vouGstAttr & 0xF;

                if ((vtDet.vouGstAttr & 0xF) == 0)
                    attr |= GSTV_ERR_NOPARTYTYPE;

                // Address, GSTIN and tax-amount checks run only for purchase and sale voucher
                // kinds.
                if (VouDef.def[vou.hdr.type].kind == VouKind.purc || VouDef.def[vou.hdr.type].kind == VouKind.sale)
                {
                    AddressInfo ai = OLManager.Addresss.Get(vou.hdr.billAddr);

                    // Only party types 1 and 3 are checked for billing address, state and GSTIN;
                    // for other types these flags stay clear.
                    if (((attr & (int)GSTV_PARTYTYPE) == 1) || ((attr & (int)GSTV_PARTYTYPE) == 3))
                    {
                        if (ai == null)
                        {
                            attr |= (int)GSTV_ERR_NOBILLINGADDR;
                        }
                        else
                        {
                            if (ai.state == "")
                                attr |= (int)GSTV_ERR_NOSTATE;
                            else
                            {
                                // PartyLocatin is 0 when the billing state matches the company's
                                // state; any other value marks the voucher inter-state.
                                if (vtDet.PartyLocatin != 0)
                                    attr |= GSTV_INTERSTATE;

                                if (ai.gstnNum == "")
                                    attr |= (int)GSTV_ERR_NOGSTN;

                                // The error key from ValidateGSTN is mapped to a flag bit. Both
                                // bad-state keys share one flag, and keys not listed add nothing.
                                string err;
                                Util.ValidateGSTN(ai.gstnNum, ai.state, out err);
                                switch (err)
                                {
                                    case "n_gstin_len":
                                        attr |= (int)GSTV_ERR_GSTN_LEN;
                                        break;
                                    case "n_gstin_format":
                                        attr |= (int)GSTV_ERR_GSTN_FORMAT;
                                        break;
                                    case "n_gstin_badstate":
                                    case "n_gstin_statemm":
                                        attr |= (int)GSTV_ERR_GSTN_STATE;
                                        break;
                                }
                            }
                        }
                    }

                    // Nulls in splitTaxes are placeholders that AddDetails adds for splits without
                    // rates, so they are skipped.
                    foreach (STDetails std in vtDet.splitTaxes)
                    {
                        if (std == null)
                            continue;

                        foreach (STaxInfo sti in std.taxes)
                        {
                            // A difference of more than 1 between computed and entered tax is a
                            // mismatch: computed 180 against entered 181.5 is flagged, against 181
                            // it is not. The break only leaves this split's loop, and the flag is
                            // the same either way.
                            if (Math.Abs(sti.cmptTaxamt - sti.enteredTaxamt) > 1)
                            {
                                attr |= GSTV_ERR_TAXMISMATCH;
                                break;
                            }
                        }
                        // One reverse-charge split is enough to set GSTV_REV_CHARGE for the whole
                        // voucher.
                        if (std.isRCM)
                            attr |= GSTV_REV_CHARGE;
                    }
                }
            }

            // Party type 2 always sets the reverse-charge flag, whatever the voucher kind or its
            // splits.
            if ((attr & (int)GSTV_PARTYTYPE) == 2)
            {
                attr |= GSTV_REV_CHARGE;
            }
            return attr;
        }

        /// <summary>
        /// Stores a HeaderRules for the service type named spType. Names that spTypes can't resolve
        /// give Guid.Empty and are dropped without error.
        /// </summary>
        private static void AddHeaderRule(string spType, bool needSameState, bool needDifferentState, bool mustHaveGSTN, bool mustNotHaveGSTN, bool needsParty)
        {
            Guid gSPId = OLManager.spTypes.GetId(spType);
            if (gSPId != Guid.Empty)
                hr[gSPId] = new HeaderRules()
                {
                    needSameState = needSameState,
                    needDifferentState = needDifferentState,
                    mustHaveGSTN = mustHaveGSTN,
                    mustNotHaveGSTN = mustNotHaveGSTN,
                    needsParty = needsParty,
                };
        }

        public static geVouHeader ValidateHeader(Guid spType, Guid party, Guid addr)
        {
            return geVouHeader.none;
        }


        /// <summary>
        /// Checks a ledger account as a GST party and returns its type bits plus GSTP_ERR_ flags.
        /// Accounts outside the sundry creditor and sundry debtor groups return 0, whatever their
        /// data.
        /// </summary>
        public static int ValidateGSTParty(Guid id)
        {
            int attr = 0;
            var party = (AccountInfo)OLManager.Accounts.gcGet(id);
            if (OLManager.Groups.IsUnder(party.parent, GroupList.PDG_SUNDRY_CRED) || OLManager.Groups.IsUnder(party.parent, GroupList.PDG_SUNDRY_DEBT))
            {
                // The stored party type is OR-ed in whole, and the checks below read it through
                // the 0xFF mask; zero adds GSTP_ERR_NOPARTYTYPE.
                attr |= party.partyType;
                if (party.partyType == 0)
                    attr |= (int)GSTP_ERR_NOPARTYTYPE;

                // Uses the account's default address, not a voucher's billing address, so the
                // result reflects the master record only.
                AddressInfo ai = OLManager.Addresss.GetDefaultAddress(id);
                // As in GetGSTVouAtrrib, only party types 1 and 3 are checked. A missing address,
                // missing state and the GSTIN checks are tried in that order, and the first two
                // stop the checks after them.
                if ((attr & GSTP_PARTYTYPE) == 1 || (attr & GSTP_PARTYTYPE) == 3)
                {
                    if (ai == null)
                        attr |= GSTP_ERR_NODEFADDR;
                    else if (ai.state == "")
                        attr |= GSTP_ERR_NOSTATE;
                    else
                    {
                        if (ai.gstnNum == "")
                            attr |= GSTP_ERR_NOGSTN;

                        string err;

                        Util.ValidateGSTN(ai.gstnNum, ai.state, out err);
                        switch (err)
                        {
                            case "n_gstin_len":
                                attr |= GSTP_ERR_GSTN_LEN;
                                break;
                            case "n_gstin_format":
                                attr |= GSTP_ERR_GSTN_FORMAT;
                                break;
                            case "n_gstin_badstate":
                            case "n_gstin_statemm":
                                attr |= GSTP_ERR_GSTN_STATE;
                                break;
                        }
                    }
                }
            }
            else
                attr = 0;

            return attr;
        }
    }


    /// <summary>
    /// Flags stored per service type by AddHeaderRule.
    /// </summary>
    public class HeaderRules
    {
        public bool needSameState;
        public bool needDifferentState;
        public bool mustHaveGSTN;
        public bool mustNotHaveGSTN;
        public bool needsParty;
    }
    /// <summary>
    /// One amount spread onto a split; AddDistribution adds amt to the split's assessable amount.
    /// </summary>
    public class DistDetails
    {
        public Guid acc;
        public decimal amt;
    }
    /// <summary>
    /// One tax line of a split. cmptTaxamt is computed and enteredTaxamt starts equal to it;
    /// GetGSTVouAtrrib flags a gap of more than 1 between them.
    /// </summary>
    public class STaxInfo
    {
        public Guid taxacc;
        public decimal cmptTaxamt;
        public decimal enteredTaxamt;
        public decimal rate;
    }
    /// <summary>
    /// Rates for a split: gstRates is set when India GST is on, taxGroup otherwise, and the
    /// constructor of STDetails never sets both.
    /// </summary>
    public class SplitTaxRates
    {
        public gstRatesInfo gstRates;
        public bool isService;
        public Guid taxGroup;
    }

    /// <summary>
    /// Assessable amount, rates and computed tax lines for one voucher split. The constructor finds
    /// the rates; ComputeGSTTaxes or ComputeTaxes then add entries to taxes, and errors are
    /// mirrored into the owning VTDetails.
    /// </summary>
    public class STDetails
    {
        /// <summary>
        /// Starts at the split amount and grows with every AddDistribution, so distributions must
        /// be added before taxes are computed to be taxed.
        /// </summary>
        public decimal asesAmt;
        public List<DistDetails> distDet;
        public List<STaxInfo> taxes;
        public SplitTaxRates rates;
        public bool isRCM;
        public bool isRdRcm;
        public string hsn;
        public TaxEntryType tType;
        public VouGSTError errors;
        public bool isIgstForced;
        /// <summary>
        /// Bit set recording which decisions were taken while finding rates and the entry type;
        /// bits are only ever OR-ed in.
        /// </summary>
        public int calcSteps;
        public bool isService;

        /// <summary>
        /// Records the error both on the voucher-wide VTDetails and on this split, so the voucher
        /// also gets its error flag bit.
        /// </summary>
        public void SetError(VTDetails vtc, int error)
        {
            vtc.SetError(error);
            errors.SetError(error);
        }
        public void SetWarning(VTDetails vtc, int warning)
        {
            vtc.SetWarning(warning);
            errors.SetWarning(warning);
        }
        /// <summary>
        /// Reads GST rates from the item, or from the ledger account when the split has no item.
        /// Returns null for anything not GST-applicable; isService then stays true and hsn empty.
        /// </summary>
        private static gstRatesInfo GetGSTRates(aSplitInfo split, DateTime date, out bool isService, out string hsn, ref int calcSteps)
        {
            isService = true;
            hsn = "";
            if (split.item == Guid.Empty)
            {
                // Bit 0x1 marks a split without an item, bit 0x2 a split whose item or account is
                // not GST-applicable.
                calcSteps |= 0x00000001;
                var acc = (AccountInfo)OLManager.Accounts.gcGet(split.acc);
                if (!acc.gstApplicable)
                {
                    calcSteps |= 0x00000002;
                    return null; //non gst account
                }
                isService = acc.isService;
                hsn = acc.hsnSac;
                return OLManager.gstRatess.GetRatesForItem(split.acc, date);
            }

            var item = (ItemInfo)OLManager.Items.gcGet(split.item);
            if (!item.gstApplicable)
            {
                calcSteps |= 0x00000002;
                return null; //non gst account
            }
            isService = item.isServiceItem;
            hsn = item.hsnSac;
            return OLManager.gstRatess.GetRatesForItem(split.item, date);
        }
        /// <summary>
        /// Non-India path: returns the tax group active on the date for the item's or account's tax
        /// category, or Guid.Empty when it is not GST-applicable or has no category. isService
        /// defaults to false here, unlike GetGSTRates.
        /// </summary>
        private Guid GetTaxGroup(aSplitInfo split, DateTime date, out bool isService)
        {
            Guid tg = Guid.Empty;
            isService = false;
            if (split.item == Guid.Empty)
            {
                var acc = (AccountInfo)OLManager.Accounts.gcGet(split.acc);

                if (!acc.gstApplicable)
                    return Guid.Empty; //non gst account

                isService = acc.isService;
                tg = acc.taxCat;
            }
            else
            {
                var item = (ItemInfo)OLManager.Items.gcGet(split.item);
                if (!item.gstApplicable)
                    return Guid.Empty; //non gst account

                isService = item.isServiceItem;
                tg = item.taxCat;
            }

            if (tg == Guid.Empty)
                return Guid.Empty;

            return OLManager.TaxCats.GetActiveTaxGroup(tg, date);
        }

        /// <summary>
        /// Fills rates from GST rates or from a tax group, depending on the company setting, and
        /// leaves rates null when none apply; AddDetails reads that null as a split without tax.
        /// </summary>
        public STDetails(aSplitInfo split, DateTime date)
        {
            distDet = new List<DistDetails>();
            taxes = new List<STaxInfo>();
            asesAmt = split.Amount;
            if (CompSettingManager.settings.IsIndiaGST)
            {
                // calcSteps is passed by ref so the bits set while looking up rates land in this
                // object's field.
                var r = GetGSTRates(split, date, out isService, out hsn, ref calcSteps);
                if (r != null)
                {
                    rates = new SplitTaxRates();
                    rates.gstRates = r;
                    rates.isService = isService;
                    rates.taxGroup = Guid.Empty;
                }
                else
                    rates = null;
            }
            else
            {
                Guid tg = GetTaxGroup(split, date, out isService);
                if (tg != Guid.Empty)
                {
                    rates = new SplitTaxRates();
                    rates.gstRates = null;
                    rates.isService = isService;
                    rates.taxGroup = tg;
                }
                else
                {
                    rates = null;
                }
            }
            // errors is made last, so nothing before this line may call SetError or SetWarning.
            errors = new VouGSTError();
        }

        internal void AddDistribution(DistDetails dd)
        {
            distDet.Add(dd);
            asesAmt += dd.amt;
        }

        /// <summary>
        /// Computes a tax line as assessable amount times rate, scaled by ratePercent when it is
        /// not 100, then rounded with RoundAmt(1). Example: 1000 at 18% gives 180; with ratePercent
        /// 65 it becomes 117. A zero rate adds no line. The isRCM argument is not read here.
        /// </summary>
        private void AddTaxEntryWithRate(Guid taxAccount, decimal rate, bool isRCM, decimal ratePercent)
        {
            if (rate == 0)
                return;

            STaxInfo sti = new STaxInfo();
            sti.taxacc = taxAccount;
            sti.rate = rate;
            sti.cmptTaxamt = (asesAmt * rate) / 100;
            if (ratePercent != 100)
                sti.cmptTaxamt = sti.cmptTaxamt * (ratePercent) / 100;

            sti.cmptTaxamt = sti.cmptTaxamt.RoundAmt(1);
            sti.enteredTaxamt = sti.cmptTaxamt;

            taxes.Add(sti);
        }

        /// <summary>
        /// Adds a line with a tax amount already worked out; a zero amount adds nothing.
        /// </summary>
        private void AddTaxEntryWithRateAndAmt(Guid taxAccount, decimal rate, decimal amt)
        {
            if (amt == 0)
                return;

            STaxInfo sti = new STaxInfo();
            sti.taxacc = taxAccount;
            sti.rate = rate;
            sti.cmptTaxamt = amt;
            sti.enteredTaxamt = sti.cmptTaxamt;

            taxes.Add(sti);
        }


        /// <summary>
        /// Tax-group path; expects rates to be non-null, which AddDetails only ensures for the
        /// entries it keeps.
        /// </summary>
        internal void ComputeTaxes(VTDetails vouTaxDet)
        {
            if (rates.taxGroup != Guid.Empty)
                ComputeTaxcalc(vouTaxDet, rates.taxGroup);
        }

        /// <summary>
        /// Picks the entry type, optionally turns a CGST/SGST split into IGST, then adds the
        /// matching tax lines. Lines with zero rates are left out, so a split may end up with only
        /// some of them.
        /// </summary>
        internal void ComputeGSTTaxes(VTDetails vouTaxDet, bool forceIgst)
        {
            tType = GetEntryType(vouTaxDet);
            // forceIgst only changes the two separated types; integrated and none types are left
            // as they are, and isIgstForced stays false for them.
            if (forceIgst)
            {
                if (tType == TaxEntryType.separatedForward || tType == TaxEntryType.separatedReverse)
                {
                    if (tType == TaxEntryType.separatedForward)
                    {
                        tType = TaxEntryType.integratedForward;
                        calcSteps |= 0x00000008;
                    }
                    if (tType == TaxEntryType.separatedReverse)
                    {
                        tType = TaxEntryType.integratedReverse;
                        calcSteps |= 0x00000008;
                    }
                    isIgstForced = true;
                }
            }

            // Each case sets isRCM, which GetGSTVouAtrrib and GetTaxDetails read later. Tax
            // accounts are looked up by the names "IGST", "CGST", "SGST" and "Cess".
            switch (tType)
            {
                case TaxEntryType.integratedForward:
                    isRCM = false;
                    AddTaxEntryWithRate(OLManager.Accounts.GetId("IGST"), rates.gstRates.igst, isRCM, rates.gstRates.ratePercent);
                    AddTaxEntryWithRate(OLManager.Accounts.GetId("Cess"), rates.gstRates.cess, isRCM, rates.gstRates.ratePercent);
                    break;

                case TaxEntryType.integratedReverse:
                    isRCM = true;
                    AddTaxEntryWithRate(OLManager.Accounts.GetId("IGST"), rates.gstRates.igst, isRCM, rates.gstRates.ratePercent);
                    AddTaxEntryWithRate(OLManager.Accounts.GetId("Cess"), rates.gstRates.cess, isRCM, rates.gstRates.ratePercent);
                    break;

                case TaxEntryType.separatedForward:
                    isRCM = false;
                    AddTaxEntryWithRate(OLManager.Accounts.GetId("CGST"), rates.gstRates.cgst, isRCM, rates.gstRates.ratePercent);
                    AddTaxEntryWithRate(OLManager.Accounts.GetId("SGST"), rates.gstRates.sgst, isRCM, rates.gstRates.ratePercent);
                    AddTaxEntryWithRate(OLManager.Accounts.GetId("Cess"), rates.gstRates.cess, isRCM, rates.gstRates.ratePercent);
                    break;

                case TaxEntryType.separatedReverse:
                    isRCM = true;
                    AddTaxEntryWithRate(OLManager.Accounts.GetId("CGST"), rates.gstRates.cgst, isRCM, rates.gstRates.ratePercent);
                    AddTaxEntryWithRate(OLManager.Accounts.GetId("SGST"), rates.gstRates.sgst, isRCM, rates.gstRates.ratePercent);
                    AddTaxEntryWithRate(OLManager.Accounts.GetId("Cess"), rates.gstRates.cess, isRCM, rates.gstRates.ratePercent);
                    break;
                // A non-GST rate (taxability 3) that names a tax group still gets taxes through
                // that group's calculation.
                case TaxEntryType.none:
                    if (rates.gstRates.taxability == 3 && rates.gstRates.taxGroup != Guid.Empty) //non-gst
                        ComputeTaxcalc(vouTaxDet, rates.gstRates.taxGroup);
                    break;
            }
        }

        /// <summary>
        /// Runs the tax calculation chosen by the tax group and the voucher's service type, entry
        /// by entry in order. Each entry taxes the sum of its base accounts: Guid.Empty stands for
        /// the assessable amount, any other id for a tax already computed for that account.
        /// Example: 500 assessable, entry A at 10% on [Empty] gives 50, entry B at 2% on [A] gives
        /// 1.
        /// </summary>
        private void ComputeTaxcalc(VTDetails vouTaxDet, Guid taxGroup)
        {
            TaxCalcInfo tci;
            AccountInfo acc;
            decimal grossAmt;
            decimal cmpTaxamt;
            Dictionary<Guid, decimal> tVal = new Dictionary<Guid, decimal>();

            // Without a service type no calculation can be found, so no lines are added.
            if (vouTaxDet.spInfo == null)
                tci = null;
            else
                tci = OLManager.TaxCalcs.gcGet(OLManager.TaxGroups.GetCalcId(taxGroup, vouTaxDet.spInfo.id)) as TaxCalcInfo;

            if (tci != null)
            {
                for (int i = 0; i < tci.taxCalc.entries.Count; i++)
                {
                    acc = (AccountInfo)OLManager.Accounts.gcGet(tci.taxCalc.entries[i].acc);
                    // Entries whose account is missing or whose percent is zero are skipped and
                    // add nothing to tVal, so later entries based on them get 0 for that part.
                    if (acc != null && tci.taxCalc.entries[i].percent != 0)
                    {
                        grossAmt = 0M;
                        foreach (Guid id in tci.taxCalc.entries[i].ascsValAcc)
                        {
                            if (id == Guid.Empty)
                                grossAmt += asesAmt;
                            else if (tVal.ContainsKey(id))
                                grossAmt += tVal[id];
                        }
                        cmpTaxamt = (grossAmt * tci.taxCalc.entries[i].percent / 100M).RoundAmt(1);
                        AddTaxEntryWithRateAndAmt(acc.id, tci.taxCalc.entries[i].percent, cmpTaxamt);
                        // Stored under the entry's account so later entries can use this tax as
                        // their base; a second entry for the same account overwrites it.
                        tVal[tci.taxCalc.entries[i].acc] = cmpTaxamt;
                    }
                }
            }
        }
        /// <summary>
        /// Decides IGST or CGST/SGST, forward or reverse, for this split from its rates and the
        /// voucher's party type, location and kind. Anything that matches no rule gives none, and
        /// then no tax lines are added.
        /// </summary>
        private TaxEntryType GetEntryType(VTDetails vouTaxDet)
        {
            if (rates == null || rates.gstRates == null)
                return TaxEntryType.none;

            //nil rated, exempt, non-gst
            if (rates.gstRates.taxability == 2 || rates.gstRates.taxability == 1 || rates.gstRates.taxability == 3)
            {
                calcSteps |= 0x00000010;
                return TaxEntryType.none;
            }

            // A service type marked non-GST is an error on the voucher and stops tax for this
            // split.
            if (vouTaxDet.spInfo != null && vouTaxDet.spInfo.nonGst)
            {
                SetError(vouTaxDet, 0x00200000);
                vouTaxDet.nonGstSPType = true;
                return TaxEntryType.none;
            }

            if (vouTaxDet.isGSTSale)
            {
                // For sales, company registration types 0, 2 and 3 give no tax.
                if (vouTaxDet.compRegType == 3 || vouTaxDet.compRegType == 0 || vouTaxDet.compRegType == 2)
                {
                    calcSteps |= 0x00000020;
                    return TaxEntryType.none;
                }

                // Party types 4 and 5 are taxed, as IGST reverse, only when the header says the
                // export is with taxes.
                if ((vouTaxDet.vouGstAttr & 0xF) == 5 || (vouTaxDet.vouGstAttr & 0xF) == 4)
                {
                    if (vouTaxDet.isExpWithTaxes)
                    {
                        calcSteps |= 0x00000040;
                        return TaxEntryType.integratedReverse;
                    }
                    else
                    {
                        calcSteps |= 0x00000080;
                        return TaxEntryType.none;
                    }
                }

                if ((vouTaxDet.vouGstAttr & 0xF) == 6)
                {
                    // Party type 6 is split into CGST/SGST only for a same-state party on or after
                    // DeemExpSplitChargeDate; before that date, or for other locations, it is
                    // IGST.
                    if (vouTaxDet.PartyLocatin == 0 && vouTaxDet.vouDate >= DeemExpSplitChargeDate)
                    {
                        calcSteps |= 0x00000080;
                        return TaxEntryType.separatedForward;
                    }
                    else
                    {
                        calcSteps |= 0x00000080;
                        return TaxEntryType.integratedForward;
                    }
                }

                // Other sale party types: same state gives CGST/SGST, anything else gives IGST; a
                // reverse-charge rate makes it reverse and sets isRdRcm. Bit 0x80 is set for every
                // sale outcome from here on.
                if (vouTaxDet.PartyLocatin == 0)
                {
                    if (rates.gstRates.isReverseCharge)
                    {
                        isRdRcm = true;
                        calcSteps |= 0x00000080;
                        return TaxEntryType.separatedReverse;
                    }
                    else
                    {
                        calcSteps |= 0x00000080;
                        return TaxEntryType.separatedForward;
                    }
                }
                else
                {
                    if (rates.gstRates.isReverseCharge)
                    {
                        isRdRcm = true;
                        calcSteps |= 0x00000080;
                        return TaxEntryType.integratedReverse;
                    }
                    else
                    {
                        calcSteps |= 0x00000080;
                        return TaxEntryType.integratedForward;
                    }
                }
            }
            else if (vouTaxDet.isGSTPurc)
            {
                /*ASSUMPTION illogical Reverese charge setup and tax logical is missing then igst is preffered*/
                switch (vouTaxDet.vouGstAttr & 0xF) /*partytype mask*/
                {
                    // Party types 0 and 2 are always reverse charge; location alone picks
                    // CGST/SGST or IGST.
                    case 0:
                    case 2:
                        {
                            if (vouTaxDet.PartyLocatin == 0)
                            {
                                /*can come here due to fps,rcp issue*/
                                return TaxEntryType.separatedReverse;
                            }
                            else
                            {
                                return TaxEntryType.integratedReverse;
                            }
                        }
                    // Party types 1 and 6 follow location, and the rate's reverse-charge flag
                    // picks reverse or forward.
                    case 1:
                    case 6:
                        if (vouTaxDet.PartyLocatin == 0)
                        {
                            if (rates.gstRates.isReverseCharge)
                            {
                                isRdRcm = true;
                                return TaxEntryType.separatedReverse;
                            }
                            else
                            {
                                return TaxEntryType.separatedForward;
                            }
                        }
                        else
                        {
                            if (rates.gstRates.isReverseCharge)
                            {
                                isRdRcm = true;
                                return TaxEntryType.integratedReverse;
                            }
                            else
                            {
                                return TaxEntryType.integratedForward;
                            }
                        }

                    case 4: /*IMp*/
                        return TaxEntryType.integratedReverse;
                    // Party type 5 with a bill of entry is always IGST reverse; without one the
                    // rate's reverse-charge flag decides. Purchase party types not listed fall
                    // through to none.
                    case 5:
                        if (vouTaxDet.isImpWithBOE)
                        {
                            return TaxEntryType.integratedReverse;
                        }
                        else
                        {
                            if (rates.gstRates.isReverseCharge)
                            {
                                isRdRcm = true;
                                return TaxEntryType.integratedReverse;
                            }
                            else
                            {
                                return TaxEntryType.integratedForward;
                            }
                        }
                }
            }
            return TaxEntryType.none;
        }

        /// <summary>
        /// Label for the split's rate: the taxability name for exempt, nil-rated or non-GST rates,
        /// or the IGST rate with "%" and " (RCM)" when reverse charge applies. Without India GST it
        /// is the tax group's name. Anything else, including null rates, gives an empty string.
        /// </summary>
        internal object GetTaxDetails()
        {
            if (rates != null)
            {
                if (CompSettingManager.settings.IsIndiaGST)
                {
                    if (rates.gstRates != null)
                    {
                        switch (rates.gstRates.taxability)
                        {
                            case 1:
                                return "Exempt";
                            case 2:
                                return "Nil Rated";
                            case 3:
                                return "Non-GST" + (rates.gstRates.taxGroup == Guid.Empty ? "" : " (" + OLManager.TaxGroups.GetName(rates.gstRates.taxGroup) + ")");
                            case 0:
                                return rates.gstRates.igst.ToStrTrim() + "%" + (isRCM == true ? " (RCM)" : "");
                        }
                    }
                }
                else
                {
                    if (rates.taxGroup != Guid.Empty)
                        return OLManager.TaxGroups.GetName(rates.taxGroup);
                }
            }
            return "";
        }
        /// <summary>
        /// Cut-off date read by GetEntryType for party type 6 sales.
        /// </summary>
        static DateTime DeemExpSplitChargeDate = new DateTime(2017, 10, 18);
    }


    /// <summary>
    /// Voucher-wide GST context: party data, location, service type and the list of split tax
    /// details. It is built once per voucher, filled through AddDetails, and read by the split
    /// calculations and by GetGSTVouAtrrib.
    /// </summary>
    public class VTDetails
    {
        public List<STDetails> splitTaxes;
        public List<TaxEntry> taxes;
        /// <summary>
        /// Packed bits: party type in the low four bits, 0x100 when the first split is a party
        /// ledger, 0x01000000 after any error and 0x02000000 after any warning.
        /// </summary>
        public int vouGstAttr;
        public bool nonGstSPType;
        /// <summary>
        /// 0 same state as the company, 1 other state or SEZ, 2 foreign.
        /// </summary>
        public int PartyLocatin;
        public spTypeInfo spInfo;
        public string state;
        public string gstn;
        public string partyname;
        public bool isExpWithTaxes;
        public bool isImpWithBOE;
        public DateTime vouDate;
        public bool hasGoods;
        public bool hasServices;
        public int compRegType;
        public bool rdRcmFound;
        public bool nonRcfForwardFound;
        public VoucherInfo vou;
        public bool isGSTSale;
        public bool isGSTPurc;
        public TaxCalcSteps steps;
        public VouGSTError errors;

        /// <summary>
        /// Sets the defaults, then fills party data depending on the voucher type. Voucher kinds
        /// other than purchase and sale keep no party data and both kind flags false, so
        /// GetEntryType gives none for their splits.
        /// </summary>
        public VTDetails(VoucherInfo vou, DateTime vouDate, int SplitCount)
        {
            this.vou = vou;
            this.vouDate = vouDate;
            this.splitTaxes = new List<STDetails>();
            this.taxes = new List<TaxEntry>();
            this.errors = new VouGSTError();
            state = "";
            gstn = "";
            partyname = "";
            compRegType = CompSettingManager.settings.GetRegTypeForDate(vouDate);
            rdRcmFound = false;
            nonRcfForwardFound = false;

            isGSTSale = false;
            isGSTPurc = false;
            nonGstSPType = false;
            steps = new TaxCalcSteps(SplitCount);

            // Voucher types 2 and 3 are handled as GST purchases with party type 2, the company's
            // own state and a fixed service type, without reading any address.
            if (vou.hdr.type == 3 || vou.hdr.type == 2)
            {
                vouGstAttr |= 2;
                this.PartyLocatin = 0; //state id
                this.spInfo = (spTypeInfo)OLManager.spTypes.gcGet(spTypeList.spIdGstPurc);
                isGSTPurc = true;
                isExpWithTaxes = false;
                isImpWithBOE = false;
            }
            else if (VouDef.def[vou.hdr.type].kind == VouKind.purc || VouDef.def[vou.hdr.type].kind == VouKind.sale)
            {
                AccountInfo party1st = null;
                vouGstAttr |= vou.hdr.partyType;

                // A foreign party type marks the voucher as foreign and an SEZ type as SEZ; both
                // override the address state when PartyLocatin is set.
                bool lut = vou.hdr.partyType == iePartyType.foreign;
                bool eou = vou.hdr.partyType == iePartyType.sez;
                // If the first split's account is under sundry creditors or debtors it is taken as
                // the party; bit 0x100 records that, and its print name is used when the address
                // has no party name.
                if (vou.aSplit.Count > 0)
                {
                    var acc = (AccountInfo)OLManager.Accounts.gcGet(vou.aSplit[0].aSplit.acc);
                    if (OLManager.Groups.IsUnder(acc.parent, GroupList.PDG_SUNDRY_CRED) || OLManager.Groups.IsUnder(acc.parent, GroupList.PDG_SUNDRY_DEBT))
                    {
                        this.vouGstAttr |= 0x100;
                        party1st = acc;
                    }
                }

                if (vou.hdr.partyType == 0)
                    this.SetError(0x8000);

                AddressInfo ai;

                // A billing address already attached to the voucher is used before one looked up
                // by id.
                if (vou.addrBiiling == null)
                    ai = OLManager.Addresss.Get(vou.hdr.billAddr);
                else
                    ai = vou.addrBiiling;

                // Without an address, missing-address and missing-GSTIN errors are raised where
                // they apply, and location comes from the party type only.
                if (ai == null)
                {
                    if ((vouGstAttr & 0x100) != 0)
                        this.SetError(0x1000);

                    if (iePartyType.IsGSTINRequired(vouGstAttr & 0xF))
                        this.SetError(0x4000);

                    this.PartyLocatin = eou ? 1 : lut ? 2 : 0;
                    this.state = "";
                    this.gstn = "";
                    this.partyname = "";
                }
                else
                {
                    if (lut)
                        this.PartyLocatin = 2;
                    else if (eou)
                        this.PartyLocatin = 1;
                    else if (ai.state == "")
                    {
                        this.SetError(0x2000);
                        this.PartyLocatin = 0;
                    }
                    else
                        this.PartyLocatin = ai.state.ToLower() == Company.info.addrstate.ToLower() ? 0 : 1;

                    if (iePartyType.IsGSTINRequired(vouGstAttr & 0xF))
                    {
                        if (ai.gstnNum == "")
                            this.SetError(0x4000);
                        else
                        {
                            string err;
                            Util.ValidateGSTN(ai.gstnNum, ai.state, out err);
                            // An empty key means the GSTIN is valid; a state mismatch has its own
                            // error, and every other key becomes one generic format error.
                            switch (err)
                            {
                                case "":
                                    break;
                                case "n_gstin_statemm":
                                    this.SetError(0x40000);
                                    break;
                                default:
                                    this.SetError(0x20000);
                                    break;
                            }
                        }
                    }
                    state = ai.state;
                    gstn = ai.gstnNum;
                    partyname = ai.partyname;
                }

                if (string.IsNullOrEmpty(partyname) && party1st != null)
                    partyname = OLManager.Accounts.GetPrintName(party1st);

                spInfo = (spTypeInfo)OLManager.spTypes.gcGet(vou.hdr.spType);
                isGSTPurc = VouDef.def[vou.hdr.type].kind == VouKind.purc;
                isGSTSale = VouDef.def[vou.hdr.type].kind == VouKind.sale;
                isExpWithTaxes = this.vou.hdr.isExpWithTaxes;
                isImpWithBOE = this.vou.hdr.isImpWithBOE;
            }
        }

        /// <summary>
        /// Records the error and sets bit 0x01000000 in vouGstAttr; that bit is left out of
        /// GetGSTVouAtrrib, which reads only the low four bits.
        /// </summary>
        public void SetError(int error)
        {
            errors.SetError(error);
            vouGstAttr |= 0x01000000;
        }
        public void SetWarning(int warning)
        {
            errors.SetWarning(warning);
            vouGstAttr |= 0x02000000;
        }

        /// <summary>
        /// Adds errors for missing import and export data: bill number, port code and bill date
        /// when VTC says they are needed, and the LUT/bond details. hasGoods is set only by
        /// AddDetails, so this should run after all splits are added.
        /// </summary>
        public void DitectErrors()
        {
            if (VTC.IsBOERequired(vou.hdr.type, vou.hdr.partyType, isImpWithBOE, hasGoods))
            {
                if (vou.hdr.ieBillNum == "")
                    this.SetError(0x01000000);
            }
            if (VTC.IsShippingRequired(vou.hdr.type, vou.hdr.partyType, isImpWithBOE, hasGoods))
            {
                if (vou.hdr.ieBillNum == "")
                    this.SetError(0x02000000);
            }
            if (VTC.IsPortCodeRequired(vou.hdr.type, vou.hdr.partyType, isImpWithBOE, hasGoods))
            {
                if (vou.hdr.iePortCode == "")
                    this.SetError(0x04000000);
            }

            // The bill date is needed when either a shipping bill or a bill of entry is needed,
            // and it counts as missing when equal to DataBase.MinDate.
            if (VTC.IsShippingRequired(vou.hdr.type, vou.hdr.partyType, isImpWithBOE, hasGoods) || VTC.IsBOERequired(vou.hdr.type, vou.hdr.partyType, isImpWithBOE, hasGoods))
            {
                if (vou.hdr.ieDate == DataBase.MinDate)
                    this.SetError(0x08000000);
            }
            if (VTC.IsLUTBondRequired(vou.hdr.type, vou.hdr.partyType, vou.hdr.isExpWithTaxes))
            {
                if (CompSettingManager.settings.GetLutBondDetails(vou.hdr.date) == "")
                    this.SetError(0x10000000);
            }
        }

        /// <summary>
        /// Adds one entry to splitTaxes per call and returns whether the split has rates. The goods
        /// and services flags are updated even for splits without rates.
        /// </summary>
        public bool AddDetails(aSplitInfo split, DateTime date, bool isPaymentVou)
        {
            STDetails std = new STDetails(split, date);
            if (std.isService)
                hasServices = true;
            else
                hasGoods = true;

            if (std.rates == null)
            {
                // On payment vouchers a split without rates is only a warning, and only when its
                // account's parent group can take GST; elsewhere it is always an error.
                if (isPaymentVou)
                {
                    if (OLManager.Groups.CanApplyGSTTaxes(OLManager.Accounts.GetParent(split.acc)))
                        std.SetWarning(this, 0x1000);
                }
                else
                    std.SetError(this, 0x80000);

                // A null placeholder keeps the list in call order, so it lines up with the splits;
                // callers skip the nulls.
                splitTaxes.Add(null);
                return false;
            }
            splitTaxes.Add(std);
            return true;
        }
    }

    /// <summary>
    /// One split chosen for distribution, with the value it is weighted by and its index in
    /// vou.aSplit.
    /// </summary>
    public class DistSplitInfo
    {
        public aSplitInfo split;
        public decimal val;
        public int index;
    }
    /// <summary>
    /// Collects the splits that an amount is spread over and their total weight.
    /// </summary>
    public class DistrInfo
    {
        public decimal totalVal;
        public List<DistSplitInfo> splits;
        public int distType;
        public int distTarget;

        static bool IsService(aSplitInfo split)
        {
            if (split.item == Guid.Empty)
            {
                var acc = (AccountInfo)OLManager.Accounts.gcGet(split.acc);
                return acc.isService;
            }
            else
            {
                var item = (ItemInfo)OLManager.Items.gcGet(split.item);
                return item.isServiceItem;
            }
        }

        /// <summary>
        /// Takes only splits with entryType 1 that are not marked delete at the same index in
        /// aSplitActions; a missing or shorter action list keeps them. Service splits are left out
        /// when distTarget is 1 and goods splits when distTarget is 2; any other target keeps both.
        /// </summary>
        public DistrInfo(VoucherInfo vou, List<UserAction> aSplitActions, int distType, int distTarget)
        {
            this.distType = distType;
            this.distTarget = distTarget;
            splits = new List<DistSplitInfo>();
            for (int i = 0; i < vou.aSplit.Count; i++)
            {
                if (vou.aSplit[i].aSplit.entryType == 1)//1 ase
                {
                    if (aSplitActions == null || aSplitActions.Count <= i || aSplitActions[i] != UserAction.delete)
                    {
                        decimal val;
                        bool isservice;
                        if (IsService(vou.aSplit[i].aSplit))
                            isservice = distTarget == 1; //1 service
                        else
                            isservice = distTarget == 2; //2 goods

                        if (!isservice)
                        {
                            // distType 2 weights by quantity, any other type by amount. Zero
                            // weights are skipped, so amounts 300, 0 and 700 give two splits and
                            // totalVal 1000.
                            if (distType == 2) //qty
                                val = vou.aSplit[i].aSplit.qty;
                            else
                                val = vou.aSplit[i].aSplit.Amount;

                            if (val != 0)
                            {
                                splits.Add(new DistSplitInfo() { split = vou.aSplit[i].aSplit, val = val, index = i });
                                totalVal += val;
                            }
                        }
                    }
                }
            }
        }
    }
}
