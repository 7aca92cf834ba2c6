/*
 * Prints a five-row report (name and count) through ReportPrinter onto a recording Surface instead
 * of a printer, then checks which texts land on which page. The page is 600 by 192 with no margins
 * and empty header and footers. At 48 per line, page 1 holds the titles and rows 1 to 3, and page
 * 2 holds the titles again, rows 4 and 5 and the totals. Dispose destroys the report and resets
 * ReportStationary, because the test replaces its static header and footers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.Browsers.Printing;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Browsers.Printing;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Forms.Browser.Printing;
using Gartevex.Printing.VouPrn;
using Xunit;

namespace Gartevex.Tests.Browsers
{
    // A report printed: rows flow over as many pages as they need, each page repeating the
    // column titles, and the band ends when its rows are out.
    [Collection("Browsers")]
    public class ReportPrinterTests : IDisposable
    {
        // Records the texts drawn, with their page; every text line is 40 units high.
        class Surface : IPrintSurface
        {
            /// <summary>
            /// Each drawn text is paired with the page it fell on, so asserts can name the page.
            /// </summary>
            public List<KeyValuePair<int, string>> texts = new List<KeyValuePair<int, string>>();
            /// <summary>
            /// BeginPage increments this before anything is drawn, so the first page is 1 and the
            /// final value is the page count.
            /// </summary>
            public int page;
            public void BeginPage(int width, int height) { page++; }
            public void EndPage() { }
            public void AddText(string text, AqFont font, Color col, int x, int y, int width, int height, HorizontalAlignment alignment, int borderGap, VPBoxInfo box) { texts.Add(new KeyValuePair<int, string>(page, text)); }
            public void AddBox(int x, int y, int w, int h, VPBoxInfo box) { }
            /// <summary>
            /// A fixed height makes the layout independent of any font measurement.
            /// </summary>
            public int GetTextHeight(string text, int width, AqFont font) { return 40; }
            public void AddImage(Image img, Rectangle rect) { }
            public void AddImage(Image img, Rectangle rect, HorizontalAlignment alignment) { }
            public void DrawLine(int x1, int y1, int x2, int y2) { }
            public void TitleRect(int x, int y, int width, int height) { }
            public void TotalRect(int x, int y, int width, int height) { }
            public void SelectionRect(int x, int y, int width, int height) { }
            public void AlternateRect(int x, int y, int width, int height) { }
            public void SetDC(Graphics gr) { }
        }

        LoadedBrowser data;

        public void Dispose()
        {
            if (data != null)
                data.Destroy();
            ReportStationary.Reset();
        }

        [Fact]
        public void RowsFlowOverPagesUnderRepeatedTitles()
        {
            data = new LoadedBrowser(new brCreateParams { id = "print_test", dr = new dateRange(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31)) }, null);
            data.prog = new AqProgress("test", new string[] { "test" }, null, false);
            data.Init(new LoadedBrInitParams
            {
                colDef = new brColumnLayout("test", new List<ColDef>
                {
                    new ColDef(new BrColId(new Guid("5a0e7a77-0000-4000-8000-000000000021")), "Name", ColumnType.CT_STRING, 20),
                    new ColDef(new BrColId(new Guid("5a0e7a77-0000-4000-8000-000000000022")), "Count", ColumnType.CT_INT),
                })
            });
            // Rows "row1" to "row5" with counts 1 to 5, so the count total is 15.
            for (int i = 1; i <= 5; i++)
            {
                data.BeginRec();
                data.BeginLine();
                data.SetCell(0, "row" + i);
                data.SetCell(1, i);
                data.EndLine();
            }
            data.EndRec();
            data.DoneGeneration();
            // Print widths of 300 + 200 = 500 fit within the 600-wide page.
            data.config.colCnf[0].prnWidth = 300;
            data.config.colCnf[1].prnWidth = 200;

            // No header or footer; lines are 48 high (text 40 and the gap), so a 192 high page
            // holds the titles and three rows.
            ReportStationary.Header = new HeaderFooter();
            ReportStationary.FirstHeader = new HeaderFooter();
            ReportStationary.Footer = new HeaderFooter();
            // The page variables (year, page count) read the open company's accounting year.
            if (GARTEVEX.Core.OLHelper.Company.info == null)
            {
                GARTEVEX.Core.ObjList.CompanyInfo info = new GARTEVEX.Core.ObjList.CompanyInfo();
                info.SetDefaults();
                info.startMonth = 3;
                GARTEVEX.Core.OLHelper.Company.info = info;
            }
            // A year is set only when none is configured, so an existing setting is kept.
            if (GARTEVEX.Core.OLHelper.UserConfigManager.config.curYear == 0)
                GARTEVEX.Core.OLHelper.UserConfigManager.config.curYear = 2024;
            // A height of 192 = 4 × 48: one title line and three row lines.
            ReportConfig cnf = new ReportConfig { prWidth = 600, prHeight = 192, margineLeft = 0, margineTop = 0, margineRight = 0, margineBottom = 0, fontSize = 9 };
            // A single band printing both columns, in order 0 then 1.
            PrintingBand band = new PrintingBand();
            band.ColIndex.Add(0);
            band.ColIndex.Add(1);
            Surface surface = new Surface();
            ReportPrinter pr = new ReportPrinter(data, cnf, new List<PrintingBand> { band }, surface, 1);

            // The first call prints page 1 and returns true because rows remain. The second prints
            // page 2 and returns false because the band has run out of rows.
            Assert.True(pr.PrintNextPage());
            Assert.False(pr.PrintNextPage());
            Assert.Equal(2, surface.page);
            Assert.Contains(new KeyValuePair<int, string>(1, "row3"), surface.texts);
            Assert.Contains(new KeyValuePair<int, string>(2, "row4"), surface.texts);
            Assert.Contains(new KeyValuePair<int, string>(2, "Name"), surface.texts);
            // The totals close the band on its last page.
            Assert.Contains(new KeyValuePair<int, string>(2, "15"), surface.texts);
        }
    }
}
