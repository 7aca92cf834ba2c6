/*
 * Lists item entries from the vouchers of one account within a date range, writing one record per
 * voucher and one line per item entry in it. Generate walks the account's vouchers, skips those
 * the browser may not write, reads each voucher's splits and keeps only stock entries that name an
 * item. Voucher details and flags go on the first line of each record only, so later lines show
 * just item figures. Drill-in and preview go through the shared voucher-list helper, which matches
 * the voucher-list mode set at Init.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    /// <summary>
    /// Item register for a party: every item entry of the vouchers of the chosen account in the
    /// date range, one line per entry, grouped by voucher.
    /// </summary>
    internal static class ItemRegParty
    {
        public static int version = 0;
        public static SelectionCriteria accIdSC = SelectionCriteria.all;

        /// <summary>
        /// Cell indexes used in Generate: 0 voucher id, 1 date, 2 voucher number, 3 type, 4 item,
        /// 5 quantity, 6 unit, 7 rate, 8 amount.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("", new List<ColDef>()
        {
            new ColDef(new BrColId(new Guid("7d1c2a90-3e7b-4c55-8d0a-2b6f1e9c4201")), "VouId", ColumnType.CT_GUID,
                columnFlags.HasId | columnFlags.Internal, new ColCFSrcDef() { name = "Voucher", type = CFSrcType.vouchers }, AttrSrcType.vouchers),
            new ColDef(new BrColId(new Guid("7d1c2a90-3e7b-4c55-8d0a-2b6f1e9c4202")), "Date", ColumnType.CT_DATE),
            new ColDef(new BrColId(new Guid("7d1c2a90-3e7b-4c55-8d0a-2b6f1e9c4203")), "Voucher Number", ColumnType.CT_STRING, 25),
            new ColDef(new BrColId(new Guid("7d1c2a90-3e7b-4c55-8d0a-2b6f1e9c4204")), "Type", ColumnType.CT_VOUTYPE, 20),
            new ColDef(new BrColId(new Guid("7d1c2a90-3e7b-4c55-8d0a-2b6f1e9c4205")), "Item", ColumnType.CT_ITEM,
                new ColCFSrcDef() { name = "Item", type = CFSrcType.items }, AttrSrcType.items),
            new ColDef(new BrColId(new Guid("7d1c2a90-3e7b-4c55-8d0a-2b6f1e9c4206")), "Quantity", ColumnType.CT_SQTY),
            new ColDef(new BrColId(new Guid("7d1c2a90-3e7b-4c55-8d0a-2b6f1e9c4207")), "Unit", ColumnType.CT_STRING, 30),
            new ColDef(new BrColId(new Guid("7d1c2a90-3e7b-4c55-8d0a-2b6f1e9c4208")), "Rate", ColumnType.CT_UAMT, columnFlags.NoTotals),
            new ColDef(new BrColId(new Guid("7d1c2a90-3e7b-4c55-8d0a-2b6f1e9c4209")), "Amount", ColumnType.CT_SAMT),
        });

        public static void Generate(LoadedBrowser data)
        {
            // Init must come before any record is written; VisibleAttribs names exactly the three
            // flags that the first line of each voucher may set below.
            data.Init(new LoadedBrInitParams()
            {
                colDef = cols,
                isVouList = true,
                hasCheckboxes = true,
                VisibleAttribs = new uint[] { BrAttrIds.Locked, BrAttrIds.Noted, BrAttrIds.Reminded }
            });
            data.title = "Item Register for '" + OLManager.Accounts.GetName(data.prms.accId) + "'";

            // One VoucherInfo is reused for every voucher: its header is replaced and its splits
            // are read again on each pass of the loop.
            VoucherInfo info = new VoucherInfo();
            using (VoucherLoop loop = new VoucherLoop(data.prms.dr, data.prms.accId))
            {
                while (loop.Read())
                {
                    // Vouchers the browser may not write are dropped before their splits are read,
                    // so they cost no split reading and leave no record.
                    if (!data.CanWriteVoucher(loop.info))
                        continue;
                    info.hdr = loop.info;
                    info.ReadASplits();
                    // attr goes on every visible cell of the voucher's lines; the hidden voucher
                    // id in column 0 is written without it.
                    uint attr = data.commonAttr;
                    // The record is opened only at the first qualifying entry, so a voucher with
                    // no item entries leaves no empty record. Example: splits of an account entry,
                    // item A and item B give one record of two lines; the account entry is
                    // skipped, A's line has date, number and type, and B's line has only item
                    // cells.
                    bool first = true;
                    foreach (CashedASplitInfo s in info.aSplit)
                    {
                        if (s.aSplit.entryType != EntryType.SP || s.aSplit.item == Guid.Empty)
                            continue;
                        if (first)
                        {
                            data.BeginRec();
                        }
                        data.BeginLine();
                        // Flags belong to the voucher as a whole, so they are set once, on the
                        // record's first line, after BeginLine has opened it.
                        if (first)
                        {
                            if (info.hdr.locked)
                                data.SetAttribute(BrAttrIds.Locked);
                            if (!string.IsNullOrEmpty(info.hdr.note))
                                data.SetAttribute(BrAttrIds.Noted);
                            if (OLManager.Reminders.GetAttachedReminder(OLManager.Reminders.ObjectTypeVoucher, info.hdr.id) != null)
                                data.SetAttribute(BrAttrIds.Reminded);
                        }
                        // Every line carries the voucher id, so each opens its voucher.
                        data.SetCell(0, info.hdr.id);
                        if (first)
                        {
                            data.SetCell(1, info.hdr.date, attr);
                            data.SetCell(2, info.hdr.vounum, attr);
                            data.SetCell(3, info.hdr.type, attr);
                        }
                        data.SetCell(4, s.aSplit.item, attr);
                        data.SetCell(5, s.aSplit.qty, attr);
                        // The unit shown is the item's primary unit, looked up for each line, not
                        // a unit taken from the split.
                        data.SetCell(6, OLManager.Items.GetAttr_GetPrimaryUnit(s.aSplit.item), attr);
                        data.SetCell(7, s.aSplit.rate, attr);
                        data.SetCell(8, s.aSplit.Amount, attr);
                        data.EndLine();
                        first = false;
                    }
                }
            }
            data.EndRec();
        }

        /// <summary>
        /// Both drill-in and preview are left to the voucher-list helper, in keeping with isVouList
        /// being set at Init.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }

        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return vouListHelper.GetPreview(data);
        }
    }
}
