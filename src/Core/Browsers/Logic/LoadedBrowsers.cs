/*
 * Builds read-only report browsers that fill a LoadedBrowser with rows: monthly account and item
 * summaries, item-type and stock-level lists, and godown-wise stock tables. Each report class has
 * a Generate method with the same shape. It calls Init with a column layout, sets a title, then
 * emits records through BeginRec/BeginLine, cell writes and EndLine/EndRec. The summaries walk a
 * DateLoop and carry a running balance from one row to the next. The stock reports first run an
 * OLManager.Items level computation and then read the results back for each item. Where a DrillIn
 * method exists, it turns the selected line's id into parameters for another named browser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;


namespace Gartevex.Core.Browsers.Logic
{
    #region CsMonthlySummary

    static class CsMonthlySummary
    {
        #region Logic

        /// <summary>
        /// Emits one row per month of prms.dr for the definition looked up by prms.csId. Each row
        /// shows opening, debit, credit and closing, and each closing becomes the next month's
        /// opening. For example, opening 100 with debit 40 and credit 15 closes at 125, so the next
        /// month opens at 125.
        /// </summary>
        public static void Generate(LoadedBrowser data)
        {
            csDefInfo csd = (csDefInfo)OLManager.csDefs.gcGet(data.prms.csId);

            // Init receives the static five-column layout below, and the SetCell indices 0 to 4 in
            // the loop refer to those columns in order.
            data.Init(new LoadedBrInitParams { colDef = cols });

            if (csd != null)
            {
                data.title = "Monthly summary for '" + csd.name + "'";
            }

            // Each Read advances curRange to the next month-sized slice of the requested date
            // range.
            DateLoop dl = new DateLoop(data.prms.dr, DateLoopMode.month);

            // The balance is taken once as of the start of the range and is then carried forward
            // in op instead of being queried again for each month.
            Decimal op = OLManager.csDefs.GetOpeningBalance(csd.id, data.prms.dr.From);

            Decimal dr, cr;
            while (dl.Read())
            {
                data.BeginRec();
                data.BeginLine();
                // The month range goes into the HasId column. DrillIn casts the selected line id
                // back to dateRange, so this cell's type must stay a date range.
                data.SetCell(0, dl.curRange);
                OLManager.csDefs.GetTransactions(csd.id, dl.curRange, out dr, out cr);

                data.SetCell(1, op);
                data.SetCell(2, dr);
                data.SetCell(3, cr);

                // op is updated only after the opening cell is written, so cell 1 holds the
                // balance before this month's movement and cell 4 holds the balance after it.
                op += dr - cr;

                data.SetCell(4, op);

                data.EndRec();
            }
        }

        public static int version = 0;

        /// <summary>
        /// Opening and Closing are flagged NoTotals because summing balances across months would
        /// repeat carried amounts, while Debit and Credit can be totalled.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("", new List<ColDef>()
            {
                new ColDef(new BrColId(new Guid("a3e9f902-25a5-459b-8416-8bac089bf0fe")),"Month",ColumnType.CT_DRANGE_MONTH, columnFlags.HasId),
                new ColDef(new BrColId(new Guid("f28d4147-d0d3-4ff3-bc49-56b9946bfe33")),"Opening",ColumnType.CT_SAMT,columnFlags.NoTotals),
                new ColDef(new BrColId(new Guid("3d32773f-080e-4e83-8851-4a0f38b89239")),"Debit",ColumnType.CT_UAMT),
                new ColDef(new BrColId(new Guid("7274b94d-2c3d-4f05-a378-666b0de98f38")),"Credit",ColumnType.CT_UAMT),
                new ColDef(new BrColId(new Guid("7cfb90af-96b2-4319-93b0-50bba3652dc4")),"Closing",ColumnType.CT_SAMT,columnFlags.NoTotals),
            });

        public static SelectionCriteria csIdSC = SelectionCriteria.all;



        #endregion

        #region DrillIn
        /// <summary>
        /// Opens the "AccLedger" browser limited to the selected row's month range. When no line id
        /// is returned, the action is passed back as constructed, with no browser type set.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction act = new brDrillInAction(data);

            uint grpKey;
            uint grpType;

            object id = data.GetSelectedLineId(out grpKey, out grpType);
            if (id != null)
            {
                act.type = brDrillInActionType.browser;
                act.brParams.id = "AccLedger";
                act.brParams.dr = (dateRange)id;
            }

            return act;
        }

        #endregion
    }

    #endregion

    #region otheritems

    /// <summary>
    /// Lists every item whose itemType is nonzero, showing the item and the name of its type.
    /// </summary>
    static class otheritems
    {
        #region Logic

        public static void Generate(LoadedBrowser data)
        {
            data.Init(new LoadedBrInitParams { colDef = cols });

            data.title = "Other Items";

            ItemInfo ii;
            using (ItemsLoop il = new ItemsLoop())
            {
                while (il.Read())
                {
                    ii = (ItemInfo)OLManager.Items.gcGet(il.Id);
                    // Items with itemType 0 are left out of this report.
                    if (ii.itemType == 0) continue;

                    data.BeginRec();
                    data.BeginLine();
                    data.SetCell(0, il.Id);
                    // The type name comes from ieItemType.GetName rather than from the raw numeric
                    // value.
                    data.SetCell(1, ieItemType.GetName(ii.itemType));
                    data.EndLine();
                    data.EndRec();
                }
            }
        }

        public static int version = 0;

        static brColumnLayout cols = new brColumnLayout("", new List<ColDef>()
            {
                new ColDef(new BrColId(new Guid("139baa36-6c50-452c-bf89-64a1fdacb26f")),"Item",ColumnType.CT_ITEM, columnFlags.HasId, new ColCFSrcDef{name="Item", type=CFSrcType.items},AttrSrcType.items),
                new ColDef(new BrColId(new Guid("8ffe85ba-047f-4e95-a0f4-390e32a0d422")),"Item Type",ColumnType.CT_STRING, 25),
            });

        #endregion

        #region DrillIn
        /// <summary>
        /// Opens ItemMonthlySummary for the selected item. A null id or an empty Guid leaves the
        /// action unchanged.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction act = new brDrillInAction(data);

            uint grpKey;
            uint grpType;

            object id = data.GetSelectedLineId(out grpKey, out grpType);
            if (id != null)
            {
                Guid gid = (Guid)id;
                if (gid != Guid.Empty)
                {
                    act.type = brDrillInActionType.browser;
                    act.brParams.id = "ItemMonthlySummary";
                    act.brParams.itemId = gid;
                }
            }

            return act;
        }

        #endregion

    }

    #endregion

    #region stklvl

    static class stklvl
    {
        #region Logic

        /// <summary>
        /// Supplies the progress-step label for the extra ComputeLevels pass that Generate performs
        /// before it builds rows.
        /// </summary>
        public static string[] GetAdditionalSteps(LoadedBrowser data)
        {
            return new string[] { "Computing Stock Levels" };
        }


        /// <summary>
        /// ComputeLevels fills cmpt_op, cmpt_dr and cmpt_cr on each ItemInfo for prms.dr and
        /// reports through data.prog. It must run before the loop, which reads those fields from
        /// the items fetched by gcGet.
        /// </summary>
        public static void Generate(LoadedBrowser data)
        {
            OLManager.Items.ComputeLevels(data.prms.dr, data.prog);
            
            data.Init(new LoadedBrInitParams { colDef = cols });

            data.title = "Stock Levels";

            ItemInfo ii;


            using (ItemsLoop il = new ItemsLoop())
            {
                uint grp;
                while (il.Read())
                {
                    ii = (ItemInfo)OLManager.Items.gcGet(il.Id);
                    // Items marked noAffectInv never appear in this report, whatever the showzero
                    // option is set to.
                    if (ii.noAffectInv) continue;

                    // Inactive items pass the group value 0x00100000 to each cell of their row,
                    // and other items pass 0.
                    grp = ii.inactive ? 0x00100000u : 0u;

                    // With showzero set to "no", a row is hidden only when opening, inward and
                    // outward are all zero and the closing balance is at least minQty. For
                    // example, an all-zero item with minQty 0 is hidden, but with minQty 5 it is
                    // still shown because it has a shortfall.
                    if (data.optVals["showzero"] == "no" && (
                        ii.cmpt_op == 0 && ii.cmpt_dr == 0 && ii.cmpt_cr == 0 && ii.minQty <= ii.cmpt_op + ii.cmpt_dr - ii.cmpt_cr )) continue;

                    data.BeginRec();
                    data.BeginLine();
                    data.SetCell(0, il.Id, grp);
                    data.SetCell(1, ii.parent, grp);
                    data.SetCell(2, ii.code, grp);
                    data.SetCell(3, ii.inactive ? "Yes" : "", grp);
                    data.SetCell(4, ii.hsnSac, grp);
                    data.SetCell(5, ii.isServiceItem ? "Service" : "Item", grp);
                    data.SetCell(6, ii.cmpt_op, grp);
                    data.SetCell(7, ii.cmpt_dr, grp);
                    data.SetCell(8, ii.cmpt_cr, grp);
                    // Closing is derived as opening plus inward minus outward. The same expression
                    // is recomputed in the filter and in cells 12 and 13.
                    data.SetCell(9, ii.cmpt_op + ii.cmpt_dr - ii.cmpt_cr, grp);
                    data.SetCell(10, ii.minQty, grp);
                    data.SetCell(11, ii.maxQty, grp);
                    // Shortfall is minQty minus closing, clamped at zero. With minQty 10 and
                    // closing 4 this gives 6, and with closing 12 it gives 0.
                    data.SetCell(12, ii.minQty - (ii.cmpt_op + ii.cmpt_dr - ii.cmpt_cr) > 0 ? ii.minQty - (ii.cmpt_op + ii.cmpt_dr - ii.cmpt_cr) : 0, grp);
                    // Surplus is closing minus maxQty, clamped at zero. With closing 12 and maxQty
                    // 10 this gives 2, and with maxQty 0 the whole closing of 12 counts as
                    // surplus.
                    data.SetCell(13, (ii.cmpt_op + ii.cmpt_dr - ii.cmpt_cr) - ii.maxQty > 0 ? (ii.cmpt_op + ii.cmpt_dr - ii.cmpt_cr) - ii.maxQty : 0, grp);
                    data.EndLine();
                    data.EndRec();
                }
            }
        }

        public static int version = 0;

        /// <summary>
        /// Adds a single option, showzero, which defaults to "no" so that dead items are hidden
        /// unless the user picks "yes".
        /// </summary>
        public static BroserOptDef[] options = new BroserOptDef[]{
            new BroserOptDef{id="showzero",defval="no",vals= new List<BroserOptVal>(){
                new BroserOptVal{title="Do not Show Dead Items (Items without transactions and balance)",val="no"},
                new BroserOptVal{title="Show Dead Items",val="yes"}
            }},
        };


        /// <summary>
        /// The fourteen columns match SetCell indices 0 to 13 in Generate by position, so inserting
        /// or reordering one here means renumbering every SetCell call.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("", new List<ColDef>()
            {
                #region Columns
                new ColDef(new BrColId(new Guid("139baa36-6c50-452c-bf89-64a1fdacb26f")),"Item",ColumnType.CT_ITEM, columnFlags.HasId, new ColCFSrcDef{name="Item", type=CFSrcType.items},AttrSrcType.items),
                
                new ColDef(new BrColId(new Guid("0ff96bef-402a-4f28-acd6-b65e9028ca8b")),"Item Group",ColumnType.CT_ITEM_GRP),
                new ColDef(new BrColId(new Guid("1ff92c5c-83b2-4543-b308-72544e37ddcb")),"Item Code",ColumnType.CT_STRING, 60),
                new ColDef(new BrColId(new Guid("641bcf69-94aa-466d-980b-be45b9de86a6")),"Is Inactive",ColumnType.CT_STRING, 4),
                new ColDef(new BrColId(new Guid("bbccf35c-b8a5-40fc-a54c-f26ed7c1665f")),"HSN/SAC",ColumnType.CT_STRING, 25),

                new ColDef(new BrColId(new Guid("1dff776c-d0a7-47de-8de5-69739edd1f9f")),"Type",ColumnType.CT_STRING, 14),

                new ColDef(new BrColId(new Guid("a20836cb-1682-400e-85f0-4f508812f4c9")),"Opening",ColumnType.CT_SQTY),
                new ColDef(new BrColId(new Guid("9305b824-8c2f-4e4b-ac34-b9a5abd4a68a")),"Inward",ColumnType.CT_UQTY),
                new ColDef(new BrColId(new Guid("45091429-f1e9-4058-b54e-563328959d93")),"Outward",ColumnType.CT_UQTY),
                new ColDef(new BrColId(new Guid("e53b7624-7ae1-4891-af23-1f44168cb95a")),"Closing",ColumnType.CT_SQTY),
                
                new ColDef(new BrColId(new Guid("EA0F34EC-B121-4F4C-A099-1DE2DE78528B")),"Minimum Quantity",ColumnType.CT_UQTY),
                new ColDef(new BrColId(new Guid("E228D951-9412-41DF-9FDD-CDA7286912B0")),"Maximum Quantity",ColumnType.CT_UQTY),
                new ColDef(new BrColId(new Guid("82A3897E-B188-46EA-988F-5703781DA343")),"Shotrfall",ColumnType.CT_UQTY),
                new ColDef(new BrColId(new Guid("77EC2DA8-0A68-46BB-9A32-B8FACB21A4F0")),"Surplus",ColumnType.CT_UQTY),
                #endregion
            });


        #endregion

        #region DrillIn
        /// <summary>
        /// Drills into ItemMonthlySummary for the selected item id, ignoring a null selection and
        /// the empty Guid.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction act = new brDrillInAction(data);

            uint grpKey;
            uint grpType;

            object id = data.GetSelectedLineId(out grpKey, out grpType);
            if (id != null)
            {
                Guid gid = (Guid)id;
                if (gid != Guid.Empty)
                {
                    act.type = brDrillInActionType.browser;
                    act.brParams.id = "ItemMonthlySummary";
                    act.brParams.itemId = gid;
                }
            }

            return act;
        }

        #endregion

    }

    #endregion

    #region ItemMonthlySummary

    static class ItemMonthlySummary
    {
        #region Logic

        /// <summary>
        /// Summarises one item (prms.itemId) by month or by day, depending on the "mode" option.
        /// When prms.godownId is not empty, it is passed to both the opening-balance query and the
        /// transaction query. Rows follow the same running-balance rule as CsMonthlySummary, where
        /// each closing becomes the next opening.
        /// </summary>
        public static void Generate(LoadedBrowser data)
        {
            ItemInfo ii = (ItemInfo)OLManager.Items.gcGet(data.prms.itemId);
          
            data.Init(new LoadedBrInitParams { colDef = cols });

            if (ii != null)
            {
                data.title = (data.optVals["mode"] == "monthly" ? "Monthly" : "Daily") + " summary for '" + ii.name + "'";
            }

            // The godown name is appended to the title only when a godown is selected; the empty
            // Guid means no godown filter.
            if (data.prms.godownId != Guid.Empty)
            {
                data.title += "; Godown : '" + OLManager.Godowns.GetName(data.prms.godownId) + "'";
            }

            // Any mode value other than "monthly" produces daily slices, which matches the title
            // logic above.
            DateLoop dl = new DateLoop(data.prms.dr, data.optVals["mode"] == "monthly" ? DateLoopMode.month : DateLoopMode.day);

            // The opening quantity is read for the item, optionally per godown, as of the start of
            // the range, then carried forward in op.
            Decimal op = OLManager.Items.GetOpeningBalance(ii.id, data.prms.godownId, data.prms.dr.From);

            Decimal dr, cr;
            while (dl.Read())
            {
                data.BeginRec();
                data.BeginLine();
                // The slice range fills the HasId column, and DrillIn casts it back to dateRange
                // to open the ledger for that period.
                data.SetCell(0, dl.curRange);
                OLManager.Items.GetTransactions(ii.id, data.prms.godownId, dl.curRange, out dr, out cr);

                data.SetCell(1, op);
                data.SetCell(2, dr);
                data.SetCell(3, cr);

                op += dr - cr;

                data.SetCell(4, op);
            
                data.EndRec();
            }
        }

        public static int version = 0;

        /// <summary>
        /// The range column uses CT_DRANGE, whereas CsMonthlySummary uses CT_DRANGE_MONTH; here
        /// rows may be single days. Opening and Closing are excluded from totals.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("", new List<ColDef>()
            {
                new ColDef(new BrColId(new Guid("a3e9f902-25a5-459b-8416-8bac089bf0fe")),"Month",ColumnType.CT_DRANGE, columnFlags.HasId),
                new ColDef(new BrColId(new Guid("f28d4147-d0d3-4ff3-bc49-56b9946bfe33")),"Opening",ColumnType.CT_SQTY,columnFlags.NoTotals),
                new ColDef(new BrColId(new Guid("3d32773f-080e-4e83-8851-4a0f38b89239")),"Inward",ColumnType.CT_UQTY),
                new ColDef(new BrColId(new Guid("7274b94d-2c3d-4f05-a378-666b0de98f38")),"Outward",ColumnType.CT_UQTY),
                new ColDef(new BrColId(new Guid("7cfb90af-96b2-4319-93b0-50bba3652dc4")),"Closing",ColumnType.CT_SQTY,columnFlags.NoTotals),
            });

        public static SelectionCriteria itemIdSC = SelectionCriteria.all;

        /// <summary>
        /// The "mode" option defaults to "monthly", and "daily" switches both the slice size and
        /// the title.
        /// </summary>
        public static BroserOptDef[] options = new BroserOptDef[]{
            new BroserOptDef{id="mode",defval="monthly",vals= new List<BroserOptVal>(){
                new BroserOptVal{title="Monthly",val="monthly"},
                new BroserOptVal{title="Daily",val="daily"},
            }},

        };
        #endregion

        #region DrillIn
        /// <summary>
        /// Opens "ItemLedger" for the selected row's date range when a line id is available.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction act = new brDrillInAction(data);

            uint grpKey;
            uint grpType;

            object id = data.GetSelectedLineId(out grpKey, out grpType);
            if (id != null)
            {
                act.type = brDrillInActionType.browser;
                act.brParams.id = "ItemLedger";
                act.brParams.dr = (dateRange)id;
            }

            return act;
        }

        #endregion
    }

    #endregion

    #region stklvlgodowns

    /// <summary>
    /// Builds a table of items by godown whose column set depends on the godowns returned at run
    /// time.
    /// </summary>
    internal static class stklvlgodowns
    {
        public static int version;
        /// <summary>
        /// Returns Item and Unit followed by one CT_SAMT column per godown in list order, then
        /// Total. firstCnfCol is set to 2, the index of the first godown column. For example, three
        /// godowns give columns 0 to 5, with Total at index 5.
        /// </summary>
        private static brColumnLayout GetColumns(LoadedBrowser data, List<GodownInfo> list, out int firstCnfCol)
        {
            List<ColDef> cols = new List<ColDef>
                                                     {
                                                         new ColDef(new BrColId(new Guid("1a77b1f6-f683-43d6-b300-ddb2523f93c5")), "Item", ColumnType.CT_ITEM, columnFlags.HasId, new ColCFSrcDef{name="Item", type=CFSrcType.items},AttrSrcType.items),
                                                         new ColDef(new BrColId(new Guid("bb2886ab-926f-4c37-af69-53fba4f9ba2c")), "Unit", ColumnType.CT_STRING, 30),
                                                     };
            firstCnfCol = cols.Count;

            ColDef cd;
            foreach (GodownInfo gi in list)
            {
                // Each godown column uses the godown's own id as its column id, and its name as
                // the header.
                cd = new ColDef(new BrColId(gi.id), gi.name, ColumnType.CT_SAMT);
                cols.Add(cd);
            }
            cd = new ColDef(new BrColId(new Guid("cc9c19fd-e879-4c89-9292-5efc4ee36af7")), "Total", ColumnType.CT_SAMT);
            cols.Add(cd);

            return new brColumnLayout("", cols);
        }

        public static string[] GetAdditionalSteps(LoadedBrowser data)
        {
            return new[] { "Computing Stock Levels" };
        }

        public static void Generate(LoadedBrowser data)
        {
            var gl = OLManager.Godowns.GetList();
            // qc is indexed first by godown id and then by item id to get a computed quantity.
            // Either level of the lookup can be missing, which Generate checks before reading.
            var qc = OLManager.Items.ComputeLevelsForGodowns(data.prms.dr, gl, data.prog);

            int firstCnfCol;
            // The layout is built from the same gl list that the row loop walks, so the per-godown
            // writes line up with the per-godown columns.
            data.Init(new LoadedBrInitParams { colDef = GetColumns(data, gl, out firstCnfCol) });

            data.title = "Godownwise Stock Levels";

            ItemInfo ii;

            using (var il = new ItemsLoop())
            {
                while (il.Read())
                {
                    ii = (ItemInfo)OLManager.Items.gcGet(il.Id);

                    data.BeginRec();
                    data.BeginLine();

                    // Write fills cells in sequence rather than by index, so the writes must
                    // follow the column order: item, unit, each godown in gl order, then the
                    // total.
                    data.Write(il.Id);
                    data.Write(ii.prUnit);
                    decimal t = 0;
                    foreach (GodownInfo gi in gl)
                    {
                        // A missing godown or item entry calls Skip, which leaves that cell empty,
                        // adds nothing to the total and keeps later writes aligned. For example,
                        // with godowns A and B and a quantity of 5 in A only, the row writes 5,
                        // skips B and totals 5.
                        if (qc.ContainsKey(gi.id) && qc[gi.id].ContainsKey(il.Id))
                        {
                            data.Write(qc[gi.id][il.Id]);
                            t += qc[gi.id][il.Id];
                        }
                        else
                            data.Skip();
                    }

                    data.Write(t);
                    data.EndLine();
                    data.EndRec();
                }
            }
        }

    }

    #endregion

    #region stklvlgodown

    internal static class stklvlgodown
    {
        #region Logic

        /// <summary>
        /// Supplies the progress-step label for the ComputeLevelsForGodown pass run at the start of
        /// Generate.
        /// </summary>
        public static string[] GetAdditionalSteps(LoadedBrowser data)
        {
            return new[] { "Computing Stock Levels" };
        }


        /// <summary>
        /// Computes levels restricted to prms.godownId into the items' cmpt fields, then lists each
        /// item that has any opening, inward or outward movement for that godown.
        /// </summary>
        public static void Generate(LoadedBrowser data)
        {
            OLManager.Items.ComputeLevelsForGodown(data.prms.dr,data.prms.godownId, data.prog);

            data.Init(new LoadedBrInitParams { colDef = cols });


            ItemInfo ii;

            var godwn = (GodownInfo)OLManager.Godowns.gcGet(data.prms.godownId);
            // The title is set only when the godown is found; otherwise it stays as Init left it.
            if (godwn != null)
            {
                data.title = "Stock Levels for '" + godwn.name + "'";
            }
            using (ItemsLoop il = new ItemsLoop())
            {
                while (il.Read())
                {
                    ii = (ItemInfo)OLManager.Items.gcGet(il.Id);
                    // Items with zero opening, inward and outward are skipped unconditionally,
                    // because this report has no showzero option.
                    if (ii.cmpt_op == 0 && ii.cmpt_dr == 0 && ii.cmpt_cr == 0) continue;

                    data.BeginRec();
                    data.BeginLine();
                    data.SetCell(0, il.Id);
                    data.SetCell(1, ii.cmpt_op);
                    data.SetCell(2, ii.cmpt_dr);
                    data.SetCell(3, ii.cmpt_cr);
                    data.SetCell(4, ii.cmpt_op + ii.cmpt_dr - ii.cmpt_cr);
                    data.EndLine();
                    data.EndRec();
                }
            }
        }

        public static int version = 0;


        /// <summary>
        /// The five columns are written by SetCell indices 0 to 4 in Generate. The Item column
        /// shares its column id with the Item column in stklvlgodowns.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("", new List<ColDef>()
            {
                #region Columns
                new ColDef(new BrColId(new Guid("1a77b1f6-f683-43d6-b300-ddb2523f93c5")),"Item",ColumnType.CT_ITEM, columnFlags.HasId, new ColCFSrcDef{name="Item", type=CFSrcType.items},AttrSrcType.items),
                new ColDef(new BrColId(new Guid("408f7a1b-1467-4bc8-9767-6bec17839183")),"Opening",ColumnType.CT_SQTY),
                new ColDef(new BrColId(new Guid("9a6749ea-2ff7-4750-ba8d-500844fa764e")),"Inward",ColumnType.CT_UQTY),
                new ColDef(new BrColId(new Guid("7545181f-770d-4a0b-aa60-cfc05c0682ef")),"Outward",ColumnType.CT_UQTY),
                new ColDef(new BrColId(new Guid("262d4267-3927-49f5-bdbb-de57ff4db022")),"Closing",ColumnType.CT_SQTY),
                #endregion
            });

        public static SelectionCriteria godownIdSC = SelectionCriteria.all;


        #endregion

        #region DrillIn
        /// <summary>
        /// Drills into ItemMonthlySummary for the selected item, ignoring a null selection and the
        /// empty Guid.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction act = new brDrillInAction(data);

            uint grpKey;
            uint grpType;

            object id = data.GetSelectedLineId(out grpKey, out grpType);
            if (id != null)
            {
                Guid gid = (Guid)id;
                if (gid != Guid.Empty)
                {
                    act.type = brDrillInActionType.browser;
                    act.brParams.id = "ItemMonthlySummary";
                    act.brParams.itemId = gid;
                }
            }

            return act;
        }

        #endregion

    }

    #endregion
}
