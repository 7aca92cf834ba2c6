/*
 * Splits the date range into slabs of consecutive days over which the account's closing balance
 * stays the same, and writes one row per slab with its days, balance and simple interest.
 * CanStartGenrate runs first and shows the rate dialog for the account. Generate then reads the
 * debit and credit rates and walks the range one day at a time, closing a slab whenever the
 * balance changes. The last open slab is written after the loop, and every row fills the five
 * columns in cols.
 */
using System;
using System.Collections.Generic;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    using Gartevex.Core.Browsers.Logic.UI;
    using System.Collections.Generic;
    internal static class AccBalSlabs
    {
        /// <summary>
        /// Returns true only when the rate dialog for data.prms.accId closes with OK; any other
        /// dialog result returns false.
        /// </summary>
        public static bool CanStartGenrate(LoadedBrowser data)
        {
            frmBalSlabIntRate frm = new frmBalSlabIntRate(data.prms.accId);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                return true;
            return false;
        }

        public static void Generate(LoadedBrowser data)
        {
            data.Init(new LoadedBrInitParams { colDef = cols });

            AccountInfo accInfo = (AccountInfo)OLManager.Accounts.gcGet(data.prms.accId);

            if (accInfo != null)
            {
                data.title = "Balance Slabs for '" + accInfo.name + "'";
            }

            //Reset to initlal values
            DateTime frmdt = data.prms.dr.From;
            // todt holds the first day of the open slab and prevdt the last day seen, so each
            // written row spans todt to prevdt inclusive.
            DateTime todt = data.prms.dr.From;
            DateTime prevdt = data.prms.dr.From;
            int dys = 0;

            decimal amt, newamt, intamt;
            //Compute initial balance
            decimal DrIntRate = CompSettingManager.settings.GetDrIntRate(data.prms.accId);
            decimal CrIntRate = CompSettingManager.settings.GetCrIntRate(data.prms.accId);
            // Seeded with the balance on the From day, so the first loop pass finds no change and
            // only counts that day; this is why dys starts at 0.
            amt = OLManager.Accounts.GetClosingBalanceAbs(data.prms.accId, prevdt);

            for (; frmdt <= data.prms.dr.To; frmdt = frmdt.AddDays(1))
            {
                newamt = OLManager.Accounts.GetClosingBalanceAbs(data.prms.accId, frmdt);
                if (newamt != amt)
                {
                    // Simple interest is balance × days × rate / 100 / 365, using CrIntRate for a
                    // negative balance and DrIntRate otherwise. Example: 1000 held for 10 days at
                    // DrIntRate 12 gives 10000 × 0.12 / 365 ≈ 3.29.
                    intamt = amt * dys;
                    if (amt < 0)
                        intamt *= CrIntRate / 100;
                    else
                        intamt *= DrIntRate / 100;
                    intamt = intamt / 365;

                    // Write Record
                    data.BeginRec();
                    data.BeginLine();
                    data.Write(todt);
                    data.Write(prevdt);
                    data.Write(dys);
                    data.Write(amt);
                    data.Write(intamt);
                    data.EndLine();
                    data.EndRec();

                    amt = newamt;
                    // The day whose balance changed is the first day of the new slab, hence 1
                    // rather than 0.
                    dys = 1;
                    todt = frmdt;
                }
                else
                    dys++;

                prevdt = frmdt;
            }

            // Closes the slab still open when the range ends. Trace: a balance constant on days
            // 1–10 that changes on day 11, in a range ending on day 15, writes days 1–10 (10 days)
            // inside the loop and days 11–15 (5 days) here. If To is before From the loop never
            // runs, and one row with 0 days and 0 interest is written.
            intamt = amt * dys;
            if (amt < 0)
                intamt *= CrIntRate / 100;
            else
                intamt *= DrIntRate / 100;
            intamt = intamt / 365;

            // Write Record
            data.BeginRec();
            data.BeginLine();
            data.Write(todt);
            data.Write(prevdt);
            data.Write(dys);
            data.Write(amt);
            data.Write(intamt);
            data.EndLine();
            data.EndRec();

        }
        public static int version = 0;

        public static SelectionCriteria accIdSC = SelectionCriteria.all;

        /// <summary>
        /// Column order matches the five Write calls: the slab's first day, its last day, days,
        /// balance, interest.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("", new List<ColDef>
        {
 	        new ColDef( new BrColId(new Guid("8a394576-0e7c-4418-8de2-4b73a47a2cc2")), "From", ColumnType.CT_DATE ),  // 0
            new ColDef( new BrColId(new Guid("a7c290e3-5fe5-4650-b55e-5de8c1165673")), "To", ColumnType.CT_DATE ), // 1
            new ColDef( new BrColId(new Guid("9eef8287-5bb9-4bcc-baa9-6cabbd287312")), "Days", ColumnType.CT_INT), // 2
            new ColDef( new BrColId(new Guid("8fe697c1-e8aa-45db-8411-edaba3d0465d")), "Balance", ColumnType.CT_SAMT ), // 3
            new ColDef( new BrColId(new Guid("e2520464-3ebf-4ad9-9650-f4e4d298f05f")), "Interest",  ColumnType.CT_SAMT ) // 4
        });
    }
}
