/*
 * Produces a three-column financial ratio report from profit-and-loss figures and the closing
 * balances of four account groups. Generate computes the P&L statement and trial balance, then
 * reads the current assets, current liability, sale and capital group closings. It writes six base
 * figures, a blank row and eight derived figures, each followed by a caption row showing its
 * formula. The hidden first cell of every row holds a Guid for DrillIn: group ids open that group,
 * the profit group opens "pl", and derived rows carry an empty Guid so selecting them does
 * nothing.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using System.Data.SqlServerCe;

namespace Gartevex.Core.Browsers.Logic
{
    static class ratios
    {
        /// <summary>
        /// Flag value passed with every formula caption row below.
        /// </summary>
        private const uint FORMULA_LINE_FLAGS = 16777248;

        /// <summary>
        /// Each row's Write calls fill these columns in order: the hidden id, the label, then the
        /// right-aligned value, which is always written as preformatted text.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("",
            new List<ColDef>() { 
				new ColDef(new BrColId(new Guid("cef34e60-f765-4eb8-a8fc-5724488f9d93")),  
                    "id",  GARTEVEX.Core.Common.ColumnType.CT_GUID, columnFlags.Internal|columnFlags.HasId),  

                new ColDef(new BrColId (new Guid("dabd987d-a79e-48eb-845b-1684e0c81128")),  
                    "Ratio",  GARTEVEX.Core.Common.ColumnType.CT_STRING, 100),  

                new ColDef(new BrColId(new Guid("4b67165a-4519-4fe3-8685-19074238957a")),  
                    "Value",  GARTEVEX.Core.Common.ColumnType.CT_STRING, 50)
				{alignment=ColumnAlignment.right},
            }
        );

        public static int version = 0;

        public static string[] GetAdditionalSteps(LoadedBrowser data)
        {
            return new string[] { "Computing" };
        }

        public static void Generate(LoadedBrowser data)
        {
            // Only the column layout is passed, so this report has no checkboxes or row
            // attributes.
            data.Init(new LoadedBrInitParams() { colDef = cols });

            List<BSPLEnty> pandl_opening, tr_exp, tr_inc, pandl_closing;
            decimal grossProfit, netProfit;
            // Supplies grossProfit and netProfit for the profit rows and the percentage ratios
            // below.
            OLManager.Accounts.ComputePandLStatment(data.prms.dr, false, false,
                out pandl_opening, out tr_exp, out tr_inc, out pandl_closing, out grossProfit, out netProfit, false);

            // Called before the group closings are read below; keep it ahead of the GroupTree
            // lines when reordering.
            OLManager.Accounts.ComputeTrialBalance(data.prms.dr, data.prog);

            data.title = "Financial Ratios";
            
            
            decimal currentAssets, currentLiability, sale, capital;
            // Each GroupTree is built for one group and only its root closing is kept, so reusing
            // gt leaves the four values independent.
            GroupTree gt = new GroupTree(GroupList.PDG_CASS);
            currentAssets = gt.root.GetClosing();
            gt = new GroupTree(GroupList.PDG_CLIB);
            currentLiability = gt.root.GetClosing();
            gt = new GroupTree(GroupList.PDG_SALE);
            sale = gt.root.GetClosing();
            gt = new GroupTree(GroupList.PDG_CAP);
            capital = gt.root.GetClosing();

            // The ratios treat the liability closing as negative (they use 0 - currentLiability as
            // its size), so adding it subtracts the liability: assets 500 and liability -300 give
            // working capital 200.
            decimal workingCapital = currentAssets + currentLiability;

            #region basic
            // Base rows carry their group id as the first cell so DrillIn can open that group;
            // both profit rows use PDG_PANDL and therefore open the "pl" browser instead.
            data.BeginRec();
            data.BeginLine();
            data.Write(GroupList.PDG_CASS);
            data.Write("Current Assets");
            data.Write(currentAssets.sAmt());
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.Write(GroupList.PDG_CLIB);
            data.Write("Current Liability");
            data.Write(currentLiability.sAmt());
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.Write(GroupList.PDG_PANDL);
            data.Write("Gross Profit");
            data.Write(grossProfit.sAmt());
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.Write(GroupList.PDG_PANDL);
            data.Write("Net Profit");
            data.Write(netProfit.sAmt());
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.Write(GroupList.PDG_SALE);
            data.Write("Sale");
            data.Write(sale.sAmt());
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.Write(GroupList.PDG_CAP);
            data.Write("Capital");
            data.Write(capital.sAmt());
            data.EndLine();
            data.EndRec();

            // An empty line separates the base figures from the derived ones; it has no id cell,
            // so DrillIn leaves it alone.
            data.BeginRec();
            data.BeginLine();
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            // new Guid() equals Guid.Empty, which DrillIn ignores, so derived rows cannot be
            // drilled into.
            data.Write(new Guid());
            data.Write("Working Capital", 2);
            data.Write(workingCapital.sAmt(), 2);
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.Write(new Guid());
            // Caption rows write only the id and the formula text, leaving the value cell unset.
            data.Write("(Current Assets - Current Liability)", FORMULA_LINE_FLAGS);
            data.EndLine();
            data.EndRec();
            
            decimal assetsRatio, liabRatio;

            // The larger side is pinned to 100 and the other is scaled against it. Assets 500 with
            // liability -300: 500 > 300, so 100 : 60. Assets 200 with liability -400 takes the
            // else branch and gives 50 : 100.
            if (currentAssets > 0 - currentLiability)
            {
                assetsRatio = 100;
                liabRatio = (0 - currentLiability) / currentAssets * 100;
            }
            else
            {
                // Reached when liability outweighs assets or both are zero; with no liability to
                // divide by, both sides show zero.
                assetsRatio = currentLiability == 0 ? 0 : currentAssets / (0 - currentLiability) * 100;
                liabRatio = currentLiability == 0 ? 0 : 100;
            }
            data.BeginRec();
            data.BeginLine();
            data.Write(new Guid());
            data.Write("Current Ratio", 2);
            data.Write(assetsRatio.uAmt() + " : " + liabRatio.uAmt(), 2);
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.Write(new Guid());
            data.Write("(Current Assets to Current Liability ratio)", FORMULA_LINE_FLAGS);
            data.EndLine();
            data.EndRec();


            data.BeginRec();
            data.BeginLine();
            data.Write(new Guid());
            data.Write("Gross Profit %", 2);
            // On zero sale the message fills the value cell without the 2 that computed values
            // pass. Otherwise gross profit 200 on sale 1000 shows 20.
            if (sale == 0)
            {
                data.Write("Cannot compute as Sale is zero");
            }
            else
            {
                data.Write((grossProfit * 100 / sale).uAmt(), 2);
            }
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.Write(new Guid());
            data.Write("(Gross Profit * 100 / Sale)", FORMULA_LINE_FLAGS);
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.Write(new Guid());
            data.Write("Net Profit %", 2);
            if (sale == 0)
            {
                data.Write("Cannot compute as Sale is zero");
            }
            else
            {
                data.Write((netProfit * 100 / sale).uAmt(), 2);
            }
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.Write(new Guid());
            data.Write("(Net Profit * 100 / Sale)", FORMULA_LINE_FLAGS);
            data.EndLine();
            data.EndRec();


            data.BeginRec();
            data.BeginLine();
            data.Write(new Guid());
            data.Write("Operating Cost %", 2);
            if (sale == 0)
            {
                data.Write("Cannot compute as Sale is zero");
            }
            else
            {
                // Sale 1000 with net profit 150 gives (1000 - 150) * 100 / 1000 = 85.
                data.Write(((sale - netProfit) * 100 / sale).uAmt(), 2);
            }
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.Write(new Guid());
            data.Write("((Sale - Net Profit) * 100 / Sale)", FORMULA_LINE_FLAGS);
            data.EndLine();
            data.EndRec();


            data.BeginRec();
            data.BeginLine();
            data.Write(new Guid());
            data.Write("Working Capital Turnover %", 2);
            if (workingCapital == 0)
            {
                data.Write("Cannot compute as working capital is zero");
            }
            else
            {
                // The quotient is negated before formatting: sale -1000 with working capital 200
                // gives -(-1000 * 100 / 200) = 500.
                data.Write((0 - sale * 100 / workingCapital).uAmt(), 2);
            }
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.Write(new Guid());
            data.Write("(Sale * 100 / Working Capital)", FORMULA_LINE_FLAGS);
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.Write(new Guid());
            data.Write("Return on Investment %", 2);
            if (capital == 0)
            {
                data.Write("Cannot compute as capital is zero");
            }
            else
            {
                // Net profit 150 on capital 2000 gives 7.5.
                data.Write((netProfit * 100 / capital).uAmt(), 2);
            }
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.Write(new Guid());
            data.Write("(Net Profit * 100 / Capital)", FORMULA_LINE_FLAGS);
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.Write(new Guid());
            data.Write("Return on Working Capital %", 2);
            if (workingCapital == 0)
            {
                data.Write("Cannot compute as working capital is zero");
            }
            else
            {
                // Negated like the turnover row: net profit 150 with working capital 200 gives
                // -(150 * 100 / 200) = -75 before formatting.
                data.Write((0 - netProfit * 100 / workingCapital).uAmt(), 2);
            }
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.Write(new Guid());
            data.Write("(Net Profit * 100 / Working Capital)", FORMULA_LINE_FLAGS);
            data.EndLine();
            data.EndRec();
            #endregion
        }

        /// <summary>
        /// Maps the selected row's Guid to a browser: PDG_PANDL opens "pl", and any other non-empty
        /// Guid opens "GrpDetails" with that Guid as grpId. A selection that is not a Guid, or is
        /// Guid.Empty, returns the action as constructed, without setting its type here.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction act = new brDrillInAction(data);

            Guid id;
            uint col;
            uint attribute;
            object obj = data.GetSelectedLineId(out col, out attribute);
            if (obj != null && obj is Guid)
            {
                id = (Guid)obj;
                if (id != Guid.Empty)
                {
                    if (id == GroupList.PDG_PANDL)
                    {
                        act.type = brDrillInActionType.browser;
                        act.brParams.id = "pl";
                    }
                    else
                    {
                        act.type = brDrillInActionType.browser;
                        act.brParams.id = "GrpDetails";
                        act.brParams.grpId = id;
                    }
                }
            }

            return act;
        }
    }
}
