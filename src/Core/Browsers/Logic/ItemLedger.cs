/*
 * Builds the stock ledger for one item over a date range, with an optional godown filter. Generate
 * defines the columns and records their indices in the static ci_ fields. It then writes an
 * opening balance record and walks vouchers in date order, adding a line for each split of the
 * item. Forced balance entries are merged in by date. A running quantity is kept in the static bal
 * field, which WriteDetailedRecord, WriteShortRecord and FlushForcedEntries all update, so they
 * are only valid after Generate has reset that state. DrillIn later reads the date and godown
 * column indices that Generate stored in GeneratorParams.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Database;
using Gartevex.Core.UIProvider;
using Gartevex.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    static class ItemLedger
    {
        public static int version = 0;
        /// <summary>
        /// The single "allvou" option defaults to "no", which lists only vouchers that post item
        /// quantities; "yes" also lists the others, but their quantities stay out of the running
        /// balance.
        /// </summary>
        public static BroserOptDef[] options = new BroserOptDef[]
        {
            new BroserOptDef() { id = "allvou", defval = "no", vals =
                new List<BroserOptVal>()
                {
                    new BroserOptVal { title = "Show only Inventory Vouchers", help = "Shown only the vouchers which affect item balances. Vouchers like Quotations, Purchase Orders etc. are not displayed", val = "no" },
                    new BroserOptVal { title = "Show All Vouchers", help = "Shows all vouchers including Quotations, Purchase Orders etc.", val = "yes" },
                }
            }
        };

        public static SelectionCriteria itemIdSC = SelectionCriteria.all;

        /// <summary>
        /// Column indices, each assigned in Generate as the column count just before that column is
        /// added, so every SetCell call targets the column defined at that point.
        /// </summary>
        private static int ci_vouId;
        private static int ci_vouIdCfSrc;
        private static int ci_entryIdCfSrc;
        private static int ci_date;
        private static int ci_vnum;
        private static int ci_type;
        private static int ci_vou_name;
        private static int ci_party;
        private static int ci_saleacc;
        private static int ci_qty;
        private static int ci_unit;
        private static int ci_godown;
        private static int ci_rate;
        private static int ci_amt;
        private static int ci_pr_qty;
        private static int ci_bal;
        private static int ci_rem;
        private static int ci_ref;

        /// <summary>
        /// Running balance in primary units, seeded with the opening balance and advanced by each
        /// included split and each forced entry.
        /// </summary>
        private static decimal bal;
        /// <summary>
        /// Forced balance entries for the current item, godown and range, consumed in list order
        /// through the nextForceEntry cursor.
        /// </summary>
        private static List<GARTEVEX.Core.ObjList.frcBalInfo> forceTrList;
        private static int nextForceEntry;

        /// <summary>
        /// Shared across runs; Generate replaces coldef each time so columns never accumulate.
        /// </summary>
        private static brColumnLayout cols = new brColumnLayout("", null);

        /// <summary>
        /// Writes the first line of a voucher's record, carrying the header columns (date, number,
        /// type, party, remark, reference) and the row flags, plus the split at index.
        /// </summary>
        private static void WriteDetailedRecord(LoadedBrowser data, GARTEVEX.Core.OLHelper.VoucherInfo vou,
            Guid party, int index, bool includeInTotal, string primaryUnit)
        {
            // Unposted or canceled vouchers give all their formatted cells the attribute
            // 0x00100008.
            uint attr = (uint)((vou.hdr.IsUnposted || vou.hdr.IsCanceled) ? 0x00100008 : 0);
            data.BeginLine();
            // bal is advanced before any cell is written, so the Balance cell already includes
            // this split, e.g. bal 10 and qty -3 shows 7.
            if (includeInTotal)
            {
                bal += vou.aSplit[index].aSplit.qty;
            }
            // Row flags 8, 32 and 16 mark a locked voucher, one with a note and one with an
            // attached reminder; they match VisibleAttribs in Generate.
            if (vou.hdr.locked) data.SetAttribute(8);
            if (!String.IsNullOrEmpty(vou.hdr.note)) data.SetAttribute(32);
            if (OLManager.Reminders.GetAttachedReminder(2, vou.hdr.id) != null) data.SetAttribute(16);

            data.SetCell(ci_vouId, vou.hdr.id);
            data.SetCell(ci_vouIdCfSrc, vou.hdr.id);
            data.SetCell(ci_entryIdCfSrc, vou.aSplit[index].aSplit.id);
            data.SetCell(ci_date, vou.hdr.date, attr);
            data.SetCell(ci_vnum, vou.hdr.vounum, attr);
            data.SetCell(ci_type, vou.hdr.type, attr);
            data.SetCell(ci_vou_name, vou.hdr.cvId, attr);
            data.SetCell(ci_party, party, attr);
            data.SetCell(ci_saleacc, vou.aSplit[index].aSplit.acc, attr);
            // Splits excluded from the total always get the fixed attribute 0x00100008 on
            // quantity, amount and primary quantity, even on a posted voucher.
            if (includeInTotal)
            {
                data.SetCell(ci_qty, vou.aSplit[index].aSplit.enteredQtyAses, attr);
            }
            else
            {
                data.SetCell(ci_qty, vou.aSplit[index].aSplit.enteredQtyAses, 0x00100008);
            }

            // A split with no unit of its own shows the item's primary unit name; otherwise the
            // name is looked up from its unit id.
            if (vou.aSplit[index].aSplit.unit == System.Guid.Empty)
            {
                data.SetCell(ci_unit, primaryUnit, attr);
            }
            else
            {
                unitsInfo u = (unitsInfo)OLManager.unitss.Get(vou.aSplit[index].aSplit.unit);
                data.SetCell(ci_unit, u.name, attr);
            }

            data.SetCell(ci_godown, OLManager.Godowns.GetName(vou.aSplit[index].aSplit.godown), attr);
            data.SetCell(ci_rate, vou.aSplit[index].aSplit.rate, attr);
            if (includeInTotal)
            {
                data.SetCell(ci_amt, vou.aSplit[index].aSplit.Amount, attr);
            }
            else
            {
                data.SetCell(ci_amt, vou.aSplit[index].aSplit.Amount, 0x00100008);
            }
            if (includeInTotal)
            {
                data.SetCell(ci_pr_qty, vou.aSplit[index].aSplit.qty, attr);
            }
            else
            {
                data.SetCell(ci_pr_qty, vou.aSplit[index].aSplit.qty, 0x00100008);
            }

            // Excluded lines leave the Balance cell empty, and bal is unchanged for them.
            if (includeInTotal)
            {
                data.SetCell(ci_bal, bal, attr);
            }

            data.SetCell(ci_rem, vou.hdr.remark, attr);
            data.SetCell(ci_ref, vou.hdr.refer, attr);
            data.EndLine();
        }

        /// <summary>
        /// Writes further lines of a record already opened by WriteDetailedRecord. It has the same
        /// split columns and balance handling but no header columns or row flags, since those are
        /// shown on the record's first line.
        /// </summary>
        private static void WriteShortRecord(LoadedBrowser data, VoucherInfo vou, int index, bool includeInTotal,
            string primaryUnit)
        {
            uint attr = (uint)((vou.hdr.IsUnposted || vou.hdr.IsCanceled) ? 0x00100008 : 0);
            data.BeginLine();
            if (includeInTotal)
            {
                bal += vou.aSplit[index].aSplit.qty;
            }

            data.SetCell(ci_vouId, vou.hdr.id);
            data.SetCell(ci_entryIdCfSrc, vou.aSplit[index].aSplit.id);
            data.SetCell(ci_saleacc, vou.aSplit[index].aSplit.acc, attr);
            if (includeInTotal)
            {
                data.SetCell(ci_qty, vou.aSplit[index].aSplit.enteredQtyAses, attr);
            }
            else
            {
                data.SetCell(ci_qty, vou.aSplit[index].aSplit.enteredQtyAses, 0x00100008);
            }

            if (vou.aSplit[index].aSplit.unit == System.Guid.Empty)
            {
                data.SetCell(ci_unit, primaryUnit, attr);
            }
            else
            {
                unitsInfo u = (unitsInfo)(OLManager.unitss.Get(vou.aSplit[index].aSplit.unit));
                data.SetCell(ci_unit, u.name, attr);
            }

            data.SetCell(ci_godown, OLManager.Godowns.GetName(vou.aSplit[index].aSplit.godown), attr);
            data.SetCell(ci_rate, vou.aSplit[index].aSplit.rate, attr);
            if (includeInTotal)
            {
                data.SetCell(ci_amt, vou.aSplit[index].aSplit.Amount, attr);
            }
            else
            {
                data.SetCell(ci_amt, vou.aSplit[index].aSplit.Amount, 0x00100008);
            }
            if (includeInTotal)
            {
                data.SetCell(ci_pr_qty, vou.aSplit[index].aSplit.qty, attr);
            }
            else
            {
                data.SetCell(ci_pr_qty, vou.aSplit[index].aSplit.qty, 0x00100008);
            }

            if (includeInTotal)
            {
                data.SetCell(ci_bal, bal, attr);
            }

            data.EndLine();
        }

        /// <summary>
        /// Emits one standalone record per forced entry dated on or before uptoDate, starting at
        /// nextForceEntry. The loop stops at the first entry dated later, so the list's order
        /// decides which entries come out.
        /// </summary>
        private static void FlushForcedEntries(LoadedBrowser data, DateTime uptoDate, string primaryUnit)
        {
            while (nextForceEntry < forceTrList.Count && forceTrList[nextForceEntry].date <= uptoDate)
            {
                data.BeginRec();
                data.BeginLine();
                // The special row id marks this line as a forced balance, which DrillIn handles
                // through the forcedBal action.
                data.SetCell(ci_vouId, LoadedBrowser.guidRowId_ForcedBalance);
                data.SetCell(ci_date, forceTrList[nextForceEntry].date);
                data.SetCell(ci_qty, forceTrList[nextForceEntry].ftran);
                data.SetCell(ci_godown, OLManager.Godowns.GetName(forceTrList[nextForceEntry].godown));
                data.SetCell(ci_pr_qty, forceTrList[nextForceEntry].ftran);
                data.SetCell(ci_unit, primaryUnit);
                data.SetCell(ci_saleacc, Guid.Empty, 0x00006000);
                // A forced entry moves the running balance like a voucher quantity, e.g. bal 7 and
                // ftran 5 gives 12.
                bal += forceTrList[nextForceEntry].ftran;
                data.SetCell(ci_bal, bal);
                data.EndLine();
                data.EndRec();
                nextForceEntry++;
            }
        }

        /// <summary>
        /// Produces the whole ledger. The order matters: columns are defined, then Init is called,
        /// then the opening record is written, then the forced-entry cursor is reset, and only then
        /// are vouchers read.
        /// </summary>
        public static void Generate(LoadedBrowser data)
        {
            data.GeneratorParams = new Dictionary<string, object>();
            DateTime curDate;

            ItemInfo i = (ItemInfo)OLManager.Items.gcGet(data.prms.itemId);
            OtherUnits ou = new OtherUnits(i);

            cols.coldef = new List<ColDef>();

            ci_vouId = cols.coldef.Count;
            cols.coldef.Add(new ColDef(new BrColId(new Guid("943ec551-e4bf-4692-a8aa-29adc9f45b14")), "VouId", ColumnType.CT_GUID,
                columnFlags.Internal | columnFlags.HasId));

            ci_vouIdCfSrc = cols.coldef.Count;
            cols.coldef.Add(new ColDef(new BrColId(new Guid("ea934063-df55-4545-ba4c-da69897b9134")), "vid", ColumnType.CT_GUID,
                columnFlags.Internal, new ColCFSrcDef() { name = "Voucher", type = CFSrcType.vouchers, vouType = -1 },
                AttrSrcType.vouchers));

            ci_entryIdCfSrc = cols.coldef.Count;
            cols.coldef.Add(new ColDef(new BrColId(new Guid("44328f4d-9ada-449e-8dce-cb62ec731c62")), "eid", ColumnType.CT_GUID,
                columnFlags.Internal, new ColCFSrcDef() { name = "Voucher Entry", type = CFSrcType.splits }));

            ci_date = cols.coldef.Count;
            // Date and godown indices are saved so DrillIn can read those cells from the selected
            // line after generation.
            data.GeneratorParams["DateColumnIndex"] = ci_date;
            cols.coldef.Add(new ColDef(new BrColId(new Guid("4b00ca37-2f47-45ac-9ad7-d3a76bb84293")), "Date", ColumnType.CT_DATE));
            ci_vnum = cols.coldef.Count;
            cols.coldef.Add(new ColDef(new BrColId(new Guid("a7392584-5757-4750-9e22-adc44fa1802d")), "Voucher Number",
                ColumnType.CT_STRING, 25));

            ci_type = cols.coldef.Count;
            cols.coldef.Add(new ColDef(new BrColId(new Guid("08c9cee2-95f9-48f8-92de-3f4eafa27457")), "Type", ColumnType.CT_VOUTYPE));

            ci_vou_name = cols.coldef.Count;
            cols.coldef.Add(new ColDef(new BrColId(new Guid("c78a68c6-cde6-40d1-a766-c7c55ff73e17")), "Custom Vou Name",
                ColumnType.CT_CUSVTYPE));

            ci_party = cols.coldef.Count;
            cols.coldef.Add(new ColDef(new BrColId(new Guid("382ead58-dfa6-4c30-9527-354ae6aa0b73")), "Party", ColumnType.CT_ACCOUNT,
                new ColCFSrcDef() { name = "Party", type = CFSrcType.accounts },
                AttrSrcType.accounts) { attrSrcName = "Party" });

            ci_saleacc = cols.coldef.Count;
            cols.coldef.Add(new ColDef(new BrColId(new Guid("7e4106c8-c7be-45a7-ad7d-50c4fb42e8ab")), "Sale Account", ColumnType.CT_ACCOUNT,
                new ColCFSrcDef() { name = "Sale Account", type = CFSrcType.accounts }));

            ci_qty = cols.coldef.Count;
            cols.coldef.Add(new ColDef(new BrColId(new Guid("0810f2ac-fccf-4032-9c3d-802f70874f90")), "Qty", ColumnType.CT_SQTY,
                columnFlags.NoTotals));

            ci_unit = cols.coldef.Count;
            cols.coldef.Add(new ColDef(new BrColId(new Guid("bb2886ab-926f-4c37-af69-53fba4f9ba2c")), "Unit", ColumnType.CT_STRING, 30));

            ci_godown = cols.coldef.Count;
            data.GeneratorParams["GodownColumnIndex"] = ci_godown;
            cols.coldef.Add(new ColDef(new BrColId(new Guid("46f5c779-5229-4c27-b64b-88e44d5ba42a")), "Godown", ColumnType.CT_STRING, 60));

            ci_rate = cols.coldef.Count;
            cols.coldef.Add(new ColDef(new BrColId(new Guid("e67cc7b3-21bb-4e0d-afb6-55adecb2c974")), "Rate", ColumnType.CT_UAMT,
                columnFlags.NoTotals));

            ci_amt = cols.coldef.Count;
            cols.coldef.Add(new ColDef(new BrColId(new Guid("a8d481c6-9620-4f6c-b95b-f3ac3654d7ce")), "Amount", ColumnType.CT_SAMT));

            ci_pr_qty = cols.coldef.Count;
            // The header names the item's primary unit, e.g. "Qty (in Kg)", because this column
            // and the balance hold quantities in that unit.
            cols.coldef.Add(new ColDef(new BrColId(new Guid("bb5ad131-5108-45aa-92ae-b0ca98cee8f1")), "Qty (in " + i.prUnit + ")",
                ColumnType.CT_SQTY));

            ci_bal = cols.coldef.Count;
            cols.coldef.Add(new ColDef(new BrColId(new Guid("4c97a242-64d0-4e83-83a9-91cbf2e34e7d")), "Balance Qty", ColumnType.CT_SQTY,
                columnFlags.NoTotals));

            ci_rem = cols.coldef.Count;
            cols.coldef.Add(new ColDef(new BrColId(new Guid("48e86385-3edb-4e3d-b288-c1247943d06c")), "Remark", ColumnType.CT_STRING, 250));

            ci_ref = cols.coldef.Count;
            cols.coldef.Add(new ColDef(new BrColId(new Guid("f74567fa-273c-48cf-8169-00a268d3efd8")), "Reference", ColumnType.CT_STRING, 30));

            // topFixedRows = 1 matches the single opening balance record written before any
            // voucher.
            data.Init(new LoadedBrInitParams()
            {
                colDef = cols,
                VisibleAttribs = new uint[] { 8, 32, 16 },
                isVouList = true, hasCheckboxes = true,
                topFixedRows = 1,
                entryName = "Vouchers"
            });

            data.title = "Ledger for item '" + i.name + "'";
            if (data.prms.godownId != Guid.Empty)
            {
                data.title = data.title + "; Godown : '" + OLManager.Godowns.GetName(data.prms.godownId) + "'";
            }

            // The opening balance is taken as of the range start. The godown filter is passed as
            // given, which is Guid.Empty when no godown is chosen.
            bal = OLManager.Items.GetOpeningBalance(i.id, data.prms.godownId, data.prms.dr.From);

            //Write opening balance
            data.BeginRec();
            data.BeginLine();
            data.SetCell(ci_vouId, LoadedBrowser.guidRowId_EditItem);
            data.SetCell(ci_saleacc, Guid.Empty, 0x00002000);
            data.SetCell(ci_qty, bal);
            data.SetCell(ci_pr_qty, bal);
            data.SetCell(ci_bal, bal);
            data.EndLine();
            data.EndRec();

            // The cursor is reset on each run because forceTrList and nextForceEntry are static.
            string forceBalCond = HCSQL.GetForcedTransactionsForItemLedger(i.id, data.prms.godownId, data.prms.dr);
            forceTrList = OLManager.frcBals.GetList(forceBalCond);
            nextForceEntry = 0;

            // Starting from DataBase.MinDate makes the first voucher with any later date trigger a
            // flush of earlier forced entries.
            curDate = DataBase.MinDate;

            //Write all entries
            VoucherInfo vou = new VoucherInfo();
            using (VoucherLoop vouLoop = new VoucherLoop(data.prms.dr))
            {
                while (vouLoop.Read())
                {
                    vou.hdr = vouLoop.info;

                    if (vou.hdr.type == const_voutype.unknown)
                    {
                        //ignore
                    }
                    else
                    {
                        // A type with postItemsOnFlag posts items only when the voucher's own
                        // postItems flag is set; any other type follows the type's postItems
                        // setting.
                        bool includeInTotal = (VouDef.def[vou.hdr.type].postItemsOnFlag && vou.hdr.postItems) || (!VouDef.def[vou.hdr.type].postItemsOnFlag && VouDef.def[vou.hdr.type].postItems);
                        if (data.optVals["allvou"] == "yes" || includeInTotal)
                        {
                            // Becomes true once the record for this voucher is opened, so later
                            // matching splits of the same voucher become short lines inside it.
                            bool sect = false;

                            vou.ReadASplits();
                            for (int i2 = 0; i2 < vou.aSplit.Count; i2++)
                            {
                                if (vou.aSplit[i2].aSplit.item == i.id)
                                {
                                    // With no godown filter, every split of the item is shown;
                                    // otherwise only splits in that godown are shown.
                                    if (data.prms.godownId == Guid.Empty || vou.aSplit[i2].aSplit.godown == data.prms.godownId)
                                    {
                                        if (sect)
                                        {
                                            WriteShortRecord(data, vou, i2, includeInTotal, i.prUnit);
                                        }
                                        else
                                        {
                                            // Flushing up to the previous day places forced
                                            // entries dated on a voucher's date after all vouchers
                                            // of that date. Those entries are emitted at the next
                                            // later voucher date or by the final flush.
                                            if (vou.hdr.date != curDate)
                                            {
                                                FlushForcedEntries(data, vou.hdr.date.AddDays(-1.0), i.prUnit);
                                                curDate = vou.hdr.date;
                                            }
                                            // Skipping happens before BeginRec, and sect stays
                                            // false, so each later matching split of the same
                                            // voucher runs this check again.
                                            if (!data.CanWriteVoucher(vou.hdr)) continue;
                                            data.BeginRec();
                                            // The account of the voucher's first split is passed
                                            // as the Party column.
                                            WriteDetailedRecord(data, vou, vou.aSplit[0].aSplit.acc, i2, includeInTotal, i.prUnit);
                                            sect = true;
                                        }
                                    }
                                }
                            }

                            // A record is closed only if one was opened, since vouchers with no
                            // matching split write nothing.
                            if (sect)
                            {
                                data.EndRec();
                            }
                        }
                    }
                }
            }

            // The final flush emits remaining forced entries up to the end of the range.
            FlushForcedEntries(data, data.prms.dr.To, i.prUnit);
        }

        /// <summary>
        /// Starts from the generic voucher list drill-in. It swaps in the item id for the edititem
        /// action, and for forced balance rows it opens the forced balance editor directly.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction drillIn = vouListHelper.DrillIn(data);
            if (drillIn.type == brDrillInActionType.edititem)
            {
                drillIn.id = data.prms.itemId;
            }
            else if (drillIn.type == brDrillInActionType.forcedBal)
            {
                Guid godownId;
                int colInd;
                DateTime curDate;

                // In an all-godown ledger, the godown is recovered by looking up the name shown in
                // the selected line's Godown cell.
                if (data.prms.godownId == Guid.Empty)
                {
                    colInd = (int)data.GeneratorParams["GodownColumnIndex"];
                    string name = data.GetStringForColumn(colInd);
                    godownId = OLManager.Godowns.GetId(name);
                }
                else
                {
                    godownId = data.prms.godownId;
                }

                colInd = (int)data.GeneratorParams["DateColumnIndex"];
                curDate = data.GetDateForColumn(colInd);

                // The editor opens only when both a godown and a real date were found.
                if (godownId != Guid.Empty && curDate != DataBase.MinDate)
                {
                    UIProvider.UIProvider.EditForcedBalance(godownId, data.prms.itemId, curDate);
                }
            }

            return drillIn;
        }

        /// <summary>
        /// Previews come from the generic voucher list helper.
        /// </summary>
        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return vouListHelper.GetPreview(data);
        }
    }
}
