/*
 * Stores, posts, unposts, deletes, locks and renumbers vouchers, where each voucher is a header
 * plus an ordered list of splits. Add and Update write the splits, addresses and header inside a
 * database transaction and then call Post. Post pushes each live split into account, item and
 * batch balances, into the adjusted quantity of any source split it was pulled from, and into the
 * daily and monthly transaction registers; UnPost applies each of these with the opposite sign.
 * Read runs every loaded voucher through CorrectVoucherIfBad, which can rewrite the stored splits.
 * UpdateOSDoc keeps outstanding-document rows in step and returns true when the header must be
 * saved again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.Core.Common;
using Gartevex.Core.OLHelper;
using Gartevex.Core.UIProvider;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;

namespace GARTEVEX.Core.OLHelper
{
    public class VoucherList
    {
        public const int MAX_ASPLIT = 1000;
        public const int MAX_ISPLIT = 1000;

        /// <summary>
        /// Reports whether a voucher's splits reach the account ledgers: unposted or canceled
        /// vouchers, dates before the books start date, and voucher types whose definition has
        /// postAcc off all give false. The date is passed separately from the header, so a caller
        /// can test a date other than hdr.date.
        /// </summary>
        public static bool AreAccountsPosted(VoucherInfo info, DateTime date)
        {
            if (info.hdr.IsUnposted || info.hdr.IsCanceled)
                return false;
            if (date < Company.info.bksStartDate)
                return false;
            if (!VouDef.def[(int)info.hdr.type].postAcc)
                return false;
            return true;
        }

        /// <summary>
        /// The item rule has two modes chosen by the type's postItemsOnFlag. When it is set, the
        /// header's own postItems flag decides. When it is clear, the type's postItems setting
        /// decides and the header flag is ignored. The same expression is repeated in Post, UnPost
        /// and both HasPostedItem overloads.
        /// </summary>
        public static bool AreItemsPosted(VoucherInfo info, DateTime date)
        {
            if (info.hdr.IsUnposted || info.hdr.IsCanceled)
                return false;
            if (date < Company.info.bksStartDate)
                return false;
            return (VouDef.def[(int)info.hdr.type].postItemsOnFlag && info.hdr.postItems) ||
                (!VouDef.def[(int)info.hdr.type].postItemsOnFlag && VouDef.def[(int)info.hdr.type].postItems);
        }

        /// <summary>
        /// Posting order matters: splits are walked first, then each touched source voucher is
        /// written once, then the outstanding document is refreshed, and finally the registers get
        /// the voucher total. Vouchers dated before the books start date still update batch
        /// balances, source adjustments and osbSplit postings, but skip account, item and register
        /// postings.
        /// </summary>
        public static void Post(VoucherInfo vou)
        {
            bool bksBeforeStart = (vou.hdr.date < Company.info.bksStartDate);
            if (vou.hdr.IsUnposted || vou.hdr.IsCanceled)
                return;
            // Monthly balances are keyed by the first day of the voucher's month, so every date
            // within a month posts to the same bucket.
            DateTime firstDay = Util.GetMonthsFirstDay(vou.hdr.date);
  
            // Source vouchers are cached by id so that several splits pulled from the same source
            // share one loaded copy, and changedSplits records which of that copy's splits had
            // adjQty altered.
            Dictionary<Guid, VoucherInfo> sources = new Dictionary<Guid, VoucherInfo>();
            Dictionary<Guid, HashSet<Guid>> changedSplits = new Dictionary<Guid, HashSet<Guid>>();

            foreach (CashedASplitInfo a in vou.aSplit)
            {
                // Splits flagged deleted contribute nothing to any balance.
                if (a.aSplit.deleted)
                    continue;
                if (!bksBeforeStart && VouDef.def[(int)vou.hdr.type].postAcc)
                    OLManager.Accounts.Post(firstDay, vou.hdr.date, a.aSplit.acc, a.aSplit.Amount, a.cSplit);
                if (a.aSplit.item != Guid.Empty)
                {
                    if ((VouDef.def[(int)vou.hdr.type].postItemsOnFlag && vou.hdr.postItems) ||
                        (!VouDef.def[(int)vou.hdr.type].postItemsOnFlag && VouDef.def[(int)vou.hdr.type].postItems))
                    {
                        if (!bksBeforeStart)
                            OLManager.Items.Post(firstDay, vou.hdr.date, a.aSplit.item, a.aSplit.godown, a.aSplit.qty);
                        // Batch balance moves with the sign of qty: a qty of -3 decreases the
                        // batch by 3, a qty of 5 increases it by 5. UnPost reverses both branches.
                        if(a.aSplit.batchId!=Guid.Empty)
                        {
                            if (a.aSplit.qty < 0)
                                DataBase.NonQuery(HCSQL.DereseeBatchBalance(0 - a.aSplit.qty, a.aSplit.batchId));
                            else
                                DataBase.NonQuery(HCSQL.IncreseBatchBalance(a.aSplit.qty, a.aSplit.batchId));
                        }
                    }
                    // A split pulled from another voucher carries the adjustment back to that
                    // source split, whether or not items are posted for this voucher type.
                    if (a.aSplit.srcVou != Guid.Empty)
                    {
                        if (!sources.ContainsKey(a.aSplit.srcVou)) // voucher not read
                        {
                            VoucherInfo vi = Read(a.aSplit.srcVou);
                            // When the source voucher no longer reads back, the link is cleared on
                            // this split and saved, so later posts do not look for it again.
                            if (vi == null) // source voucher deleted, split is pulled anyway
                            {
                                a.aSplit.srcVou = Guid.Empty;
                                a.aSplit.srcSplit = Guid.Empty;
                                OLManager.aSplits.UpdateDatabaseRecord(a.aSplit);
                            }
                            else
                            {
                                sources[a.aSplit.srcVou] = Read(a.aSplit.srcVou);
                                changedSplits[a.aSplit.srcVou] = new HashSet<Guid>();
                            }
                        }
                        if (sources.ContainsKey(a.aSplit.srcVou))
                        {
                            // GetPullRev picks the direction of the adjustment for this pair of
                            // voucher types. Example: a source split with qty 10 and adjQty 0
                            // pulled for qty 4 becomes adjQty -4 when sense is true and 4 when it
                            // is false; UnPost applies the opposite sign and returns it to 0.
                            bool sense = VouDef.GetPullRev(vou.hdr.type, sources[a.aSplit.srcVou].hdr.type);
                            for (int i = 0; i < sources[a.aSplit.srcVou].aSplit.Count; i++)
                            {
                                if (sources[a.aSplit.srcVou].aSplit[i].aSplit.id == a.aSplit.srcSplit)
                                {
                                    if (sense)
                                        sources[a.aSplit.srcVou].aSplit[i].aSplit.adjQty -= a.aSplit.qty;
                                    else
                                        sources[a.aSplit.srcVou].aSplit[i].aSplit.adjQty += a.aSplit.qty;
                                    changedSplits[a.aSplit.srcVou].Add(a.aSplit.srcSplit);
                                }
                            }
                        }
                    }
                }
                // The osbSplit posting runs for every non-deleted split, independent of the item
                // and account branches above.
                a.osbSplit.Post(vou.hdr.id);
            }

            // Each cached source voucher is written after the loop, so its changed splits and
            // outstanding document are saved once even if many splits point at it.
            foreach (KeyValuePair<Guid, VoucherInfo> pair in sources)
                UpdateSrcDoc(pair.Value, changedSplits[pair.Value.hdr.id]);

            // The false argument lets UpdateOSDoc decide from the split quantities whether this
            // voucher stays open; a true result means hdr.osdoc changed and the header must be
            // stored.
            if (UpdateOSDoc(vou, false))
                OLManager.VouHeaders.Set(vou.hdr);

            if (!bksBeforeStart)
            {
                // Registers are upserted: the update statement runs first and, if it affects 0
                // rows, a new row is inserted with the amount. For example, the first voucher of a
                // type on a date inserts its row, and later ones add to it.
                decimal amt = GetVoucherTotal(vou);
                if (DataBase.NonQuery(HCSQL.UpdateDailyTranReg(amt, vou.hdr.date, vou.hdr.type)) == 0)
                    DataBase.NonQuery(HCSQL.InsertDailyTranReg(vou.hdr.date, vou.hdr.type, amt));
                if (DataBase.NonQuery(HCSQL.UpdateMonthlyTranReg(amt, firstDay, vou.hdr.type)) == 0)
                    DataBase.NonQuery(HCSQL.InsertMonthlyTranReg(firstDay, vou.hdr.type, amt));
            }
        }

        /// <summary>
        /// Exact reverse of Post, used before a voucher is edited or deleted so its old effects are
        /// removed. The same early exits apply, so an unposted or canceled voucher has nothing to
        /// undo.
        /// </summary>
        public static void UnPost(VoucherInfo vou)
        {
            bool bksBeforeStart = (vou.hdr.date < Company.info.bksStartDate);
            if (vou.hdr.IsUnposted || vou.hdr.IsCanceled)
                return;
            DateTime firstDay = Util.GetMonthsFirstDay(vou.hdr.date);

            Dictionary<Guid, VoucherInfo> sources = new Dictionary<Guid, VoucherInfo>();
            Dictionary<Guid, HashSet<Guid>> changedSplits = new Dictionary<Guid, HashSet<Guid>>();

            foreach (CashedASplitInfo a in vou.aSplit)
            {
                if (a.aSplit.deleted)
                    continue;
                if (!bksBeforeStart && VouDef.def[(int)vou.hdr.type].postAcc)
                    OLManager.Accounts.UnPost(firstDay, vou.hdr.date, a.aSplit.acc, a.aSplit.Amount, a.cSplit);
                if (a.aSplit.item != Guid.Empty)
                {
                    if ((VouDef.def[(int)vou.hdr.type].postItemsOnFlag && vou.hdr.postItems) ||
                        (!VouDef.def[(int)vou.hdr.type].postItemsOnFlag && VouDef.def[(int)vou.hdr.type].postItems))
                    {
                        if (!bksBeforeStart)
                            OLManager.Items.UnPost(firstDay, vou.hdr.date, a.aSplit.item, a.aSplit.godown, a.aSplit.qty);
                        if (a.aSplit.batchId != Guid.Empty)
                        {
                            if (a.aSplit.qty < 0)
                                DataBase.NonQuery(HCSQL.IncreseBatchBalance(0 - a.aSplit.qty, a.aSplit.batchId));
                            else
                                DataBase.NonQuery(HCSQL.DereseeBatchBalance(a.aSplit.qty, a.aSplit.batchId));
                        }
                    }

                    if (a.aSplit.srcVou != Guid.Empty)
                    {
                        // Unlike Post, a missing source here leaves the split's link untouched.
                        if (!sources.ContainsKey(a.aSplit.srcVou)) // voucher not read
                        {
                            // If the source voucher is gone, it is not stored, and the split
                            // skips the adjustment below.
                            VoucherInfo vi = Read(a.aSplit.srcVou);
                            if (vi != null)
                            {
                                sources[a.aSplit.srcVou] = vi;
                                changedSplits[a.aSplit.srcVou] = new HashSet<Guid>();
                            }
                        }
                        if (sources.ContainsKey(a.aSplit.srcVou))
                        {
                            bool sense = VouDef.GetPullRev(vou.hdr.type, sources[a.aSplit.srcVou].hdr.type);
                            for (int i = 0; i < sources[a.aSplit.srcVou].aSplit.Count; i++)
                            {
                                if (sources[a.aSplit.srcVou].aSplit[i].aSplit.id == a.aSplit.srcSplit)
                                {
                                    if (sense)
                                        sources[a.aSplit.srcVou].aSplit[i].aSplit.adjQty += a.aSplit.qty;
                                    else
                                        sources[a.aSplit.srcVou].aSplit[i].aSplit.adjQty -= a.aSplit.qty;
                                    changedSplits[a.aSplit.srcVou].Add(a.aSplit.srcSplit);
                                }
                            }
                        }
                    }
                }
                a.osbSplit.UnPost(vou.hdr.id);
            }

            foreach (KeyValuePair<Guid, VoucherInfo> pair in sources)
                UpdateSrcDoc(pair.Value, changedSplits[pair.Value.hdr.id]);

            // Passing true forces the outstanding document to be treated as closed, so any
            // existing one is deleted and hdr.osdoc cleared.
            if (UpdateOSDoc(vou, true)) // unposting case
                OLManager.VouHeaders.Set(vou.hdr);

            if (!bksBeforeStart)
            {
                // The total is negated so the same update-or-insert statements subtract what Post
                // added; for a total of 500 each register row drops by 500.
                decimal amt = 0 - GetVoucherTotal(vou);
                if (DataBase.NonQuery(HCSQL.UpdateDailyTranReg(amt, vou.hdr.date, vou.hdr.type)) == 0)
                    DataBase.NonQuery(HCSQL.InsertDailyTranReg(vou.hdr.date, vou.hdr.type, amt));
                if (DataBase.NonQuery(HCSQL.UpdateMonthlyTranReg(amt, firstDay, vou.hdr.type)) == 0)
                    DataBase.NonQuery(HCSQL.InsertMonthlyTranReg(firstDay, vou.hdr.type, amt));
            }
        }

        /// <summary>
        /// When several splits carry a source voucher, the last one in split order wins. An empty
        /// string comes back both when no split was pulled and when the source header cannot be
        /// found.
        /// </summary>
        internal static string GetSrcVouNum(VoucherInfo info)
        {
            Guid srcVou = Guid.Empty;
            foreach (CashedASplitInfo a in info.aSplit)
            {
                if (a.aSplit.srcVou != Guid.Empty)
                    srcVou = a.aSplit.srcVou;
            }
            if (srcVou == Guid.Empty)
                return "";
            VoucherInfo vi = new VoucherInfo();
            vi.hdr = OLManager.VouHeaders.Get(srcVou);
            if (vi.hdr == null)
                return ""; // may be deleted
            else
                return vi.hdr.vounum;
        }

        /// <summary>
        /// Loads the non-deleted splits of one header ordered by spOrder, so callers see them in
        /// the numbering that Update assigns. With noDetails true only the split rows are read; the
        /// per-split cusData, osbSplit and cSplit, and the voucher-level cusData, are left unread.
        /// A null header gives null, which the Guid overloads pass through for unknown ids.
        /// </summary>
        public static VoucherInfo Read(VouHeaderInfo hdr, bool noDetails)
        {
            if (hdr == null)
                return null;
            VoucherInfo vou = new VoucherInfo();
            System.Data.Common.DbDataReader r =
                DataBase.Reader("select id, deleted, entryType, spOrder, VouId, Amount, acc, item, qty, rate, adjQty,"
                    + " srcVou, srcSplit, remark, pullClosed, taxcalc, godown, enteredQtyAses, unit, mrp, parent, batchId, hasAsesVal, AsesVal from tblaSplit with(nolock) where VouId='"
                    + hdr.id + "' and deleted=0 order by spOrder");
            // Columns are read by position, so the order here must match the select list above.
            // Column 1 (deleted) is not copied because the where clause only returns rows with
            // deleted=0.
            while (r.Read())
            {
                CashedASplitInfo a = new CashedASplitInfo(new aSplitInfo());
                a.aSplit.id = (Guid)r[0];
                a.aSplit.entryType = (int)r[2];
                a.aSplit.spOrder = (int)r[3];
                a.aSplit.VouId = (Guid)r[4];
                a.aSplit.Amount = (decimal)r[5];
                a.aSplit.acc = (Guid)r[6];
                a.aSplit.item = (Guid)r[7];
                a.aSplit.qty = (decimal)r[8];
                a.aSplit.rate = (decimal)r[9];
                a.aSplit.adjQty = (decimal)r[10];
                a.aSplit.srcVou = (Guid)r[11];
                a.aSplit.srcSplit = (Guid)r[12];
                a.aSplit.remark = (string)r[13];
                a.aSplit.pullClosed = (bool)r[14];
                a.aSplit.taxcalc = (Guid)r[15];
                a.aSplit.godown = (Guid)r[16];
                a.aSplit.enteredQtyAses = (decimal)r[17];
                a.aSplit.unit = (Guid)r[18];

                a.aSplit.mrp = (decimal)r[19];
                a.aSplit.parent = (Guid)r[20];
                a.aSplit.batchId = (Guid)r[21];
                a.aSplit.hasAsesVal = (bool)r[22];
                a.aSplit.AsesVal = (decimal)r[23];
                if (!noDetails)
                {
                    a.cusData.Read(a.aSplit.id);
                    a.osbSplit.Read(a.aSplit.id);
                    a.cSplit.Read(a.aSplit.id);
                }
                vou.aSplit.Add(a);
            }
            r.Close();
            vou.hdr = hdr;
            if (!noDetails)
                vou.cusData.Read(vou.hdr.id);
            // The loaded voucher is checked on every read, so reading a voucher can also rewrite
            // its splits in the database.
            CorrectVoucherIfBad(vou);

            return vou;
        }

        /// <summary>
        /// Uses the most recent sale or purchase price for the item before the date. If the query
        /// returns no value, it falls back to the average opening rate across all opening rows:
        /// balances 10 and 5 with values 150 and 90 give 240 / 15 = 16. A total opening balance of
        /// zero or less gives 0.
        /// </summary>
        public static decimal GetLasetTransactionRate(Guid itemId, DateTime date, bool isSale)
        {
            string query = HCSQL.RecentTransactionPrice(itemId, date, isSale ? const_voutype.sales : const_voutype.purchase);
            bool gotvalue;
            decimal rate = DataBase.DecimalQuery(query, out gotvalue);
            if (!gotvalue)
            {
                decimal bal = 0;
                decimal val = 0;
                List<ItemOpAmtQtyInfo> items = OLManager.ItemOpQtys.GetOpBalValInfo(itemId);
                foreach (ItemOpAmtQtyInfo info in items)
                {
                    bal += info.opbal;
                    val += info.opval;
                }
                if (bal <= 0)
                    rate = 0;
                else
                    rate = val / bal;
            }
            return rate;
        }

        /// <summary>
        /// Applies two repairs unless the unprotected_vouchers feature is available. Duplicate
        /// split ids are dropped, keeping the first occurrence. Every amount is passed through
        /// RoundAmt(1), and if any changed, the first split is rebuilt as the negative sum of the
        /// others so the voucher still totals zero.
        /// </summary>
        public static bool CorrectVoucherIfBad(VoucherInfo vou)
        {
            if(Util.IsAvailable(URF.unprotected_vouchers))
                return false;

            HashSet<Guid> guids = new HashSet<Guid>();
            bool badSplitsFound = false;
            for (int i = 0; i < vou.aSplit.Count; i++)
            {
                if (guids.Contains(vou.aSplit[i].aSplit.id))
                {
                    badSplitsFound = true;
                    // The index is stepped back after RemoveAt so the element that shifted into
                    // this slot is checked too; for ids A, B, A the third entry is removed and the
                    // loop ends with A, B.
                    vou.aSplit.RemoveAt(i--);
                }
                else
                    guids.Add(vou.aSplit[i].aSplit.id);
            }

            bool decimalsAdjusted = false;
            for (int i = 0; i < vou.aSplit.Count; i++)
            {
                decimal newAmt = vou.aSplit[i].aSplit.Amount.RoundAmt(1);
                if (newAmt != vou.aSplit[i].aSplit.Amount)
                {
                    vou.aSplit[i].aSplit.Amount = newAmt;
                    decimalsAdjusted = true;
                    
                }
            }
            if(decimalsAdjusted)
            {
                // Example: with later split amounts 60 and 40, the first split becomes -100, so
                // all amounts sum to zero again.
                vou.aSplit[0].aSplit.Amount = 0;
                for (int i = 1; i < vou.aSplit.Count; i++)
                    vou.aSplit[0].aSplit.Amount -= vou.aSplit[i].aSplit.Amount;
            }

            if (badSplitsFound || decimalsAdjusted)
            {
                // Repairs are persisted by deleting all splits of the voucher and re-adding the
                // corrected list with their existing ids, then counting the kind of repair in
                // Config.
                DataBase.NonQuery(HCSQL.DeleteSplitsForVouchers(vou.hdr.id));
                foreach (CashedASplitInfo a in vou.aSplit)
                    OLManager.aSplits.AddWithExsisingId(a.aSplit);

                if (badSplitsFound)
                    Config.BadVouCount++;
                if(decimalsAdjusted)
                    Config.RoundingProblems++;
                Config.WriteConfig(false);
            }

            return false;
        }

        public static VoucherInfo Read(Guid id, bool noDetails)
        {
            VouHeaderInfo hdr = OLManager.VouHeaders.Get(id);
            return Read(hdr, noDetails);
        }

        public static VoucherInfo Read(Guid id)
        {
            VouHeaderInfo hdr = OLManager.VouHeaders.Get(id);
            return Read(hdr, false);
        }


        /// <summary>
        /// Resolves the billing and shipping addresses held on the voucher into address ids stored
        /// on the header. A home-state address maps to the shared home-state id instead of its own
        /// row. An unchanged address (IsSame) is saved over its existing id. A changed one marks
        /// the old row inactive and adds a new row, so other records keeping the old id still find
        /// it.
        /// </summary>
        private static void SaveVoucherAddresses(VoucherInfo vou, bool shipAddrIsBillAddr)
        {
            if (vou.addrBiiling != null)
            {
                AddressInfo ai = OLManager.Addresss.Get(vou.hdr.billAddr);
                if (ai == null)
                {
                    if (vou.addrBiiling.IsHomeStateAddr())
                        vou.hdr.billAddr = CompSettingManager.settings.homeStateAddr;
                    else
                    {
                        // Clearing parent makes the new address a standalone row before it is
                        // added.
                        vou.addrBiiling.parent = Guid.Empty;
                        OLManager.Addresss.AddNew(vou.addrBiiling);
                        vou.hdr.billAddr = vou.addrBiiling.id;
                    }
                }
                else if (ai.IsSame(vou.addrBiiling))
                {
                    vou.addrBiiling.id = vou.hdr.billAddr;
                    OLManager.Addresss.Set(vou.addrBiiling);
                }
                else if (vou.addrBiiling.IsHomeStateAddr())
                    vou.hdr.billAddr = CompSettingManager.settings.homeStateAddr;
                else
                {
                    OLManager.Addresss.SetInactive(vou.hdr.billAddr);
                    vou.addrBiiling.parent = Guid.Empty;
                    OLManager.Addresss.AddNew(vou.addrBiiling);
                    vou.hdr.billAddr = vou.addrBiiling.id;
                }
            }
            // When shipping equals billing, the shipping id is copied from the billing id resolved
            // above, so the billing block must run first.
            if (shipAddrIsBillAddr)
                vou.hdr.shipAddr = vou.hdr.billAddr;
            else if (vou.addrShipping != null)
            {
                AddressInfo ai = OLManager.Addresss.Get(vou.hdr.shipAddr);
                if (ai == null)
                {
                    if (vou.addrShipping.IsHomeStateAddr())
                        vou.hdr.shipAddr = CompSettingManager.settings.homeStateAddr;
                    else
                    {
                        vou.addrShipping.parent = Guid.Empty;
                        OLManager.Addresss.AddNew(vou.addrShipping);
                        vou.hdr.shipAddr = vou.addrShipping.id;
                    }
                }
                else if (ai.IsSame(vou.addrShipping))
                {
                    vou.addrShipping.id = vou.hdr.shipAddr;
                    OLManager.Addresss.Set(vou.addrShipping);
                }
                else if (vou.addrShipping.IsHomeStateAddr())
                    vou.hdr.shipAddr = CompSettingManager.settings.homeStateAddr;
                else
                {
                    OLManager.Addresss.SetInactive(vou.hdr.shipAddr);
                    vou.addrShipping.parent = Guid.Empty;
                    OLManager.Addresss.AddNew(vou.addrShipping);
                    vou.hdr.shipAddr = vou.addrShipping.id;
                }
            }
        }

        /// <summary>
        /// Replaces a stored voucher with its edited form inside one transaction: the old copy is
        /// read and unposted, splits are added, updated or deleted per edInfo.aSplitActions, then
        /// the header is saved and the new form posted. The year voucher count is taken down for
        /// the old copy and put back for the new one, so changing status or year moves it
        /// correctly.
        /// </summary>
        public static void Update(VoucherInfo vou, VouEditInfo edInfo)
        {
            VoucherInfo vouOld = Read(vou.hdr.id);
            DataBase.OpenTran("updateVou");
            DataBase.BeginTransaction();
            UnPost(vouOld);

            if (!vouOld.hdr.IsUnposted && !vouOld.hdr.IsCanceled && Util.IsInCurAccYear(vouOld.hdr.date))
            {
                VouHeaderList.VouCountForCurYear--;
                EngineEvents.VouCountChanged();
            }


            // Clearing osdoc lets the Post below recreate or leave out the outstanding document
            // based on the edited splits, since UnPost already deleted the old one.
            vou.hdr.osdoc = Guid.Empty;

            // spOrder is assigned in bands so that ordering by spOrder lists generic entries
            // first, then assessable, then tax. Example: splits Generic, Tax, Generic get 0, 2000
            // and 1. The bands stay apart while a kind has fewer than 1000 entries.
            int dec = 0;
            int alt = 1000;
            int acc = 2000;

            for (int i = 0; i < vou.aSplit.Count; i++)
            {
                if (edInfo.aSplitActions[i] != UserAction.delete)
                {
                    switch (vou.aSplit[i].aSplit.entryType)
                    {
                        case EntryType.Generic: vou.aSplit[i].aSplit.spOrder = dec++;
                                      break;
                        case EntryType.ASSESABLE: vou.aSplit[i].aSplit.spOrder = alt++;
                                      break;
                        case EntryType.Tax: vou.aSplit[i].aSplit.spOrder = acc++;
                                      break;
                    }
                    // A split whose position changed must be rewritten to store its new spOrder,
                    // so an untouched split is promoted to update; splits beyond the old list's
                    // length always count as moved.
                    if (i >= edInfo.oldOrder.Count || edInfo.oldOrder[i] != vou.aSplit[i].aSplit.spOrder)
                    {
                        if (edInfo.aSplitActions[i] == UserAction.none)
                            edInfo.aSplitActions[i] = UserAction.update;
                    }
                }
            }

            // aSplitActions is indexed in step with vou.aSplit, so both lists must have the same
            // length and order.
            for (int i = 0; i < vou.aSplit.Count; i++)
            {
                switch (edInfo.aSplitActions[i])
                {
                    case UserAction.add:
                        vou.aSplit[i].aSplit.VouId = vou.hdr.id;
                        if (vou.aSplit[i].aSplit.id == Guid.Empty)
                            Debugger.Break();
                        OLManager.aSplits.AddWithExsisingId(vou.aSplit[i].aSplit);
                        vou.aSplit[i].cusData.AddNew(vou.aSplit[i].aSplit.id);
                        vou.aSplit[i].osbSplit.AddNew(vou.aSplit[i].aSplit.id, vou.aSplit[i].aSplit.acc);
                        vou.aSplit[i].cSplit.AddNew(vou.aSplit[i].aSplit.id);
                        break;
                    case UserAction.update:
                        OLManager.aSplits.Set(vou.aSplit[i].aSplit);
                        vou.aSplit[i].cusData.Update(vou.aSplit[i].aSplit.id);
                        vou.aSplit[i].osbSplit.Update(vou.aSplit[i].aSplit.id, vou.aSplit[i].aSplit.acc);
                        vou.aSplit[i].cSplit.Update(vou.aSplit[i].aSplit.id);
                        break;
                    case UserAction.delete:
                        OLManager.aSplits.Delete(vou.aSplit[i].aSplit);
                        break;
                }
            }
            vou.cusData.Update(vou.hdr.id);

            vou.hdr.editdby = OLManager.Users.SelectedUserId;
            vou.hdr.editon = DateTime.Now;
            // Addresses are resolved before the header is saved, because they fill billAddr and
            // shipAddr on it.
            SaveVoucherAddresses(vou, edInfo.shipAddrIsBillAddr);
            OLManager.VouHeaders.Set(vou.hdr);
            Post(vou);
            DataBase.EndTransaction();
            DataBase.CloseTran();
            Company.sessionCounts.vouEdit++;
            OLManager.SessionDets.Log(ieSecAction.EDIT_VOUCHER, vou.hdr.id);

            // The count uses the new header, so a voucher moved out of the current year or into
            // unposted status is not added back.
            if (!vou.hdr.IsUnposted && !vou.hdr.IsCanceled && Util.IsInCurAccYear(vou.hdr.date))
            {
                VouHeaderList.VouCountForCurYear++;
                EngineEvents.VouCountChanged();
            }

            RecentVou.Modified(vou.hdr.id);
        }

        /// <summary>
        /// Writes a new voucher's splits, addresses and header in one transaction and posts it. The
        /// voucher-count limit is checked only for new entries that are neither imports nor clones.
        /// With isAddingInAux the caller's header id and number are kept, and posting, price list,
        /// printing, counts and logs are all skipped.
        /// </summary>
        public static void Add(VoucherInfo vou, bool isImport, bool shipAddrIsBillAddr,
            bool isVnumEditedByUser, bool isAddingInAux, bool isCloning)
        {
            if (!isCloning && !isImport)
                if (!LiteLimits.Check(LiteLimitTypes.VoucherCount))
                    return;
            if(!isAddingInAux)
                vou.hdr.id = Guid.NewGuid();
            DataBase.OpenTran("addVou");
            DataBase.BeginTransaction();
            // Split ids must already be set by the caller, since they are stored as given; VouId
            // is pointed at the header id, which may have just been generated.
            for (int i = 0; i < vou.aSplit.Count; i++)
            {
                vou.aSplit[i].aSplit.VouId = vou.hdr.id;
                if (vou.aSplit[i].aSplit.id == Guid.Empty)
                    Debugger.Break();
                OLManager.aSplits.AddWithExsisingId(vou.aSplit[i].aSplit);
                vou.aSplit[i].cusData.AddNew(vou.aSplit[i].aSplit.id);
                vou.aSplit[i].osbSplit.AddNew(vou.aSplit[i].aSplit.id, vou.aSplit[i].aSplit.acc);
                vou.aSplit[i].cSplit.AddNew(vou.aSplit[i].aSplit.id);
            }

            if (!isAddingInAux)
            {
                string vnum;
                int status;
                bool back;
                // The series supplies the next number; it replaces vounum when status is 0, or
                // when status is 2 and the user did not type the number, so a user-entered number
                // survives status 2.
                OLManager.vnumSers.GetNext(false, isVnumEditedByUser,
                    vou.hdr.date, vou.hdr.type, vou.hdr.cvId, out vnum, out status, out back);
                if (status == 0 || (status == 2 && !isVnumEditedByUser))
                    vou.hdr.vounum = vnum;

                vou.hdr.createdby = OLManager.Users.SelectedUserId;
                vou.hdr.createdon = DateTime.Now;
                vou.hdr.editdby = OLManager.Users.SelectedUserId;
                vou.hdr.editon = vou.hdr.createdon;
            }

            SaveVoucherAddresses(vou, shipAddrIsBillAddr);
            OLManager.VouHeaders.AddWithExsisingId(vou.hdr);
            vou.cusData.AddNew(vou.hdr.id);

            // Posting happens inside the transaction, after the header row exists.
            if (!isAddingInAux)
                Post(vou);
            DataBase.EndTransaction();
            DataBase.CloseTran();

            if (!isAddingInAux)
                OLManager.plHeaders.UpdatePriceListAfterAddVoucher(vou);

            if (!isImport && !isAddingInAux)
                OLManager.VPFmts.PrintAfterAdd(vou);

            if (!isAddingInAux)
            {
                if (!vou.hdr.IsUnposted && !vou.hdr.IsCanceled && Util.IsInCurAccYear(vou.hdr.date))
                {
                    VouHeaderList.VouCountForCurYear++;
                    EngineEvents.VouCountChanged();
                }

                RecentVou.Added(vou.hdr.id);
                Company.sessionCounts.vouAdd++;
                OLManager.SessionDets.Log(ieSecAction.ADD_VOUCHER, vou.hdr.id);
            }
        }

        /// <summary>
        /// A locked voucher that can be unlocked asks the user first and any nonzero answer from
        /// the prompt cancels; one that cannot be unlocked shows an error and refuses.
        /// </summary>
        static bool CanAddVoucher(VoucherInfo vou)
        {
            VoucherLockInfo vlockInfo = new VoucherLockInfo(vou);
            if (vlockInfo.IsLocked)
            {
                if (vlockInfo.CanUnlock)
                {
                    if ((int)UIProvider.ShowMessage("y_str", vlockInfo.GetUnLockMessage()) != 0)
                        return false;
                }
                else
                {
                    UIProvider.ShowMessage("e_str", vlockInfo.GetErrorMessage());
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Dialog entry point for saving a new voucher: after the lock check, tax entries and the
        /// voucher type are settled on edInfo before the voucher is added. Default item accounts,
        /// an optional reminder with its first comment, the working date, and the recent remark and
        /// number lists follow.
        /// </summary>
        public static bool AddVoucherFromDlg(VoucherInfo vou, VouEditInfo edInfo,
            ReminderInfo remind, string remindComment, bool shipAddrIsBillAddr)
        {
            if (CanAddVoucher(vou))
            {
                edInfo.UpdateTaxEntries();
                edInfo.ChangeVoucherType();
                if (edInfo.userIsLockingVoucher)
                    vou.hdr.locked = true;

                VoucherList.Add(vou, false, shipAddrIsBillAddr, edInfo.isVnumEditedByUser, false, false);
                OLManager.defItemAccs.UpdateAfterAddVoucher(vou, edInfo);

                if (remind != null)
                {
                    remind.atchobj = vou.hdr.id;
                    OLManager.Reminders.AddWithExsisingId(remind);
                    if (!String.IsNullOrEmpty(remindComment))
                    {
                        RemindrEntryInfo remrow = OLManager.RemindrEntrys.GetNewComment(remindComment);
                        remrow.remid = remind.id;
                        OLManager.RemindrEntrys.AddNew(remrow);
                    }
                    OLManager.Reminders.ReloadReminders();
                }

                // The working date follows the saved voucher only when it falls in the current
                // accounting year.
                if (Util.IsInCurAccYear(vou.hdr.date))
                    UserConfigManager.config.CurDate = vou.hdr.date;

                RecRemark.Add(vou.hdr.type, vou.hdr.remark);
                RecVNum.Add(OLManager.vnumSers.GetSerId(vou.hdr.type, vou.hdr.cvId), vou.hdr.vounum);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike CanAddVoucher, a lock that the user can unlock lets the update through without a
        /// prompt.
        /// </summary>
        static bool CanUpdateVoucher(VoucherInfo vou)
        {
            VoucherLockInfo vlockInfo = new VoucherLockInfo(vou);
            if (vlockInfo.IsLocked && !vlockInfo.CanUnlock)
            {
                UIProvider.ShowMessage("e_str", vlockInfo.GetErrorMessage());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same flow as AddVoucherFromDlg but through Update; the working date and recent lists are
        /// not touched.
        /// </summary>
        public static bool UpdateVoucherFromDlg(VoucherInfo vou, VouEditInfo edInfo,
            ReminderInfo remind, string remindComment)
        {
            if (CanUpdateVoucher(vou))
            {
                edInfo.UpdateTaxEntries();
                edInfo.ChangeVoucherType();
                if (edInfo.userIsLockingVoucher)
                    vou.hdr.locked = true;
                VoucherList.Update(vou, edInfo);
                if (remind != null)
                {
                    remind.atchobj = vou.hdr.id;
                    OLManager.Reminders.AddWithExsisingId(remind);
                    if (!String.IsNullOrEmpty(remindComment))
                    {
                        RemindrEntryInfo remrow = OLManager.RemindrEntrys.GetNewComment(remindComment);
                        remrow.remid = remind.id;
                        OLManager.RemindrEntrys.AddNew(remrow);
                    }
                    OLManager.Reminders.ReloadReminders();
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Sums only the positive amounts of live splits, giving one side of a balanced voucher:
        /// amounts 500, -300 and -200 give 500. This is the figure added to and removed from the
        /// transaction registers.
        /// </summary>
        public static decimal GetVoucherTotal(VoucherInfo vou)
        {
            decimal total = 0;
            foreach (CashedASplitInfo a in vou.aSplit)
                if (!a.aSplit.deleted && a.aSplit.Amount > 0)
                    total += a.aSplit.Amount;
            return total;
        }

        /// <summary>
        /// A split stays open while it has an item, is not pull-closed, and its adjusted quantity
        /// differs from its quantity.
        /// </summary>
        public static bool IsSplitOSDocOpen(VoucherInfo vou, int index)
        {
            return (vou.aSplit[index].aSplit.item != Guid.Empty && !vou.aSplit[index].aSplit.pullClosed &&
                vou.aSplit[index].aSplit.qty != vou.aSplit[index].aSplit.adjQty);
        }

        /// <summary>
        /// Combines per-split statuses with two flags. Splits without items or pull-closed are
        /// ignored, and if nothing relevant remains the result is notApplicable. Example: one split
        /// fully adjusted and one not adjusted clears both flags and gives partiallyAdjusted. Only
        /// sale and purchase kinds are tracked, and force-closed vouchers report ForceClosed before
        /// any split is examined.
        /// </summary>
        public static OSDStatus GetOSDStatus(VoucherInfo vou)
        {
            bool allSplitsAdjusted = true;
            bool noSplitAdjusted = true;

            if ((VouDef.def[(int)vou.hdr.type].postItemsOnFlag && vou.hdr.postItems))
                return OSDStatus.notApplicable;

            if (VouDef.def[(int)vou.hdr.type].kind != VouKind.sale &&
                VouDef.def[(int)vou.hdr.type].kind != VouKind.purc)
                return OSDStatus.notApplicable;

            if (vou.hdr.forceClosed)
                return OSDStatus.ForceClosed;

            for (int i = 0; i < vou.aSplit.Count; i++)
            {
                switch(GetOSDStatusForSplit(vou, i))
                {
                    case OSDStatus.notAdjusted:
                        allSplitsAdjusted = false;
                        break;
                    case OSDStatus.partiallyAdjusted:
                        allSplitsAdjusted = false;
                        noSplitAdjusted = false;
                        break;
                    case OSDStatus.fulllyAdjusted:
                        noSplitAdjusted = false;
                        break;
                    default:
                        break;
                }
            }

            if (allSplitsAdjusted && noSplitAdjusted)
                return OSDStatus.notApplicable;
            if (!allSplitsAdjusted && !noSplitAdjusted)
                return OSDStatus.partiallyAdjusted;
            if (!allSplitsAdjusted)
                return OSDStatus.notAdjusted;

            return OSDStatus.fulllyAdjusted;
        }

        static OSDStatus GetOSDStatusForSplit(VoucherInfo vou, int index)
        {
            if (vou.aSplit[index].aSplit.item == Guid.Empty || vou.aSplit[index].aSplit.pullClosed)
                return OSDStatus.notApplicable;
            // Equality is tested before zero, so a split with qty 0 and adjQty 0 counts as fully
            // adjusted.
            if (vou.aSplit[index].aSplit.qty == vou.aSplit[index].aSplit.adjQty)
                return OSDStatus.fulllyAdjusted;
            if (vou.aSplit[index].aSplit.adjQty == 0)
                return OSDStatus.notAdjusted;
            return OSDStatus.partiallyAdjusted;
        }

        /// <summary>
        /// Decides whether an outstanding-document row should exist: vouchers whose header flag
        /// posts items, and force-closed ones, never stay open; otherwise any live split still open
        /// keeps it open.
        /// </summary>
        static bool IsOSDocOpen(VoucherInfo vou)
        {
            if (VouDef.def[(int)vou.hdr.type].postItemsOnFlag && vou.hdr.postItems)
                return false;
            if (vou.hdr.forceClosed)
                return false;
            for (int i = 0; i < vou.aSplit.Count; i++)
                if (!vou.aSplit[i].aSplit.deleted && IsSplitOSDocOpen(vou, i))
                    return true;

            return false;
        }

        /// <summary>
        /// Persists only the adjQty of splits recorded in the changed set, then refreshes the
        /// source's own outstanding document and saves its header if the osdoc id changed.
        /// </summary>
        static void UpdateSrcDoc(VoucherInfo vou, HashSet<Guid> chanedSplits)
        {
            for (int i = 0; i < vou.aSplit.Count; i++)
                if (chanedSplits.Contains(vou.aSplit[i].aSplit.id))
                    DataBase.NonQuery(HCSQL.OSDocUpdateAdjAmt(vou.aSplit[i].aSplit.id, vou.aSplit[i].aSplit.adjQty));
            if (UpdateOSDoc(vou, false))
                OLManager.VouHeaders.Set(vou.hdr);
        }


        /// <summary>
        /// Keeps at most one outstanding-document row per voucher, identified by hdr.osdoc. While
        /// open, a missing row is created with the first split's account as party and a new id, and
        /// an existing one is rewritten under the same id. When closed, or unposting, the row is
        /// deleted and the id cleared. Only creation and deletion return true.
        /// </summary>
        static bool UpdateOSDoc(VoucherInfo vou, bool isUnpost)
        {
            bool vouUpdated = false;
            bool osdocOpen = !isUnpost && IsOSDocOpen(vou);
            if (osdocOpen)
            {
                if (vou.hdr.osdoc == Guid.Empty)
                {
                    osDocInfo osd = new osDocInfo();
                    osd.SetDefaults();
                    // The party is taken from split 0, so an open voucher must have at least one
                    // split.
                    osd.party = vou.aSplit[0].aSplit.acc;
                    osd.type = vou.hdr.type;
                    osd.VouId = vou.hdr.id;
                    osd.id = Guid.NewGuid();
                    vou.hdr.osdoc = osd.id;
                    vouUpdated = true;
                    OLManager.osDocs.AddWithExsisingId(osd);
                }
                else
                {
                    osDocInfo osd = new osDocInfo();
                    osd.SetDefaults();
                    osd.party = vou.aSplit[0].aSplit.acc;
                    osd.type = vou.hdr.type;
                    osd.VouId = vou.hdr.id;
                    osd.id = vou.hdr.osdoc;
                    OLManager.osDocs.Set(osd);
                }
            }
            else
            {
                if (vou.hdr.osdoc != Guid.Empty)
                {
                    DataBase.NonQuery(HCSQL.OSDocDelete(vou.hdr.osdoc));
                    vou.hdr.osdoc = Guid.Empty;
                    vouUpdated = true;
                }
            }
            return vouUpdated;
        }

        public static bool HasPostedItem(VoucherInfo vou)
        {
            if ((VouDef.def[(int)vou.hdr.type].postItemsOnFlag && vou.hdr.postItems) ||
                (!VouDef.def[(int)vou.hdr.type].postItemsOnFlag && VouDef.def[(int)vou.hdr.type].postItems))
                return true;
            return false;
        }

        /// <summary>
        /// True only when the voucher type posts items and the given split carries an item.
        /// </summary>
        public static bool HasPostedItem(VoucherInfo vou, int splitIndex)
        {
            if ((VouDef.def[(int)vou.hdr.type].postItemsOnFlag && vou.hdr.postItems) ||
                (!VouDef.def[(int)vou.hdr.type].postItemsOnFlag && VouDef.def[(int)vou.hdr.type].postItems))
                if (vou.aSplit[splitIndex].aSplit.item != Guid.Empty)
                     return true;
            return false;
        }

        /// <summary>
        /// Opens the edit dialog after refusing null, deleted and access-denied vouchers; the out
        /// flags report whether the user asked to move to the previous or next voucher.
        /// </summary>
        public static bool EditVoucher(VoucherInfo vou, bool CanNextPrev, bool HasPrev, bool HasNext, out bool EditPrevVou, out bool EditNextVou)
        {
            EditPrevVou = false;
            EditNextVou = false;
            if (vou == null)
                return false;
            if (vou.hdr.deleted)
            {
                MsgBox.Show("e_noedit_delvou");
                return false;
            }
            if (!OLManager.Users.access.CanEditVoucher(vou))
                return false;

            return  UIProvider.EditVoucher(vou, CanNextPrev, HasPrev, HasNext, out  EditPrevVou, out EditNextVou);
        }

        public static bool EditVoucher(Guid id, bool CanNextPrev, bool HasPrev, bool HasNext, out bool EditPrevVou, out bool EditNextVou)
        {
            VoucherInfo vou = Read(id);
            return EditVoucher(vou, CanNextPrev, HasPrev, HasNext, out EditPrevVou, out EditNextVou);
        }

        /// <summary>
        /// Only empty tax entries are removed; the progress reporter is not used.
        /// </summary>
        public static void ValidateVouchers(AqProgress prog)
        {
            DataBase.NonQuery(HCSQL.RemoveEmptyTaxEntries());
        }

        /// <summary>
        /// Rebuilds posting for every voucher: the list is read once just to count rows for the
        /// progress bar, then read again to post. Headers with the minimum date, or with no splits,
        /// are marked deleted instead of posted. Progress is reported every 100 vouchers, and one
        /// VoucherInfo is reused for all of them.
        /// </summary>
        public static void RePostAllVouchers(AqProgress prog, RebuildReport rbRpt)
        {
            System.Data.Common.DbDataReader r =
                    DataBase.Reader(HCSQL.VoucherLoopAll());
            int numVou = r.Cast<object>().Count();
            r.Close();
            prog.BeginStep(numVou);

            VouHeaderInfo vi;
            VoucherInfo vou = new VoucherInfo();
            int cnt = 0;
            r = DataBase.Reader(HCSQL.VoucherLoopAll());
            vi = new VouHeaderInfo();
            while (OLManager.VouHeaders.GetFromReader(r, vi, true))
            {
                rbRpt.nVou++;
                cnt++;
                if (cnt % 100 == 0)
                    prog.DoneSoFar(cnt);
                if (vi.deleted)
                    continue;
                rbRpt.nNonDelVou++;
                if (vi.date == DataBase.MinDate)
                {
                    vi.deleted = true;
                    OLManager.VouHeaders.Set(vi);
                    continue;
                }
                    vou.hdr = vi;

                vou.ReadASplits();
                if (vou.aSplit.Count == 0)
                {
                    vou.hdr.deleted = true;
                    OLManager.VouHeaders.Set(vou.hdr);
                    continue;
                }

                // Splits are corrected before their details load, so the details read after follow
                // any rewritten split list.
                CorrectVoucherIfBad(vou);

                vou.ReadASplitDetails();
                Post(vou);
            }

            r.Close();
        }

        /// <summary>
        /// Looks up the voucher and checks the user's delete permission before the general rule;
        /// locks are not overridden here.
        /// </summary>
        public static bool CanDelete(Guid id)
        {
            VoucherInfo vou = Read(id);
            if (vou == null)
                return false;
            if (!OLManager.Users.access.CanDeleteVoucher(vou, true))
                return false;
            return CanDelete(vou, false);
        }

        /// <summary>
        /// A voucher can be deleted only if it exists, is not already deleted and has no split with
        /// a nonzero adjQty, and is either unlocked or delThroughLocks is set.
        /// </summary>
        public static bool CanDelete(VoucherInfo info, bool delThroughLocks)
        {
            if (info != null && !info.hdr.deleted)
            {
                VoucherLockInfo vlInfo = new VoucherLockInfo(info);
                if (!IsOSDAdjusted(info))
                    if (!vlInfo.IsLocked || delThroughLocks)
                        return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a message of every reason that applies, with each part ending in a newline; an
        /// empty string comes back when neither adjustment nor lock blocks the delete.
        /// </summary>
        public static string WhyCannotDelete(Guid id)
        {
            VoucherInfo vou = Read(id);
            string whySoGobalMsg = "";
            if (vou == null)
                return "Cannot find voucher.\n";
            VoucherLockInfo vlInfo = new VoucherLockInfo(vou);
            if (vou.hdr.deleted)
                return "Voucher is already deleted.\n";
            if (IsOSDAdjusted(vou))
            {
                List<VoucherInfo> vouList = OLManager.osDocs.GetTargVouListForVou(vou);
                CSVList strList = new CSVList();
                foreach (VoucherInfo v in vouList)
                    strList.Add(v.GetDispName());
                string str = "Voucher(s) " + strList.GetListString() + " are adjusted with this voucher.\n"
                    + "Delete adjusted vouhcher(s) before deleting this voucher.\n";
                whySoGobalMsg += str;
            }
            if (vlInfo.IsLocked)
                whySoGobalMsg += vlInfo.GetDetailsMessage() + "\n";
            return whySoGobalMsg;
        }

        /// <summary>
        /// Deletion is soft: the voucher is unposted and its header marked deleted, both in one
        /// transaction. When lockBeforeDelete is set, an object lock must be taken first and is
        /// released after, and a failed lock returns false without changes.
        /// </summary>
        public static bool Delete(Guid id, bool delThroughLocks, bool lockBeforeDelete, bool ShowErrorMessage)
        {
            VoucherInfo vou = Read(id);
            
            if (CanDelete(vou, delThroughLocks))
            {
                if (!lockBeforeDelete || OLManager.objLocks.LockObject(id, ShowErrorMessage, "voucher", StrTable.GetString("b_del").ToLower()))
                {
                    DataBase.OpenTran("delVou");
                    DataBase.BeginTransaction();
                    UnPost(vou);
                    vou.hdr.deleted = true;
                    vou.hdr.editdby = OLManager.Users.SelectedUserId;
                    vou.hdr.editon = DateTime.Now;
                    OLManager.VouHeaders.Set(vou.hdr);
                    DataBase.EndTransaction();
                    DataBase.CloseTran();
                    // The header flags still describe the deleted voucher, so the year count drops
                    // only if it had been counted.
                    if (!vou.hdr.IsUnposted && !vou.hdr.IsCanceled && Util.IsInCurAccYear(vou.hdr.date))
                    {
                        VouHeaderList.VouCountForCurYear--;
                        EngineEvents.VouCountChanged();
                    }
                    Company.sessionCounts.vouDel++;
                    OLManager.SessionDets.Log(ieSecAction.DELETE_VOUCHER, vou.hdr.id);
                    if(lockBeforeDelete)
                        OLManager.objLocks.UnlockObject(id);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Any split whose quantity was adjusted, in either direction, marks the voucher as
        /// adjusted.
        /// </summary>
        public static bool IsOSDAdjusted(VoucherInfo info)
        {
            foreach (CashedASplitInfo a in info.aSplit)
                if (a.aSplit.adjQty != 0)
                    return true;
            return false;
        }

        /// <summary>
        /// Background worker for renumbering: counters for the chosen series are reset to the given
        /// dates, then matching vouchers are numbered in reader order, which sets the new sequence.
        /// Deleted and unposted vouchers keep their numbers, and a number is only written when
        /// GetNext returns status 0.
        /// </summary>
        static void BGProcRenumberVou(object sender, DoWorkEventArgs e)
        {
            AqProgress prog = (AqProgress)sender;
            renumberParams param = (renumberParams)prog.param;
            prog.BeginStep();
            OLManager.vnumCtrs.ResetForRenumber(param.series, param.ctrDates);
            prog.BeginStep();
            System.Data.Common.DbDataReader r =
                DataBase.Reader(HCSQL.VoucherLoopRenumer(param.vouTypes, param.drangeList));
            VouHeaderInfo v = new VouHeaderInfo();
            int cnt = 0;
            while (OLManager.VouHeaders.GetFromReader(r, v, true))
            {
                if (!v.deleted && !v.IsUnposted)
                {
                    string vnum;
                    int status;
                    bool back;

                    OLManager.vnumSers.GetNext(false, false, v.date, v.type, v.cvId,
                        out vnum, out status, out back);
                    if (status == 0)
                    {
                        v.vounum = vnum;
                        OLManager.VouHeaders.Set(v);
                    }
                    cnt++;
                    if (cnt % 50 == 0)
                        prog.DoneSoFar(cnt);
                }
            }
            r.Close();
        }

        /// <summary>
        /// Packs the selection into renumberParams for the worker and runs it with two progress
        /// steps, then tells the user it finished.
        /// </summary>
        public static void RenumberVouchers(List<VoucherType> vouTypes, 
            vnumSerInfo series, List<dateRange> drangeList, List<DateTime> ctrDates)
        {
            string srpt = "Renumbering Vouchers";
            string[] steps =
            {
                "Resetting Counters",
                "Renumbering Vouchers"
            };
            renumberParams param = new renumberParams();
            param.vouTypes = vouTypes;
            param.series = series;
            param.drangeList = drangeList;
            param.ctrDates = ctrDates;
            eng.BGProc(srpt, steps, param, BGProcRenumberVou, false);
            UIProvider.ShowMessage("i_renum_done");
        }

        /// <summary>
        /// Already-locked vouchers change neither counter; failCount grows only when permission is
        /// refused.
        /// </summary>
        public static void Lock(Guid vouId, ref int succCount, ref int failCount)
        {
            VoucherInfo vou = Read(vouId);
            if (!vou.hdr.locked)
            {
                if (OLManager.Users.access.CanLockVoucher(vou))
                {
                    vou.hdr.locked = true;
                    OLManager.VouHeaders.Set(vou.hdr);
                    succCount++;
                }
                else
                    failCount++;
            }
        }

        /// <summary>
        /// Unlike Lock, a locked voucher counts as a failure. Setting forceClosed before
        /// UpdateOSDoc makes the voucher read as closed, so its outstanding-document row is
        /// removed.
        /// </summary>
        public static void ForceClose(Guid vouId, ref int succCount, ref int failCount)
        {
            VoucherInfo vou = Read(vouId);
            if (!vou.hdr.locked)
            {
                if (OLManager.Users.access.CanEditVoucher(vou))
                {
                    vou.hdr.forceClosed = true;
                    UpdateOSDoc(vou, false);
                    OLManager.VouHeaders.Set(vou.hdr);
                    succCount++;
                }
                else
                    failCount++;
            }
            else
                failCount++;
        }

        /// <summary>
        /// No lock check or counters here; clearing forceClosed lets UpdateOSDoc recreate the
        /// outstanding document if splits are still open.
        /// </summary>
        public static void ForceUnClose(Guid vouId)
        {
            VoucherInfo vou = Read(vouId);
            if (OLManager.Users.access.CanEditVoucher(vou))
            {
                vou.hdr.forceClosed = false;
                UpdateOSDoc(vou, false);
                OLManager.VouHeaders.Set(vou.hdr);
            }
        }

        public static void Unlock(Guid vouId, ref int succCount, ref int failCount)
        {
            VoucherInfo vou = Read(vouId);
            if (vou.hdr.locked)
            {
                if (OLManager.Users.access.CanUnlockVoucher(vou))
                {
                    vou.hdr.locked = false;
                    OLManager.VouHeaders.Set(vou.hdr);
                    succCount++;
                }
                else
                    failCount++;
            }
        }

        /// <summary>
        /// Background worker returning, per accounting year, counts of total, locked, canceled and
        /// unposted vouchers. Built-in voucher types 1 through 26 are counted with an empty custom
        /// id, then every custom voucher type under its own id, and only entries with data are
        /// kept. The result is handed back through prog.rv.
        /// </summary>
        public static void BGGetVoucherCountStat(object sender, DoWorkEventArgs e)
        {
            AqProgress prog = (AqProgress)sender;
            List<VouCountYear> yearList = new List<VouCountYear>();

            prog.BeginStep();
            for (int i = Company.info.firstYear; i < Company.info.firstYear + Company.info.numYears; i++)
            {
                dateRange dr = dateRange.WholeYear(Util.GetFirstDayInAccYear(i));
                VouCountYear year = new VouCountYear();
                year.accYear = i;
                for (int j = 1; j < 27; j++)
                {
                    VouCounts v = new VouCounts();
                    v.vouType = j;
                    v.cvId = Guid.Empty;
                    v.count = DataBase.IntQuery(HCSQL.GetVocherCount(dr.From, dr.To, v.vouType, v.cvId));
                    v.locked = DataBase.IntQuery(HCSQL.GetLockedVocherCount(dr.From, dr.To, v.vouType, v.cvId));
                    v.canceled = DataBase.IntQuery(HCSQL.GetCanceledVocherCount(dr.From, dr.To, v.vouType, v.cvId));
                    v.unposted = DataBase.IntQuery(HCSQL.GetUnpostedVocherCount(dr.From, dr.To, v.vouType, v.cvId));
                    if (v.HasData)
                        year.counts.Add(v);
                    prog.DoneOneMore();
                }
                // All custom types are enabled first so that GetVisibleCount and the indexer cover
                // every one of them.
                OLManager.cusVous.EnableAll(true);
                for (int j = 0; j < OLManager.cusVous.GetVisibleCount(); j++)
                {
                    Guid cvId = OLManager.cusVous[j].id;
                    int id = OLManager.cusVous[j].vouType;
                    VouCounts v = new VouCounts();
                    v.vouType = id;
                    v.cvId = cvId;
                    v.count = DataBase.IntQuery(HCSQL.GetVocherCount(dr.From, dr.To, v.vouType, v.cvId));
                    v.locked = DataBase.IntQuery(HCSQL.GetLockedVocherCount(dr.From, dr.To, v.vouType, v.cvId));
                    v.canceled = DataBase.IntQuery(HCSQL.GetCanceledVocherCount(dr.From, dr.To, v.vouType, v.cvId));
                    v.unposted = DataBase.IntQuery(HCSQL.GetUnpostedVocherCount(dr.From, dr.To, v.vouType, v.cvId));
                    if (v.HasData)
                        year.counts.Add(v);
                    prog.DoneOneMore();
                }
                yearList.Add(year);
            }
            prog.rv = yearList;
        }

        /// <summary>
        /// Runs the count worker in the background and returns its list, or null when the result is
        /// not a list.
        /// </summary>
        public static List<VouCountYear> GetVoucherCountStat()
        {
            string srpt = "Reading Voucher Counts";
            object rv;
            string[] steps = new string[]{
                "Reading Voucher Counts"};
            rv = eng.BGProc(srpt, steps, null, BGGetVoucherCountStat, false);
            if (rv is List<VouCountYear>)
                return (List<VouCountYear>)rv;
            else
                return null;
        }

        /// <summary>
        /// Background worker that lists the id, date, number and reference of vouchers in the date
        /// range that the print format applies to; the range and format come from the argument
        /// dictionary under the keys dr and vpf.
        /// </summary>
        public static void BGGetVoucherList(object sender, DoWorkEventArgs e)
        {
            AqProgress prog = (AqProgress)sender;
            List<VouListInfo> rv = new List<VouListInfo>();
            VouListInfo v;

            dateRange dr = (dateRange)((Dictionary<string, object>)e.Argument)["dr"];
            VPFmtInfo vpf = (VPFmtInfo)((Dictionary<string, object>)e.Argument)["vpf"];


            prog.BeginStep();
            using (VoucherLoop vloop = new VoucherLoop(dr))
                while (vloop.Read())
                {
                    if (vpf.DoesApply(vloop.info, -1))
                    {
                        v = new VouListInfo();
                        v.id = vloop.info.id;
                        v.date = vloop.info.date;
                        v.vouNum = vloop.info.vounum;
                        v.szRef = vloop.info.refer;
                        rv.Add(v);
                    }
                    prog.DoneOneMore();
                }

            prog.rv = rv;
        }

        /// <summary>
        /// Passes the date range and format under the keys the worker reads; returns null when the
        /// background run yields no list.
        /// </summary>
        public static List<VouListInfo> GetVoucherList(dateRange dr, VPFmtInfo vpf)
        {
            List<VouListInfo> vi = null;
            string srpt = "Reading Voucher List";
            string[] steps = new string[]{ "Reading Voucher List" };
            object rv;
            
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("dr", dr);
            param.Add("vpf", vpf);
            
            rv = eng.BGProc(srpt, steps, param, BGGetVoucherList, false);
            if (rv is List<VouListInfo>)
                vi = (List<VouListInfo>)rv;
            return vi;
        }
    }
}
