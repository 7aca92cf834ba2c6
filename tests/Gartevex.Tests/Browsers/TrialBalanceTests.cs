/*
 * Builds a trial balance over a fresh company holding two accounts and checks it five ways: the
 * account-wise rows and opening-column totals, the group-wise nesting and top-level totals, the
 * tab title and window name in the report panel, the drill-in to a ledger, and a saved copy
 * reopened with its own name and sort. WithTrialBalance does the shared setup. It creates the
 * company, adds the accounts, generates the report by reflection and finishes it with EndRec and
 * DoneGeneration. It then hands the report to the test's check and destroys it afterwards, even
 * when an assertion throws. The company stays open for the whole of each check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.PanelControls;
using System.Windows.Forms;
using Xunit;

namespace Gartevex.Tests.Browsers
{
    // The trial balance of a small company made in a new database (two accounts with opening
    // balances), account-wise and group-wise, figures as the report writes them. The database
    // collection: these tests share DataPath with the other database tests.
    [Collection("Database")]
    public class TrialBalanceTests
    {
        /// <summary>
        /// Adds an account under parent with the given opening balance and returns its id, so the
        /// checks can find its row. A negative opening is a credit, so the -5000 on Capital
        /// balances the 5000 debit on Cash.
        /// </summary>
        static Guid AddAccount(string name, Guid parent, decimal opening)
        {
            AccountInfo a = new AccountInfo();
            // SetDefaults runs first, so the assignments below override whatever it fills in.
            a.SetDefaults();
            a.id = Guid.NewGuid();
            a.name = name;
            a.parent = parent;
            a.openingbalance = opening;
            OLManager.Accounts.gcAdd(a, a.id);
            return a.id;
        }

        /// <summary>
        /// Runs the trial balance ("acc" or "grp" layout) over 2024-25 for a new company holding
        /// a capital of 5000 credit and cash in hand of 5000 debit, and hands the result to check.
        /// </summary>
        static void WithTrialBalance(string layout, Action<LoadedBrowser, Guid, Guid> check)
        {
            // The company is disposed only after the finally below has destroyed the report, so
            // the report never outlives its database.
            using (TestEngine.NewCompany("Small Co"))
            {
                Guid capital = AddAccount("Capital", GroupList.PDG_CAP, -5000m);
                Guid cash = AddAccount("Cash in Hand", GroupList.PDG_CASH, 5000m);

                // The range is one whole accounting year, so both openings fall before it and no
                // movement falls inside it, which is why the debit and credit columns are zero.
                LoadedBrowser data = new LoadedBrowser(new brCreateParams { id = "tb", dr = new dateRange(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31)) }, null);
                // The accgrp option picks the layout; the tests pass "acc" for one row per account
                // and "grp" for groups with their accounts nested below.
                data.optVals.SetValue("accgrp", layout);
                data.prog = new AqProgress("tb", new string[] { "tb" }, null, false);
                // The report class is internal; it is run as BrowserManager runs it, without the
                // progress window.
                typeof(LoadedBrowser).Assembly.GetType("Gartevex.Core.Browsers.Logic.tb").GetMethod("Generate").Invoke(null, new object[] { data });
                // The checks read numVisibleLines and the column totals, so both of these calls
                // come before the report is handed to check.
                data.EndRec();
                data.DoneGeneration();
                // The finally runs Destroy even when an assertion in check throws, so a failing
                // test does not leave the report alive for the next test.
                try
                {
                    check(data, capital, cash);
                }
                finally
                {
                    data.Destroy();
                }
            }
        }

        [Fact]
        public void AccountWiseTrialBalanceShowsOpeningsAndClosings()
        {
            WithTrialBalance("acc", (data, capital, cash) =>
            {
                // Keying by the id in column 0 makes the check independent of row order; a
                // repeated id would overwrite its entry and show up in the count below.
                Dictionary<Guid, decimal[]> rows = new Dictionary<Guid, decimal[]>();
                for (int r = 0; r < data.numVisibleLines; r++)
                {
                    rows[(Guid)data.GetAbsCellData(r, 0)] = new[] { (decimal)data.GetAbsCellData(r, 2), (decimal)data.GetAbsCellData(r, 3), (decimal)data.GetAbsCellData(r, 4), (decimal)data.GetAbsCellData(r, 5) };
                }
                // Opening, debit, credit, closing; the dead built-in accounts are hidden.
                Assert.Equal(new[] { -5000m, 0m, 0m, -5000m }, rows[capital]);
                Assert.Equal(new[] { 5000m, 0m, 0m, 5000m }, rows[cash]);
                // A count of two means that nothing but the two new accounts is visible.
                Assert.Equal(2, rows.Count);
                // The opening column balances: debit 5000 against credit 5000.
                Assert.Equal(5000m, data.cols[2].totals.drTotal);
                Assert.Equal(5000m, data.cols[2].totals.crTotal);
            });
        }

        [Fact]
        public void GroupWiseTrialBalanceNestsAccountsUnderTheirGroupsAndTotalsTheTopLevel()
        {
            WithTrialBalance("grp", (data, capital, cash) =>
            {
                // Both start at -1. If no row is found, -1 + 1 is not -1, so the adjacency
                // assertion fails instead of passing by chance.
                int capGroup = -1, capAcc = -1;
                for (int r = 0; r < data.numVisibleLines; r++)
                {
                    uint la, ca;
                    // This overload also returns two uint words, but the loop needs only the id.
                    object id = data.GetAbsCellData(r, 0, out la, out ca);
                    if ((Guid)id == GroupList.PDG_CAP) capGroup = r;
                    if ((Guid)id == capital) capAcc = r;
                }
                uint l1, a1, l2, a2;
                data.GetAbsCellData(capGroup, 0, out l1, out a1);
                data.GetAbsCellData(capAcc, 0, out l2, out a2);
                // A group line (0x0400) right above its account (0x0800), one level deeper.
                Assert.Equal(capGroup + 1, capAcc);
                // Masking with 0x0F00 keeps only the bits that tell a group line from an account
                // line.
                Assert.Equal(0x0400u, a1 & 0x0F00u);
                Assert.Equal(0x0800u, a2 & 0x0F00u);
                // Shifting right by 24 leaves the top byte, which is compared here as the nesting
                // level.
                Assert.Equal((a1 >> 24) + 1, a2 >> 24);
                // Column 1 of the group line equals Capital's opening of -5000.
                Assert.Equal(-5000m, (decimal)data.GetAbsCellData(capGroup, 1));
                // Only the top-level groups add into the totals, so nothing is counted twice.
                Assert.Equal(5000m, data.cols[1].totals.drTotal);
                Assert.Equal(5000m, data.cols[1].totals.crTotal);
            });
        }

        [Fact]
        public void TheReportOpensInANewTabOfTheReportPanel()
        {
            WithTrialBalance("acc", (data, capital, cash) =>
            {
                // The form is shown and messages are pumped with DoEvents before and after
                // CreateNewTab, so the panel has a window and queued work has run when the title
                // is read.
                using (Form f = new Form())
                {
                    pBrPanel panel = new pBrPanel();
                    panel.Dock = DockStyle.Fill;
                    f.Controls.Add(panel);
                    f.Show();
                    Application.DoEvents();
                    panel.CreateNewTab(data);
                    Application.DoEvents();
                    // The title follows the acc layout; the window name is "br:" plus the report
                    // id "tb" set in WithTrialBalance.
                    Assert.Equal("Trial Balance - Accountwise", panel.GetTitleText());
                    Assert.Equal("br:tb", panel.GetWindowName());
                }
            });
        }

        [Fact]
        public void DrillingIntoAnAccountOpensItsLedger()
        {
            WithTrialBalance("acc", (data, capital, cash) =>
            {
                UserConfigManager.config.showMS = false;
                // curRow is set to Capital's row, and GetDrillInAction works from the current row
                // to choose what to open.
                for (int r = 0; r < data.numVisibleLines; r++)
                {
                    if ((Guid)data.GetAbsCellData(r, 0) == capital)
                        data.curRow = r;
                }
                brDrillInAction da = BrowserManager.GetDrillInAction(data);
                Assert.Equal(brDrillInActionType.browser, da.type);
                Assert.Equal("AccLedger", da.brParams.id);
                Assert.Equal(capital, da.brParams.accId);

                // The ledger is created without a progress window (null) and is destroyed in its
                // own finally, before the outer report is destroyed.
                LoadedBrowser ledger = BrowserManager.Create(da.brParams, null);
                try
                {
                    Assert.Equal("Ledger for 'Capital'", ledger.title);
                    // The ledger starts where the trial balance's range starts, so drilling in
                    // keeps the period.
                    Assert.Equal(data.prms.dr.From, ledger.prms.dr.From);
                }
                finally
                {
                    ledger.Destroy();
                }
            });
        }

        [Fact]
        public void ASavedReportOpensWithItsOwnNameAndSorting()
        {
            WithTrialBalance("acc", (data, capital, cash) =>
            {
                // Column 0 is added twice, yet the asserts below find one sort column in
                // descending order: the second add reverses the direction rather than adding a
                // duplicate.
                data.sortOpt.AddColumn(0);
                data.sortOpt.AddColumn(0);
                // Create takes the report's settings, sort included; the name and id are set
                // before gcAdd stores the copy, so that "sbr:" plus the id can find it.
                SavedBrowInfo info = SavedBrowInfo.Create(data);
                info.name = "Balances";
                info.id = Guid.NewGuid();
                OLManager.SavedBrows.gcAdd(info, info.id);

                // This overload takes a string id, "sbr:" followed by the saved report's Guid, and
                // the result carries the saved name and sort.
                LoadedBrowser saved = BrowserManager.Create("sbr:" + info.id);
                try
                {
                    Assert.Equal("Balances", saved.VisibleTitle);
                    Assert.Equal(1, saved.sortOpt.nCols);
                    Assert.True(saved.sortOpt.cols[0].isDesending);
                    // Cash in Hand comes before Capital in descending name order.
                    Assert.Equal(cash, (Guid)saved.GetAbsCellData(0, 0));
                    Assert.Equal(capital, (Guid)saved.GetAbsCellData(1, 0));
                }
                finally
                {
                    saved.Destroy();
                }
            });
        }
    }
}
