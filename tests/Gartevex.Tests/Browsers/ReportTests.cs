/*
 * Builds reports over a new company for each test, using the LedgerTests helpers to add accounts
 * and vouchers and adding items, tax groups and custom fields where needed. Each report is created
 * by id through BrowserManager.Create over the 2024-25 year. The tests then check cells, totals,
 * folds, filters or the drill-in action it yields. Reports are destroyed in finally blocks, or
 * straight after use where only a derived value is kept. Two dialogs are also opened to check that
 * they start with the values they were given.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.Browsers.Logic.UI;
using Xunit;

namespace Gartevex.Tests.Browsers
{
    // Reports over a company made in a new database: drilling in, Recent Vouchers and the sales
    // register with profitability.
    [Collection("Database")]
    public class ReportTests
    {
        /// <summary>
        /// 1 April 2024 to 31 March 2025, the range every report here is created over.
        /// </summary>
        static readonly dateRange year = new dateRange(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31));

        [Fact]
        public void MonthOfTheAccountBalancesOpensThatAccountsLedger()
        {
            using (TestEngine.NewCompany("Summary Traders"))
            {
                Guid owner = LedgerTests.NewAccount("Owner", GroupList.PDG_CAP, 0m);
                Guid rent = LedgerTests.NewAccount("Rent", GroupList.PDG_INDIRECT_EXP, 0m);
                LedgerTests.Journal(new DateTime(2024, 5, 10), rent, owner, 500m);

                LoadedBrowser summary = BrowserManager.Create(new brCreateParams { id = "AccMonthlySummary", accId = rent, dr = year }, null);
                // curRow picks the row the drill-in acts on. The summary is destroyed before the
                // asserts, which read only the returned action's parameters: the rent account's
                // ledger starting 1 May.
                summary.curRow = 1;     // May 2024
                brDrillInAction da = BrowserManager.GetDrillInAction(summary);
                summary.Destroy();
                Assert.Equal("AccLedger", da.brParams.id);
                Assert.Equal(rent, da.brParams.accId);
                Assert.Equal(new DateTime(2024, 5, 1), da.brParams.dr.From);
            }
        }

        [Fact]
        public void RatiosOfACompanyWithoutCurrentBalancesShowTheCurrentRatioAsZero()
        {
            using (TestEngine.NewCompany("Ratio Traders"))
            {
                LoadedBrowser ratios = BrowserManager.Create(new brCreateParams { id = "ratios", dr = year }, null);
                try
                {
                    // Column 1 the ratio's name, column 2 its value.
                    int r = 0;
                    // Finds the row named "Current Ratio" by its name column. A new company has no
                    // current balances, so both sides read 0.
                    while (r < ratios.numDataLines && !"Current Ratio".Equals(ratios.GetAbsCellData(r, 1)))
                        r++;
                    Assert.Equal("0 : 0", ratios.GetAbsCellData(r, 2));
                }
                finally
                {
                    ratios.Destroy();
                }
            }
        }

        [Fact]
        public void DeletedVoucherLeavesRecentVouchers()
        {
            using (TestEngine.NewCompany("Recent Traders"))
            {
                Guid owner = LedgerTests.NewAccount("Owner", GroupList.PDG_CAP, 0m);
                Guid rent = LedgerTests.NewAccount("Rent", GroupList.PDG_INDIRECT_EXP, 0m);
                Guid kept = LedgerTests.Journal(new DateTime(2024, 5, 10), rent, owner, 500m);
                Guid gone = LedgerTests.Journal(new DateTime(2024, 5, 11), rent, owner, 300m);
                // Delete returns true on success. Afterwards RecVoucherLoop must yield the kept
                // voucher once, and then Read returns false.
                Assert.True(VoucherList.Delete(gone, false, false, false));

                RecVoucherLoop loop = new RecVoucherLoop();
                Assert.True(loop.Read());
                Assert.Equal(kept, loop.info.id);
                Assert.False(loop.Read());
            }
        }

        [Fact]
        public void TaxLineOfTheProfitRegisterStandsUnderSaleAmount()
        {
            using (TestEngine.NewCompany("Profit Traders"))
            {
                Guid party = LedgerTests.NewAccount("Party", GroupList.PDG_SUNDRY_DEBT, 0m);
                Guid sales = LedgerTests.NewAccount("Sales", GroupList.PDG_SALE, 0m);
                Guid cgst = LedgerTests.NewAccount("CGST", GroupList.PDG_DUTIES_TAXES, 0m);
                VoucherInfo vou = new VoucherInfo(const_voutype.sales, Guid.Empty);
                vou.hdr.date = new DateTime(2024, 5, 10);
                // The party is debited 118, balanced by 100 credited to sales and 18 to CGST.
                vou.aSplit.Add(LedgerTests.Line(party, 118m));
                vou.aSplit.Add(LedgerTests.Line(sales, -100m));
                vou.aSplit.Add(LedgerTests.Line(cgst, -18m));
                VoucherList.Add(vou, true, true, false, false, false);

                LoadedBrowser reg = BrowserManager.Create(new brCreateParams { id = "sale_profit_reg", dr = year }, null);
                try
                {
                    // Columns 5 account, 10 sale rate, 12 sale amount.
                    int r = 0;
                    // Stops at the first row whose account column holds the CGST account id. That
                    // row's sale amount must be -18, the sign of the voucher line.
                    while (!cgst.Equals(reg.GetAbsCellData(r, 5)))
                        r++;
                    Assert.Equal(-18m, reg.GetAbsCellData(r, 12));
                }
                finally
                {
                    reg.Destroy();
                }
            }
        }

        [Fact]
        public void TaxMatrixFoldedByADateColumnIsTitledWithTheTaxGroups()
        {
            using (TestEngine.NewCompany("Matrix Traders"))
            {
                OLManager.Items.CacheList();
                OLManager.TaxGroups.CacheList();
                DateTime from = new DateTime(2024, 4, 1);
                // Two tax groups with two items each. Every item is put in its group from 1 April
                // 2024.
                foreach (string[] g in new[] { new[] { "VAT 5", "Oil", "Rice" }, new[] { "VAT 12", "Soap", "Tea" } })
                {
                    TaxGroupInfo grp = new TaxGroupInfo();
                    grp.SetDefaults();
                    grp.name = g[0];
                    OLManager.TaxGroups.gcAdd(grp);
                    for (int i = 1; i < g.Length; i++)
                    {
                        ItemInfo item = new ItemInfo();
                        item.SetDefaults();
                        item.name = g[i];
                        OLManager.Items.gcAdd(item);
                        OLManager.TaxCats.Apply(item.id, grp.id, from);
                    }
                }

                LoadedBrowser matrix = BrowserManager.Create(new brCreateParams { id = "TaxCalcMatrix", dr = year }, null);
                try
                {
                    // Column 1 the tax group from 1 April 2024.
                    matrix.sortOpt.AddColumn(1);
                    matrix.sortOpt.cols[0].foldtype = FoldType.FT_FULL;
                    matrix.SortData();
                    List<string> titles = matrix.folds.list.ConvertAll(f => f.title);
                    titles.Sort();
                    Assert.Equal(new[] { "VAT 12", "VAT 5" }, titles);
                }
                finally
                {
                    matrix.Destroy();
                }
            }
        }

        [Fact]
        public void VoucherTypesDialogOpensWithTheTypesChosenBefore()
        {
            using (TestEngine.NewCompany("Register Traders"))
            using (frmTblRegVouTypes dlg = new frmTblRegVouTypes(new[] { const_voutype.sales, const_voutype.purchase }))
            {
                dlg.Show();
                System.Windows.Forms.Application.DoEvents();
                dlg.ReadData();
                Assert.Equal(new[] { const_voutype.sales, const_voutype.purchase }, dlg.result_types);
            }
        }

        [Fact]
        public void DateFilterOfTheProductionRegisterStaysOnTheDateWhenRefreshed()
        {
            using (TestEngine.NewCompany("Production Traders"))
            {
                LoadedBrowser reg = BrowserManager.Create(new brCreateParams { id = "prod_reg", dr = year }, null);
                try
                {
                    // Column 2 the hidden entry id, column 3 the date.
                    List<ColumnCondition> conds = new List<ColumnCondition>();
                    // One empty condition per column, then date_ge 1 July 2024 on column 3. After
                    // RegenerateData the condition must still sit on column 3, with column 2 still
                    // unset.
                    for (int c = 0; c < reg.cols.Length; c++)
                        conds.Add(new ColumnCondition());
                    conds[3] = new ColumnCondition { type = FilterCondition.date_ge, valDate1 = new DateTime(2024, 7, 1) };
                    reg.filter = new brFilter(reg, conds, false, true, true, false, false, true, true);
                    reg.RegenerateData();
                    Assert.Equal(new[] { FilterCondition.none, FilterCondition.date_ge },
                        new[] { reg.filter.condList[2].type, reg.filter.condList[3].type });
                }
                finally
                {
                    reg.Destroy();
                }
            }
        }

        [Fact]
        public void CustomFieldColumnOfTheTaxCalculationsShowsEachItemsValue()
        {
            using (TestEngine.NewCompany("Tax Calc Traders"))
            {
                OLManager.Items.CacheList();
                // Each item stores its own value of the field through CachedCustomFields.AddNew:
                // Oil "Gold", Soap "Blue".
                CusFldDefInfo colour = new CusFldDefInfo();
                colour.SetDefaults();
                colour.name = "Colour";
                colour.type = 1;
                OLManager.CusFldDefs.gcAdd(colour);
                foreach (string[] it in new[] { new[] { "Oil", "Gold" }, new[] { "Soap", "Blue" } })
                {
                    ItemInfo item = new ItemInfo();
                    item.SetDefaults();
                    item.name = it[0];
                    OLManager.Items.gcAdd(item);
                    CachedCustomFields values = new CachedCustomFields();
                    values.data[colour.id] = it[1];
                    values.AddNew(item.id);
                }

                // The same check runs on both the sale and purchase tax calculation reports.
                foreach (string report in new[] { "brSaleTaxCalc", "brPurcTaxCalc" })
                {
                    LoadedBrowser calc = BrowserManager.Create(new brCreateParams { id = report, dr = year }, null);
                    try
                    {
                        // The field is read through the item column (0) and shown as the last column.
                        calc.cfList.list.Add(new BrCusFldDef { cusFldId = colour.id, cfType = 1, docIdColIndex = 0 });
                        calc.RegenerateData();
                        List<string> shown = new List<string>();
                        for (int r = 0; r < calc.numDataLines; r++)
                            shown.Add(Convert.ToString(calc.GetAbsCellData(r, calc.cols.Length - 1)));
                        shown.Sort();
                        Assert.Equal(new[] { "Blue", "Gold" }, shown);
                    }
                    finally
                    {
                        calc.Destroy();
                    }
                }
            }
        }

        /// <summary>
        /// A voucher line that also carries one bill reference split with the same amount and the
        /// given refId.
        /// </summary>
        static CashedASplitInfo BillLine(Guid acc, decimal amount, Guid refId)
        {
            CashedASplitInfo line = LedgerTests.Line(acc, amount);
            osbSplitInfo osb = new osbSplitInfo();
            osb.SetDefaults();
            osb.refId = refId;
            osb.amt = amount;
            line.osbSplit.osbSplit.Add(osb);
            return line;
        }

        [Fact]
        public void OutstandingSaleBillsTotalTheBillsAndDrawThemBold()
        {
            using (TestEngine.NewCompany("Bill Traders"))
            {
                Guid party = LedgerTests.NewAccount("Party", GroupList.PDG_SUNDRY_DEBT, 0m);
                Guid sales = LedgerTests.NewAccount("Sales", GroupList.PDG_SALE, 0m);
                Guid cash = LedgerTests.NewAccount("Till", GroupList.PDG_CASH, 0m);
                VoucherInfo sale = new VoucherInfo(const_voutype.sales, Guid.Empty);
                sale.hdr.date = new DateTime(2024, 5, 10);
                CashedASplitInfo bill = BillLine(party, 1200m, Guid.Empty);
                sale.aSplit.Add(bill);
                sale.aSplit.Add(LedgerTests.Line(sales, -1200m));
                VoucherList.Add(sale, true, true, false, false, false);
                VoucherInfo rcpt = new VoucherInfo(const_voutype.receipt, Guid.Empty);
                rcpt.hdr.date = new DateTime(2024, 5, 20);
                // The receipt's reference is read from the sale's bill line after the sale has
                // been added, so the receipt settles against whatever refId that line then holds.
                rcpt.aSplit.Add(BillLine(party, -600m, bill.osbSplit.osbSplit[0].refId));
                rcpt.aSplit.Add(LedgerTests.Line(cash, 600m));
                VoucherList.Add(rcpt, true, true, false, false, false);

                // Net totals (debit minus credit): bill amount 1200, received -600, outstanding
                // 1200 - 600 = 600.
                LoadedBrowser osb = BrowserManager.Create(new brCreateParams { id = "osbSale", dr = year }, null);
                try
                {
                    // Columns 8 amount, 9 received, 11 outstanding; line 0 the bill, line 1 the receipt.
                    Assert.Equal(new decimal[] { 1200m, -600m, 600m }, new decimal[] {
                        osb.cols[8].allTotals.drTotal - osb.cols[8].allTotals.crTotal,
                        osb.cols[9].allTotals.drTotal - osb.cols[9].allTotals.crTotal,
                        osb.cols[11].allTotals.drTotal - osb.cols[11].allTotals.crTotal });
                    // The last out value is the cell's attribute. Bit 2 must be set on the bill
                    // line and clear on the receipt line; the line attribute is not checked.
                    uint lineAttr, billAttr, rcptAttr;
                    osb.GetAbsCellData(0, 2, out lineAttr, out billAttr);
                    osb.GetAbsCellData(1, 2, out lineAttr, out rcptAttr);
                    Assert.Equal(new uint[] { 2, 0 }, new uint[] { billAttr & 2, rcptAttr & 2 });
                }
                finally
                {
                    osb.Destroy();
                }
            }
        }
    }
}
