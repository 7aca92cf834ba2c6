/*
 * Builds the contents of the register and daybook browsers: a monthly summary, a detailed list
 * with one line per voucher entry, and a compact list with one line per voucher. A type of -1
 * always means the daybook; any other value is a voucher type passed to const_voutype and VouDef.
 * GenerateReg chooses the generator from the "mode" option. Each generator calls data.Init with a
 * column layout before it writes any cell, and every cell index it writes must match a position in
 * that layout. DrillInMonthlySummery opens the register for the selected month, and InitMs and
 * InitReg supply the names and access ids for each register.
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
    /// Description : Register Generation/Drilldown helper
    /// </summary>
    static class RegisterHelper
    {
        /// <summary>
        /// Defines all the options for this browser
        /// </summary>
        public static BroserOptDef[] options = new BroserOptDef[] {
            new BroserOptDef { id = "mode", defval = "compact", vals = new List<BroserOptVal> {
                new BroserOptVal { title = "Compact Mode", val = "compact" },
                new BroserOptVal { title = "Detailed Mode", val = "det" },
                new BroserOptVal { title = "Detailed Mode with Item Details", val = "itemdet" }
            }}
        };

        /// <summary>
        /// Defines all the options for Daybook
        /// </summary>
        public static BroserOptDef[] DBoptions = new BroserOptDef[] {
            new BroserOptDef { id = "mode", defval = "compact", vals = new List<BroserOptVal> {
                    new BroserOptVal { title = "Compact Mode", val = "compact" },
                    new BroserOptVal { title = "Detailed Mode", val = "det" },
                    new BroserOptVal { title = "Detailed Mode with Item Details", val = "itemdet" }
                }},
            new BroserOptDef { id = "allvou", defval = "no", vals = new List<BroserOptVal> {
                    new BroserOptVal { title = "Show only Accounting Vouchers", help = "Shown only the accounting vouchers. Vouchers like DC out, Quotations etc. are not displayed", val = "no" },
                    new BroserOptVal { title = "Show All Vouchers", help = "Shows all vouchers including non account vouchers. Balance and totals will not be shown as they are irrelevant", val = "yes" }
                }}
        };

        /// <summary>
        /// Four-column layout for the monthly summary. Only the month cell is flagged HasId, and it
        /// holds the dateRange that DrillInMonthlySummery expects back as the selected line id. The
        /// Total column is a running total, so it is excluded from totals because summing it would
        /// count earlier months again.
        /// </summary>
        readonly static brColumnLayout cols_mon = new brColumnLayout("mon",
            new List<GARTEVEX.Core.Browsers.ColDef> {
                new GARTEVEX.Core.Browsers.ColDef(
                    new BrColId(new Guid("187043f7-576d-4065-896f-a47f8a9cbd9c")), "Month", ColumnType.CT_DRANGE_MONTH, columnFlags.HasId
                ),

                new GARTEVEX.Core.Browsers.ColDef(
                    new BrColId(new Guid("b4d40b39-0677-48c3-8f3a-118462fa059e")), "Amount", ColumnType.CT_UAMT
                ),

                new GARTEVEX.Core.Browsers.ColDef(
                    new BrColId(new Guid("58d83b69-5ad0-4e32-b491-ac27912fa454")), "Percent", ColumnType.CT_UAMT
                ),

                new GARTEVEX.Core.Browsers.ColDef(
                    new BrColId(new Guid("7430bb27-c2ec-44b4-84ae-6b8746bb089e")),"Total", ColumnType.CT_UAMT, columnFlags.NoTotals
                )
            }
        );

        #region Fill Daybook / Register Browser

        /// <summary>
        /// Makes one pass over the whole range to get the period total ytotal, then one pass per
        /// month from DateLoop. Each month gets its total, its share of ytotal as a percent, and a
        /// running total. For example, with ytotal 1000 and months of 250 and 300, the rows read
        /// 250, 25, 250 and then 300, 30, 550.
        /// </summary>
        public static void GenerateMonthlySummery(Int32 type, LoadedBrowser data)
        {
            // The layout must be set before any BeginRec or SetCell call.
            data.Init(new LoadedBrInitParams { colDef = cols_mon });
            Decimal total, ytotal;

            if (type == -1)
            {
                data.title = "Daybook Register - Monthly Summary";
                // Only the out value is used here: ytotal becomes the denominator for the percent
                // column.
                OLManager.Accounts.GetDBTransactions(data.prms.dr, out ytotal);
            }
            else
            {
                data.title = const_voutype.GetName(type) + " Register - Monthly Summary";
                OLManager.Accounts.GetRegTransactions(type, data.prms.dr, out ytotal);
            }

            // DateLoop splits data.prms.dr into month ranges, and each Read moves curRange to the
            // next month until the range is used up.
            DateLoop drloop = new DateLoop(data.prms.dr, DateLoopMode.month);
            Decimal cumulative = new Decimal(0);

            while (drloop.Read())
            {
                if (type == -1)
                {
                    // The per-month query uses the same daybook or register call as the period
                    // total, so the percents and the running total are measured against the same
                    // set of vouchers.
                    OLManager.Accounts.GetDBTransactions(drloop.curRange, out total);
                }
                else
                {
                    OLManager.Accounts.GetRegTransactions(type, drloop.curRange, out total);
                }

                // The running total is updated before it is written, so each row's Total includes
                // that row's own month.
                cumulative += total;

                data.BeginRec(); data.BeginLine();
                data.SetCell(0, drloop.curRange);
                data.SetCell(1, total);
                // Decimal division by zero throws, so when the period total is zero the Percent
                // cell stays unset on every row.
                if (ytotal != new Decimal(0))
                {
                    data.SetCell(2, total * new Decimal(100) / ytotal);
                }
                // This is the cumulative total at the end of this month, not the period total.
                data.SetCell(3, cumulative);
                data.EndLine(); data.EndRec();
            }
        }

        /// <summary>
        /// Drills from a monthly summary row into the matching register, limited to that month. If
        /// the selected line id is not a dateRange, ret is returned just as its constructor built
        /// it, with no browser type or parameters set.
        /// </summary>
        public static brDrillInAction DrillInMonthlySummery(Int32 type, LoadedBrowser data)
        {
            brDrillInAction ret = new brDrillInAction(data);

            UInt32 datasrc, colid;
            // The object returned is the id of the selected line, which for cols_mon is the
            // dateRange written to cell 0 by GenerateMonthlySummery.
            Object obj = data.GetSelectedLineId(out datasrc, out colid);

            if (obj != null && obj is dateRange)
            {
                ret.type = brDrillInActionType.browser;
                if (type == -1)
                {
                    // This id matches the accessId that InitReg gives the daybook.
                    ret.brParams.id = "db_reg";
                }
                else
                {
                    // This builds the same id that InitReg returns as accessId for this voucher
                    // type.
                    ret.brParams.id = const_voutype.GetShortName(type) + "_reg";
                }
                // The target register opens on the selected month only, not on the summary's full
                // range.
                ret.brParams.dr = (dateRange)obj;
            }

            return ret;
        }

        /// <summary>
        /// Writes one record for each voucher in data.prms.dr. The first line holds the header and
        /// the first entry, then extra lines follow for the other entries: non-Generic ones first,
        /// then Generic ones. In "itemdet" mode six item columns sit between Account and Amount, so
        /// every Write and Skip must step through the columns in the layout's order.
        /// </summary>
        public static void GenerateDetails(Int32 type, LoadedBrowser data)
        {
            VoucherInfo h = new VoucherInfo();
            Int32 i;
            Decimal total;
            // For the daybook with "allvou" not set to "yes", only vouchers whose type posts to
            // accounts are listed, as the check at the loop start enforces.
            Boolean isDB = (type == -1 && data.optVals["allvou"] != "yes");

            // The second argument is true only for the daybook showing all vouchers, which turns
            // off totals on the Voucher Amount column.
            brColumnLayout cols = (data.optVals["mode"] == "itemdet") ? GetColumnDefItemDet(type, type == -1 && data.optVals["allvou"] == "yes") : GetColumnDefDet(type, type == -1 && data.optVals["allvou"] == "yes");

            // Index 5 is Party's Voucher Number in both the det and idet layouts. It is hidden as
            // Internal for voucher types with no party document string. Changing the layout here
            // is local because each GetColumnDef call builds a new layout.
            if (type != -1 && VouDef.def[type].partyDocStrId == null)
            {
                cols.coldef[5].flags |= columnFlags.Internal;
            }

            // The three visible attributes are the ones set on each record below, from the locked
            // flag, the note and any attached reminder.
            data.Init(new LoadedBrInitParams
            {
                colDef = cols,
                VisibleAttribs = new uint[] { BrAttrIds.Locked, BrAttrIds.Noted, BrAttrIds.Reminded },
                isVouList = true,
                hasCheckboxes = true
            });

            if (type == -1)
            {
                data.title = "Daybook (Detailed)";
            }
            else
            {
                data.title = const_voutype.GetName(type) + " Register (Detailed)";
            }

            // For the daybook the loop covers all voucher types; otherwise it is filtered to this
            // type. The using block disposes the loop even if writing fails.
            using (VoucherLoop loop = (type == -1) ? new VoucherLoop(data.prms.dr) : new VoucherLoop(data.prms.dr, type))
            {
                while (loop.Read())
                {
                    // hdr must be set before ReadASplits, which loads the entries for this header.
                    h.hdr = loop.info;
                    if (!isDB || (VouDef.def[h.hdr.type].postAcc))
                    {
                        h.ReadASplits();
                        total = new Decimal(0);
                        // The voucher amount is the sum of the positive entry amounts only. For
                        // example, entries of +500, -300 and -200 give a total of 500.
                        for (i = 0; i < h.aSplit.Count; i++)
                        {
                            if (h.aSplit[i].aSplit.Amount > new Decimal(0)) total += h.aSplit[i].aSplit.Amount;
                        }

                        // Vouchers that CanWriteVoucher rejects are skipped entirely, and no
                        // record is opened for them.
                        if (data.CanWriteVoucher(h.hdr))
                        {
                            UInt32 dataAttrib = data.commonAttr;
                            data.BeginRec(); data.BeginLine();
                            // The voucher id is written twice: once to column 0 (VouId, the line
                            // id) and once to column 1 (vid, which carries the voucher
                            // custom-field and attribute source).
                            data.Write(loop.info.id, dataAttrib);
                            data.Write(loop.info.id, dataAttrib);
                            // From here on the first line uses aSplit[0], so each listed voucher
                            // is expected to have at least one entry.
                            data.Write(h.aSplit[0].aSplit.id, dataAttrib);
                            // These writes fill columns 3 to 8 in order: date, number, party
                            // number, type, custom voucher type and account.
                            data.Write(loop.info.date, dataAttrib);
                            data.Write(loop.info.vounum, dataAttrib);
                            data.Write(loop.info.partyVounum, dataAttrib);
                            data.Write(loop.info.type, dataAttrib);
                            data.Write(loop.info.cvId, dataAttrib);
                            data.Write(h.aSplit[0].aSplit.acc, dataAttrib);

                            if (data.optVals["mode"] == "itemdet")
                            {
                                if (h.aSplit[0].aSplit.item == Guid.Empty)
                                {
                                    // An entry with no item still needs the six item columns
                                    // consumed, so the later Amount write lands in its own column.
                                    data.Skip(); data.Skip(); data.Skip(); data.Skip(); data.Skip(); data.Skip();
                                }
                                else
                                {
                                    data.Write(h.aSplit[0].aSplit.item, dataAttrib);
                                    data.Write(h.aSplit[0].aSplit.qty, dataAttrib);
                                    data.Write(h.aSplit[0].aSplit.rate, dataAttrib);
                                    data.Write(h.aSplit[0].aSplit.godown, dataAttrib);
                                    // Discount is qty times rate minus the entry amount. For
                                    // example, 10 at 50 with an amount of 450 gives 50. When qty
                                    // or rate is zero, the cell is left blank.
                                    if (h.aSplit[0].aSplit.qty == new Decimal(0) || h.aSplit[0].aSplit.rate == new Decimal(0))
                                    {
                                        data.Skip();
                                    }
                                    else
                                    {
                                        data.Write(h.aSplit[0].aSplit.qty * h.aSplit[0].aSplit.rate - h.aSplit[0].aSplit.Amount, dataAttrib);
                                    }
                                    data.Write(h.aSplit[0].aSplit.remark, dataAttrib);
                                }
                            }

                            // In det mode these four writes land in columns 9 to 12. In itemdet
                            // mode they land in columns 15 to 18, after the item columns.
                            data.Write(h.aSplit[0].aSplit.Amount, dataAttrib);
                            data.Write(total, dataAttrib);
                            data.Write(loop.info.remark, dataAttrib);
                            data.Write(loop.info.refer, dataAttrib);
                            data.EndLine();

                            // These flags come from the voucher header, so they are set once per
                            // voucher and not for each entry line.
                            if (loop.info.locked) data.SetAttribute(BrAttrIds.Locked);
                            if (!string.IsNullOrEmpty(loop.info.note)) data.SetAttribute(BrAttrIds.Noted);
                            if (OLManager.Reminders.GetAttachedReminder(OLManager.Reminders.ObjectTypeVoucher, loop.info.id) != null) data.SetAttribute(BrAttrIds.Reminded);

                            // Write Items First
                            for (i = 1; i < h.aSplit.Count; i++)
                            {
                                // unchecked stops overflow checking on the cast of
                                // EntryType.Generic to UInt32.
                                unchecked
                                {
                                    // The loop starts at index 1 because entry 0 is already on the
                                    // first line. Generic entries are left for the next loop so
                                    // they print after the other entries.
                                    if (h.aSplit[i].aSplit.entryType != (UInt32)EntryType.Generic)
                                    {
                                        data.BeginLine();
                                        // Each continuation line repeats the voucher id in cell 0
                                        // but leaves date, numbers and type blank. It fills only
                                        // the entry id and the account.
                                        data.SetCell(0, loop.info.id);
                                        data.SetCell(2, h.aSplit[i].aSplit.id, dataAttrib);
                                        data.SetCell(8, h.aSplit[i].aSplit.acc, dataAttrib);

                                        // This moves the write cursor past the blank header
                                        // columns, so the following Write calls start at column 9,
                                        // the same place as on the first line.
                                        data.SetNextWriteCell(9);

                                        if (data.optVals["mode"] == "itemdet")
                                        {
                                            if (h.aSplit[i].aSplit.item == Guid.Empty)
                                            {
                                                data.Skip(); data.Skip(); data.Skip(); data.Skip(); data.Skip(); data.Skip();
                                            }
                                            else
                                            {
                                                data.Write(h.aSplit[i].aSplit.item, dataAttrib);
                                                data.Write(h.aSplit[i].aSplit.qty, dataAttrib);
                                                data.Write(h.aSplit[i].aSplit.rate, dataAttrib);
                                                data.Write(h.aSplit[i].aSplit.godown, dataAttrib);
                                                if (h.aSplit[i].aSplit.qty == new Decimal(0) || h.aSplit[i].aSplit.rate == new Decimal(0))
                                                {
                                                    data.Skip();
                                                }
                                                else
                                                {
                                                    data.Write(h.aSplit[i].aSplit.qty * h.aSplit[i].aSplit.rate - h.aSplit[i].aSplit.Amount, dataAttrib);
                                                }
                                                data.Write(h.aSplit[i].aSplit.remark, dataAttrib);
                                            }
                                        }

                                        // The entry amount goes to column 9 in det mode or column
                                        // 15 in itemdet mode. Continuation lines never fill
                                        // Voucher Amount, Remark or Reference.
                                        data.Write(h.aSplit[i].aSplit.Amount, dataAttrib);
                                        data.EndLine();
                                    }
                                }
                            }

                            // Generic Split Second
                            for (i = 1; i < h.aSplit.Count; i++)
                            {
                                unchecked
                                {
                                    // Generic entries are written with no item data, so in itemdet
                                    // mode the six item columns are always skipped.
                                    if (h.aSplit[i].aSplit.entryType == (UInt32)EntryType.Generic)
                                    {
                                        data.BeginLine();
                                        data.SetCell(0, loop.info.id);
                                        data.SetCell(2, h.aSplit[i].aSplit.id, dataAttrib);
                                        data.SetCell(8, h.aSplit[i].aSplit.acc, dataAttrib);

                                        data.SetNextWriteCell(9);

                                        if (data.optVals["mode"] == "itemdet")
                                        {
                                            data.Skip(); data.Skip(); data.Skip(); data.Skip(); data.Skip(); data.Skip();
                                        }

                                        data.Write(h.aSplit[i].aSplit.Amount, dataAttrib);
                                        data.EndLine();
                                    }
                                }
                            }

                            // One EndRec closes the first line and all the entry lines of this
                            // voucher as a single record.
                            data.EndRec();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes exactly one line for each listed voucher. The line shows the header fields, the
        /// first entry's account and amount, the positive-amount total, and the creation and edit
        /// details. Cells are set by explicit index against the "sline" layout. The voucher
        /// filtering and total follow the same rules as GenerateDetails.
        /// </summary>
        public static void GenerateFirstLine(Int32 type, LoadedBrowser data)
        {
            VoucherInfo h = new VoucherInfo();
            Int32 i;
            Decimal total;
            Boolean isDB = (type == -1 && data.optVals["allvou"] != "yes");

            brColumnLayout cols = GetColumnDefFirstLine(type, type == -1 && data.optVals["allvou"] == "yes");

            // Index 3 is Party's Voucher Number in the sline layout, which has no vid or splitId
            // columns ahead of it.
            if (type != -1 && VouDef.def[type].partyDocStrId == null)
            {
                cols.coldef[3].flags |= columnFlags.Internal;
            }

            data.Init(new LoadedBrInitParams
            {
                colDef = cols,
                VisibleAttribs = new uint[] { BrAttrIds.Locked, BrAttrIds.Noted, BrAttrIds.Reminded },
                isVouList = true,
                hasCheckboxes = true
            });

            if (type == -1)
            {
                data.title = "Daybook (First Line)";
            }
            else
            {
                data.title = const_voutype.GetName(type) + " Register (First Line)";
            }

            using(VoucherLoop loop = (type == -1) ? new VoucherLoop(data.prms.dr) : new VoucherLoop(data.prms.dr, type))
            {
                while (loop.Read())
                {
                    h.hdr = loop.info;                    
                    // The same posting filter as in the detailed view: for the daybook without
                    // "allvou", non-posting vouchers are dropped.
                    if (!isDB || (VouDef.def[h.hdr.type].postAcc))
                    {
                        total = new Decimal(0);
                        h.ReadASplits();
                        for (i = 0; i < h.aSplit.Count; i++)
                        {
                            if (h.aSplit[i].aSplit.Amount > new Decimal(0)) total += h.aSplit[i].aSplit.Amount;
                        }

                        if (data.CanWriteVoucher(h.hdr))
                        {
                            UInt32 dataAttrib = data.commonAttr;
                            data.BeginRec(); data.BeginLine();

                            // These are the same three header-based attributes as in the detailed
                            // view, set here before the cells are filled.
                            if (loop.info.locked) data.SetAttribute(BrAttrIds.Locked);
                            if (loop.info.note != null && loop.info.note != "") data.SetAttribute(BrAttrIds.Noted);
                            if (OLManager.Reminders.GetAttachedReminder(OLManager.Reminders.ObjectTypeVoucher, loop.info.id) != null) data.SetAttribute(BrAttrIds.Reminded);

                            // Cell 0 is the line id and is written without dataAttrib, unlike the
                            // visible cells.
                            data.SetCell(0, loop.info.id);
                            data.SetCell(1, loop.info.date, dataAttrib);
                            data.SetCell(2, loop.info.vounum, dataAttrib);
                            data.SetCell(3, loop.info.partyVounum, dataAttrib);
                            data.SetCell(4, loop.info.type, dataAttrib);
                            data.SetCell(5, loop.info.cvId, dataAttrib);
                            // Only the first entry's account and amount are shown, so vouchers
                            // with several entries show a single account.
                            data.SetCell(6, h.aSplit[0].aSplit.acc, dataAttrib);
                            data.SetCell(7, h.aSplit[0].aSplit.Amount, dataAttrib);
                            // The total is the sum of the positive entry amounts worked out above.
                            data.SetCell(8, total, dataAttrib);
                            data.SetCell(9, loop.info.remark, dataAttrib);
                            data.SetCell(10, loop.info.refer, dataAttrib);
                            data.SetCell(11, loop.info.createdby, dataAttrib);
                            data.SetCell(12, loop.info.createdon, dataAttrib);
                            data.SetCell(13, loop.info.editdby, dataAttrib);
                            data.SetCell(14, loop.info.editon, dataAttrib);
                            data.EndLine(); data.EndRec();
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Both "det" and "itemdet" go to the detailed view. Any other mode value, including the
        /// default "compact", gets the one-line view. This takes its arguments in the reverse order
        /// of the generators it calls.
        /// </summary>
        public static void GenerateReg(LoadedBrowser data, Int32 type)
        {
            if (data.optVals["mode"] == "det" || data.optVals["mode"] == "itemdet")
            {
                GenerateDetails(type, data);
            }
            else
            {
                GenerateFirstLine(type, data);
            }
        }

        #region Column Definition

        /// <summary>
        /// Builds a new "det" layout on each call. Column order is fixed by GenerateDetails: ids in
        /// 0 to 2, header fields in 3 to 7, Account in 8, then Amount, Voucher Amount, Remark and
        /// Reference. Amount is signed and excluded from totals. Voucher Amount is totalled unless
        /// NoTotals is set.
        /// </summary>
        static brColumnLayout GetColumnDefDet(Int32 type, Boolean NoTotals)
        {
            return new brColumnLayout("det", new List<GARTEVEX.Core.Browsers.ColDef> 
                {
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("d6ba8d43-9b4f-4e33-bf40-aaa2da3c4be2")), "VouId", ColumnType.CT_GUID, columnFlags.HasId | columnFlags.Internal ),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("09aa1adf-d5ef-4277-870c-de82b1774181")), "vid", ColumnType.CT_GUID, columnFlags.Internal,
                        new ColCFSrcDef { name = "Voucher", type = CFSrcType.vouchers, vouType = type }, AttrSrcType.vouchers),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("726b5d0f-3e8d-4555-bd1e-7034bfbdcb3b")), "splitId", ColumnType.CT_GUID, columnFlags.Internal,
                        new ColCFSrcDef { name = "Voucher Entries", type = CFSrcType.splits, vouType = type }),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("2df2160f-48b1-4b65-8f5f-654b13d7734e")), "Date", ColumnType.CT_DATE),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("b94759e2-c87c-4a49-8f3c-a4f8633441fb")), "Voucher Number", ColumnType.CT_STRING, 25),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("e7503e48-377d-4515-bedc-cf4b64cc46d1")), "Party\'s Voucher Number", ColumnType.CT_STRING, 25),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("a4fbfee2-12ed-4a42-a0df-1c826a5a5745")), "Type", ColumnType.CT_VOUTYPE ),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("45729675-3abe-4d58-89de-e9de49dab9dd")), "Custom Vou Name", ColumnType.CT_CUSVTYPE ),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("1d4e7981-c61d-4e92-8e18-3a97f9111e06")), "Account", ColumnType.CT_ACCOUNT, columnFlags.None,
                        new ColCFSrcDef { name = "Account", type = CFSrcType.accounts }, AttrSrcType.accounts),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("1ff6ce1b-49a5-486f-85b5-7b97b9991864")), "Amount", ColumnType.CT_SAMT, columnFlags.NoTotals),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("038b678b-fba3-4691-8e1e-ac26648e9895")), "Voucher Amount", ColumnType.CT_UAMT, (NoTotals) ? columnFlags.NoTotals : columnFlags.None),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("927ef4ac-5697-45ed-ac5f-d0e37c95b309")), "Remark", ColumnType.CT_STRING, 250),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("a32c63fb-e1eb-42e9-953f-0bb3c7df8840")), "Reference", ColumnType.CT_STRING, 30)                    
                });
        }

        /// <summary>
        /// Same as the det layout, with six item columns (Item, Qty, Rate, Godown, Discount, Item
        /// Entry Remark) inserted at 9 to 14 after Account. Their order must match the item writes
        /// and six-skip groups in GenerateDetails.
        /// </summary>
        static brColumnLayout GetColumnDefItemDet(Int32 type, Boolean NoTotals)
        {
            return new brColumnLayout("idet", new List<GARTEVEX.Core.Browsers.ColDef> 
                {
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("c55a9908-9678-4d21-b7a9-3f791989560e")), "VouId", ColumnType.CT_GUID, columnFlags.HasId | columnFlags.Internal ),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("fb3fd11c-cd34-4ade-8b5d-063e176b5201")), "vid", ColumnType.CT_GUID, columnFlags.Internal,
                        new ColCFSrcDef { name = "Voucher", type = CFSrcType.vouchers, vouType = type }, AttrSrcType.vouchers),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("62a0f75d-7599-41bf-a35f-34becf933cab")), "splitId", ColumnType.CT_GUID, columnFlags.Internal,
                        new ColCFSrcDef { name = "Voucher Entries", type = CFSrcType.splits, vouType = type }),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("a3c8e1f4-5b27-4d96-8e0a-71f2c4b9d350")), "Date", ColumnType.CT_DATE),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("6b462ae4-f0c9-434c-a110-80080ac5252c")), "Voucher Number", ColumnType.CT_STRING, 25),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("e7503e48-377d-4515-bedc-cf4b64cc46d1")), "Party\'s Voucher Number", ColumnType.CT_STRING, 25),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("086c2545-5e44-45cc-bdfb-1197740c4c74")), "Type", ColumnType.CT_VOUTYPE ),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("c7e2946b-0d81-4f3a-9b5e-2a6d8f14c073")), "Custom Vou Name", ColumnType.CT_CUSVTYPE ),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("795d4d68-8196-4f9b-bd67-c66ffc73b738")), "Account", ColumnType.CT_ACCOUNT, columnFlags.None,
                        new ColCFSrcDef { name = "Account", type = CFSrcType.accounts }, AttrSrcType.accounts),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("9520a2aa-3d44-4c67-a488-a4b05090c58e")), "Item", ColumnType.CT_ITEM,
                        new ColCFSrcDef { name = "Item", type = CFSrcType.items }, AttrSrcType.items),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("aeb7e5bf-cb4d-41d2-9e3c-abade4ab328b")),"Qty", ColumnType.CT_SQTY, columnFlags.NoTotals),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("e41b7d29-86c3-4a05-b2f8-5d90e6a317cb")),"Rate", ColumnType.CT_UAMT, columnFlags.NoTotals),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("5f8a03d6-2c4e-4b71-a9d5-c36e81f07b24")), "Godown", ColumnType.CT_GODOWN ),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("02551531-a7ac-45a2-951e-09814cd20b65")),"Discount", ColumnType.CT_SAMT, columnFlags.NoTotals),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("d1e4e63c-b761-4976-a0fe-9a6f28c797d1")), "Item Entry Remark", ColumnType.CT_STRING, 250),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("3546a729-bab9-48d4-9e99-ceb4bd5c8dc1")), "Amount", ColumnType.CT_SAMT, columnFlags.NoTotals),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("5df2b750-a4c1-4847-aaed-0cdbcb6f20e4")), "Voucher Amount", ColumnType.CT_UAMT, (NoTotals) ? columnFlags.NoTotals : columnFlags.None),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("d220ee0b-2d1f-4cd6-8bee-db5f530fa229")), "Remark", ColumnType.CT_STRING, 250),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("5752b01f-732e-4f91-a29b-5700efe74473")), "Reference", ColumnType.CT_STRING, 30)
                });
        }

        /// <summary>
        /// Layout for the one-line view. With no separate vid column, VouId itself carries the
        /// voucher custom-field and attribute source. It ends with the created and modified user
        /// and time columns that GenerateFirstLine fills at indexes 11 to 14.
        /// </summary>
        static brColumnLayout GetColumnDefFirstLine(Int32 type, Boolean NoTotals)
        {
            return new brColumnLayout("sline", new List<GARTEVEX.Core.Browsers.ColDef> 
                {
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("2048cfb1-d2a3-4009-91a2-253dcab87849")), "VouId", ColumnType.CT_GUID, columnFlags.HasId | columnFlags.Internal,
                        new ColCFSrcDef { name = "Voucher", type = CFSrcType.vouchers, vouType = type }, AttrSrcType.vouchers),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("70f4c77d-f965-48a1-9feb-4f3c1712c7c1")), "Date", ColumnType.CT_DATE),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("26093156-a077-47e0-896c-b2bf1a3739be")), "Voucher Number", ColumnType.CT_STRING, 25),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("e7503e48-377d-4515-bedc-cf4b64cc46d1")), "Party's Voucher Number", ColumnType.CT_STRING, 25),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("7ac74b0e-7f7f-4bd8-bd3b-ed0775f0cfdf")), "Type", ColumnType.CT_VOUTYPE ),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("64eb9afe-7271-4984-9e7c-418e790b9609")), "Custom Vou Name", ColumnType.CT_CUSVTYPE ),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("580c0691-83e4-4e07-9945-3b4c2ec04ec4")), "Account", ColumnType.CT_ACCOUNT, columnFlags.None,
                        new ColCFSrcDef { name = "Account", type = CFSrcType.accounts }, AttrSrcType.accounts),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("20cff293-72a2-462d-a83f-e253e182cf85")), "Amount", ColumnType.CT_SAMT, columnFlags.NoTotals),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("b92d6e15-7a40-4c83-8f1b-04e5d7a29c68")), "Voucher Amount", ColumnType.CT_UAMT, (NoTotals) ? columnFlags.NoTotals : columnFlags.None),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("1479f1b8-4a60-40b9-b8e6-84d9a06ff386")), "Remark", ColumnType.CT_STRING, 250),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("798b9e26-1b06-4cf0-b79d-8d303f7d3af2")), "Reference", ColumnType.CT_STRING, 30),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("cb3d5a93-4d8e-4fd6-926b-e01715b3bdb8")), "Created By", ColumnType.CT_USER),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("3e0e674c-9b8a-4505-869a-cf8acdd26c44")), "Created On", ColumnType.CT_DATETIME),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("f5bfaf11-112f-4399-a641-05b1b3120348")), "Modified By", ColumnType.CT_USER),
                    new GARTEVEX.Core.Browsers.ColDef( new BrColId(new Guid("40e15036-4bd2-498b-9df6-20beef2d4281")), "Modified On", ColumnType.CT_DATETIME)
                });
        }

        #endregion

        #region Ms

        /// <summary>
        /// Gives the access name for the daybook or for a voucher type's register, and sets version
        /// to 0.
        /// </summary>
        internal static void InitMs(Int32 type, out Int32 version, out string accessName)
        {
            if (type == -1)
            {
                accessName = "Daybook Register";
            }
            else
            {
                accessName = const_voutype.GetName(type) + " Register";
            }
            version = 0;
        }

        /// <summary>
        /// Gives the menu title and access id for a register, and sets version to 0. The access id
        /// takes the form used by DrillInMonthlySummery: "db_reg" for the daybook, otherwise the
        /// type's short name followed by "_reg".
        /// </summary>
        internal static void InitReg(Int32 type, out string menuTitle, out int version, out string accessId)
        {
            if (type == -1)
            {
                menuTitle = "Daybook";
                accessId = "db_reg";
            }
            else
            {
                menuTitle = const_voutype.GetName(type) + " Register";
                accessId = const_voutype.GetShortName(type) + "_reg";
            }
            version = 0;
        }

        #endregion
    }
}
