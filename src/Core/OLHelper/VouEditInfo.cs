/*
 * Holds the editing state of one voucher while it is open: a VoucherInfo with its header and
 * lines, a per-line list of pending user actions kept parallel to those lines, lists of visible
 * line indices, recomputed taxes, and the voucher's own saved effect on account, item and batch
 * balances. AddASplit, ModifiedASplit and the delete methods update the action list and then call
 * BuildASplitVisibleList, which rebuilds taxes and visible indices. UpdateTaxEntries turns
 * computed taxes into tax lines. The balance and batch queries remove what the saved voucher
 * already posted, so figures reflect the edited lines instead. VoucherInfo loads lines from the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using Gartevex.Core.GST;
using GARTEVEX.Core.Common;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Forms.VouEdit;
using System.Windows.Forms;

namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// One instance serves one editing session; the constructor must finish before the other
    /// members are used, since it fills aSplitActions and the visible lists that most methods index
    /// into.
    /// </summary>
    public class VouEditInfo
    {
        /// <summary>
        /// The voucher being edited; when a paste source is given this is the copied voucher rather
        /// than the one passed in, and its aSplit list grows and shrinks in step with
        /// aSplitActions.
        /// </summary>
        public VoucherInfo info;
        //helper class    UIDefs\OLHelper\VouEditInfo.cs
        #region Editing Details
        #region Core Editing

        public void BuildASplitVisibleList(bool reComputeTaxes, bool overweiteEnteredTaxes)
        {
            reComputeTaxes = true;
            if (reComputeTaxes)
            {
                // Taxes are computed on every call from the current voucher, the edit date, the
                // per-line actions and the previous tax list.
                taxCalcDet = VTC.GetVoucherTaxes(info, EditedDate, aSplitActions, taxes);

                // Whether entered tax amounts are overwritten is decided by comparing the new
                // computation with the previous list: any change in accounts or computed amounts
                // resets every entered amount, per split and in total, to its computed value, so
                // manual tax edits last only while the computation stays the same.
                overweiteEnteredTaxes = HasTaxesChanged(taxCalcDet);
                if (taxCalcDet != null)
                {
                    if (overweiteEnteredTaxes)
                    {
                        foreach (STDetails std in taxCalcDet.splitTaxes)
                        {
                            if (std != null)
                            {
                                foreach (STaxInfo sti in std.taxes)
                                {
                                    sti.enteredTaxamt = sti.cmptTaxamt;
                                }
                            }
                        }
                        foreach (TaxEntry te in taxCalcDet.taxes)
                        {
                            te.enteredTaxAmt = te.computedTaxAmt;
                        }
                    }
                }
                // The GST status display is refreshed only for India GST companies, and only when
                // a display was supplied.
                if (CompSettingManager.settings.IsIndiaGST && this.GSTStat != null)
                {
                    GSTStat.UpdateStat(info, taxCalcDet);
                }
            }

            // Index lists are rebuilt from scratch by the kind of the voucher type; lines marked
            // delete are left out, while unsaved lines that were removed are already gone from the
            // list.
            switch (VouDef.def[info.hdr.type].kind)
            {
                case VouKind.prod:
                    visibleaSplits = new List<int>();
                    for (int i = 0; i < info.aSplit.Count; i++)
                    {
                        if (aSplitActions[i] != UserAction.delete)
                            visibleaSplits.Add(i);
                    }
                    taxes = new List<TaxEntry>();
                    break;
                case VouKind.gtr:
                    visibleSPSplits = new List<int>();
                    // Lines come in pairs here, so only the first line of each pair, at an even
                    // index, is listed; DeleteGTRSplit acts on both lines of a pair to keep this
                    // stepping aligned. Four lines with none deleted give the list 0, 2.
                    for (int i = 0; i < info.aSplit.Count; i += 2)
                    {
                        if (aSplitActions[i] != UserAction.delete)
                            visibleSPSplits.Add(i);
                    }
                    taxes = new List<TaxEntry>();
                    break;
                case VouKind.acc:
                    visibleaSplits = new List<int>();
                    for (int i = 0; i < info.aSplit.Count; i++)
                    {
                        if (aSplitActions[i] != UserAction.delete)
                            visibleaSplits.Add(i);
                    }
                    taxes = new List<TaxEntry>();
                    break;
                case VouKind.sale:
                case VouKind.purc:
                case VouKind.jobwork:
                    visibleSPSplits = new List<int>();
                    visibleSndSplits = new List<int>();

                    // Index 0 is never listed for these kinds. The other lines are split by entry
                    // type into prt lines and act lines; tax lines appear in neither list.
                    for (int i = 1; i < info.aSplit.Count; i++)
                    {
                        if (aSplitActions[i] != UserAction.delete)
                        {
                            if (info.aSplit[i].aSplit.entryType == (int)SplitType.prt)
                                visibleSPSplits.Add(i);
                            else if (info.aSplit[i].aSplit.entryType == (int)SplitType.act)
                                visibleSndSplits.Add(i);
                        }
                    }


                    // Only these kinds keep the computed tax list. Other kinds get an empty one,
                    // so a later UpdateTaxEntries marks every tax line after index 0 for deletion
                    // and the next HasTaxesChanged compares against an empty list.
                    if (taxCalcDet != null)
                    {
                        taxes = taxCalcDet.taxes;
                    }
                    else
                        taxes = new List<TaxEntry>();
                    break;
            }
        }

        /// <summary>
        /// Returns true when the set of tax accounts or any computed amount differs between the
        /// previous list and the new computation; a null on either side counts as unchanged.
        /// Example: previous A 10 and B 5 against new A 10 and C 5 returns true, since B is not
        /// found and the search index reaches the end; previous A 10 against new A 10 returns
        /// false.
        /// </summary>
        private bool HasTaxesChanged(VTDetails taxCalcDet)
        {
            if (taxCalcDet == null)
                return false;
            if (taxes == null)
                return false;

            // Accounts matched from the previous list, used afterwards to find accounts that
            // appear only in the new computation.
            HashSet<Guid> commonTaxes = new HashSet<Guid>();
            foreach (TaxEntry t in this.taxes)
            {
                int i = 0;
                for (i = 0; i < taxCalcDet.taxes.Count; i++)
                {
                    if (taxCalcDet.taxes[i].accInfo.id == t.accInfo.id)
                    {
                        if (taxCalcDet.taxes[i].computedTaxAmt != t.computedTaxAmt)
                            return true;
                        else
                            commonTaxes.Add(t.accInfo.id);
                        break;
                    }
                }
                // The search ran to the end without a break, so this previous account is missing
                // from the new computation.
                if (i == taxCalcDet.taxes.Count)
                    return true;
            }

            foreach (TaxEntry t in taxCalcDet.taxes)
            {
                if (!commonTaxes.Contains(t.accInfo.id))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// A non-empty pasteVouId makes the editor start from a copy of that stored voucher as a
        /// new, unsaved one instead of from info.
        /// </summary>
        public VouEditInfo(VoucherInfo info, ucGSTStat GSTStat, Guid pasteVouId)
        {
            // Sort orders come from three separate ranges, starting at 0 for act lines, 1000 for
            // prt lines and 2000 for tax lines; each counter is then raised past the highest order
            // already loaded for its type.
            nextaSplitOrder = 0;
            nextiSplitOrder = 1000;
            nexttSplitOrder = 2000;
            vouTypeChangeTo = 0;
            // The edit date comes from the voucher passed in, before any paste replaces it.
            EditedDate = info.hdr.date;
            if (pasteVouId != Guid.Empty)
            {
                info = VoucherList.Read(pasteVouId);
                // Clearing the header id makes the copy a new voucher, so the posted-balance
                // collection below and the posted batch quantities are skipped for it.
                info.hdr.id = Guid.Empty;
            }

            this.info = info;
            this.GSTStat = GSTStat;
            postedAccBalances = new Dictionary<Guid, decimal>();
            postedItemBalances = new Dictionary<Guid, Dictionary<Guid, decimal>>();
            // For a saved voucher, its stored lines are summed per account, and per item and
            // godown, when it is posted; the balance queries subtract these so the saved version
            // is not counted alongside the edited lines. Example: saved lines of 300 and -100 on
            // one account give a posted figure of 200.
            if (info.hdr.id != Guid.Empty)
            {
                foreach (CashedASplitInfo ca in info.aSplit)
                {
                    if (VoucherList.AreAccountsPosted(info, info.hdr.date))
                    {
                        if (!postedAccBalances.ContainsKey(ca.aSplit.acc))
                            postedAccBalances[ca.aSplit.acc] = 0;
                        postedAccBalances[ca.aSplit.acc] += ca.aSplit.Amount;
                    }
                    if (VoucherList.AreItemsPosted(info, info.hdr.date) && ca.aSplit.item != Guid.Empty)
                    {
                        if (!postedItemBalances.ContainsKey(ca.aSplit.item))
                            postedItemBalances[ca.aSplit.item] = new Dictionary<Guid, decimal>();
                        if (!postedItemBalances[ca.aSplit.item].ContainsKey(ca.aSplit.godown))
                            postedItemBalances[ca.aSplit.item][ca.aSplit.godown] = 0;
                        postedItemBalances[ca.aSplit.item][ca.aSplit.godown] += ca.aSplit.qty;
                    }
                }
            }

            if (!CompSettingManager.settings.IsIndiaGST && this.GSTStat != null)
            {
                GSTStat.Visible = false;
            }

            TaxesEdited = false;
            aSplitActions = new List<UserAction>();
            savedDefAccForItem = new Dictionary<Guid, Guid>();
            oldOrder = new List<int>();
            // Records whether the two header address fields were equal when editing started.
            shipAddrIsBillAddr = info.hdr.billAddr == info.hdr.shipAddr;
            //setdefalt splits to none
            for (int i = 0; i < info.aSplit.Count; i++)
            {
                aSplitActions.Add(UserAction.none);
                oldOrder.Add(info.aSplit[i].aSplit.spOrder);
                switch (info.aSplit[i].aSplit.entryType)
                {
                    case (int)SplitType.act:
                        // Example: prt lines loaded with orders 1000 and 1003 leave
                        // nextiSplitOrder at 1004, so the next prt line added gets 1004.
                        if (nextaSplitOrder <= info.aSplit[i].aSplit.spOrder)
                            nextaSplitOrder = info.aSplit[i].aSplit.spOrder + 1;
                        break;
                    case (int)SplitType.prt:
                        if (nextiSplitOrder <= info.aSplit[i].aSplit.spOrder)
                            nextiSplitOrder = info.aSplit[i].aSplit.spOrder + 1;
                        break;
                    case (int)SplitType.tax:
                        if (nexttSplitOrder <= info.aSplit[i].aSplit.spOrder)
                            nexttSplitOrder = info.aSplit[i].aSplit.spOrder + 1;
                        break;
                }
            }

            // For a paste, every line becomes a new line: its action is add, it gets a fresh id,
            // and its voucher, source voucher and source split links, adjusted quantity and osb
            // data are cleared. oldOrder stays empty in this case.
            if (pasteVouId != Guid.Empty)
            {
                oldOrder = new List<int>();
                aSplitActions = new List<UserAction>();

                for (int i = 0; i < info.aSplit.Count; i++)
                {
                    aSplitActions.Add(UserAction.add);
                    info.aSplit[i].aSplit.id = Guid.NewGuid();
                    info.aSplit[i].osbSplit = new CachedOsbSplits();
                    info.aSplit[i].aSplit.VouId = Guid.Empty;
                    info.aSplit[i].aSplit.srcVou = Guid.Empty;
                    info.aSplit[i].aSplit.srcSplit = Guid.Empty;
                    info.aSplit[i].aSplit.adjQty = 0;
                }
            }
            osbAction = VouEditOSBAction.none;
            // The visible lists and taxes need aSplitActions to be filled first, and the batch
            // figures are computed last from the final line list.
            BuildASplitVisibleList(true, false);
            ComputePostedBatchQty();
        }

        /// <summary>
        /// Appends a new line at the end of the voucher with the next sort order from the range for
        /// its entry type, marks it add, and rebuilds the visible lists and taxes. An entry type
        /// outside the three handled ones keeps whatever order it already had.
        /// </summary>
        public void AddASplit(CashedASplitInfo split)
        {
            switch (split.aSplit.entryType)
            {
                case (int)SplitType.act:
                    split.aSplit.spOrder = nextaSplitOrder++;
                    break;
                case (int)SplitType.prt:
                    split.aSplit.spOrder = nextiSplitOrder++;
                    break;
                case (int)SplitType.tax:
                    split.aSplit.spOrder = nexttSplitOrder++;
                    break;
            }
            info.aSplit.Add(split);
            aSplitActions.Add(UserAction.add);
            BuildASplitVisibleList(true, split.aSplit.entryType != (int)SplitType.tax);
        }
        /// <summary>
        /// A line that is still unsaved stays add, so saving inserts it instead of updating it; any
        /// other line becomes update.
        /// </summary>
        public void ModifiedASplit(int index, bool amountChanged)
        {
            if (aSplitActions[index] != UserAction.add)
                aSplitActions[index] = UserAction.update;
            BuildASplitVisibleList(amountChanged, info.aSplit[index].aSplit.entryType != (int)SplitType.tax);
        }

        /// <summary>
        /// An unsaved line is removed outright together with its action, which shifts every later
        /// index down by one; that is why the visible lists are rebuilt straight after. A saved
        /// line stays in place, marked delete.
        /// </summary>
        public void DeleteASplit(int index)
        {
            if (aSplitActions[index] == UserAction.add)
            {
                info.aSplit.RemoveAt(index);
                aSplitActions.RemoveAt(index);
            }
            else
                aSplitActions[index] = UserAction.delete;
            BuildASplitVisibleList(true, true);
        }
        /// <summary>
        /// Acts on the pair of lines at index and index plus one. Removing at the same index twice
        /// takes out both lines, because the second moves down into that slot after the first
        /// removal.
        /// </summary>
        public void DeleteGTRSplit(int index)
        {
            if (aSplitActions[index] == UserAction.add)
            {
                info.aSplit.RemoveAt(index);
                aSplitActions.RemoveAt(index);
                info.aSplit.RemoveAt(index);
                aSplitActions.RemoveAt(index);
            }
            else
            {
                aSplitActions[index] = UserAction.delete;
                aSplitActions[index + 1] = UserAction.delete;
            }
            BuildASplitVisibleList(true, true);
        }
        #endregion

        #region Odd Events
        /// <summary>
        /// A change of party or date can alter the taxes, so everything is recomputed.
        /// </summary>
        internal void PartyOrDateChanged()
        {
            BuildASplitVisibleList(true, true);
        }
        /// <summary>
        /// Applies the type change requested in vouTypeChangeTo, but only for the two credit types
        /// checked below; any other value, including 0, leaves the voucher unchanged.
        /// </summary>
        public void ChangeVoucherType()
        {
            //type change
            if (vouTypeChangeTo == 0)
                return;
            if (vouTypeChangeTo == const_voutype.crexp || vouTypeChangeTo == const_voutype.crast)
            {
                this.info.hdr.type = vouTypeChangeTo;
                this.info.hdr.spType = OLManager.spTypes.GetId("GST Purchase");
                this.info.hdr.billAddr = CompSettingManager.settings.homeStateAddr;
                this.info.hdr.partyType = 2;
                // Visible lines from position 1 onward become prt lines and are marked modified,
                // with no amount change passed on; the line at position 0 keeps its entry type.
                for (int i = 1; i < visibleaSplits.Count; i++)
                {
                    int index = visibleaSplits[i];
                    info.aSplit[index].aSplit.entryType = (int)SplitType.prt;
                    ModifiedASplit(index, false);
                }
            }
        }

        /// <summary>
        /// Makes the tax lines of the voucher match the computed tax list, and runs only when
        /// NeedsTaxEntryUpdates is set. Index 0 is skipped throughout. Each tax line first becomes
        /// toprocess; lines that still match a computed tax are set to add, none or update, and any
        /// line still toprocess at the end is marked delete.
        /// </summary>
        public void UpdateTaxEntries()
        {
            if (!NeedsTaxEntryUpdates)
                return;
            // Ids of tax lines that were unsaved, kept because their add action is replaced by
            // toprocess next and is needed later to keep them as inserts.
            HashSet<Guid> addedIds = new HashSet<Guid>();
            for (int i = 1; i < info.aSplit.Count; i++)
            {
                if (info.aSplit[i].aSplit.entryType == (int)SplitType.tax)
                {
                    if (aSplitActions[i] == UserAction.add)
                        addedIds.Add(info.aSplit[i].aSplit.id);
                    aSplitActions[i] = UserAction.toprocess;
                }
            }
            for (int i = 1; i < info.aSplit.Count; i++)
            {
                if (info.aSplit[i].aSplit.entryType == (int)SplitType.tax)
                {
                    // When two or more tax lines share an account, all of them are marked delete,
                    // so the lookup below passes over them and a fresh line is created for that
                    // account.
                    for (int j = i + 1; j < info.aSplit.Count; j++)
                    {
                        if (info.aSplit[j].aSplit.entryType == (int)SplitType.tax && info.aSplit[i].aSplit.acc == info.aSplit[j].aSplit.acc)
                        {
                            aSplitActions[i] = UserAction.delete;
                            aSplitActions[j] = UserAction.delete;
                        }
                    }
                }
            }
            for (int i = 0; i < taxes.Count; i++)
            {
                int j;
                for (j = 1; j < info.aSplit.Count; j++)
                {
                    if (info.aSplit[j].aSplit.entryType == (int)SplitType.tax && aSplitActions[j] != UserAction.delete && info.aSplit[j].aSplit.acc == taxes[i].accInfo.id)
                    {
                        break;
                    }
                }
                // No surviving tax line on this account: a new one with the entered amount goes
                // through AddASplit, which also gives it a sort order and rebuilds the lists.
                // Example: computed taxes for accounts X and Y with only an X line present add one
                // Y line.
                if (j == info.aSplit.Count)
                {
                    CashedASplitInfo cSplit = new CashedASplitInfo(new aSplitInfo());
                    cSplit.aSplit.SetDefaults();
                    cSplit.aSplit.id = Guid.NewGuid();
                    cSplit.aSplit.entryType = (int)SplitType.tax;
                    cSplit.aSplit.acc = taxes[i].accInfo.id;
                    cSplit.aSplit.Amount = taxes[i].enteredTaxAmt;
                    this.AddASplit(cSplit);
                }
                else
                {
                    // A line that was unsaved before this call stays add with the new amount; a
                    // saved line becomes none when its amount already matches and update
                    // otherwise. Example: a saved line of 50 against an entered tax of 55 is set
                    // to 55 and marked update.
                    if (addedIds.Contains(info.aSplit[j].aSplit.id) || aSplitActions[j] == UserAction.add)
                    {
                        info.aSplit[j].aSplit.Amount = taxes[i].enteredTaxAmt;
                        aSplitActions[j] = UserAction.add;
                    }
                    else if (info.aSplit[j].aSplit.Amount == taxes[i].enteredTaxAmt)
                    {
                        aSplitActions[j] = UserAction.none;
                    }
                    else
                    {
                        info.aSplit[j].aSplit.Amount = taxes[i].enteredTaxAmt;
                        aSplitActions[j] = UserAction.update;
                    }
                }
            }
            for (int j = 1; j < info.aSplit.Count; j++)
            {
                if (info.aSplit[j].aSplit.entryType == (int)SplitType.tax && aSplitActions[j] == UserAction.toprocess)
                    aSplitActions[j] = UserAction.delete;
            }
        }

        /// <summary>
        /// Negates the amount of each visible line, reverses its cSplit data and clears its osb
        /// data; saved lines are marked update so the change gets stored.
        /// </summary>
        internal void ReverseSignsOnTypeChange()
        {
            for (int i = 0; i < visibleaSplits.Count; i++)
            {
                int index = visibleaSplits[i];
                info.aSplit[index].aSplit.Amount = 0 - info.aSplit[index].aSplit.Amount;
                info.aSplit[index].cSplit.ReverseSignsOnTypeChange();
                info.aSplit[index].osbSplit.ClearOnTypeChange();
                if (aSplitActions[index] != UserAction.add)
                    aSplitActions[index] = UserAction.update;
            }
        }

        /// <summary>
        /// The first two visible lines trade places, along with their actions. Both are marked
        /// update unless not yet saved.
        /// </summary>
        internal void SwapEntriesOnTypeChange()
        {
            if (visibleaSplits.Count > 1)
            {
                int i1 = visibleaSplits[0];
                int i2 = visibleaSplits[1];
                CashedASplitInfo t = info.aSplit[i1];
                info.aSplit[i1] = info.aSplit[i2];
                info.aSplit[i2] = t;
                UserAction a = aSplitActions[i1];
                aSplitActions[i1] = aSplitActions[i2];
                aSplitActions[i2] = a;
                if (aSplitActions[i1] != UserAction.add)
                    aSplitActions[i1] = UserAction.update;
                if (aSplitActions[i2] != UserAction.add)
                    aSplitActions[i2] = UserAction.update;
            }
        }
        /// <summary>
        /// Looks up the stored default account for an item, taking the sales or purchase side from
        /// the kind of the voucher type; other kinds return Guid.Empty without a query. A non-empty
        /// result is also kept in savedDefAccForItem under the item id, replacing any earlier
        /// entry.
        /// </summary>
        internal Guid GetDefultAccountForItem(int voutype, Guid idItem)
        {
            if (VouDef.def[voutype].kind == VouKind.sale || VouDef.def[voutype].kind == VouKind.purc)
            {

                Guid id = DataBase.IdQuery(HCSQL.GetDefAccountForItem(VouDef.def[voutype].kind == VouKind.sale, idItem));
                if (id != Guid.Empty)
                    savedDefAccForItem[idItem] = id;
                return id;
            }
            return Guid.Empty;
        }
        #endregion

        #region Queries
        /// <summary>
        /// True only for a saved voucher with at least two visible lines, where the first amount is
        /// zero or less and every later visible line is zero or more and under a direct or indirect
        /// expense group. Example: lines of -500, 300 and 200 on expense accounts qualify; a second
        /// line of -50, or an account outside those groups, does not.
        /// </summary>
        internal bool CanConvertToExpence()
        {
            if (info.hdr.id == Guid.Empty)
                return false;
            if (visibleaSplits.Count < 2)
                return false;
            if (info.aSplit[visibleaSplits[0]].aSplit.Amount > 0) return false;
            for (int i = 1; i < visibleaSplits.Count; i++)
            {
                int index = visibleaSplits[i];
                if (info.aSplit[index].aSplit.Amount < 0)
                    return false;
                if (!OLManager.Accounts.IsUnder(info.aSplit[index].aSplit.acc, GroupList.PDG_DIRECT_EXP)
                    && !OLManager.Accounts.IsUnder(info.aSplit[index].aSplit.acc, GroupList.PDG_INDIRECT_EXP))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Same checks as CanConvertToExpence, except that every line after the first must be under
        /// the fixed asset group.
        /// </summary>
        internal bool CanConvertToAssetPurchase()
        {
            if (info.hdr.id == Guid.Empty)
                return false;
            if (visibleaSplits.Count < 2)
                return false;
            if (info.aSplit[visibleaSplits[0]].aSplit.Amount > 0) return false;
            for (int i = 1; i < visibleaSplits.Count; i++)
            {
                int index = visibleaSplits[i];
                if (info.aSplit[index].aSplit.Amount < 0)
                    return false;
                if (!OLManager.Accounts.IsUnder(info.aSplit[index].aSplit.acc, GroupList.PDG_FASS))
                    return false;
            }
            return true;
        }
        #endregion

        #region Batch Related
        /// <summary>
        /// Runs once per session on the loaded lines. postedBatchQty sums quantities per batch only
        /// for a saved voucher, so GetBatchList can remove this voucher's stored effect;
        /// usedBatches lists, per item, the distinct batches its lines use, for new vouchers as
        /// well.
        /// </summary>
        private void ComputePostedBatchQty()
        {
            postedBatchQty = new Dictionary<Guid, decimal>();
            usedBatches = new Dictionary<Guid, List<Guid>>();
            foreach (CashedASplitInfo ca in info.aSplit)
            {
                if (ca.aSplit.batchId != Guid.Empty)
                {
                    if (info.hdr.id != Guid.Empty)
                    {
                        if (!postedBatchQty.ContainsKey(ca.aSplit.batchId))
                            postedBatchQty[ca.aSplit.batchId] = 0;
                        postedBatchQty[ca.aSplit.batchId] += ca.aSplit.qty;
                    }
                    if (!usedBatches.ContainsKey(ca.aSplit.item))
                        usedBatches[ca.aSplit.item] = new List<Guid>();
                    if (!usedBatches[ca.aSplit.item].Contains(ca.aSplit.batchId))
                        usedBatches[ca.aSplit.item].Add(ca.aSplit.batchId);
                }
            }
        }

        /// <summary>
        /// Builds the batch picker for the line at index. It lists the item's batches with a
        /// non-zero stored quantity, plus any batch already used for the item in this voucher, the
        /// batch just created and the one currently selected, even at zero quantity.
        /// </summary>
        internal EditGridData GetBatchList(Guid itemId, int index, Guid justCreatedBatchId, Guid currentlySelectedBatchId)
        {
            EditGridData gd = new EditGridData();
            string query = "";
            if (usedBatches.ContainsKey(itemId))
            {
                foreach (Guid id in usedBatches[itemId])
                {
                    if (query != "")
                        query += " or ";
                    query += "id='" + id + "'";
                }
            }
            if (justCreatedBatchId != Guid.Empty)
            {
                if (query != "")
                    query += " or ";
                query += "id='" + justCreatedBatchId + "'";
            }
            if (currentlySelectedBatchId != Guid.Empty)
            {
                if (query != "")
                    query += " or ";
                query += "id='" + currentlySelectedBatchId + "'";
            }
            // The item condition and the id list are joined with or, so a batch in the id list is
            // fetched whatever its stored quantity.
            string condititon = "item='" + itemId + "' and qty!=0";
            if (query != "")
                condititon += " or (" + query + ")";
            List<BatchInfo> availBatches = OLManager.Batchs.GetList(condititon);
            foreach (BatchInfo b in availBatches)
            {
                // Quantities are turned into what the edited line can draw on: this voucher's
                // saved quantities are removed here, and those of its other live lines are added
                // back below. Example: a stored 6 that includes a saved -4 from this voucher
                // becomes 10, and another live line of -3 brings it to 7.
                if (postedBatchQty.ContainsKey(b.id))
                {
                    b.qty = b.qty - postedBatchQty[b.id];
                }
            }
            // The edited line and deleted lines are left out of the add-back, and lines whose
            // batch was not fetched above are ignored.
            for (int i = 0; i < info.aSplit.Count; i++)
            {
                if (i == index || info.aSplit[i].aSplit.batchId == Guid.Empty)
                    continue;
                if (aSplitActions[i] == UserAction.delete)
                    continue;
                int j;
                for (j = 0; j < availBatches.Count; j++)
                {
                    if (availBatches[j].id == info.aSplit[i].aSplit.batchId)
                        break;
                }
                if (j < availBatches.Count)
                    availBatches[j].qty += info.aSplit[i].aSplit.qty;
            }

            gd.Init(new List<GridColumn>(){
                new GridColumn(){Title="t_name",type=ColumnType.CT_STRING,Width=150},
                new GridColumn(){Title="t_mfg_dt",Width=100,type=ColumnType.CT_DATE},
                new GridColumn(){Title="t_exp_date",Width=100,type=ColumnType.CT_DATE},
                new GridColumn(){Title="t_amt",Width=100,type=ColumnType.CT_SAMT},
            });
            // The first row has an empty id and stands for choosing no batch.
            gd.BegingRow(Guid.Empty);
            gd.AddCell("<NONE>");
            gd.EndRow();
            for (int i = 0; i < availBatches.Count; i++)
            {
                // A zero-quantity batch is still shown when it is the one just created or the one
                // currently selected, so the picker can show the current choice.
                if(availBatches[i].qty!=0 || availBatches[i].id == justCreatedBatchId || availBatches[i].id == currentlySelectedBatchId)
                {
                    gd.BegingRow(availBatches[i].id);
                    gd.AddCell(availBatches[i].name);
                    gd.AddCell(availBatches[i].mfgDate);
                    gd.AddCell(availBatches[i].expDate);
                    gd.AddCell(availBatches[i].qty);
                    gd.EndRow();
                }
            }
            return gd;
        }
        #endregion


        #region Balances
        internal decimal GetAccBalExcept(Guid acc, Guid curSplitId)
        {
            decimal bal = OLManager.Accounts.GetClosingBalance(acc, EditedDate);
            if (EditedDate >= info.hdr.date)
            {
                if (postedAccBalances.ContainsKey(acc))
                    bal -= postedAccBalances[acc];
            }
            if (VoucherList.AreAccountsPosted(info, info.hdr.date))
            {
                for (int i = 0; i < info.aSplit.Count; i++)
                {
                    if (aSplitActions[i] == UserAction.delete)
                        continue;
                    if (info.aSplit[i].aSplit.id == curSplitId)
                        continue;
                    if (info.aSplit[i].aSplit.acc == acc)
                        bal += info.aSplit[i].aSplit.Amount;
                }
            }
            return bal;
        }
        internal decimal GetItemBalExcept(Guid item, Guid curSplitId)
        {
            // The opening balance of the following day gives the quantity through the end of
            // EditedDate, here across all godowns, which is why the saved quantities of every
            // godown are subtracted.
            decimal bal = OLManager.Items.GetOpeningBalance(item, Guid.Empty, EditedDate.AddDays(1));
            if (EditedDate >= info.hdr.date)
            {
                if (postedItemBalances.ContainsKey(item))
                    foreach (KeyValuePair<Guid, decimal> kvp in postedItemBalances[item])
                        bal -= kvp.Value;
            }
            if (VoucherList.AreItemsPosted(info, info.hdr.date))
            {
                for (int i = 0; i < info.aSplit.Count; i++)
                {
                    if (aSplitActions[i] == UserAction.delete)
                        continue;
                    if (info.aSplit[i].aSplit.id == curSplitId)
                        continue;
                    if (info.aSplit[i].aSplit.item == item)
                        bal += info.aSplit[i].aSplit.qty;
                }
            }
            return bal;
        }
        /// <summary>
        /// Same calculation limited to one godown: only the saved quantity and the current lines
        /// for that item and godown count.
        /// </summary>
        internal decimal GetItemBalExcept(Guid item, Guid godown, Guid curSplitId)
        {
            decimal bal = OLManager.Items.GetOpeningBalance(item, godown, EditedDate.AddDays(1));
            if (EditedDate >= info.hdr.date)
            {
                if (postedItemBalances.ContainsKey(item) && postedItemBalances[item].ContainsKey(godown))
                    bal -= postedItemBalances[item][godown];
            }
            if (VoucherList.AreItemsPosted(info, info.hdr.date))
            {
                for (int i = 0; i < info.aSplit.Count; i++)
                {
                    if (aSplitActions[i] == UserAction.delete)
                        continue;
                    if (info.aSplit[i].aSplit.id == curSplitId)
                        continue;
                    if (info.aSplit[i].aSplit.item == item && info.aSplit[i].aSplit.godown == godown)
                        bal += info.aSplit[i].aSplit.qty;
                }
            }
            return bal;
        }
        #endregion

        #endregion

        #region cashed data
        //cashed data
        private ucGSTStat GSTStat;

        /// <summary>
        /// One action per entry of info.aSplit, at the same index; every insert or removal in one
        /// list must be matched in the other.
        /// </summary>
        public List<UserAction> aSplitActions;
        /// <summary>
        /// Sort orders of the lines as loaded, in the same index order; empty for a pasted voucher.
        /// </summary>
        public List<int> oldOrder;
        //nonstored data - generally lists of visible splits
        public List<int> visibleaSplits;
        /// <summary>
        /// Indices into info.aSplit of visible prt lines for sale, purchase and jobwork vouchers,
        /// or of the first line of each pair for gtr vouchers.
        /// </summary>
        public List<int> visibleSPSplits;
        /// <summary>
        /// Indices of visible act lines for sale, purchase and jobwork vouchers.
        /// </summary>
        public List<int> visibleSndSplits;
        public DateTime EditedDate;
        /// <summary>
        /// Saved quantity per item, then per godown, summed from this voucher's stored lines when
        /// it was loaded.
        /// </summary>
        public Dictionary<Guid, Dictionary<Guid, decimal>> postedItemBalances;
        public Dictionary<Guid, decimal> postedAccBalances;
        private int nextaSplitOrder;
        private int nextiSplitOrder;
        private int nexttSplitOrder;
        /// <summary>
        /// Tax list from the last computation for sale, purchase and jobwork kinds, empty for the
        /// others; it also feeds the next computation and HasTaxesChanged.
        /// </summary>
        public List<TaxEntry> taxes;
        public VouEditOSBAction osbAction;
        public bool TaxesEdited;
        public bool userIsLockingVoucher;
        public int vouTypeChangeTo;
        /// <summary>
        /// Result of the last tax computation; when it is null the visible lists are still rebuilt
        /// and the tax list is empty.
        /// </summary>
        public VTDetails taxCalcDet;
        public bool shipAddrIsBillAddr;
        public Dictionary<Guid, Guid> savedDefAccForItem;
        public bool isVnumEditedByUser;
        /// <summary>
        /// Must be set for UpdateTaxEntries to do anything.
        /// </summary>
        public bool NeedsTaxEntryUpdates;
        public Dictionary<Guid, decimal> postedBatchQty;
        public Dictionary<Guid, List<Guid>> usedBatches;
        #endregion
    }

    public class VoucherInfo
    {
        public VouHeaderInfo hdr;
        /// <summary>
        /// Lines in spOrder order when read from the database; several loops in VouEditInfo start
        /// at index 1 and so never touch the first line.
        /// </summary>
        public List<CashedASplitInfo> aSplit;
        public CachedCustomFields cusData;
        public AddressInfo addrBiiling;
        public AddressInfo addrShipping;

        /// <summary>
        /// Creates an empty voucher with default header values and no lines; the two address fields
        /// stay null.
        /// </summary>
        public VoucherInfo()
        {
            hdr = new VouHeaderInfo();
            hdr.SetDefaults();
            aSplit = new List<CashedASplitInfo>();
            cusData = new CachedCustomFields();
        }
        /// <summary>
        /// Shortens stored text on the header, on each line and in the custom data, each through
        /// its own Truncate method.
        /// </summary>
        public void Truncate()
        {
            hdr.Truncate();
            foreach (CashedASplitInfo c in aSplit)
            {
                c.Truncate();
            }
            cusData.Truncate();
        }
        public VoucherInfo(int type, Guid cvId)
        {
            hdr = new VouHeaderInfo();
            hdr.SetDefaults();
            hdr.type = type;
            hdr.cvId = cvId;
            aSplit = new List<CashedASplitInfo>();
            cusData = new CachedCustomFields();
        }
        public void SetDefaults()
        {
            hdr.SetDefaults();
        }

        /// <summary>
        /// Same read as ReadASplits, but the result is not passed to
        /// VoucherList.CorrectVoucherIfBad.
        /// </summary>
        public void ReadASplitsWithoutVouCorrect()
        {
            DbDataReader dr = DataBase.Reader("select id, deleted, entryType, spOrder, VouId, Amount, acc, item, qty, rate, adjQty, srcVou, srcSplit, remark, pullClosed, taxcalc, godown, enteredQtyAses, unit, mrp, parent, batchId, hasAsesVal, AsesVal from tblaSplit with(nolock) where VouId='" + hdr.id + "' order by spOrder");
            aSplit.Clear();
            aSplitInfo t = null;
            while ((t = OLManager.aSplits.GetFromReader(dr, false)) != null)
            {
                aSplit.Add(new CashedASplitInfo(t));
            }
            dr.Close();
        }
        public void ReadASplits()
        {
            // Replaces the lines with the rows stored for hdr.id, in spOrder order, reading until
            // GetFromReader returns null; each line starts with empty detail caches that
            // ReadASplitDetails fills.
            DbDataReader dr = DataBase.Reader("select id, deleted, entryType, spOrder, VouId, Amount, acc, item, qty, rate, adjQty, srcVou, srcSplit, remark, pullClosed, taxcalc, godown, enteredQtyAses, unit, mrp, parent, batchId, hasAsesVal, AsesVal from tblaSplit with(nolock) where VouId='" + hdr.id + "' order by spOrder");
            aSplit.Clear();
            aSplitInfo t = null;
            while ((t = OLManager.aSplits.GetFromReader(dr, false)) != null)
            {
                aSplit.Add(new CashedASplitInfo(t));
            }
            dr.Close();
            VoucherList.CorrectVoucherIfBad(this);
        }

        /// <summary>
        /// Fills the custom fields, osb and cSplit caches of every line by its split id, so the
        /// lines have to be read first.
        /// </summary>
        public void ReadASplitDetails()
        {
            for (int i = 0; i < aSplit.Count; i++)
            {
                aSplit[i].cusData.Read(aSplit[i].aSplit.id);
                aSplit[i].osbSplit.Read(aSplit[i].aSplit.id);
                aSplit[i].cSplit.Read(aSplit[i].aSplit.id);
            }
        }

        public void ReadCustomData()
        {
            cusData.Read(hdr.id);
        }

        /// <summary>
        /// Builds a display label of number, type name, date and amount, leaving out the number
        /// part when it is empty. The amount adds only positive line amounts: lines of 500, -300
        /// and -200 show 500.
        /// </summary>
        public string GetDispName()
        {
            string t;
            decimal amt = 0;
            foreach (CashedASplitInfo c in aSplit)
            {
                if (c.aSplit.Amount > 0)
                    amt += c.aSplit.Amount;
            }
            if (String.IsNullOrEmpty(hdr.vounum))
            {
                t = const_voutype.GetName(hdr.type);
            }
            else
            {
                t = hdr.vounum + " : " + const_voutype.GetName(hdr.type);
            }
            t += " : " + Util.DateToStringDisp(hdr.date);
            t += " : " + amt.uAmt();
            return t;
        }
    }
    public class CashedASplitInfo
    {
        public aSplitInfo aSplit;
        public CachedCustomFields cusData;
        public CachedOsbSplits osbSplit;
        public CachedCSplit cSplit;
        /// <summary>
        /// Wraps a split with empty custom field, osb and cSplit caches.
        /// </summary>
        public CashedASplitInfo(aSplitInfo aSplit)
        {
            this.aSplit = aSplit;
            this.cusData = new CachedCustomFields();
            this.osbSplit = new CachedOsbSplits();
            this.cSplit = new CachedCSplit();
        }
        internal void Truncate()
        {
            cusData.Truncate();
            aSplit.remark = aSplit.remark.Truncate(500);
        }
        public override string ToString()
        {
            return aSplit.ToString();
        }
    }
}
