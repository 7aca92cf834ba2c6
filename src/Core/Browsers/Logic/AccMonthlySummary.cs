/*
 * Shows how one account's balance moves across the selected date range, one row per month or per
 * day, with opening balance, debit, credit and closing balance on each row. Generate walks a
 * DateLoop over data.prms.dr and carries a running balance from one row to the next. DrillIn opens
 * the AccLedger browser for the period of the selected row.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Browsers;

namespace Gartevex.Core.Browsers.Logic
{
    static partial class AccMonthlySummary
    {
        public static int version = 0;

        public static SelectionCriteria accIdSC = SelectionCriteria.all;

        /// <summary>
        /// Month stores each row's dateRange as its id for DrillIn; Opening and Closing are signed
        /// and flagged NoTotals because each is a balance at a point in time, not an amount that
        /// adds up across rows.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("",
            new List<ColDef> { 
                new ColDef(new BrColId(new System.Guid("a3e9f902-25a5-459b-8416-8bac089bf0fe")),"Month", ColumnType.CT_DRANGE , columnFlags.HasId) ,
                new ColDef(new BrColId(new System.Guid("f28d4147-d0d3-4ff3-bc49-56b9946bfe33")),"Opening", ColumnType.CT_SAMT,columnFlags.NoTotals),
                new ColDef(new BrColId(new System.Guid("3d32773f-080e-4e83-8851-4a0f38b89239")),"Debit", ColumnType.CT_UAMT),
                new ColDef(new BrColId(new System.Guid("7274b94d-2c3d-4f05-a378-666b0de98f38")),"Credit", ColumnType.CT_UAMT),
                new ColDef(new BrColId(new System.Guid("7cfb90af-96b2-4319-93b0-50bba3652dc4")),"Closing", ColumnType.CT_SAMT,columnFlags.NoTotals), 
            });

        /// <summary>
        /// Generate checks only for "monthly"; any other value of the mode option gives daily
        /// periods and a "Daily" title.
        /// </summary>
        public static BroserOptDef[] options = {
                                         new BroserOptDef
                                         {
                                             id = "mode", defval = "monthly", vals = new List<BroserOptVal>(){
                                                                            new BroserOptVal() { title="Monthly", val="monthly" }
                                                        ,new BroserOptVal() { title="Daily", val="daily" }}
                                         }
                                     };

        public static void Generate(LoadedBrowser data)
        {
            var acc = (AccountInfo)OLManager.Accounts.gcGet(data.prms.accId);
            data.Init(new LoadedBrInitParams() { colDef = cols });

            // An unknown account returns right after Init, leaving no title and no rows.
            if (acc != null)
                data.title = (data.optVals["mode"] == "monthly" ? "Monthly" : "Daily") + " summary for '" + acc.name + "'";
            else
                return;

            var dl = new DateLoop(data.prms.dr, (data.optVals["mode"] == "monthly" ? DateLoopMode.DLM_MONTH : DateLoopMode.DLM_DAY));
            // The balance at the start of the range becomes the first row's opening.
            var opBal = OLManager.Accounts.GetOpeningBalance(acc.id, data.prms.dr.From);

            decimal dr, cr;
            while (dl.Read())
            {
                data.BeginRec();
                data.BeginLine();
                data.SetCell((int)cols_main.Date, dl.curRange);
                OLManager.Accounts.GetTransactions(acc.id, dl.curRange, out dr, out cr);
                data.SetCell((int)cols_main.opBal, opBal);
                data.SetCell((int)cols_main.Debit, dr);
                data.SetCell((int)cols_main.Credit, cr);
                // Each period's closing balance becomes the next period's opening. Example:
                // opening 100, debit 40 and credit 15 give a closing of 125, which is then shown
                // as the next row's opening.
                opBal += dr - cr;
                data.SetCell((int)cols_main.clBal, opBal);
                data.EndRec();
            }
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction ret = new brDrillInAction(data);

            object tmpId;
            uint tmpRec,tmpCol;

            // The id here is the dateRange written to the Month cell, so the ledger opens for just
            // that one period; the account is not set in this method.
            tmpId = data.GetSelectedLineId(out tmpRec, out tmpCol);
            if (tmpId != null)
            {
                ret.type = brDrillInActionType.browser;
                ret.brParams.id = "AccLedger";
                ret.brParams.dr = (dateRange)tmpId;
            }
            return ret;
        }

    }
}
