/*
 * Prints a loaded report on an IPrintSurface, one page per PrintNextPage call, advancing curRow
 * and, once a band's rows and totals are out, curBand. A page is built top-down: the header at the
 * top margin, the band's column titles, then rows through PrintRow until the next line would cross
 * the footer's top. After the last row come the totals through PrintTotals, the vertical rules and
 * the footer. The state carried between calls is the band, the next screen row and a page number
 * that keeps counting across bands. That page number drives the choice of first-page and even-page
 * header and footer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Browsers.Printing;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using Gartevex.Engine.AQVars;
using Gartevex.LorroVik.Forms.Browser.Printing;
using Gartevex.Printing.VouPrn;

namespace Gartevex.Browsers.Printing
{
    /// <summary>
    /// Lays a loaded report out on pages, one band of columns at a time: all pages of band 0,
    /// then of band 1, and so on. Each page has the report header (or the first-page or
    /// even-page header), the column titles of the band, as many screen rows as fit, the totals
    /// on the last page of the band, and the footer. Units are 1/300 inch.
    /// </summary>
    public class ReportPrinter
    {
        /// <summary>
        /// Cell padding: text starts CellGap / 2 (4 units) in from each cell edge. A line is the
        /// text height plus CellGap.
        /// </summary>
        private const int CellGap = 8;

        private LoadedBrowser data;
        private ReportConfig cnf;
        private List<PrintingBand> bands;
        private IPrintSurface surface;
        private VarContext context;
        private AqFont font;
        private AqFont boldFont;
        /// <summary>
        /// This single box object is passed to every AddText call of this printer.
        /// </summary>
        private VPBoxInfo box = new VPBoxInfo();
        /// <summary>
        /// Band being printed; it moves on after the last page of a band.
        /// </summary>
        public int curBand;
        /// <summary>
        /// Next screen row to print in the current band; it goes back to 0 whenever a band starts.
        /// </summary>
        private int curRow;
        /// <summary>
        /// Pages printed so far, counted over all bands.
        /// </summary>
        private int pageNum;

        public ReportPrinter(LoadedBrowser data, ReportConfig cnf, List<PrintingBand> bands, IPrintSurface surface, int pageCount)
        {
            this.data = data;
            this.cnf = cnf;
            this.bands = bands;
            this.surface = surface;
            this.context = new VarContext();
            this.context.SetDateRange(data.prms.dr);
            this.context.SetReportName(data.VisibleTitle);
            this.context.PageCount = pageCount;
            // A font size of 0 or less falls back to 9 point.
            this.font = new AqFont("Arial", cnf.fontSize > 0 ? cnf.fontSize : 9);
            // The bold copy is used for column titles, totals, fold rows, lookup lines and cells
            // marked bold.
            this.boldFont = this.font.GetCopy();
            this.boldFont.IsBold = true;
            this.curBand = 0;
            this.curRow = 0;
            this.pageNum = 0;
        }

        /// <summary>
        /// Continues with the first page of band (the pages before it are skipped).
        /// </summary>
        public void JumpToBand(int band)
        {
            // pageNum is kept, so the next page is numbered after the last one printed. A band at
            // or past the end makes the next PrintNextPage return false without drawing.
            this.curBand = band;
            this.curRow = 0;
        }

        public bool PrintNextPage(Graphics g)
        {
            // Points the surface at this page's Graphics before drawing; the result tells whether
            // another page follows.
            this.surface.SetDC(g);
            return this.PrintNextPage();
        }

        /// <summary>
        /// Prints the next page; false when it was the last page of the last band.
        /// </summary>
        public bool PrintNextPage()
        {
            // With no bands, or after the last one, nothing is drawn.
            if (this.curBand >= this.bands.Count)
            {
                return false;
            }
            PrintingBand band = this.bands[this.curBand];
            this.pageNum++;
            this.context.PageNum = this.pageNum;
            // BandNum is 1-based, and it is -1 when there is only one band.
            this.context.BandNum = (this.bands.Count > 1) ? this.curBand + 1 : -1;
            // Only the very first page overall counts as first, because pageNum is not reset per
            // band.
            this.context.OnFirstHeader = (this.pageNum == 1);

            int left = this.cnf.margineLeft;
            // width is the printable width between the margins, used for header and footer. The
            // table takes the sum of its columns' print widths, which can be smaller or larger.
            int width = this.cnf.prWidth - this.cnf.margineLeft - this.cnf.margineRight;
            int y = this.cnf.margineTop;
            int bottom = this.cnf.prHeight - this.cnf.margineBottom;
            // Every row uses this one height: the text height of "Ag", which has both a capital
            // and a descender, plus CellGap.
            int lineHeight = this.surface.GetTextHeight("Ag", width, this.font) + CellGap;

            this.surface.BeginPage(this.cnf.prWidth, this.cnf.prHeight);

            HeaderFooter header = this.GetHeader();
            if (header != null)
            {
                header.ComputeHeight();
                HdrFtrPrinter.Print(header, this.surface, this.context, left, y, width);
                // The header's computed height pushes the column titles down.
                y += header.height;
            }
            HeaderFooter footer = this.GetFooter();
            if (footer != null)
            {
                footer.ComputeHeight();
                // The footer height comes off bottom before any row is placed, so rows stop above
                // it. The footer is later printed starting at that reduced bottom.
                bottom -= footer.height;
            }

            int bandWidth = 0;
            foreach (int c in band.ColIndex)
            {
                bandWidth += this.data.config.colCnf[c].prnWidth;
            }
            int tableTop = y;
            // The title background spans only this band's columns, using bandWidth rather than the
            // page width.
            this.surface.TitleRect(left, y, bandWidth, lineHeight);
            int x = left;
            foreach (int c in band.ColIndex)
            {
                int w = this.data.config.colCnf[c].prnWidth;
                this.surface.AddText(this.data.cols[c].title, this.boldFont, Color.Black, x + CellGap / 2, y + CellGap / 2, w - CellGap, lineHeight - CellGap, ToAlignment(this.data.cols[c].alignment), 0, this.box);
                x += w;
            }
            y += lineHeight;
            if (this.cnf.HrzLines)
            {
                this.surface.DrawLine(left, y, left + bandWidth, y);
            }

            bool bandDone = false;
            // A line is printed only if it ends at or before bottom. Example: bottom 3000,
            // lineHeight 50, y 2960 gives 3010, which is past 3000, so the page ends and that line
            // waits for the next page.
            while (y + lineHeight <= bottom)
            {
                if (this.curRow < this.data.numVisibleLines)
                {
                    this.PrintRow(band, this.curRow, left, y, lineHeight);
                    this.curRow++;
                    y += lineHeight;
                    if (this.cnf.HrzLines)
                    {
                        this.surface.DrawLine(left, y, left + bandWidth, y);
                    }
                    continue;
                }
                // All rows are out: the totals close the band.
                if (this.data.nLinesTotals > 0)
                {
                    this.surface.TotalRect(left, y, bandWidth, lineHeight);
                    this.PrintTotals(band, left, y, lineHeight);
                    y += lineHeight;
                }
                // The band ends only once its totals are on a page, or when there are none. If the
                // rows fill a page exactly, the next page carries just the titles and the totals.
                bandDone = true;
                break;
            }
            if (this.cnf.VertLines)
            {
                x = left;
                // Vertical rules run from the top of the column titles down to the last line
                // drawn, at the left edge and after each column.
                this.surface.DrawLine(x, tableTop, x, y);
                foreach (int c in band.ColIndex)
                {
                    x += this.data.config.colCnf[c].prnWidth;
                    this.surface.DrawLine(x, tableTop, x, y);
                }
            }
            if (footer != null)
            {
                // The footer is drawn last, in the space reserved below the rows.
                HdrFtrPrinter.Print(footer, this.surface, this.context, left, bottom, width);
            }
            this.surface.EndPage();

            // After a finished band, the next call starts the following band on a fresh page.
            // False is returned only with the last page of the last band.
            if (bandDone)
            {
                this.curBand++;
                this.curRow = 0;
                return this.curBand < this.bands.Count;
            }
            return true;
        }

        /// <summary>
        /// A separate first-page header wins on page 1, then a separate even header on even page
        /// numbers, else the normal header. A null result takes no space.
        /// </summary>
        private HeaderFooter GetHeader()
        {
            if (this.pageNum == 1 && ReportStationary.HasDifferentFirstPageHeader && ReportStationary.FirstHeader != null)
            {
                return ReportStationary.FirstHeader;
            }
            if (this.pageNum % 2 == 0 && ReportStationary.HasDifferentEvenHeader && ReportStationary.EvenHeader != null)
            {
                return ReportStationary.EvenHeader;
            }
            return ReportStationary.Header;
        }

        private HeaderFooter GetFooter()
        {
            // Footers have no first-page variant: only even pages can get a separate one.
            if (this.pageNum % 2 == 0 && ReportStationary.HasDifferentEvenFooter && ReportStationary.EvenFooter != null)
            {
                return ReportStationary.EvenFooter;
            }
            return ReportStationary.Footer;
        }

        private static HorizontalAlignment ToAlignment(ColumnAlignment a)
        {
            // Any alignment other than right or center prints left.
            switch (a)
            {
                case ColumnAlignment.right:
                    return HorizontalAlignment.Right;
                case ColumnAlignment.center:
                    return HorizontalAlignment.Center;
                default:
                    return HorizontalAlignment.Left;
            }
        }

        /// <summary>
        /// One screen row: a data line (cells as shown on screen, a split column in two halves, a
        /// line with a lookup text as that text), or a fold line (its titles and totals).
        /// </summary>
        private void PrintRow(PrintingBand band, int row, int left, int y, int lineHeight)
        {
            ScreenRowType type;
            int index;
            // For a data row, index is the visible data row. For a fold row, it is the position in
            // folds.list.
            this.data.GetScreenRowType(row, out type, out index);
            int x = left;
            if (type == ScreenRowType.DataRow)
            {
                // Bit 0x100 (BrAttrIds.HasGrouping) marks a title line. Its lineLookup text is
                // printed bold across the whole band width, and a missing entry prints empty.
                if ((this.data.GetVisibleRowAttribs(index) & 0x100u) != 0)
                {
                    string s;
                    this.data.lineLookup.TryGetValue(this.data.GetLineIndex(index), out s);
                    int w = 0;
                    foreach (int c in band.ColIndex)
                    {
                        w += this.data.config.colCnf[c].prnWidth;
                    }
                    this.surface.AddText(s ?? "", this.boldFont, Color.Black, x + CellGap / 2, y + CellGap / 2, w - CellGap, lineHeight - CellGap, HorizontalAlignment.Left, 0, this.box);
                    return;
                }
                foreach (int c in band.ColIndex)
                {
                    int w = this.data.config.colCnf[c].prnWidth;
                    string str, strl, strr;
                    ColumnAlignment align;
                    uint la, ca;
                    this.data.GetAbsCellStrings(index, c, out str, out strl, out strr, out align, out la, out ca);
                    // Bit 2 of the cell attribute selects the bold font.
                    AqFont f = ((ca & 2u) != 0) ? this.boldFont : this.font;
                    // A null str means a split column: strl and strr each get half the width, both
                    // right-aligned. With w 300 the left text starts at x + 4 and the right at x +
                    // 154, each 142 wide.
                    if (str == null)
                    {
                        this.surface.AddText(strl ?? "", f, Color.Black, x + CellGap / 2, y + CellGap / 2, w / 2 - CellGap, lineHeight - CellGap, HorizontalAlignment.Right, 0, this.box);
                        this.surface.AddText(strr ?? "", f, Color.Black, x + w / 2 + CellGap / 2, y + CellGap / 2, w / 2 - CellGap, lineHeight - CellGap, HorizontalAlignment.Right, 0, this.box);
                    }
                    else
                    {
                        // Lines of a tree are indented by their depth (top byte of the cell attribute).
                        int indent = (int)((ca & 0xF000000u) >> 24) * 3 * CellGap;
                        // The mask keeps bits 24 to 27, so depth runs from 0 to 15. At depth 2 the
                        // text moves 2 * 3 * 8 = 48 units right and loses the same width.
                        this.surface.AddText(str, f, Color.Black, x + CellGap / 2 + indent, y + CellGap / 2, w - CellGap - indent, lineHeight - CellGap, ToAlignment(align), 0, this.box);
                    }
                    x += w;
                }
                return;
            }
            // Fold title, collapsed fold and fold totals rows print each column's fold total.
            if (type == ScreenRowType.ExpandedFoldTitle || type == ScreenRowType.ColapsedFold || type == ScreenRowType.ExpandedFoldTotals)
            {
                BrFold fold = this.data.folds.list[index];
                foreach (int c in band.ColIndex)
                {
                    int w = this.data.config.colCnf[c].prnWidth;
                    string s = FoldTotalString(fold.totals[c], c);
                    // Where a column has no total, title and collapsed rows fall back to the
                    // fold's cell text, while the totals row leaves the column empty.
                    if (s == null && fold.cells[c] != null && type != ScreenRowType.ExpandedFoldTotals)
                    {
                        // A current-title cell gets the fold's record count appended, for example
                        // "North (12)".
                        s = fold.cells[c].str + (fold.cells[c].type == FoldCellType.curTitle ? " (" + fold.recCount + ")" : "");
                    }
                    // Fold rows are indented by fold.indent * 24 units. Totals align right;
                    // fallback texts and columns with no total type align left.
                    this.surface.AddText(s ?? "", this.boldFont, Color.Black, x + CellGap / 2 + fold.indent * 3 * CellGap, y + CellGap / 2, w - CellGap - fold.indent * 3 * CellGap, lineHeight - CellGap, (s != null && fold.totals[c].totalType != TotalType.none) ? HorizontalAlignment.Right : HorizontalAlignment.Left, 0, this.box);
                    x += w;
                }
            }
        }

        private string FoldTotalString(RunningTotal t, int c)
        {
            // Null means no total for the column, which PrintRow takes as the cue to use the cell
            // text. The signed kinds print debit minus credit, so 500 debit and 200 credit format
            // 300.
            switch (t.totalType)
            {
                case TotalType.integer:
                    return t.itotal.ToString();
                case TotalType.uamt:
                    return t.total.uAmt();
                case TotalType.uqty:
                    return t.total.uQty(this.data.cols[c].numDecPoints);
                case TotalType.samt:
                    return (t.drTotal - t.crTotal).sAmt();
                case TotalType.sqty:
                    return (t.drTotal - t.crTotal).sQty(this.data.cols[c].numDecPoints);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The report totals, in the same form as the totals row on screen.
        /// </summary>
        private void PrintTotals(PrintingBand band, int left, int y, int lineHeight)
        {
            int x = left;
            foreach (int c in band.ColIndex)
            {
                int w = this.data.config.colCnf[c].prnWidth;
                string str, tl, tr, bl, br;
                this.data.GetTotalStrings(this.data.cols[c].totals, c, out str, out tl, out tr, out bl, out br);
                // A column that gives neither a plain total nor split totals is left blank in the
                // totals line.
                if (str != null)
                {
                    this.surface.AddText(str, this.boldFont, Color.Black, x + CellGap / 2, y + CellGap / 2, w - CellGap, lineHeight - CellGap, HorizontalAlignment.Right, 0, this.box);
                }
                else if (tl != null || tr != null)
                {
                    // Split columns: the net on its side (the sums of both sides are on screen).
                    this.surface.AddText(bl ?? "", this.boldFont, Color.Black, x + CellGap / 2, y + CellGap / 2, w / 2 - CellGap, lineHeight - CellGap, HorizontalAlignment.Right, 0, this.box);
                    this.surface.AddText(br ?? "", this.boldFont, Color.Black, x + w / 2 + CellGap / 2, y + CellGap / 2, w / 2 - CellGap, lineHeight - CellGap, HorizontalAlignment.Right, 0, this.box);
                }
                x += w;
            }
        }
    }
}
