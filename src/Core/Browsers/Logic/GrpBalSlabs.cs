/*
 * Splits the date range into slabs over which a group's closing balance stays unchanged and writes
 * one row per slab with its day count, balance and interest. CanStartGenrate shows the rate dialog
 * for data.prms.grpId and must return true before Generate runs. Generate reads the rates for the
 * group and steps through the range day by day, writing a row each time the group balance changes
 * and once more for the final slab.
 */
using Gartevex.Core.Browsers.Logic.UI;
using Gartevex.Core.OLHelper;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using System;
using System.Collections.Generic;
namespace Gartevex.Core.Browsers.Logic
{
    internal static class GrpBalSlabs
    {
        /// <summary>
        /// Any dialog result other than OK returns false, so generation does not start.
        /// </summary>
        public static bool CanStartGenrate(LoadedBrowser data)
        {
            frmBalSlabIntRate frm = new frmBalSlabIntRate(data.prms.grpId);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                return true;
            return false;
        }

        public static void Generate(LoadedBrowser data)
        {
            data.Init(new LoadedBrInitParams { colDef = cols });

            GroupInfo grpInfo = (GroupInfo)OLManager.Groups.gcGet(data.prms.grpId);

            if (grpInfo != null)
            {
                data.title = "Balance Slabs for '" + grpInfo.name + "'";
            }

            //Reset to initlal values
            DateTime frmdt = data.prms.dr.From;
            // A row covers todt (first day of the slab) through prevdt (last day already checked),
            // both inclusive.
            DateTime todt = data.prms.dr.From;
            DateTime prevdt = data.prms.dr.From;
            int dys = 0;

            decimal amt, newamt, intamt;
            //Compute initial balance
            decimal DrIntRate = CompSettingManager.settings.GetDrIntRate(data.prms.grpId);
            decimal CrIntRate = CompSettingManager.settings.GetCrIntRate(data.prms.grpId);
            // Starting from the From day's balance makes the first loop pass count that day
            // instead of closing an empty slab, so dys begins at 0.
            amt = OLManager.Groups.GetClosingBalanceAbs(data.prms.grpId, prevdt);

            for (; frmdt <= data.prms.dr.To; frmdt = frmdt.AddDays(1))
            {
                newamt = OLManager.Groups.GetClosingBalanceAbs(data.prms.grpId, frmdt);
                if (newamt != amt)
                {
                    // Interest is balance × days × rate / 100 / 365, with CrIntRate when the
                    // balance is negative and DrIntRate when it is zero or positive. Example:
                    // −2000 for 5 days at CrIntRate 6 gives −10000 × 0.06 / 365 ≈ −1.64.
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
                    // The changed day already belongs to the new slab, so its count starts at 1.
                    dys = 1;
                    todt = frmdt;
                }
                else
                    dys++;

                prevdt = frmdt;
            }

            // Writes the slab still open at the end of the range. With To earlier than From the
            // loop is skipped and a single row with 0 days and 0 interest results.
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

        public static SelectionCriteria grpIdSC = SelectionCriteria.all;

        /// <summary>
        /// Same five columns as the account slab report; the Write calls in Generate fill them in
        /// this order.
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
