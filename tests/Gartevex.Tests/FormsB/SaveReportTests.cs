/*
 * Builds a bank account and its ledger browser, then opens the save dialog for that ledger without
 * showing it. It runs the dialog's private SetValues and collects the radio button texts under its
 * fAskAccount control. The test checks that one choice names the account and the other asks for an
 * account on opening. The ledger is destroyed in a finally block, so it is released even when an
 * assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Forms.Browser;
using Xunit;

namespace Gartevex.Tests.FormsB
{
    // Saving an account's ledger offers to keep that account or to ask for one when the saved
    // report opens.
    [Collection("Database")]
    public class SaveReportTests
    {
        /// <summary>
        /// Walks the control tree depth-first and collects only RadioButton texts, in the order of
        /// each parent's Controls, which sets the order the assertion expects.
        /// </summary>
        static void Texts(Control c, List<string> texts)
        {
            if (c is RadioButton) texts.Add(c.Text);
            foreach (Control child in c.Controls) Texts(child, texts);
        }

        [Fact]
        public void AccountChoicesShowTheirTexts()
        {
            using (TestEngine.NewCompany("Save Co"))
            {
                AccountInfo a = new AccountInfo();
                a.SetDefaults();
                a.id = Guid.NewGuid();
                a.name = "Bank";
                a.parent = GroupList.PDG_BANK;
                // The account is added under its own preset id so that the ledger below can be
                // built for that id.
                OLManager.Accounts.gcAdd(a, a.id);
                // The ledger runs over the year from 1 Apr 2024 to 31 Mar 2025 for the new
                // account.
                LoadedBrowser ledger = BrowserManager.Create(new brCreateParams { id = "AccLedger", accId = a.id, dr = new dateRange(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31)) }, null);
                try
                {
                    using (frmSaveBrower f = new frmSaveBrower(SavedBrowInfo.Create(ledger), null, ledger))
                    {
                        // SetValues is private and is invoked directly because the dialog is never
                        // shown.
                        typeof(frmSaveBrower).GetMethod("SetValues", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
                        List<string> texts = new List<string>();
                        Texts((Control)typeof(frmSaveBrower).GetField("fAskAccount", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f), texts);
                        // The first choice carries the account's name, "Bank"; the second has no
                        // account in it.
                        Assert.Equal(new[] { "Always open for account Bank", "Ask for the account while opening the browser" }, texts);
                    }
                }
                finally
                {
                    ledger.Destroy();
                }
            }
        }
    }
}
