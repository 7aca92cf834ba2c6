/*
 * Tests build a LoadedBrowser by hand and check what it reports. Each test follows one order:
 * construct it with an id and a date range, give it an AqProgress, Init it with a column layout,
 * write records with BeginRec, BeginLine, SetCell, EndLine and EndRec, then call DoneGeneration
 * before reading, sorting or folding. Load does this for the shared three-column layout and keeps
 * the browser in data. Name reads a data row back by its screen position, and Dispose destroys
 * whichever browser the test left in data.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using Xunit;

namespace Gartevex.Tests.Browsers
{
    // The report engine (LoadedBrowser) on lines written in memory, as a report writes them:
    // totals, sorting, folding and filtering, with no company open. One collection for all
    // report tests: reports keep their settings in the shared user configuration.
    [Collection("Browsers")]
    public class BrowserEngineTests : IDisposable
    {
        /// <summary>
        /// Name, Amount and Count are columns 0, 1 and 2 wherever this layout is used. The fixed
        /// ids let the computed-column test name Amount in an expression, and let another layout
        /// reuse the Amount definition.
        /// </summary>
        static readonly brColumnLayout layout = new brColumnLayout("test", new List<ColDef>
        {
            new ColDef(new BrColId(new Guid("5a0e7a77-0000-4000-8000-000000000001")), "Name", ColumnType.CT_STRING, 20),
            new ColDef(new BrColId(new Guid("5a0e7a77-0000-4000-8000-000000000002")), "Amount", ColumnType.CT_SAMT),
            new ColDef(new BrColId(new Guid("5a0e7a77-0000-4000-8000-000000000003")), "Count", ColumnType.CT_INT),
        });

        LoadedBrowser data;

        /// <summary>
        /// Takes name and amount in turn, so Load("a", 100m, "b", -30m) writes two one-line
        /// records. An odd count, or a value of another type, throws at rows[i + 1] or at the
        /// casts. Count is 1 on each line, so its total counts the lines.
        /// </summary>
        LoadedBrowser Load(params object[] rows)
        {
            data = new LoadedBrowser(new brCreateParams { id = "engine_test", dr = new dateRange(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31)) }, null);
            data.prog = new AqProgress("test", new string[] { "test" }, null, false);
            data.Init(new LoadedBrInitParams { colDef = layout });
            for (int i = 0; i < rows.Length; i += 2)
            {
                data.BeginRec();
                data.BeginLine();
                data.SetCell(0, (string)rows[i]);
                data.SetCell(1, (decimal)rows[i + 1]);
                data.SetCell(2, 1);
                data.EndLine();
            }
            data.EndRec();
            data.DoneGeneration();
            return data;
        }

        /// <summary>
        /// Fails unless the screen row is a data row rather than a fold title, then reads column 0
        /// of the line it maps to. Screen rows shift as folds collapse or expand.
        /// </summary>
        string Name(int screenRow)
        {
            ScreenRowType type;
            int line;
            data.GetScreenRowType(screenRow, out type, out line);
            Assert.Equal(ScreenRowType.DataRow, type);
            uint la, ca;
            return data.GetAbsCellString(line, 0, out la, out ca);
        }

        public void Dispose()
        {
            if (data != null)
                data.Destroy();
        }

        [Fact]
        public void SignedTotalsKeepDebitAndCreditApartAndSkipCellsMarkedNoEffect()
        {
            // Debits and credits are totalled apart: 100 + 50 = 150 of debit, and -30 counts as 30
            // of credit rather than lowering the debit.
            Load("a", 100m, "b", -30m, "c", 50m);
            // This extra record carries 1000 and no Count cell, so neither drTotal nor itotal
            // moves; itotal stays at the three lines Load wrote.
            data.BeginRec();
            data.BeginLine();
            data.SetCell(1, 1000m, 8u);   // e.g. a cancelled voucher shown: no effect on totals
            data.EndLine();
            data.EndRec();

            Assert.Equal(150m, data.cols[1].allTotals.drTotal);
            Assert.Equal(30m, data.cols[1].allTotals.crTotal);
            Assert.Equal(3, data.cols[2].allTotals.itotal);
        }

        [Fact]
        public void SortingOrdersRecordsIgnoringCaseAndASecondClickReverses()
        {
            Load("b", 1m, "A", 2m, "c", 3m);
            data.sortOpt.AddColumn(0);
            data.SortData();
            Assert.Equal(new[] { "A", "b", "c" }, new[] { Name(0), Name(1), Name(2) });

            // Adding the same column again reverses its direction rather than adding a second
            // ascending key, so the order turns to c, b, A.
            data.sortOpt.AddColumn(0);
            data.SortData();
            Assert.Equal(new[] { "c", "b", "A" }, new[] { Name(0), Name(1), Name(2) });
        }

        [Fact]
        public void FoldsGroupSortedRecordsByFirstLetterWithTheirTotals()
        {
            Load("Banana", 5m, "apple", 10m, "Avocado", -4m);
            data.sortOpt.AddColumn(0);
            // FT_U1CHAR groups the sorted records by their first character in upper case: apple
            // and Avocado go under A, and Banana under B.
            data.sortOpt.cols[0].foldtype = FoldType.FT_U1CHAR;
            data.SortData();

            Assert.Equal(2, data.folds.list.Count);
            BrFold a = data.folds.list[0], b = data.folds.list[1];
            Assert.Equal("A", a.title);
            Assert.Equal(2, a.recCount);
            // A fold's totals are only its own records': 10 of debit from apple and 4 of credit
            // from Avocado.
            Assert.Equal(10m, a.totals[1].drTotal);
            Assert.Equal(4m, a.totals[1].crTotal);
            Assert.Equal(1, b.recCount);

            // Collapsed folds show one line each; expanding the first shows its two records.
            Assert.Equal(2, data.numVisibleLines);
            data.ExpandFold(0);
            // The expanded fold shows a title line plus its two records, and the collapsed B shows
            // one line: 1 + 2 + 1 = 4.
            Assert.Equal(4, data.numVisibleLines);
            ScreenRowType type;
            int index;
            data.GetScreenRowType(0, out type, out index);
            Assert.Equal(ScreenRowType.ExpandedFoldTitle, type);
            // apple comes before Avocado, so case is ignored; by plain character codes, Avocado
            // would lead.
            Assert.Equal("apple", Name(1));
            Assert.Equal("Avocado", Name(2));
            data.GetScreenRowType(3, out type, out index);
            Assert.Equal(ScreenRowType.ColapsedFold, type);
        }

        [Fact]
        public void ExpandedFoldsAreFoundAgainAfterTheDataIsSortedAgain()
        {
            Load("apple", 1m, "Banana", 2m);
            data.sortOpt.AddColumn(0);
            data.sortOpt.cols[0].foldtype = FoldType.FT_U1CHAR;
            data.SortData();
            // Only the B fold is expanded. SortData builds the folds again, and SaveFolds before
            // it with RestoreFolds after it carry that state across.
            data.ExpandFold(1);
            data.SaveFolds();
            data.SortData();
            data.RestoreFolds();
            Assert.False(data.folds.list[0].isExpanded);
            Assert.True(data.folds.list[1].isExpanded);
        }

        [Fact]
        public void DatesNeverSetAndCellsKeptEmptyWithGuidEmptyShowBlank()
        {
            data = new LoadedBrowser(new brCreateParams { id = "engine_test", dr = new dateRange(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31)) }, null);
            data.prog = new AqProgress("test", new string[] { "test" }, null, false);
            data.Init(new LoadedBrInitParams { colDef = new brColumnLayout("test", new List<ColDef>
            {
                new ColDef(new BrColId(new Guid("5a0e7a77-0000-4000-8000-000000000004")), "Type", ColumnType.CT_VOUTYPE),
                new ColDef(new BrColId(new Guid("5a0e7a77-0000-4000-8000-000000000005")), "Date", ColumnType.CT_DATE),
                new ColDef(new BrColId(new Guid("5a0e7a77-0000-4000-8000-000000000006")), "Closed On", ColumnType.CT_DATE),
            }) });
            data.BeginRec();
            data.BeginLine();
            // Guid.Empty with 0u in the type and Date columns, and DataBase.MinDate in Closed On,
            // leave each of the three cells reading back as empty text.
            data.SetCell(0, Guid.Empty, 0u);
            data.SetCell(1, Guid.Empty, 0u);
            data.SetCell(2, GARTEVEX.Core.Database.DataBase.MinDate);
            data.EndLine();
            data.EndRec();
            data.DoneGeneration();
            uint la, ca;
            Assert.Equal("", data.GetAbsCellString(0, 0, out la, out ca));
            Assert.Equal("", data.GetAbsCellString(0, 1, out la, out ca));
            Assert.Equal("", data.GetAbsCellString(0, 2, out la, out ca));
        }

        [Fact]
        public void AComputedColumnCanUseAComputedColumnListedAfterIt()
        {
            data = new LoadedBrowser(new brCreateParams { id = "engine_compcol", dr = new dateRange(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31)) }, null);
            data.prog = new AqProgress("test", new string[] { "test" }, null, false);
            // A column is named by its id in brackets, and an expression's parts are separated by
            // tabs.
            string amount = "[5a0e7a77-0000-4000-8000-000000000002]";
            compColDef twice = new compColDef { title = "Twice", expr = amount + "\t+\t" + amount };
            // Thrice is listed before Twice yet uses it. The two become columns 3 and 4, after the
            // layout's three, in list order.
            data.compCols.list.Add(new compColDef { title = "Thrice", expr = "[" + twice.id + "]\t+\t" + amount });
            data.compCols.list.Add(twice);
            data.Init(new LoadedBrInitParams { colDef = layout });
            data.BeginRec();
            data.BeginLine();
            data.SetCell(1, 5m);
            data.EndLine();
            data.EndRec();
            data.DoneGeneration();
            // With Amount at 5, Twice = 5 + 5 = 10 and Thrice = 10 + 5 = 15. So column 3 holds 15
            // and column 4 holds 10.
            Assert.Equal(new object[] { 15m, 10m }, new[] { data.GetAbsCellData(0, 3), data.GetAbsCellData(0, 4) });
        }

        [Fact]
        public void AnotherColumnLayoutDropsTheFilterAndKeepsTheSettingsOfTheFirst()
        {
            var dr = new dateRange(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31));
            // The other layout holds only Amount, which is column 0 there.
            var other = new brColumnLayout("other", new List<ColDef> { layout.coldef[1] });
            data = new LoadedBrowser(new brCreateParams { id = "engine_layout", dr = dr }, null);
            data.prog = new AqProgress("test", new string[] { "test" }, null, false);
            data.Init(new LoadedBrInitParams { colDef = layout });
            data.config.colCnf[0].pixWidth = 123;
            // The second condition keeps amounts above 50. Had it survived the change of layout,
            // only the 100 line would show, not 2 lines.
            data.filter = new brFilter(data, new List<ColumnCondition> { new ColumnCondition(), new ColumnCondition { type = FilterCondition.amt_gt, valAmt1 = 50m } }, false, true, true, false, false, true, true);
            data.SaveFilter();      // as RegenerateData does before the report is generated again

            data.Init(new LoadedBrInitParams { colDef = other });
            foreach (decimal amt in new[] { 10m, 100m })
            {
                data.BeginRec();
                data.BeginLine();
                data.SetCell(0, amt);
                data.EndLine();
            }
            data.EndRec();
            data.DoneGeneration();
            Assert.Null(data.filter);
            Assert.Equal(2, data.numVisibleLines);

            // Returning to the first layout brings back the width set on its Name column earlier.
            data.Init(new LoadedBrInitParams { colDef = layout });
            Assert.Equal(123, data.config.colCnf[0].pixWidth);
        }

        [Fact]
        public void RecordsOfSeveralLinesMoveTogetherWhenSorted()
        {
            Load("b", 1m);
            data.BeginRec();
            data.BeginLine();
            data.SetCell(0, "a");
            data.EndLine();
            data.BeginLine();
            data.SetCell(0, "z second line of a");
            data.EndLine();
            data.EndRec();
            data.DoneGeneration();
            data.sortOpt.AddColumn(0);
            data.SortData();
            // The two-line record sorts by its first line, a, and its second line stays with it,
            // though "z second line of a" alone would come after b.
            Assert.Equal(new[] { "a", "z second line of a", "b" }, new[] { Name(0), Name(1), Name(2) });
        }
    }
}
