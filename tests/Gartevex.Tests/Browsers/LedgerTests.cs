/*
 * Checks ledger reports against a fresh company for each test; NewCompany in a using block closes
 * the company at the end. The static helpers NewAccount, Line and Journal create accounts and
 * two-line journals, and ReportTests reuses them. The tests cover the running balance in date
 * order, ledgers opened without an account or group, whether the amount column is wide enough for
 * a lakh-sized amount, and hidden-column flags surviving a refresh. Each LoadedBrowser is
 * destroyed in a finally block, so a failed assert still releases it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.PanelControls;
using Xunit;

namespace Gartevex.Tests.Browsers
{
    // The running balance of an account's ledger ("br:AccLedger"): it starts at the opening
    // balance and each voucher line adds its amount, in date order, over a company made in a new
    // database with two journals.
    [Collection("Database")]
    public class LedgerTests
    {
        /// <summary>
        /// Makes one voucher line for an account with a signed amount and a fresh id. Journal
        /// passes the debit side as positive and the credit side as negative.
        /// </summary>
        internal static CashedASplitInfo Line(Guid acc, decimal amount)
        {
            aSplitInfo a = new aSplitInfo();
            a.SetDefaults();
            a.id = Guid.NewGuid();
            a.acc = acc;
            a.Amount = amount;
            return new CashedASplitInfo(a);
        }

        /// <summary>
        /// Creates an account under the given group with a signed opening balance and the default
        /// price list, adds it to the account list, and returns the id the added object carries.
        /// </summary>
        internal static Guid NewAccount(string name, Guid parent, decimal opening)
        {
            AccountInfo a = new AccountInfo();
            a.SetDefaults();
            a.name = name;
            a.parent = parent;
            a.openingbalance = opening;
            a.prList = plHeaderList.defaultPrListId;
            OLManager.Accounts.gcAdd(a);
            return a.id;
        }

        /// <summary>
        /// Posts a journal of two lines, +amount to the debit account and -amount to the credit
        /// account, so the lines sum to zero. It returns the header id so callers can delete or
        /// compare the voucher.
        /// </summary>
        internal static Guid Journal(DateTime date, Guid debit, Guid credit, decimal amount)
        {
            VoucherInfo vou = new VoucherInfo(const_voutype.journal, Guid.Empty);
            vou.hdr.date = date;
            vou.aSplit.Add(Line(debit, amount));
            vou.aSplit.Add(Line(credit, -amount));
            VoucherList.Add(vou, true, true, false, false, false);
            return vou.hdr.id;
        }

        [Fact]
        public void LedgerBalanceRunsFromTheOpeningThroughEachVoucher()
        {
            using (TestEngine.NewCompany("Ledger Traders"))
            {
                // Opening balance -2000, the sign in which the owner's lines arrive below.
                Guid owner = NewAccount("Owner", GroupList.PDG_CAP, -2000m);
                Guid rent = NewAccount("Rent", GroupList.PDG_INDIRECT_EXP, 0m);
                // Entered out of date order: the ledger lists by date.
                Journal(new DateTime(2024, 6, 1), rent, owner, 300m);
                Journal(new DateTime(2024, 5, 10), rent, owner, 500m);

                UserConfigManager.config.showMS = false;

                // The owner's ledger over the year 1 April 2024 to 31 March 2025.
                LoadedBrowser ledger = BrowserManager.Create(new brCreateParams
                {
                    id = "AccLedger",
                    accId = owner,
                    dr = new dateRange(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31))
                }, null);
                try
                {
                    // Columns of the ledger: 2 date, 8 amount, 9 balance (AccLedHelper.InitData).
                    List<decimal> amounts = new List<decimal>(), balances = new List<decimal>();
                    List<object> dates = new List<object>();
                    // Walks the visible rows and keeps only those whose balance cell holds a
                    // decimal. Rows without a balance are skipped.
                    for (int r = 0; r < ledger.numVisibleLines; r++)
                    {
                        object bal = ledger.GetAbsCellData(r, 9);
                        if (bal is decimal)
                        {
                            balances.Add((decimal)bal);
                            amounts.Add((decimal)ledger.GetAbsCellData(r, 8));
                            dates.Add(ledger.GetAbsCellData(r, 2));
                        }
                    }
                    // Trace: the opening row gives -2000. The 10 May journal credits the owner
                    // -500, making -2500. The 1 June journal credits -300, making -2800. May is
                    // listed before June even though June was posted first.
                    Assert.Equal(new decimal[] { -2000m, -500m, -300m }, amounts.ToArray());
                    Assert.Equal(new decimal[] { -2000m, -2500m, -2800m }, balances.ToArray());
                    Assert.Equal(new DateTime(2024, 5, 10), dates[1]);
                    Assert.Equal(new DateTime(2024, 6, 1), dates[2]);
                }
                finally
                {
                    ledger.Destroy();
                }
            }
        }

        [Theory]
        [InlineData("AccLedger")]
        [InlineData("GrpLedger")]
        public void ALedgerOpenedWithoutAnAccountOrGroupShowsOnlyTheOpeningRow(string id)
        {
            // Runs for both the account ledger and the group ledger with no accId. A voucher
            // exists in the year, yet exactly one data line is expected: the opening row.
            using (TestEngine.NewCompany("Empty Ledger Traders"))
            {
                Guid owner = NewAccount("Owner", GroupList.PDG_CAP, 0m);
                Guid rent = NewAccount("Rent", GroupList.PDG_INDIRECT_EXP, 0m);
                Journal(new DateTime(2024, 5, 10), rent, owner, 500m);
                LoadedBrowser ledger = BrowserManager.Create(new brCreateParams
                {
                    id = id,
                    dr = new dateRange(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31))
                }, null);
                try
                {
                    Assert.Equal(1, ledger.numDataLines);
                }
                finally
                {
                    ledger.Destroy();
                }
            }
        }

        [Fact]
        public void TheLedgersAmountColumnHoldsAnAmountInLakhs()
        {
            using (TestEngine.NewCompany("Lakh Traders"))
            {
                // An opening balance of 150000 for a sundry debtor. In lakh grouping it reads
                // "1,50,000.00 Dr", the string measured below.
                Guid buyer = NewAccount("Buyer", GroupList.PDG_SUNDRY_DEBT, 150000m);
                UserConfigManager.config.showMS = false;
                LoadedBrowser ledger = BrowserManager.Create(new brCreateParams
                {
                    id = "AccLedger",
                    accId = buyer,
                    dr = new dateRange(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31))
                }, null);
                try
                {
                    // pixWidth is read only after the ledger has been placed in a tab of a shown
                    // panel and the message queue has run, both after showing the form and after
                    // adding the tab.
                    using (Form f = new Form())
                    {
                        pBrPanel panel = new pBrPanel { Dock = DockStyle.Fill };
                        f.Controls.Add(panel);
                        f.Show();
                        Application.DoEvents();
                        panel.CreateNewTab(ledger);
                        Application.DoEvents();
                        // The report panel draws in Tahoma 11, a cell's text 3 px in from each side.
                        using (Graphics g = panel.CreateGraphics())
                        using (Font font = new Font("Tahoma", 11))
                            Assert.True(ledger.config.colCnf[8].pixWidth - 6 >= g.MeasureString("1,50,000.00 Dr", font).Width,
                                "amount column " + ledger.config.colCnf[8].pixWidth + " px");
                    }
                }
                finally
                {
                    ledger.Destroy();
                }
            }
        }

        [Fact]
        public void HidingTheSaleAccountAndGodownOfTheItemLedgerKeepsPartyAndUnitShownWhenRefreshed()
        {
            using (TestEngine.NewCompany("Item Ledger Traders"))
            {
                // The item list is cached before the item is added and the ledger is built for it.
                OLManager.Items.CacheList();
                ItemInfo soap = new ItemInfo();
                soap.SetDefaults();
                soap.name = "Soap";
                OLManager.Items.gcAdd(soap);
                LoadedBrowser ledger = BrowserManager.Create(new brCreateParams
                {
                    id = "ItemLedger",
                    itemId = soap.id,
                    dr = new dateRange(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31))
                }, null);
                try
                {
                    // Columns 7 party, 8 sale account, 10 unit, 11 godown.
                    ledger.HideColumn(8);
                    ledger.HideColumn(11);
                    ledger.RegenerateData();
                    Assert.Equal(new[] { columnConfigFlags.None, columnConfigFlags.Hidden, columnConfigFlags.None, columnConfigFlags.Hidden },
                        new[] { ledger.config.colCnf[7].flags, ledger.config.colCnf[8].flags, ledger.config.colCnf[10].flags, ledger.config.colCnf[11].flags });
                }
                finally
                {
                    ledger.Destroy();
                }
            }
        }
    }
}
