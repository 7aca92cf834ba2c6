/*
 * Turns the vouchers in a date range into GSTR lines and then filters, sorts, groups and totals
 * them. The parameterized constructor hands BGGenerateDetails to eng.BGProc. That method reads
 * each voucher and adds one GstrEntry per qualifying split to data, feeding the HSN summaries and
 * a per-day reverse-charge (URD) register as it goes. A second pass over data then sets the
 * liability and no-ITC flags. Sorting uses static sortCol and isDescending arrays shared by every
 * GstrEntry (and, separately, every HSNEntry), so a sort method must set them immediately before
 * calling List.Sort. ieInvoiceType supplies the integer invoice-type ids and their display names.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using System.ComponentModel;
using System.Data.SqlClient;


namespace Gartevex.Core.GST
{
    #region GSTReturnDetails
    /// <summary>
    /// Wraps a list of GstrEntry lines. The parameterized constructor fills it from vouchers. The
    /// parameterless one gives an empty container, which Filter, GroupForReturns and SortAndGroup
    /// fill with chosen or merged entries.
    /// </summary>
    public class GSTReturnDetails
    {
        /// <summary>
        /// One entry per qualifying voucher split, in the order vouchers are read, until Sort,
        /// GroupForReturns or SortAndGroup reorder it in place.
        /// </summary>
        public List<GstrEntry> data; // for gstr1
        /// <summary>
        /// One URDLiablity per day; after generation it covers every day of the range and is
        /// sorted.
        /// </summary>
        public List<BelsaRen.URDLiablity> dailyUrd;
        /// <summary>
        /// Holds the same objects as dailyUrd, keyed by date, so amounts added through the lookup
        /// also show in the list.
        /// </summary>
        public Dictionary<DateTime, BelsaRen.URDLiablity> urdLookup;
        /// <summary>
        /// BGGenerateDetails creates hsnB2b and hsnB2c; hsn is not assigned in this class.
        /// </summary>
        public BelsaRen.HSNSummary hsn, hsnB2b, hsnB2c;

        public dateRange dr;
        private int regtype;
        /// <summary>
        /// Only data is created here; dailyUrd, urdLookup and the HSN summaries stay null on
        /// instances built this way, as in every Filter and grouping result.
        /// </summary>
        public GSTReturnDetails()
        {
            data = new List<GstrEntry>();
        }
        public GSTReturnDetails(dateRange dr, int regtype)
        {
            this.dr = dr;
            this.regtype = regtype;
            // The keys "dr" and "regType" must match the ones BGGenerateDetails looks up, or its
            // dictionary indexing throws KeyNotFoundException.
            Dictionary<string, object> argDic = new Dictionary<string, object>();
            argDic.Add("dr", dr);
            argDic.Add("regType", regtype);
            // BGGenerateDetails is passed as a DoWorkEventHandler, so it takes its inputs from
            // DoWorkEventArgs.Argument, not from the fields set above.
            eng.BGProc("Generating Data", new string[] { "Generating Data" }, argDic, new System.ComponentModel.DoWorkEventHandler(this.BGGenerateDetails), false);
        }

        /// <summary>
        /// Adds an empty URD record for each day from dr.From to dr.To inclusive that has none yet,
        /// so the register lists every day. Example: a range of the 1st to the 3rd with URD
        /// purchases only on the 2nd adds records for the 1st and 3rd. It must run after urdLookup
        /// and dailyUrd are created.
        /// </summary>
        void AddMissingDaysInURDList(dateRange dr)
        {
            for (DateTime dt = dr.From; dt <= dr.To; )
            {
                if(!urdLookup.ContainsKey(dt))
                {
                    var urd = new BelsaRen.URDLiablity { date = dt };
                    urdLookup[dt] = urd;
                    dailyUrd.Add(urd);
                }
                dt = dt.AddDays(1);
            }
        }

        /// <summary>
        /// Reads every voucher in the range once and builds data, the HSN summaries and the URD
        /// register. It then makes a second pass over data, because the liability flag depends on
        /// whole-day URD totals that are only complete after the last voucher.
        /// </summary>
        public void BGGenerateDetails(object sender, DoWorkEventArgs arg)
        {
            // The cast throws InvalidCastException if sender is not an AqProgress.
            AqProgress prog = (AqProgress)sender;
            var dr = (dateRange)((Dictionary<string, object>)arg.Argument)["dr"];
            int regType = (int)((Dictionary<string, object>)arg.Argument)["regType"];

            // One VoucherInfo is reused for all vouchers: hdr is replaced and ReadASplits reloads
            // aSplit each time, so split data always belongs to the current voucher.
            VoucherInfo vi = new VoucherInfo();
            // All collections are recreated, so a second run replaces earlier results instead of
            // adding to them.
            data = new List<GstrEntry>();
            dailyUrd = new List<BelsaRen.URDLiablity>();
            urdLookup = new Dictionary<DateTime, BelsaRen.URDLiablity>();
            hsnB2b = new BelsaRen.HSNSummary();
            hsnB2c = new BelsaRen.HSNSummary();
            VTDetails vtd;
            GstrEntry entry;
            int i, _startIdx;

            // Counts only vouchers that pass the GST check below. It is stored as vouSr, which
            // sort column -12 uses to keep a voucher's lines together in read order.
            int vouIndex = 0;
            // Becomes true when any line of the current voucher has taxability 0. After the split
            // loop it is written into vouHasTaxEntry of every entry of that voucher.
            bool is_src_item;

            using (VoucherLoop vl = new VoucherLoop(dr))
            {
                while(vl.Read())
                { 
                    is_src_item = false;
                    // Marks where this voucher's entries begin in data, so the loop after the
                    // splits updates only them.
                    _startIdx = data.Count;
                    // Vouchers that are not a GST type, or are canceled or unposted, produce no
                    // entries and do not advance vouIndex.
                    if (GARTEVEX.Core.ObjList.const_voutype.IsGSTType(vl.info.type) && 
                        !vl.info.IsCanceled && 
                        !vl.info.IsUnposted)
                    {
                        vi.hdr = vl.info;
                        vi.ReadASplits();
                        // vtd may be null, and splitTaxes is read by split position, so sd for
                        // split i is the tax detail of that same split or null when the list is
                        // shorter.
                        vtd = VTC.GetVoucherTaxes(vi, vi.hdr.date, null, null);
                        // These defaults stay for vouchers without a sundry party split: isECom
                        // false, empty gstnECom and invoice type 0 (regular).
                        bool isECom = false;
                        string strECom = "";
                        int isInvoiceType = 0;
                        // Party details are taken from the first split. That is only meaningful
                        // for voucher types whose split 0 is the party account, so this excludes
                        // type 3 and journals (type 2).
                        if (vi.hdr.type != 3 && vi.hdr.type != const_voutype.journal)
                        {
                            // E-commerce and invoice-type details are set only when split 0's
                            // account falls under sundry creditors or sundry debtors.
                            if (OLManager.Accounts.IsUnder(vi.aSplit[0].aSplit.acc, GroupList.PDG_SUNDRY_CRED) || OLManager.Accounts.IsUnder(vi.aSplit[0].aSplit.acc, GroupList.PDG_SUNDRY_DEBT))
                            {
                                AccountInfo ai = OLManager.Accounts.GetFromDatabase(vi.aSplit[0].aSplit.acc);
                                if (ai.isECom)
                                {
                                    isECom = true;
                                    // A missing default address leaves gstnECom as the empty
                                    // string, while isECom stays true.
                                    var addr = OLManager.Addresss.GetDefaultAddress(vi.aSplit[0].aSplit.acc);
                                    if(addr != null)
                                    {
                                        strECom = addr.gstnNum;
                                    }
                                }
                                // partyType 5 maps to the SEZ ids and 4 to the export ids, with
                                // isExpWithTaxes choosing the with-tax variant. 6 always gives
                                // exp_tax. Example: partyType 4 with isExpWithTaxes false gives
                                // exp_lut (4). Any other value keeps 0.
                                if(ai.partyType == 5)
                                {
                                    isInvoiceType = vi.hdr.isExpWithTaxes ? ieInvoiceType.sez_sale_tax : ieInvoiceType.sez_sale_lut;
                                }
                                else if (ai.partyType == 4)
                                {
                                    isInvoiceType = vi.hdr.isExpWithTaxes ? ieInvoiceType.exp_tax : ieInvoiceType.exp_lut;
                                }
                                else if (ai.partyType == 6)
                                {
                                    isInvoiceType = ieInvoiceType.exp_tax;
                                }
                            }
                        }
                        // Split 0 is included too; for types other than type 3 and journal it
                        // becomes a line only if it is itself an assessable split.
                        for (i = 0; i < vi.aSplit.Count; i++)
                        {
                            aSplitInfo item = null;
                            STDetails sd = null;
                            // For type 3 and journal vouchers, every split with a positive amount is
                            // a candidate line and no party split is assumed. For all other types,
                            // only assessable splits (VoucherDrCr.C) become lines, and split 0 is
                            // taken as the party.
                            if(vi.hdr.type == 3 || vi.hdr.type == const_voutype.journal)
                            {
                                // Splits with a zero or negative amount never produce a line on
                                // this path.
                                if (vi.aSplit[i].aSplit.Amount > 0)
                                {
                                    item = vi.aSplit[i].aSplit;
                                    sd = (vtd != null && vtd.splitTaxes.Count > i) ? vtd.splitTaxes[i] : null;
                                    // A split without tax details is added here directly as a
                                    // non-party line, unless its account is under sundry creditors
                                    // or debtors or the voucher is one of the two adjustment
                                    // journal kinds. Such splits are then dropped.
                                    if (sd == null)
                                    {
                                        if (!(OLManager.Accounts.IsUnder(item.acc, GroupList.PDG_SUNDRY_CRED)
                                            || OLManager.Accounts.IsUnder(item.acc, GroupList.PDG_SUNDRY_DEBT)
                                            || vi.hdr.sysType == AdjJVIeITC.sysId
                                            || vi.hdr.sysType == AdjJVCompPurc.sysId
                                            ))
                                        {
                                            // Unlike the shared block below, this entry is not
                                            // marked ignored and gets no party, item, hsn or tax
                                            // amounts. It is also not fed to the HSN summaries or
                                            // the URD register.
                                            entry = new GstrEntry();
                                            entry.vouSr = vouIndex;
                                            entry.splitSr = i;
                                            entry.vouId = vi.hdr.id;
                                            entry.iePortCode = vi.hdr.iePortCode;
                                            entry.ieBillNum = vi.hdr.ieBillNum;
                                            entry.ieDate = vi.hdr.ieDate;
                                            entry.date = vi.hdr.date;
                                            entry.vounum = vi.hdr.vounum;
                                            entry.partyVounum = vi.hdr.partyVounum;
                                            entry.vouType = vi.hdr.type;
                                            entry.splitIndex = i;

                                            entry.acc = item.acc;
                                            // Both asesAmt and invValue take the split's own
                                            // amount.
                                            entry.asesAmt = item.Amount;

                                            entry.invValue = item.Amount;
                                            // nonGstPay takes the result of CanApplyGSTTaxes for
                                            // the account's parent group.
                                            entry.nonGstPay = OLManager.Groups.CanApplyGSTTaxes(OLManager.Accounts.GetParent(item.acc));
                                            entry.nonPartyPay = true;
                                            entry.vouGstAttr = (vtd == null ? 0 : vtd.vouGstAttr);
                                            int taxability = entry.rates == null ? -1 : entry.rates.taxability;
                                            if (taxability == 0)
                                            {
                                                is_src_item = true;
                                            }
                                            data.Add(entry);
                                        }
                                        // Clearing item stops the shared block below from adding
                                        // this split a second time.
                                        item = null;
                                    }
                                }
                                else
                                {
                                    item = null;
                                }
                            }
                            else 
                            { 
                                // A split whose entryType differs from VoucherDrCr.C gets no
                                // entry. An assessable split with no tax details still gets one,
                                // marked ignored below.
                                if (vi.aSplit[i].aSplit.entryType == (int) VoucherDrCr.C)
                                {
                                    item = vi.aSplit[i].aSplit;
                                    sd = (vtd != null && vtd.splitTaxes.Count > i) ? vtd.splitTaxes[i] : null;
                                }
                                else
                                {
                                    item = null;
                                }
                            }
                            // The shared block builds one entry for each split kept above; split 0
                            // supplies party and invoice value except for the party-less types.
                            if (item != null)
                            {
                                entry = new GstrEntry();
                                entry.vouSr = vouIndex;
                                entry.splitSr = i;
                                entry.vouId = vi.hdr.id;
                                // srcVouId is copied only for voucher types 16, 17, 25 and 26;
                                // other entries keep Guid.Empty.
                                if (vi.hdr.type == 16 || vi.hdr.type == 17 || vi.hdr.type == 26 || vi.hdr.type == 25)
                                {
                                    entry.srcVouId = item.srcVou;
                                }
                                // The time of day is dropped, so entries from one day compare
                                // equal by date in sorting and in the liability lookup after the
                                // loop.
                                entry.date = vi.hdr.date.Date;
                                entry.vounum = vi.hdr.vounum;
                                entry.partyVounum = vi.hdr.partyVounum;
                                entry.vouType = vi.hdr.type;
                                entry.splitIndex = i;
                                entry.iePortCode = vi.hdr.iePortCode;
                                entry.ieBillNum = vi.hdr.ieBillNum;
                                entry.ieDate = vi.hdr.ieDate;

                                entry.vouGstAttr = (vtd == null ? 0 : vtd.vouGstAttr);

                                entry.item = item.item;
                                entry.qty = item.qty;
                                entry.acc = item.acc;

                                // hsn is empty when the split has no tax details.
                                entry.hsn = sd == null ? "" : sd.hsn;

                                entry.gstnECom = strECom;
                                entry.isECom = isECom;
                                entry.invType = isInvoiceType;

                                
                                // Every line of a voucher with a party carries the same invoice
                                // value. Example: a sale whose party split is 1180, with two item
                                // splits, gives invValue 1180 on both lines.
                                if (vi.hdr.type == 3 || vi.hdr.type == const_voutype.journal)
                                {
                                    entry.party = Guid.Empty;
                                    entry.invValue = item.Amount;
                                }
                                else
                                {
                                    entry.party = vi.aSplit[0].aSplit.acc;
                                    entry.invValue = vi.aSplit[0].aSplit.Amount;
                                }

                                // Ignored lines keep null rates, zero asesAmt and zero taxes, so
                                // they add nothing to any total.
                                if (sd == null)
                                {
                                    entry.ignored = true;
                                }
                                else
                                {
                                    entry.ignored = false;
                                    entry.nonGstSPType = vtd.nonGstSPType;
                                    // PartyType is the low four bits of vouGstAttr; example: 0x23
                                    // gives 3.
                                    entry.PartyType = vtd.vouGstAttr & 0x0f;
                                    entry.PartyLocatin = vtd.PartyLocatin;
                                    entry.state = vtd.state;
                                    entry.gstn = vtd.gstn;
                                    entry.partyname = vtd.partyname;
                                    entry.rates = sd.rates.gstRates;
                                    entry.asesAmt = sd.asesAmt;
                                    entry.isService = sd.rates.isService;
                                    entry.isSezBoe = vi.hdr.isImpWithBOE;
                                    entry.isExpWithTax = vi.hdr.isExpWithTaxes;
                                    entry.isIgstForced = sd.isIgstForced;
                                    // vouHasTaxEntry set here is replaced by the per-voucher loop
                                    // after the splits, so only isRCM keeps this value.
                                    entry.vouHasTaxEntry = entry.isRCM = sd.isRCM;
                                    entry.tType = sd.tType;
                                    // For reverse-charge lines, PartyType 0 or 2 makes the line
                                    // URD unless vouType is 6 or 16; any other PartyType makes it
                                    // liable at once. Example: PartyType 2 with vouType 5 gives
                                    // isUrdRCM, with vouType 6 it gives neither flag, and
                                    // PartyType 1 gives isRCMLiable.
                                    if (entry.isRCM)
                                    {
                                        if (entry.PartyType == 2 || entry.PartyType == 0)
                                        {
                                            if (entry.vouType != 6 && entry.vouType != 16)
                                            {
                                                entry.isUrdRCM = true;
                                            }
                                        }
                                        else
                                        {
                                            entry.isRCMLiable = true;
                                        }
                                    }

                                    // Taxes are matched by tax account and assigned, not added, so
                                    // a later entry for the same account replaces an earlier one.
                                    // Accounts matching none of the four are skipped.
                                    foreach (STaxInfo sti in sd.taxes)
                                    {
                                        if (sti.taxacc == Gartevex.Core.Common.GSTData.IGST)
                                        {
                                            entry.igst = sti.enteredTaxamt;
                                        }
                                        if (sti.taxacc == Gartevex.Core.Common.GSTData.CGST)
                                        {
                                            entry.cgst = sti.enteredTaxamt;
                                        }
                                        if (sti.taxacc == Gartevex.Core.Common.GSTData.SGST)
                                        {
                                            entry.sgst = sti.enteredTaxamt;
                                        }
                                        if (sti.taxacc == Gartevex.Core.Common.GSTData.CESS)
                                        {
                                            entry.cess = sti.enteredTaxamt;
                                        }
                                    }
                                }
                                {
                                    // Ignored lines have null rates and therefore taxability -1,
                                    // so only taxed lines can set is_src_item.
                                    int taxability = entry.rates == null ? -1 : entry.rates.taxability;
                                    if (taxability == 0)
                                    {
                                        is_src_item = true;
                                    }

                                    // The same entry object is added to data and may also go into
                                    // both HSN summaries if both filters pass it.
                                    data.Add(entry);
                                    if (GSTFilter.gstr1_hsn_b2b.CanPass(entry))
                                    {
                                        hsnB2b.Add(entry);
                                    }
                                    if (GSTFilter.gstr1_hsn_b2c.CanPass(entry))
                                    {
                                        hsnB2c.Add(entry);
                                    }
                                    //urd
                                    if (entry.isUrdRCM)
                                    {
                                        BelsaRen.URDLiablity urd;
                                        // The first URD line of a date creates that day's record;
                                        // later lines add to it. Example: URD lines of 3000 and
                                        // 2500 on one day give assValue 5500.
                                        if (!urdLookup.ContainsKey(vi.hdr.date))
                                        {
                                            urd = new BelsaRen.URDLiablity { date = vi.hdr.date };
                                            urdLookup[vi.hdr.date] = urd;
                                            dailyUrd.Add(urd);
                                        }
                                        urdLookup[vi.hdr.date].assValue += entry.asesAmt;
                                        urdLookup[vi.hdr.date].igst += entry.igst;
                                        urdLookup[vi.hdr.date].cgst += entry.cgst;
                                        urdLookup[vi.hdr.date].sgst += entry.sgst;
                                        urdLookup[vi.hdr.date].cess += entry.cess;
                                    }
                                }
                            }
                        }
                        // vouIndex advances once per processed voucher, even if none of its splits
                        // produced an entry.
                        vouIndex++;
                        for (int j = _startIdx; j < data.Count; j++)
                        {
                            data[j].vouHasTaxEntry = is_src_item;
                        }
                    }
                }
            }
            // The empty days are added before sorting, so dailyUrd ends up in the order set by
            // URDLiablity's default comparison with no gaps in the range.
            AddMissingDaysInURDList(dr);
            dailyUrd.Sort();
            foreach(GstrEntry ge in data)
            {
                // With the URDRCM setting on, a URD line becomes liable when its day's assessable
                // total exceeds 5000. Example: the 5500 day above makes both lines liable, while a
                // day totalling exactly 5000 does not.
                if(Gartevex.Core.OLHelper.CompSettingManager.settings.URDRCM && ge.isUrdRCM)
                {
                    if(urdLookup.ContainsKey(ge.date) && urdLookup[ge.date].assValue > 5000.0M)
                    {
                        ge.isRCMLiable = true;
                    }
                }
                // Outside vouTypes 6 and 16, taxed lines whose rates carry isNoITC are flagged,
                // except URD lines that did not become liable.
                if (ge.vouType != 6 && ge.vouType != 16)
                {
                    if (ge.rates != null && ge.rates.taxability == 0 && ge.rates.isNoITC)
                    {
                        if (!ge.isUrdRCM || ge.isRCMLiable)
                        {
                            ge.isNoITC = true;
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// A single include filter with no exclusions.
        /// </summary>
        internal GSTReturnDetails Filter(GSTEntryFilter include)
        {
            return Filter(new GSTEntryFilter[] { include });
        }

        /// <summary>
        /// Include filters only; the empty exclude array lets every entry reach the include check.
        /// </summary>
        internal GSTReturnDetails Filter(GSTEntryFilter[] include)
        {
            return Filter(include, new GSTEntryFilter[] { });
        }

        /// <summary>
        /// An entry is kept when no exclude filter passes it and at least one include filter does.
        /// Kept entries are the same objects, not copies, so changing them changes this instance's
        /// entries too. An empty include array gives an empty result.
        /// </summary>
        internal GSTReturnDetails Filter(GSTEntryFilter[] include, GSTEntryFilter[] exclude)
        {
            GSTReturnDetails grd = new GSTReturnDetails();
            int _ri;
            foreach (GstrEntry ge in data)
            {
                // The loop stops at the first matching exclude filter, leaving _ri below
                // exclude.Length so the entry is skipped.
                for (_ri = 0; _ri < exclude.Length; _ri++)
                {
                    if (exclude[_ri].CanPass(ge))
                        break;                    
                }
                if (_ri == exclude.Length)
                {
                    foreach (GSTEntryFilter filter in include)
                    {
                        if (filter.CanPass(ge))
                        {
                            grd.data.Add(ge);
                            break;
                        }
                    }
                }
            } 
            return grd;
        }

        /// <summary>
        /// Keeps every entry the single filter passes; like the array overloads, it shares entry
        /// objects instead of copying them.
        /// </summary>
        internal GSTReturnDetails Filter(GSTFilter filter)
        {
            GSTReturnDetails grd = new GSTReturnDetails();
            foreach (GstrEntry ge in data)
            {
                if (filter.CanPass(ge))
                {
                    grd.data.Add(ge);
                }
            } return grd;
        }

        internal GSTReturnDetails Group(int[] cols)
        {
            GSTReturnDetails grd = new GSTReturnDetails();
            return grd;
        }

        /// <summary>
        /// Sorts by voucher number, then IGST rate, then RCM flag. It then merges neighbouring
        /// entries that share all three into one copy, summing asesAmt and the four taxes.
        /// Quantity keeps the value of the first entry in each group.
        /// </summary>
        internal GSTReturnDetails GroupForReturns()
        {
            string vn = null;
            decimal rate = -1;
            bool isRCM = false;
            // By CompareColumn, column 2 is vounum, 14 the IGST rate and -10 isRCM. Because the
            // arrays are static, this overwrites any sort order set earlier for all GstrEntry
            // objects.
            GstrEntry.sortCol = new int[] { 2, 14, -10 };
            GstrEntry.isDescending = new bool[] { false, false, false };

            // data of this instance is reordered in place, not only the returned result.
            data.Sort();
            GSTReturnDetails grd = new GSTReturnDetails();
            decimal val;
            foreach (GstrEntry ge in data)
            {
                // A null rates counts as rate 0, as in CompareColumn case 14, so sort order and
                // grouping keys agree.
                val = ge.rates == null ? 0 : ge.rates.igst;
                if (ge.vounum != vn || val != rate || ge.isRCM != isRCM)
                {
                    // Each group starts from a copy so the following Add calls do not change
                    // entries in data. Example: voucher S1 with two 18% lines of 100/18 and 200/36
                    // IGST becomes one entry of 300/54.
                    grd.data.Add(ge.GetCopy());
                    vn = ge.vounum;
                    isRCM = ge.isRCM;
                    rate = val;
                }
                else
                {
                    grd.data[grd.data.Count - 1].Add(ge);
                }
            }
            return grd;
        }

        /// <summary>
        /// Sorts by one column, ascending.
        /// </summary>
        internal void Sort(int col)
        {
            Sort(new int[] { col });
        }

        /// <summary>
        /// Fills all eight slots, with -1 after the given columns, which CompareTo reads as the end
        /// of the list. More than eight columns would throw IndexOutOfRangeException. Every column
        /// sorts ascending.
        /// </summary>
        internal void Sort(int[] sortCol)
        {
            GstrEntry.sortCol = new int[8];
            GstrEntry.isDescending = new bool[8];
            int _i;
            for (_i = 0; _i < sortCol.Length; _i++)
            {
                GstrEntry.sortCol[_i] = sortCol[_i];
                GstrEntry.isDescending[_i] = false;
            }
            for (; _i < 8; _i++)
            {
                GstrEntry.sortCol[_i] = -1;
                GstrEntry.isDescending[_i] = false;
            }
            data.Sort();
        }

        /// <summary>
        /// Sorts data in place, then merges neighbouring entries whose GetName(groupCol) keys
        /// match. Since only neighbours merge, the group columns should lead the sort columns, or
        /// equal keys end up in several groups. Example: sortCol {7} with groupCol {7} gives one
        /// summed entry per state.
        /// </summary>
        internal GSTReturnDetails SortAndGroup(int[] sortCol, int[] groupCol)
        {
            GstrEntry.sortCol = new int[8];
            GstrEntry.isDescending = new bool[8];
            int _i;
            for (_i = 0; _i < sortCol.Length; _i++)
            {
                GstrEntry.sortCol[_i] = sortCol[_i];
                GstrEntry.isDescending[_i] = false;
            }
            for (; _i < 8; _i++)
            {
                GstrEntry.sortCol[_i] = -1;
                GstrEntry.isDescending[_i] = false;
            }
            data.Sort();
            GSTReturnDetails grd = new GSTReturnDetails();
            string gn;
            string prevgn = null;
            foreach (GstrEntry ge in data)
            {
                // Columns that GetName does not handle give an empty part in the key, so they
                // never split a group.
                gn = ge.GetName(groupCol);
                if (gn != prevgn)
                {
                    grd.data.Add(ge.GetCopy());
                    prevgn = gn;
                }
                else
                {
                    grd.data[grd.data.Count - 1].Add(ge);
                }
            }
            return grd;
        }

        /// <summary>
        /// Grouped results give the same total as their source, because Add sums asesAmt and the
        /// four taxes.
        /// </summary>
        internal decimal TotalAsesAmt
        {
	        get 
	        {
                decimal _total = 0;
                foreach (GstrEntry ge in data)
                {
                    _total += ge.asesAmt;
                }
                return _total;
	        }
        }
        internal decimal TotalIGST
        {
            get
            {
                decimal _total = 0;
                foreach (GstrEntry ge in data)
                {
                    _total += ge.igst;
                }
                return _total;
            }
        }
        internal decimal TotalSGST
        {
            get
            {
                decimal _total = 0;
                foreach (GstrEntry ge in data)
                {
                    _total += ge.sgst;
                }
                return _total;
            }
        }
        internal decimal TotalCGST
        {
            get
            {
                decimal _total = 0;
                foreach (GstrEntry ge in data)
                {
                    _total += ge.cgst;
                }
                return _total;
            }
        }
        internal decimal TotalCess
        {
            get
            {
                decimal _total = 0;
                foreach (GstrEntry ge in data)
                {
                    _total += ge.cess;
                }
                return _total;
            }
        }


        /// <summary>
        /// The Fwd totals skip reverse-charge lines, so each equals the matching full total minus
        /// the taxes of isRCM entries.
        /// </summary>
        internal decimal TotalIGSTFwd
        {
            get
            {
                decimal _total = 0;
                foreach (GstrEntry ge in data)
                {
                    if (!ge.isRCM)
                    {
                        _total += ge.igst;
                    }
                }
                return _total;
            }
        }
        internal decimal TotalSGSTFwd
        {
            get
            {
                decimal _total = 0;
                foreach (GstrEntry ge in data)
                {
                    if (!ge.isRCM)
                    {
                        _total += ge.sgst;
                    }
                }
                return _total;
            }
        }
        internal decimal TotalCGSTFwd
        {
            get
            {
                decimal _total = 0;
                foreach (GstrEntry ge in data)
                {
                    if (!ge.isRCM)
                    {
                        _total += ge.cgst;
                    }
                }
                return _total;
            }
        }
        internal decimal TotalCessFwd
        {
            get
            {
                decimal _total = 0;
                foreach (GstrEntry ge in data)
                {
                    if (!ge.isRCM)
                    {
                        _total += ge.cess;
                    }
                }
                return _total;
            }
        }
    }
    #endregion

    /// <summary>
    /// Integer invoice-type ids stored in GstrEntry.invType. Count is one more than the highest id,
    /// and GetQList relies on the ids running from 0 to Count - 1.
    /// </summary>
    public static class ieInvoiceType
    {
        public const int regular = 0;
        public const int sez_sale_tax = 1;
        public const int sez_sale_lut = 2;
        public const int exp_tax = 3;
        public const int exp_lut = 4;
        public const int deem_exp = 5;

        public const int Count = 6;

        /// <summary>
        /// The export ids and regular all fall through to "B2B".
        /// </summary>
        public static string GetPurcRegName(int id)
        {
            switch (id)
            {
                case sez_sale_tax:
                    return "SEZWP";
                case sez_sale_lut:
                    return "SEZWOP";
                case deem_exp:
                    return "DE";
                default:
                    return "B2B";
            }
        }

        /// <summary>
        /// Ids outside 0 to 5 return "&lt;Unknown&gt;".
        /// </summary>
        public static string GetName(int id)
        {
            switch (id)
            {
                case regular:
                    return "Regular B2B";
                case sez_sale_tax:
                    return "SEZ supplies with payment";
                case sez_sale_lut:
                    return "SEZ supplies without payment";
                case exp_tax:
                    return "WPAY";
                case exp_lut:
                    return "WOPAY";
                case deem_exp:
                    return "Deemed Exp";
            }
            return "<Unknown>";
        }

        /// <summary>
        /// Builds name and id pairs in id order, one per id from 0 to Count - 1.
        /// </summary>
        public static QList GetQList()
        {
            QList list = new QList();
            for (int i = 0; i < Count; i++)
            {
                list.Add(GetName(i), i);
            }
            return list;
        }
    }


    #region HSNEntry
    /// <summary>
    /// One HSN summary row, built from a GstrEntry and then grown with Add.
    /// </summary>
    public class HSNEntry : IComparable
    {
        /// <summary>
        /// CompareTo reads up to eight slots of these arrays without checking their length,
        /// stopping at the first -1, so both must be set before sorting.
        /// </summary>
        public static int[] sortCol;
        public static bool[] isDescending;


        public string hsn;
        public decimal qty;
        public int maxDP;
        public string unit;
        public decimal rate;
        public decimal asesAmt;
        public decimal igst, cgst, sgst, cess;

        /// <summary>
        /// The rate is read from entry.rates.igst, so entry.rates must not be null or this throws
        /// NullReferenceException.
        /// </summary>
        public HSNEntry(GstrEntry entry, string uqc, string hsn, int dp)
        {
            qty = entry.qty;
            unit = uqc;
            this.hsn = hsn;
            maxDP = dp;
            rate = entry.rates.igst;
            asesAmt = entry.asesAmt;

            igst = entry.igst;
            cgst = entry.cgst;
            sgst = entry.sgst;
            cess = entry.cess;
        }

        /// <summary>
        /// Key of HSN code and unit; example: hsn 8471 with unit NOS gives "8471:NOS".
        /// </summary>
        public string GetName()
        {
            return hsn + ":" + unit;
        }

        /// <summary>
        /// The empty strings keep comparison on column 0 from hitting a null hsn.
        /// </summary>
        public HSNEntry()
        {
            hsn = "";
            unit = "";
        }


        #region IComparable Members

        // Implements the CompareTo method of the IComparable interface.
        public int CompareTo(object obj)
        {
            for (int i = 0; i < 8; i++)
            {
                if (sortCol[i] == -1)
                    break;
                int ret = CompareColumn(sortCol[i], isDescending[i], obj);
                if (ret != 0)
                    return ret;
            }
            return 0;
        }

        /// <summary>
        /// Column 2, unknown columns and objects that are not HSNEntry all give 0, so they never
        /// change the order.
        /// </summary>
        private int CompareColumn(int col, bool isDescending, object obj)
        {
            int ret = 0;
            HSNEntry ed = obj as HSNEntry;
            if (ed != null)
            {
                switch (col)
                {
                    case 0:
                        ret = hsn.CompareTo(ed.hsn);
                        break;
                    case 1:
                        ret = qty.CompareTo(ed.qty);
                        break;
                    case 3:
                        ret = asesAmt.CompareTo(ed.asesAmt);
                        break;
                    case 4:
                        ret = rate.CompareTo(ed.rate);
                        break;
                    case 5:
                        ret = igst.CompareTo(ed.igst);
                        break;
                    case 6:
                        ret = cgst.CompareTo(ed.cgst);
                        break;
                    case 7:
                        ret = sgst.CompareTo(ed.sgst);
                        break;
                    case 8:
                        ret = cess.CompareTo(ed.cess);
                        break;
                    default:
                        break;
                }
            }
            if (isDescending)
                ret = -ret;
            return ret;
        }

        #endregion
        /// <summary>
        /// Sums quantity, amount and taxes, and keeps the largest decimal-place count seen. rate is
        /// not touched, so only rows of one rate should be merged.
        /// </summary>
        internal void Add(GstrEntry entry, int dp)
        {
            qty += entry.qty;
            asesAmt += entry.asesAmt;
            igst += entry.igst;
            cgst += entry.cgst;
            sgst += entry.sgst;
            cess += entry.cess;
            if(dp > maxDP)
                maxDP = dp;
        }
    }
    #endregion

    /// <summary>
    /// One GSTR line for a voucher split. It is sortable by the static column settings and
    /// mergeable through GetCopy and Add.
    /// </summary>
    public class GstrEntry : IComparable
    {
        /// <summary>
        /// Shared by every instance and set by GSTReturnDetails' sort methods; CompareTo stops at a
        /// -1, at eight columns or at the end of the array.
        /// </summary>
        public static int[] sortCol;
        public static bool[] isDescending;

        /// <summary>
        /// Column id of the state, as CompareTo and GetName read it.
        /// </summary>
        public const int stateField = 7;

        // dont forget to add the column in GetCopy() if you add column here
        public int vouSr;
        /// <summary>
        /// Position of the split within its voucher, the same value as splitIndex when entries come
        /// from BGGenerateDetails.
        /// </summary>
        public int splitSr;
        public Guid vouId;
        public Guid srcVouId;
        public DateTime date;
        public Guid party;
        public string vounum;
        public string partyVounum;
        public int vouType;
        public int splitIndex;
        public int invType; // ieInvoiceType

        public string ieBillNum;
        public string iePortCode;
        public DateTime ieDate;

        // no tax
        public bool ignored; 
        // non gst party
        public bool nonGstSPType;
        // nongst merchant
        public bool nonGstPay;
        // nonparty
        public bool nonPartyPay;
        public bool isService;
        public bool isSezBoe;
        public bool isExpWithTax;
        public bool isIgstForced;
        public Guid item;
        public Guid acc;
        /// <summary>
        /// The low four bits of vouGstAttr, set only for lines that have tax details.
        /// </summary>
        public int PartyType;
        public int PartyLocatin;
        /// <summary>
        /// Null for lines without tax details; comparisons and grouping treat null as rate 0 and
        /// code here as taxability -1.
        /// </summary>
        public gstRatesInfo rates;
        public decimal asesAmt;
        public decimal invValue;
        // vou has rcm taxes (rcm liable + unregistered (urd))
        public bool isRCM;
        // rcm and paid by unregistered so, they are urd 
        // and will be listed in register of urd liability
        // seperately
        public bool isUrdRCM;
        // rcm and paid by unregistered but liable to rcm (exceeds urd limit)
        // these entries will be included in return
        public bool isRCMLiable;
        public bool isECom;
        public TaxEntryType tType;
        public decimal igst, cgst, sgst, cess;
        public string state, gstn, gstnECom;
        public string hsn;
        public decimal qty;
        public string partyname;
        public bool isNoITC;
        public int vouGstAttr;
        public bool vouHasTaxEntry;


        /// <summary>
        /// The string fields used by CompareColumn cases 5, 7, 11 and 20 start as empty strings so
        /// those comparisons do not hit null; vounum and partyname are not set here.
        /// </summary>
        public GstrEntry()
        {
            state = "";
            gstn = "";
            gstnECom = "";
            hsn = "";
            invType = 0;
        }

        #region IComparable Members

        // Implements the CompareTo method of the IComparable interface.
        public int CompareTo(object obj)
        {
            // Columns are compared in order and the first non-zero result decides; equal on every
            // column gives 0.
            for (int i = 0; i < 8 && i < sortCol.Length; i++)
            {
                if (sortCol[i] == -1)
                    break;
                int ret = CompareColumn(sortCol[i], isDescending[i], obj);
                if (ret != 0)
                    return ret;
            }
            return 0;
        }

        /// <summary>
        /// Negative ids compare flags and serial numbers. Cases 3 and 10 look up names through
        /// OLManager on every comparison, and case 10 uses the item name or, when item is empty,
        /// the account name. An unknown column or an object that is not GstrEntry gives 0.
        /// </summary>
        private int CompareColumn(int col, bool isDescending, object obj)
        {
            int ret = 0;
            GstrEntry ed = obj as GstrEntry;
            if (ed != null)
            {
                switch (col)
                {
                    case -10:
                        ret = isRCM.CompareTo(ed.isRCM);
                        break;
                    case -11:
                        ret = isECom.CompareTo(ed.isECom);
                        break;
                    case -12:
                        ret = vouSr.CompareTo(ed.vouSr);
                        break;
                    case -13:
                        ret = splitSr.CompareTo(ed.splitSr);
                        break;
                    case 2:
                        ret = vounum.CompareTo(ed.vounum);
                        break;
                    case 0:
                        ret = date.CompareTo(ed.date);
                        break;
                    case 3:
                        ret = OLManager.Accounts.GetName(party).CompareTo(OLManager.Accounts.GetName(ed.party));
                        break;
                    case 5:
                        ret = gstn.CompareTo(ed.gstn);
                        break;
                    case 20:
                        ret = gstnECom.CompareTo(ed.gstnECom);
                        break;
                    case 21:
                        ret = isIgstForced.CompareTo(ed.isIgstForced);
                        break;
                    case 7:
                        ret = state.CompareTo(ed.state);
                        break;
                    case 11:
                        ret = hsn.CompareTo(ed.hsn);
                        break;
                    case 1:
                        ret = vouType.CompareTo(ed.vouType);
                        break;
                    case 6:
                        ret = PartyLocatin.CompareTo(ed.PartyLocatin);
                        break;
                    case 9:
                        ret = PartyType.CompareTo(ed.PartyType);
                        break;
                    case 8:
                        ret = isService.CompareTo(ed.isService);
                        break;
                    case 10:
                        string name = item == Guid.Empty ?
                                        OLManager.Accounts.GetName(acc)
                                        : OLManager.Items.GetName(item);
                        string edname = ed.item == Guid.Empty ?
                                        OLManager.Accounts.GetName(ed.acc)
                                        : OLManager.Items.GetName(ed.item);
                        ret = name.CompareTo(edname);
                        break;
                    case 12:
                        ret = asesAmt.CompareTo(ed.asesAmt);
                        break;
                    case 13:
                        // Taxability is compared by its display name, not by its numeric value.
                        string taxability = rates == null ? "" : ieTaxability.GetName(rates.taxability);
                        string edtaxability = ed.rates == null ? "" : ieTaxability.GetName(ed.rates.taxability);
                        ret = taxability.CompareTo(edtaxability);
                        break;
                    case 14:
                        decimal rate = rates == null ? 0 : rates.igst;
                        decimal edrate = ed.rates == null ? 0 : ed.rates.igst;
                        ret = rate.CompareTo(edrate);
                        break;
                    case 22:
                        decimal rate2 = rates == null ? 0 : rates.ratePercent;
                        decimal edrate2 = ed.rates == null ? 0 : ed.rates.ratePercent;
                        ret = rate2.CompareTo(edrate2);
                        break;
                    case 16:
                        ret = igst.CompareTo(ed.igst);
                        break;
                    case 17:
                        ret = cgst.CompareTo(ed.cgst);
                        break;
                    case 18:
                        ret = sgst.CompareTo(ed.sgst);
                        break;
                    case 19:
                        ret = cess.CompareTo(ed.cess);
                        break;
                    default:
                        break;
                }
            }
            if (isDescending)
                ret = -ret;
            return ret;
        }

        #endregion

        /// <summary>
        /// Copies fields one by one; a field missing from this list would come back at its default
        /// in GroupForReturns and SortAndGroup results.
        /// </summary>
        internal GstrEntry GetCopy()
        {
            return new GstrEntry
            {
                vouId = this.vouId,
                srcVouId = this.srcVouId,
                date = this.date,
                party = this.party,
                vounum = this.vounum,
                partyVounum = this.partyVounum,
                vouType = this.vouType,
                splitIndex = this.splitIndex,
                item = this.item,
                isService = this.isService,
                isSezBoe = this.isSezBoe,
                vouHasTaxEntry = this.vouHasTaxEntry,
                isExpWithTax = this.isExpWithTax,
                isIgstForced = this.isIgstForced,
                acc = this.acc,
                PartyType = this.PartyType,
                PartyLocatin = this.PartyLocatin,
                rates = this.rates,
                asesAmt = this.asesAmt,
                invValue = this.invValue,
                isRCM = this.isRCM,
                isUrdRCM = this.isUrdRCM,
                isRCMLiable = this.isRCMLiable,
                iePortCode = this.iePortCode,
                ieBillNum = this.ieBillNum,
                ieDate = this.ieDate,
                nonGstPay = this.nonGstPay,
                ignored = this.ignored,
                nonPartyPay = this.nonPartyPay,
                tType = this.tType,
                igst = this.igst,
                cgst = this.cgst,
                sgst = this.sgst,
                cess = this.cess,
                state = this.state,
                gstn = this.gstn,
                gstnECom = this.gstnECom,
                hsn = this.hsn,
                vouGstAttr = this.vouGstAttr,
                isECom = this.isECom,
                vouSr = this.vouSr,
                splitSr = this.splitSr,
                qty = this.qty,
                partyname = this.partyname,
                isNoITC = this.isNoITC,
                invType = this.invType
            };
        }

        /// <summary>
        /// Adds only the amount and the four taxes; qty, invValue and every flag keep the values of
        /// the group's first entry.
        /// </summary>
        internal void Add(GstrEntry entry)
        {
            asesAmt += entry.asesAmt;
            igst += entry.igst;
            cgst += entry.cgst;
            sgst += entry.sgst;
            cess += entry.cess;
        }

        /// <summary>
        /// Gives the text of one column for grouping keys. For column 14, only taxability 0 yields
        /// the sale-side rate text; null rates and every other taxability give "0", so such lines
        /// group together. Unhandled columns give "".
        /// </summary>
        internal string GetName(int col)
        {
            switch (col)
            {
                case -12:
                    return vouSr.ToString();
                case -10:
                    return isRCM ? "Y" : "N";
                case -11:
                    return isECom ? "Y" : "N";
                case 14:
                    if (rates == null)
                        return "0";
                    if (rates.taxability == 0)
                        return rates.ToStringSaleSide();
                    return "0";
                case 11:
                    return hsn;
                case 7:
                    return state;
                case 9:
                    return iePartyType.GetName(PartyType);
                case 21:
                    return isIgstForced ? "Y" : "N";
                case 22:
                    return rates == null ? "" : rates.ratePercent.ToString("0.00");
                case 20:
                    return gstnECom;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Joins the column texts, each followed by a tab. Example: columns {7, -10} for state "X"
        /// with isRCM true give "X\tY\t".
        /// </summary>
        internal string GetName(int[] groupCol)
        {
            string str = "";
            foreach (int col in groupCol)
            {
                str += GetName(col) + "\t";
            }
            return str;
        }
    }
}
