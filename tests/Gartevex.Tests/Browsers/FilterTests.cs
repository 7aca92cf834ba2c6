/*
 * Builds a three-row report in memory and checks how a brFilter narrows it. The checks cover text
 * conditions that ignore case, combining conditions as all-of or any-of, switching to the
 * non-matching rows, inclusive and exclusive amount ranges, the text a condition shows in the
 * dialog, the filter dialog's first condition, and reading a saved filter back. xUnit makes a new
 * instance for each test, so the constructor rebuilds the rows and Dispose destroys them, and no
 * filter carries over between tests. Rows are written record by record and closed with EndRec and
 * DoneGeneration before any filter is applied.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Forms.Browser;
using Xunit;

namespace Gartevex.Tests.Browsers
{
    // A report filter: one condition per column, all or any of them, matching or not matching.
    [Collection("Browsers")]
    public class FilterTests : IDisposable
    {
        /// <summary>
        /// Column 0 is the text "Name" and column 1 the amount. SetCell, the condition lists and
        /// cols[] all address columns by these positions. The layout is static and shared by every
        /// test instance.
        /// </summary>
        static readonly brColumnLayout layout = new brColumnLayout("test", new List<ColDef>
        {
            new ColDef(new BrColId(new Guid("5a0e7a77-0000-4000-8000-000000000011")), "Name", ColumnType.CT_STRING, 20),
            new ColDef(new BrColId(new Guid("5a0e7a77-0000-4000-8000-000000000012")), "Amount", ColumnType.CT_UAMT),
        });

        /// <summary>
        /// The report under test, rebuilt for each test by the constructor.
        /// </summary>
        LoadedBrowser data;

        public FilterTests()
        {
            data = new LoadedBrowser(new brCreateParams { id = "filter_test", dr = new dateRange(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31)) }, null);
            data.prog = new AqProgress("test", new string[] { "test" }, null, false);
            data.Init(new LoadedBrInitParams { colDef = layout });
            // Rows in order: "Rent paid" 500, "Salary" 900 and "rent received" 40, so the amounts
            // total 1440. Each row is one record holding one line.
            foreach (var r in new[] { Tuple.Create("Rent paid", 500m), Tuple.Create("Salary", 900m), Tuple.Create("rent received", 40m) })
            {
                data.BeginRec();
                data.BeginLine();
                data.SetCell(0, r.Item1);
                data.SetCell(1, r.Item2);
                data.EndLine();
            }
            // EndRec closes the last record and DoneGeneration ends generation. Both come after
            // the rows and before any ApplyFilter.
            data.EndRec();
            data.DoneGeneration();
        }

        public void Dispose()
        {
            data.Destroy();
        }

        /// <summary>
        /// Builds a filter over this report. isOr picks any-condition over all-conditions, and
        /// matching picks the records that pass over those that fail. The five trailing flags are
        /// the same in every test. Conditions are given in column order: the first is for column 0,
        /// the second for column 1.
        /// </summary>
        brFilter Filter(bool isOr, bool matching, params ColumnCondition[] conds)
        {
            return new brFilter(data, new List<ColumnCondition>(conds), isOr, matching, true, false, false, true, true);
        }

        [Fact]
        public void TextConditionIgnoresCaseAndTheShownTotalsFollowTheFilter()
        {
            // The condition keeps the text as typed for display and an upper-cased copy for
            // checking. "rent" then finds both "Rent paid" and "rent received" whatever their
            // case.
            data.filter = Filter(false, true, new ColumnCondition { type = FilterCondition.str_contains, valStrDisp = "rent", valStrCheck = "RENT" });
            data.ApplyFilter();
            Assert.Equal(2, data.numVisibleLines);
            // Shown totals count only the visible rows: 500 + 40 = 540. allTotals counts every
            // row: 500 + 900 + 40 = 1440.
            Assert.Equal(540m, data.cols[1].totals.total);
            Assert.Equal(1440m, data.cols[1].allTotals.total);
        }

        [Fact]
        public void AllConditionsOrAnyConditionAndTheNonMatchingRecords()
        {
            var rent = new ColumnCondition { type = FilterCondition.str_begins, valStrDisp = "rent", valStrCheck = "RENT" };
            var big = new ColumnCondition { type = FilterCondition.amt_gt, valAmt1 = 100m };

            // All-of on name begins with "rent" and amount > 100. "Salary" fails the text test and
            // "rent received" (40) fails the amount test.
            data.filter = Filter(false, true, rent, big);
            data.ApplyFilter();
            Assert.Equal(1, data.numVisibleLines);      // "Rent paid" only

            // Any-of lets every row through: "Rent paid" meets both conditions, "Salary" has 900 >
            // 100 and "rent received" begins with "rent".
            data.filter = Filter(true, true, rent, big);
            data.ApplyFilter();
            Assert.Equal(3, data.numVisibleLines);

            // The records that fail the all-of filter: 3 rows minus the 1 match leaves "Salary"
            // and "rent received".
            data.filter = Filter(false, false, rent, big);
            data.ApplyFilter();
            Assert.Equal(2, data.numVisibleLines);
        }

        [Fact]
        public void AmountRangeBoundsAreInclusiveOrExclusiveAsChosen()
        {
            // Range 40 to 500. amt_gele keeps both ends and amt_gtlt drops both, so the same two
            // edge values flip from true to false.
            var c = new ColumnCondition { valAmt1 = 40m, valAmt2 = 500m };
            c.type = FilterCondition.amt_gele;
            Assert.True(c.IsMet(40m, "", ColumnType.CT_UAMT));
            Assert.True(c.IsMet(500m, "", ColumnType.CT_UAMT));
            c.type = FilterCondition.amt_gtlt;
            Assert.False(c.IsMet(40m, "", ColumnType.CT_UAMT));
            Assert.False(c.IsMet(500m, "", ColumnType.CT_UAMT));
        }

        [Fact]
        public void ConditionReadsAsTheFilterDialogListsIt()
        {
            // ToString formats amounts with the open company's settings. A default CompanyInfo is
            // installed only when none is set; an existing one is left as it stands.
            if (GARTEVEX.Core.OLHelper.Company.info == null)
            {
                GARTEVEX.Core.ObjList.CompanyInfo info = new GARTEVEX.Core.ObjList.CompanyInfo();
                info.SetDefaults();
                GARTEVEX.Core.OLHelper.Company.info = info;
            }
            // As amounts show in the company, e.g. "> 50,000.00".
            Assert.Equal("> " + 50000m.uAmt(), new ColumnCondition { type = FilterCondition.amt_gt, valAmt1 = 50000m }.ToString());
            // A condition with no type chosen reads as an empty string.
            Assert.Equal("", new ColumnCondition().ToString());
        }

        [Fact]
        public void TheFilterDialogOpensWithNoConditionChosen()
        {
            TestEngine.Start();
            if (GARTEVEX.Core.OLHelper.Company.info == null)
            {
                GARTEVEX.Core.ObjList.CompanyInfo info = new GARTEVEX.Core.ObjList.CompanyInfo();
                info.SetDefaults();
                GARTEVEX.Core.OLHelper.Company.info = info;
            }
            // A date column first: its first condition with an empty date would read "= 01 Jan 1800".
            LoadedBrowser dates = new LoadedBrowser(new brCreateParams { id = "filter_dates", dr = data.prms.dr }, null);
            dates.prog = data.prog;
            dates.Init(new LoadedBrInitParams { colDef = new brColumnLayout("dates", new List<ColDef> {
                new ColDef(new BrColId(new Guid("5a0e7a77-0000-4000-8000-000000000013")), "Date", ColumnType.CT_DATE) }) });
            dates.DoneGeneration();
            using (frmEditFilter dlg = new frmEditFilter(dates))
            {
                dlg.Show();
                System.Windows.Forms.Application.DoEvents();
                // The dialog's first condition starts unset rather than at the first condition for
                // a date column.
                Assert.Equal(FilterCondition.none, dlg.condList[0].type);
            }
            // The report is destroyed after the dialog's using block has disposed the form.
            dates.Destroy();
        }

        [Fact]
        public void SavedFilterComesBackOnTheSameColumns()
        {
            // Any-of, non-matching: column 0 has no condition and column 1 has amount < 100. The
            // report is written out with objtostr and read back against the same report, so the
            // empty slot 0 must stay in place and the amount condition must stay on column 1
            // rather than move up.
            data.filter = Filter(true, false, new ColumnCondition(), new ColumnCondition { type = FilterCondition.amt_lt, valAmt1 = 100m });
            brFilter back = brFilter.strtoobj(data.filter.objtostr(), data);
            Assert.True(back.isOr);
            Assert.False(back.findMatchingRecords);
            Assert.Equal(FilterCondition.none, back.condList[0].type);
            Assert.Equal(FilterCondition.amt_lt, back.condList[1].type);
            Assert.Equal(100m, back.condList[1].valAmt1);
        }
    }
}
