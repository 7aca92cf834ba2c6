/*
 * Builds a ledger abstract for one account, row by row: an opening balance row, then one row per
 * account whose computed debit or credit is nonzero, then a totals row, and finally a difference
 * row if the totals do not match. Generate first calls ComputeLedgerAbstract for the chosen
 * account and date range, then reads the computed amounts back from each account while it fills
 * the LoadedBrowser. DrillIn reopens this same browser with the selected row's account as accId.
 */
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Browsers;

namespace Gartevex.Core.Browsers.Logic
{
    static partial class AccAbstract
    {
        public static int version = 0;

        /// <summary>
        /// Supplies one extra progress step label; the ComputeLedgerAbstract call in Generate is
        /// the only call here that is handed data.prog.
        /// </summary>
        public static string[] GetAdditionalSteps(LoadedBrowser data)
        {
            return new string[] { "Computing" };
        }

        public static SelectionCriteria accIdSC = SelectionCriteria.all;

        /// <summary>
        /// The Account column carries HasId, so the Guid stored in it is what DrillIn later reads
        /// back from the selected line; Debit and Credit hold unsigned amounts.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("",
            new List<ColDef> { 
                new ColDef(new BrColId(new System.Guid("6557452c-fa79-4479-a12e-733896df0254")),"Account", ColumnType.CT_ACCOUNT , columnFlags.HasId) ,
                new ColDef(new BrColId(new System.Guid("6909924d-6bec-4055-a5dc-6a0a3da1cc3d")),"Debit", ColumnType.CT_UAMT),
                new ColDef(new BrColId(new System.Guid("6343e7e7-236a-437e-bfdb-04e72a1588ce")),"Credit", ColumnType.CT_UAMT),
            });

        public static void Generate(LoadedBrowser data)
        {
            AccountInfo ai;
            var acc = (AccountInfo)OLManager.Accounts.gcGet(data.prms.accId);
            decimal drTot, crTot, opBal;
            // Init runs before the account check, so an unknown accId still produces an
            // initialised browser with no rows; topFixedRows=1 matches the single opening-balance
            // row written first.
            data.Init(new LoadedBrInitParams() { colDef = cols ,nLinesTotals=0,topFixedRows=1});

            if (acc != null)
            {
                // Must run before the account loop below, which reads cmpt_dr and cmpt_cr from
                // every account.
                OLManager.Accounts.ComputeLedgerAbstract(data.prms.dr, data.prog, acc.id);
                data.title = "Ledger Abstract for '" + acc.name + "'";
                drTot = 0;
                crTot = 0;

                // The balance as of the start of the selected range, which seeds the totals so
                // they cover opening plus movement.
                opBal = OLManager.Accounts.GetOpeningBalance(acc.id, data.prms.dr.From);
                data.BeginRec();
                data.BeginLine();
                data.SetCell((int)cols_main.Account, System.Guid.Empty, 8194u);
                // A negative opening balance is shown under Credit as a positive amount and added
                // to crTot; zero or positive goes under Debit. Example: opBal -250 puts 250 in
                // Credit and makes crTot 250.
                if (opBal < 0)
                {
                    data.SetCell((int)cols_main.Credit, 0 - opBal, 2u);
                    crTot -= opBal;
                }
                else
                {
                    data.SetCell((int)cols_main.Debit, opBal, 2u);
                    drTot += opBal;
                }
                data.EndRec();

                using (var itmsl = new AccountsLoop())
                {
                    while (itmsl.Read())
                    {
                        ai = (AccountInfo)OLManager.Accounts.gcGet(itmsl.Id);
                        // Accounts whose computed debit and credit are both zero get no row and
                        // add nothing to the totals.
                        if (ai.cmpt_dr != 0 || ai.cmpt_cr != 0)
                        {
                            data.BeginRec();
                            data.BeginLine();
                            data.SetCell((int)cols_main.Account, itmsl.Id);
                            data.SetCell((int)cols_main.Debit, ai.cmpt_dr);
                            data.SetCell((int)cols_main.Credit, ai.cmpt_cr);
                            data.EndLine();
                            data.EndRec();
                            drTot += ai.cmpt_dr;
                            crTot += ai.cmpt_cr;
                        }
                    }
                }
                // The totals row includes the opening balance as well as every account row written
                // above.
                data.BeginRec();
                data.BeginLine();
                data.SetCell((int)cols_main.Account, System.Guid.Empty, 16386u);
                data.SetCell((int)cols_main.Debit, drTot, 10u);
                data.SetCell((int)cols_main.Credit, crTot, 10u);
                data.EndRec();
                // When the totals differ, one more row shows the gap on the larger side: drTot
                // 1000 and crTot 700 give 300 under Debit, while drTot 700 and crTot 1000 give 300
                // under Credit.
                if (drTot != crTot)
                {
                    data.BeginRec();
                    data.BeginLine();
                    data.SetCell((int)cols_main.Account, System.Guid.Empty, 12290u);
                    if (drTot > crTot) 
                        data.SetCell((int)cols_main.Debit, drTot - crTot, 10u);
                    else
                        data.SetCell((int)cols_main.Credit, crTot - drTot, 10u);
                    data.EndRec();
                }
            }
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            // With no selected id, ret is returned as constructed; otherwise the selected Guid
            // becomes accId and the AccAbstract browser opens again for that account.
            brDrillInAction ret = new brDrillInAction(data);

            object tmpId;
            uint tmpRec, tmpCol;

            tmpId = data.GetSelectedLineId(out tmpRec, out tmpCol);
            if (tmpId != null)
            {
                ret.type = brDrillInActionType.browser;
                ret.brParams.id = "AccAbstract";
                ret.brParams.accId = (System.Guid)tmpId;
            }
            return ret;
        }

    }
}
