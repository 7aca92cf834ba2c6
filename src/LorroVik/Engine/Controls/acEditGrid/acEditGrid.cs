/*
 * Draws and drives a scrollable, sortable grid over an IGridData source, painting rows, header and
 * footer itself on the PanRows panel. Init takes the data and optional saved state; ValidateConfig
 * and BuildVisibleColumns turn the GridConfig into display order and pixel offsets; CountsChanged
 * sizes the panel and scroll bars before painting. Mouse and key handlers move the cursor through
 * ChangeSelection, which commits any open in-place edit, clamps the target and keeps it on screen.
 * Display rows differ from data rows only while a search filter is active, and RowIndex and
 * DisplayRow convert between the two, so calls into data take converted indices.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.Core.OLHelper;
using Gartevex.Core.Common;
using Gartevex.UI.other;

namespace Gartevex.LorroVik.Engine.Controls.acEditGrid
{
    public partial class acEditGrid : UserControl, ITextUpdater, IChildCtrlFinder, IIdhRectProvider
    {
        #region ----------- Events ------------

        /// <summary>
        /// Raised at the end of every ChangeSelection, whether the move came from the user or from
        /// code such as SortData; aqValueChangedByUser fires only for moves made with byUser true.
        /// </summary>
        public event ValueChanged aqValueChanged;
        public event ValueChanged aqValueChangedByUser;
        public event EngineStateChangeEvent aqSortOrderChanged;
        /// <summary>
        /// The handler decides whether an edited value is stored; TrySetCellData returns false when
        /// no handler is attached, so in-place edits cannot be committed without one.
        /// </summary>
        public event CanSetEDData aqSetData;
        public event ColumnHeaderClicked aqHeaderClicked;
        /// <summary>
        /// Called for each painted row with the left strip that is aqCusPaintWidht pixels wide.
        /// </summary>
        public event PaintCusArea aqPaintCusArea;
        public event CusAreaClick aqCusAreaClick;
        public event ExportCustom aqExpCustomTitle;
        public event ExportCustom aqExpCustomDataRow;
        public event ExportCustom aqExpCustomTotals;
        public event egFocusChanged FldGotFocus;
        public event egFocusChanged FldLostFocus;
        /// <summary>
        /// Having any subscriber is enough to make the add-column toolbar button visible, as
        /// EnaDisToolBar shows.
        /// </summary>
        public event ValueChanged EditColumns;

        #endregion

        #region ---------- Properties --------------

        /// <summary>
        /// Read in EditGrid_Load and EnaDisToolBar: edit and editlist start in edit mode, while
        /// editlist and listedit also show the button that toggles edit mode.
        /// </summary>
        [DefaultValue(EGridType.list)]
        public EGridType aqEGType { get; set; }

        /// <summary>
        /// Lines reserved at the bottom for totals; CountsChanged subtracts them from the usable
        /// rows and DrawFooters paints that band.
        /// </summary>
        [DefaultValue(0)]
        public int numFooterLines { get; set; }

        [DefaultValue(false)]
        public bool aqMultiSelect { get; set; }

        [DefaultValue(false)]
        public bool aqErrorColumn { get; set; }

        /// <summary>
        /// Width in pixels of the custom-painted strip at the left edge; zero turns the strip and
        /// its click handling off, and ComputePixOffsets places the first column after it.
        /// </summary>
        [DefaultValue(false)]
        public int aqCusPaintWidht { get; set; }

        [DefaultValue(false)]
        public bool aqNoSort { get; set; }

        [DefaultValue(false)]
        public bool aqHideToolbar { get; set; }

        /// <summary>
        /// A value of zero is replaced with 9 in CreateFonts.
        /// </summary>
        [DefaultValue(9)]
        public int aqFontSize { get; set; }

        #endregion

        /// <summary>
        /// Sentinel column values returned by GetMousePositin for the error strip and the custom
        /// strip; both differ from -1, which means no column was hit.
        /// </summary>
        private const int COL_ERROR = -3;
        private const int COL_CUSAREA = -4;
        /// <summary>
        /// Also the minimum width of any data column in ComputePixOffsets, ChangeColWidth and
        /// cmdFitCol_Click.
        /// </summary>
        private const int error_col_width = 20;

        private IGridData data = null;
        /// <summary>
        /// TopRow is the display row drawn just under the header; LeftPixel is the horizontal
        /// scroll offset in pixels, subtracted from every column's PixOffset when drawing.
        /// </summary>
        private int TopRow = 0;
        private int LeftPixel = 0;
        /// <summary>
        /// curRow is a display row, not a data row, and can be -1 after ClearSelection; curCol is a
        /// data column index.
        /// </summary>
        private int curRow = 0;
        private int curCol = 0;
        /// <summary>
        /// MaxVisibleRows is how many rows fit between header and footer, set by CountsChanged;
        /// TotalColumnWidth is the pixel extent of the shown columns plus the left strips, set by
        /// ComputePixOffsets.
        /// </summary>
        private int MaxVisibleRows;
        private int TotalColumnWidth;

        /// <summary>
        /// Per-column width, order, hidden flag and pixel offset indexed by data column number,
        /// plus the edit direction and the colSized flag; serialized through GetConfig and
        /// SetConfig.
        /// </summary>
        private GridConfig cnf;

        static StringFormat sfLeft;
        static StringFormat sfRight;
        static StringFormat sfCenter;

        Font brFont, brFontSmall, brFontBold;

        static int textGap = 4;
        int LineHeight;
        static int CheckboxSize = 15;
        static int numHeaderLines = 1;

        private bool HasFocus;
        private string searchText;
        /// <summary>
        /// Built from the search text; null means no active search, which turns off match
        /// highlighting, match counting and filtering.
        /// </summary>
        private ComboSearchCondition sc;
        private List<LccDef> lcc;
        public bool HighlightOnNoFocus;
        private bool HasProperSize;
        /// <summary>
        /// orderedCols holds every data column index sorted by Order; visibleCols is the subset
        /// that is not hidden and is allowed by the GST setting.
        /// </summary>
        private List<int> orderedCols;
        private List<int> visibleCols;
        /// <summary>
        /// Eight sort keys with slot 0 as the primary; -1 marks an unused slot, and isDescending
        /// runs in parallel with it.
        /// </summary>
        private int[] sortCol;
        private bool[] isDescending;
        private bool HasNoColumns;
        private Rectangle cellrect;
        /// <summary>
        /// Column-border drag state: the column being resized and the mouse X that the applied
        /// width change has caught up with.
        /// </summary>
        private bool isDraggingColBroder;
        private int dragStartXPos;
        private int dragCol;
        /// <summary>
        /// Quick-search state: qsAlive stays true while typed characters are being collected into
        /// qsString, until qsTimer fires or the selection changes.
        /// </summary>
        private bool qsAlive;
        private string qsString;
        /// <summary>
        /// isEditingCell means the in-place editor or a checkbox cell is open; isEditMode means the
        /// grid accepts edits at all.
        /// </summary>
        private bool isEditingCell;
        private bool isEditMode;
        private bool isSingleClickEdit;
        private Rectangle footerrect;
        private Rectangle headerrect;
        /// <summary>
        /// Display rows that are highlighted; while a filter is active these are positions in the
        /// filtered list, not data rows.
        /// </summary>
        public HashSet<int> SelectedLines;
        private int matchCount;
        /// <summary>
        /// Data row numbers that pass the search filter, in ascending order; null means no filter,
        /// so display rows equal data rows.
        /// </summary>
        private List<int> FilteredIndices;

        static acEditGrid()
        {
            // Shared formats with no wrapping, so long text is clipped to its cell, and with text
            // centred vertically in the line.
            sfLeft = new StringFormat(StringFormatFlags.NoWrap);
            sfLeft.Alignment = StringAlignment.Near;
            sfLeft.LineAlignment = StringAlignment.Center;

            sfRight = new StringFormat(StringFormatFlags.NoWrap);
            sfRight.Alignment = StringAlignment.Far;
            sfRight.LineAlignment = StringAlignment.Center;

            sfCenter = new StringFormat(StringFormatFlags.NoWrap);
            sfCenter.Alignment = StringAlignment.Center;
            sfCenter.LineAlignment = StringAlignment.Center;
        }

        public acEditGrid()
        {
            InitializeComponent();
            // Stays disabled until Init supplies data.
            this.Enabled = false;

            this.GotFocus += this.acEditGrid_GotFocus;
            PanRows.GotFocus += this.PanRows_GotFocus;
            PanRows.LostFocus += this.PanRows_LostFocus;
            
            curRow = 0;
            curCol = 0;
            TopRow = 0;
            LeftPixel = 0;

            sc = null;
            // All eight sort slots start empty and ascending.
            sortCol = new int[8];
            for (int i = 0; i < 8; i++)
                sortCol[i] = -1;

            isDescending = new bool[8];
            for (int i = 0; i < 8; i++)
                isDescending[i] = false;

            this.SelectedLines = new HashSet<int>();

        }

        private void PanRows_LostFocus(object sender, EventArgs e)
        {
            if (this.FldLostFocus != null)
                this.FldLostFocus(this);
            // HasFocus selects focused or unfocused colours in DrawCell, DrawHeaders and
            // DrawFooters, so the panel is repainted on every change.
            HasFocus = PanRows.Focused;
            PanRows.Invalidate();
        }

        private void PanRows_GotFocus(object sender, EventArgs e)
        {
            if (this.FldGotFocus != null)
                this.FldGotFocus(this);
            HasFocus = PanRows.Focused;
            PanRows.Invalidate();
        }

        private void acEditGrid_GotFocus(object sender, EventArgs e)
        {
            // Focus given to the user control is passed on to the row panel, which receives the
            // keys and shows the focus colours.
            PanRows.Select();
        }

        #region -------------- Display Layout Applications -------------------

        private int RowIndex(int r)
        {
            // Maps a display row to a data row. With FilteredIndices [2, 5, 9], display row 1 is
            // data row 5; without a filter the number passes through unchanged.
            if (FilteredIndices == null) return r;
            return FilteredIndices[r];
        }

        /// <summary>
        /// Turns a data row index into a display row, or -1 when the filter leaves it out.
        /// </summary>
        private int DisplayRow(int dataRow)
        {
            if (FilteredIndices == null) return dataRow;
            return FilteredIndices.IndexOf(dataRow);
        }

        private int RowCount
        {
            get
            {
                if (this.data == null) return 0;
                // With a filter only the filtered rows count; otherwise the data source reports
                // how many of its rows are visible.
                return FilteredIndices == null ? this.data.GetVisibleCount() : FilteredIndices.Count;
            }
        }

        private void SetVScrollBar()
        {
            // Skipped while fewer than four rows fit, which leaves the bar's previous settings in
            // place.
            if (MaxVisibleRows < 4) return;

            vScrollBar.Minimum = 0;
            vScrollBar.SmallChange = 1;
            // Maximum RowCount - 1 with LargeChange equal to the visible rows lets the thumb reach
            // RowCount - MaxVisibleRows: 100 rows with 20 visible gives a last TopRow of 80.
            vScrollBar.Maximum = RowCount - vScrollBar.SmallChange;
            vScrollBar.LargeChange = MaxVisibleRows;

            // Pulls TopRow back when rows disappeared, for example after filtering, so the last
            // page stays full.
            if (TopRow > vScrollBar.Maximum - vScrollBar.LargeChange + 1)
            {
                TopRow = vScrollBar.Maximum - vScrollBar.LargeChange + 1;
                if (TopRow < 0) TopRow = 0;
            }
        }
        private void SetHScrollBar()
        {
            hScrollBar.Minimum = 0;
            hScrollBar.SmallChange = 6;
            // The range is in pixels; with 1500 pixels of columns and a 1000-pixel panel,
            // LeftPixel is clamped to at most 500.
            hScrollBar.Maximum = TotalColumnWidth;
            hScrollBar.LargeChange = PanRows.ClientSize.Width;

            if (LeftPixel > hScrollBar.Maximum - hScrollBar.LargeChange)
            {
                LeftPixel = hScrollBar.Maximum - hScrollBar.LargeChange;
                if (LeftPixel < 0) LeftPixel = 0;
            }
        }
        private void CountsChanged()
        {
            // LineHeight is zero until CreateFonts runs in EditGrid_Load, and every calculation
            // below divides by it.
            if (LineHeight == 0) return;

            try
            {
                // Rows that fit are whole lines of height minus header and footer lines: a
                // 388-pixel panel with 20-pixel lines, one header and no footer holds 18. When
                // both rows and column widths fit, neither bar is needed and the row panel takes
                // the whole area.
                if (this.panList.ClientSize.Height / LineHeight - numHeaderLines - numFooterLines >= RowCount
                    && this.panList.ClientSize.Width >= TotalColumnWidth)
                {
                    vScrollBar.Visible = false;
                    hScrollBar.Visible = false;
                    PanRows.Height = panList.ClientSize.Height;
                    PanRows.Width = panList.ClientSize.Width;
                }
                else
                {
                    // Rows fit, so only the width overflows and the horizontal bar is shown; its
                    // height is then taken off and the rows are checked again, because losing
                    // those pixels can push the last row out and call for the vertical bar too.
                    if (this.panList.ClientSize.Height / LineHeight - numHeaderLines - numFooterLines >= RowCount)
                    {
                        PanRows.Height = panList.ClientSize.Height - hScrollBar.Height;
                        hScrollBar.Visible = true;

                        if (PanRows.ClientSize.Height / LineHeight - numHeaderLines - numFooterLines >= RowCount)
                        {
                            PanRows.Width = panList.ClientSize.Width;
                            vScrollBar.Visible = false;
                        }
                        else
                        {
                            PanRows.Width = panList.ClientSize.Width - vScrollBar.Width;
                            vScrollBar.Visible = true;
                        }
                    }
                    else
                    {
                        // Rows overflow, so the vertical bar is shown first and its width is taken
                        // off before testing whether the columns still fit.
                        PanRows.Width = panList.ClientSize.Width - vScrollBar.Width;
                        vScrollBar.Visible = true;
                        if (PanRows.ClientSize.Width >= TotalColumnWidth)
                        {
                            PanRows.Height = panList.ClientSize.Height;
                            hScrollBar.Visible = false;
                        }
                        else
                        {
                            PanRows.Height = panList.ClientSize.Height - hScrollBar.Height;
                            hScrollBar.Visible = true;
                        }
                    }

                    // Each bar is shortened by the other's thickness when both are shown, so they
                    // do not overlap in the corner.
                    if (vScrollBar.Visible)
                        hScrollBar.Width = panList.ClientSize.Width - vScrollBar.Width;
                    else hScrollBar.Width = panList.ClientSize.Width;

                    if (hScrollBar.Visible)
                        vScrollBar.Height = panList.ClientSize.Height - hScrollBar.Height;
                    else vScrollBar.Height = panList.ClientSize.Height;
                }

                // Recomputed from the panel's final client height, which may be a scroll bar
                // shorter than panList.
                MaxVisibleRows = PanRows.ClientSize.Height / LineHeight - numHeaderLines - numFooterLines;

                HasProperSize = MaxVisibleRows > 0;

                if (!HasProperSize) return;

                // Keeps the last page full after rows were removed or the panel grew, before the
                // scroll bars are set to match.
                if (TopRow + MaxVisibleRows > RowCount)
                    TopRow = RowCount - MaxVisibleRows;

                if (TopRow < 0) TopRow = 0;

                PanRows.Invalidate();

                SetVScrollBar();
                SetHScrollBar();
            }
            catch
            {
                // Any failure during layout marks the grid as unsized, so PanRows_Paint draws
                // nothing until a later call succeeds.
                HasProperSize = false;
            }
        }
        /// <summary>
        /// Walks left from curCol's position in display order, skipping hidden and GST-only
        /// columns; when curCol is not found or no such column exists, curCol itself is returned
        /// and the selection stays put.
        /// </summary>
        private int GetColumnOnLeft()
        {
            int c;

            for (c = 0; c < orderedCols.Count; c++)
                if (orderedCols[c] == curCol)
                    break;

            if (c < orderedCols.Count)
            {
                for (int c1 = c - 1; c1 >= 0; c1--)
                    if (!cnf.colcnf[orderedCols[c1]].IsHidden)
                        if (CompSettingManager.settings.IsIndiaGST || !this.data.GetColumns()[orderedCols[c1]].gstOnlyColumn)
                            return orderedCols[c1];
            }

            return curCol;
        }
        /// <summary>
        /// Same walk as GetColumnOnLeft, going right.
        /// </summary>
        private int GetColumnOnRight()
        {
            int c;

            for (c = 0; c < orderedCols.Count; c++)
                if (orderedCols[c] == curCol)
                    break;

            if (c < orderedCols.Count)
            {
                for (int c1 = c + 1; c1 < orderedCols.Count; c1++)
                    if (!cnf.colcnf[orderedCols[c1]].IsHidden)
                        if (CompSettingManager.settings.IsIndiaGST || !this.data.GetColumns()[orderedCols[c1]].gstOnlyColumn)
                            return orderedCols[c1];
            }

            return curCol;
        }
        /// <summary>
        /// Sorts column indices by Order with a repeated minimum search; ties go to the lower index
        /// because the test is strict. Orders 0, 5, 5, 2 give [0, 3, 1, 2], and the orders are then
        /// renumbered 0 to 3 so later swaps work on consecutive values.
        /// </summary>
        private void BuildVisibleColumns()
        {
            HashSet<int> hs = new HashSet<int>();
            orderedCols = new List<int>();

            bool changed = true;
            int i;

            while (changed)
            {
                changed = false;
                int minOrder = int.MaxValue;
                int colno = -1;
                for (i = 0; i < cnf.colcnf.Count; i++)
                {
                    if (hs.Contains(i))
                        continue;

                    if (cnf.colcnf[i].Order < minOrder)
                    {
                        colno = i;
                        minOrder = cnf.colcnf[i].Order;
                    }
                }

                if (colno != -1)
                {
                    orderedCols.Add(colno);
                    hs.Add(colno);
                    changed = true;
                }
            }

            for (i = 0; i < orderedCols.Count; i++)
                cnf.colcnf[orderedCols[i]].Order = i;

            // Only columns that are not hidden and, unless the India GST setting is on, not
            // GST-only are shown.
            visibleCols = new List<int>();
            for (i = 0; i < orderedCols.Count; i++)
            {
                if (cnf.colcnf[orderedCols[i]].IsHidden)
                    continue;
                if (CompSettingManager.settings.IsIndiaGST || !this.data.GetColumns()[orderedCols[i]].gstOnlyColumn)
                    visibleCols.Add(orderedCols[i]);
            }

            // At least one column must stay shown, so when all are hidden the first in display
            // order is unhidden and curCol is reset to 0.
            if (visibleCols.Count == 0)
            {
                cnf.colcnf[orderedCols[0]].IsHidden = false;
                curCol = 0;
                visibleCols.Add(orderedCols[0]);
            }
        }
        /// <summary>
        /// Brings the stored configuration in line with the data's columns before anything is laid
        /// out or drawn.
        /// </summary>
        private void ValidateConfig()
        {
            if (this.data == null)
                return;

            // A source with no columns sets HasNoColumns, which makes Init stop before layout and
            // sorting.
            if (this.data.GetColumns().Count == 0)
            {
                HasNoColumns = true;
                return;
            }

            if (cnf == null)
                cnf = new GridConfig();

            // A column count mismatch, such as a config saved for another column set, discards
            // every stored width, order and hidden flag and rebuilds defaults from the data's own
            // widths.
            if (cnf.colcnf.Count != this.data.GetColumns().Count)
            {
                cnf.colcnf.Clear();

                for (int i = 0; i < data.GetColumns().Count; i++)
                {
                    cnf.colcnf.Add(new GridColumnConfig());
                    cnf.colcnf[i].Width = data.GetColumns()[i].Width;
                }
            }

            BuildVisibleColumns();
            ComputePixOffsets();
        }

        #endregion
        #region ----------- Misc Functions --------------

        /// <summary>
        /// Applies the current sort keys, then picks the row to select: the row holding selectedid
        /// when one is given, otherwise the current row clamped to the last row.
        /// </summary>
        private void SortData(object selectedid)
        {
            int r = curRow;

            if (sortCol[0] != -1)
            {
                this.data.Sort(sortCol, isDescending);
                // Sorting moves rows to new data positions, so an active filter is rebuilt against
                // them.
                if (FilteredIndices != null) cmdFilter_Click(null, null);
            }

            if (selectedid == null)
            {
                if (curRow >= RowCount) r = RowCount - 1;
            }
            else r = DisplayRow(data.Find(selectedid));

            if (curRow < 0) r = 0;

            // Passes byUser false, so only aqValueChanged is raised.
            ChangeSelection(false, r, curCol);
        }

        internal int GetFirstSortColumn()
        {
            return sortCol[0];
        }

        /// <summary>
        /// Clicking the primary column again flips its direction; any other column becomes the
        /// primary, ascending, and pushes older keys down one slot, dropping the eighth. With keys
        /// [3, 1], clicking column 5 gives [5, 3, 1].
        /// </summary>
        internal void SetSortColumn(int col)
        {
            if (col == sortCol[0])
                isDescending[0] = !isDescending[0];
            else
            {
                for (int i = 7; i > 0; i--)
                {
                    sortCol[i] = sortCol[i - 1];
                    isDescending[i] = isDescending[i - 1];
                }
                isDescending[0] = false;
                sortCol[0] = col;
            }

            // Re-sorts while keeping the same record selected by its key.
            SortData(GetSelectedId());
            if (this.aqSortOrderChanged != null) this.aqSortOrderChanged();
            PanRows.Invalidate();
        }

        /// <summary>
        /// Captures view, selection, filter, search and sort state so Init can restore it.
        /// SelectedLines and FilteredIndices are stored as the same instances, so later changes to
        /// them show in the snapshot.
        /// </summary>
        public GridSnap GetSnap()
        {
            GridSnap sn = new GridSnap();
            sn.TopRow = TopRow;
            sn.LeftPixel = LeftPixel;
            sn.curRow = curRow;
            sn.curCol = curCol;
            sn.SelectedLines = SelectedLines;
            sn.FilteredIndices = FilteredIndices;
            sn.searchText = searchText;
            sn.sc = sc;
            sn.matchCount = matchCount;
            for (int i = 0; i < 8; i++)
            {
                sn.sortCol[i] = sortCol[i];
                sn.isDescending[i] = isDescending[i];
            }

            return sn;
        }


        /// <summary>
        /// Starts without a saved snapshot.
        /// </summary>
        internal void Init(IGridData data, List<LccDef> lcc = null)
        {
            Init(data, lcc, null);
        }
        /// <summary>
        /// Order matters: data and snapshot come first, ValidateConfig builds the columns,
        /// CountsChanged sizes the view around the restored TopRow, and SortData then reapplies the
        /// restored sort keys and reselects.
        /// </summary>
        internal void Init(IGridData data, List<LccDef> lcc, GridSnap snap)
        {
            this.Enabled = true;
            this.data = data;
            this.lcc = lcc;

            // A null source still enables the control but skips all layout; with data null the
            // handlers return early.
            if (data == null)
                return;

            data.SetLlc(lcc);

            if (snap != null)
            {
                TopRow = snap.TopRow;
                LeftPixel = snap.LeftPixel;
                curRow = snap.curRow;
                curCol = snap.curCol;
                SelectedLines = snap.SelectedLines;
                FilteredIndices = snap.FilteredIndices;
                matchCount = snap.matchCount;

                sc = snap.sc;
                searchText = snap.searchText;
                // Assigning txtFind.Text raises txtFind_TextChanged when the text differs, which
                // rebuilds sc, the match count and the position from that text.
                txtFind.Text = searchText;
                lblFindText.Text = searchText;
                EnaDisFind();

                for (int i = 0; i < 8; i++)
                {
                    sortCol[i] = snap.sortCol[i];
                    isDescending[i] = snap.isDescending[i];
                }

            }

            this.HasNoColumns = false;
            ValidateConfig();
            if (HasNoColumns) return;
            CountsChanged();
            SortData(null);
            // Columns are fitted to the panel width unless the user has resized one by dragging,
            // which sets colSized.
            if (cnf.colSized == false)
                cmdFitCol_Click(null, null);

            EnaDisToolBar();
        }

        /// <summary>
        /// A null string leaves the current configuration unchanged.
        /// </summary>
        public void SetConfig(string str)
        {
            if (str != null)
            {
                cnf = GridConfig.strtoobj(str);
                ValidateConfig();
            }
        }
        public string GetConfig() 
        {
            // Returns an empty string while no configuration exists.
            if (cnf == null) return ""; 
            return cnf.objtostr();
        }

        /// <summary>
        /// Called after the data changed: lays out again, drops the multi-selection, then re-sorts
        /// and reselects the given key, or the currently selected record when null is passed.
        /// </summary>
        public void DataChanged(object selectedid)
        {
            if (this.data == null) return;

            if (selectedid == null) selectedid = GetSelectedId();
            CountsChanged();
            this.SelectedLines.Clear();
            SortData(selectedid);
        }

        /// <summary>
        /// Places cellrect on curRow and curCol; the height was set once in CreateFonts.
        /// </summary>
        void GetCurCellRect()
        {
            cellrect.Y = (curRow - TopRow + numHeaderLines) * LineHeight;
            cellrect.X = cnf.colcnf[curCol].PixOffset - LeftPixel;
            cellrect.Width = cnf.colcnf[curCol].Width;
        }
        /// <summary>
        /// Centres a 15-pixel box in cellrect: a cell at X 100, 80 wide and 20 high gives X 132 and
        /// a top 2 pixels below the cell's.
        /// </summary>
        Rectangle GetCheckboxRect()
        {
            return new Rectangle() { X = (cellrect.Width - CheckboxSize) / 2 + cellrect.X, Y = (cellrect.Height - CheckboxSize) / 2 + cellrect.Y, Width = CheckboxSize, Height = CheckboxSize };
        }

        /// <summary>
        /// r is a data row, so callers convert display rows with RowIndex first.
        /// </summary>
        string GetCellString(int r, int c)
        {
            return GetCellString(this.data.GetColumns()[c], this.data.GetCellData(r, c));
        }

        /// <summary>
        /// Formats by column type; each cast expects the data to return the matching boxed type,
        /// and any exception or unlisted type gives an empty string.
        /// </summary>
        string GetCellString(GridColumn col, object val)
        {
            if (val == null) return "";
            
            try
            {
                switch (col.type)
                {
                    case ColumnType.CT_ACCOUNT: 
                        return OLManager.Accounts.GetName((Guid)val);
		            case ColumnType.CT_GROUP:	
                        return OLManager.Groups.GetName((Guid)val);
		            case ColumnType.CT_ITEM:	
                        return OLManager.Items.GetName((Guid)val);
		            case ColumnType.CT_CHECKBOX:
                        // Checkbox text comes from the string table, using the column's own true
                        // or false keys or else t_yes and t_no.
                        return StrTable.GetString((bool)val == false ? (col.falsetext == null ? "t_no" : col.falsetext) : (col.truetext == null ? "t_yes" : col.truetext));
		            case ColumnType.CT_STRING:	
                        return (string)val;
                    case ColumnType.CT_MONTH_END:
                        return "End of " + Util.Months[((DateTime)val).Month - 1] + " " + ((DateTime)val).Year;
		            case ColumnType.CT_INT:
                        // Zero numbers show blank unless the column sets ShowZeroValues.
                        if (col.ShowZeroValues == false && (int)val == 0) return "";
                        return ((int)val).ToString();
		            case ColumnType.CT_SAMT:	
                        if (col.ShowZeroValues == false && (decimal)val == 0) return "";
                        return ((decimal)val).sAmt();
		            case ColumnType.CT_UAMT:	
                        if (col.ShowZeroValues == false && (decimal)val == 0) return "";
                        return ((decimal)val).uAmt();
		            case ColumnType.CT_RATE:
                        if (col.ShowZeroValues == false && (decimal)val == 0) return "";
                        return ((decimal)val).ToStrTrim();
		            case ColumnType.CT_SQTY_NULBL:
                        // Blank when the nullable quantity has no value; otherwise it is shown
                        // with whichever is larger of the quantity's ValueDP() and its stored dp.
                        if (((QtyDecPt_nulbl)val).qty.HasValue)
                        {
                            var dec = ((QtyDecPt_nulbl)val).qty.Value.ValueDP();
                            return ((QtyDecPt_nulbl)val).qty.Value.sQty(dec > ((QtyDecPt_nulbl)val).dp ? dec : ((QtyDecPt_nulbl)val).dp);
                        }
                        else return "";
		            case ColumnType.CT_SQTY:	
                        if (col.ShowZeroValues == false && ((QtyDecPt)val).qty == 0) return "";
                        var dec1 = ((QtyDecPt)val).qty.ValueDP();
                        return ((QtyDecPt)val).qty.sQty(dec1 > ((QtyDecPt)val).dp ? dec1 : ((QtyDecPt)val).dp);
		            case ColumnType.CT_UQTY:
                        if (col.ShowZeroValues == false && ((QtyDecPt)val).qty == 0) return "";
                        var dec2 = ((QtyDecPt)val).qty.ValueDP();
                        return ((QtyDecPt)val).qty.uQty(dec2 > ((QtyDecPt)val).dp ? dec2 : ((QtyDecPt)val).dp);
		            case ColumnType.CT_DATE:
                        // A value equal to DataBase.MinDate is shown as blank.
                        return (DateTime)val == DataBase.MinDate ? "" : Util.DateToStringDisp((DateTime)val);
		            case ColumnType.CT_DATETIME:
                        return (DateTime)val == DataBase.MinDate ? "" : Util.DateTimeToStringDisp((DateTime)val);
		            case ColumnType.CT_TIME:
                        return (DateTime)val == DataBase.MinDate ? "" : ((DateTime)val).ToString("hh:mm tt");
                    case ColumnType.CT_DURATION: return Util.TimespanToStringDisp((TimeSpan)val);
		
                }
	        }
            catch
            {
            } 

            return "";
        }

        private CharacterRange[] GetRange(matchCharacterRange[] lst)
	    {
		    CharacterRange[] rt = new CharacterRange[lst.Length];

		    for (int i = 0; i < lst.Length; i++)
			    rt[i] = new CharacterRange() { First = lst[i].First, Length = lst[i].Length };
        
		    return rt;
	    }

        /// <summary>
        /// Paints one cell of display row r and data column c into cellrect, which DrawRow has
        /// already positioned.
        /// </summary>
        private void DrawCell(Graphics g, int r, int c)
        {
            StringFormat sf = sfLeft;
            matchCharacterRange[] mchar;

            // The edit frame and the drawn checkbox appear only for editable columns while the
            // grid is in edit mode.
            bool HasCurEditOnColumn = isEditMode && this.data.GetColumns()[c].IsEditable;

            int atr = this.data.GetCellAttrib(RowIndex(r), c);

            // Text colour precedence: disabled panel or cell, then highlighted, then error, then
            // warning, then normal.
            Brush cur_txt = 
                !PanRows.Enabled || (atr & EGCellAttributes.DISABLED) != 0 
                ? UIUtils.aqcols.GetSolidBrush("list_txt_dim") 
                : (atr & EGCellAttributes.HIGHLIGHTED) != 0
                    ? UIUtils.aqcols.GetSolidBrush("list_txt_hl")
                    : (atr & EGCellAttributes.ERROR) != 0
                        ? UIUtils.aqcols.GetSolidBrush("list_txt_err")
                        : (atr & EGCellAttributes.WARNING) != 0
                            ? UIUtils.aqcols.GetSolidBrush("list_txt_warning")
                            : UIUtils.aqcols.GetSolidBrush("list_txt");

            string cur_bk;

            // Selected rows use the unfocused colour when the grid lacks focus and
            // HighlightOnNoFocus is off, otherwise a stronger colour for the current cell than for
            // the rest of the row; unselected rows alternate by display row, with row 0 using
            // list_odd.
            if (PanRows.Enabled)
            {
                if (SelectedLines.Contains(r))
                {
                    if (this.HighlightOnNoFocus == false && this.HasFocus == false)
                        cur_bk = "list_sel_nofocus";

                    else if ((atr & EGCellAttributes.DISABLED) == 0)
                        cur_bk = (r == this.curRow && c == this.curCol) ? "list_sel_cell" : "list_sel_row";
                    else
                        cur_bk = (r == this.curRow && c == this.curCol) ? "list_dim_sel_cell" : "list_dim_sel_row";
                }
                else
                {
                    if ((atr & (EGCellAttributes.DISABLED | EGCellAttributes.HIGHLIGHTED)) == 0)
                        cur_bk = (r % 2 == 0) ? "list_odd" : "list_even";
                    else
                        cur_bk = (atr & EGCellAttributes.HIGHLIGHTED) == 0 ? "list_dim" : "list_hlCol";
                }
            }
            else
                cur_bk = "list_dim";
            UIUtils.aqcols.FillRect(g, cellrect, cur_bk);

            // Unless the column is editable in edit mode, a checkbox column falls through and is
            // drawn as its yes or no text.
            if (this.data.GetColumns()[c].type == ColumnType.CT_CHECKBOX && HasCurEditOnColumn != false)
            {
                Rectangle r1 = GetCheckboxRect();
                ControlPaint.DrawCheckBox(g, r1, ((bool)this.data.GetCellData(RowIndex(r), c) ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
            }
            else
            {
                string s = GetCellString(RowIndex(r), c);

                switch (this.data.GetColumns()[c].type)
                {
                    case ColumnType.CT_STRING: case ColumnType.CT_DATE: case ColumnType.CT_CHECKBOX: case ColumnType.CT_MONTH_END: sf = sfLeft; break;
                    case ColumnType.CT_SAMT:
                    case ColumnType.CT_UAMT:
                    case ColumnType.CT_RATE:
                    case ColumnType.CT_SQTY:
                    case ColumnType.CT_UQTY:
                    case ColumnType.CT_INT:
                    case ColumnType.CT_DATETIME:
                    case ColumnType.CT_TIME:
                    case ColumnType.CT_SQTY_NULBL:
                    case ColumnType.CT_DURATION:
                        sf = sfRight; break;
                }

                // Text is inset by textGap on both sides of the cell.
                Rectangle r1 = cellrect;
                r1.X += textGap;
                r1.Width -= textGap * 2;

                // Search matches are filled as regions under the text, measured with the same
                // font, rectangle and format as the text so they line up with its characters.
                if (sc != null)
                {
                    if ((mchar = sc.GetMatch(s)) != null)
                    {
                        sf.SetMeasurableCharacterRanges(GetRange(mchar));
                        Region[] highlight = g.MeasureCharacterRanges(s, brFont, r1, sf);

                        for (int i = 0; i < highlight.Length; i++)
                        {
                            g.FillRegion(UIParams.BrowserSearchHighlight, highlight[i]);
                        }
                    }
                }

                // Bold for highlighted, error or selected cells.
                g.DrawString(s,
                    (atr & (EGCellAttributes.HIGHLIGHTED | EGCellAttributes.ERROR | EGCellAttributes.SELECTED)) == 0 ? brFont : brFontBold, 
                    cur_txt, 
                    r1, 
                    sf);
            }

            if (HasCurEditOnColumn)
                UIUtils.aqcols.Border(g, cellrect, "list_edit_border");
        }

        /// <summary>
        /// Draws one display row: the left marker, each shown column at its pixel offset, then the
        /// custom strip. Columns are visited in data order, since PixOffset alone fixes where each
        /// lands.
        /// </summary>
        private void DrawRow(Graphics g, int r)
        {
            // An exception while drawing this row is swallowed, so the other rows still paint.
            try
            {
                cellrect.Y = (r - TopRow + numHeaderLines) * LineHeight;

                // The error marker needs aqErrorColumn; the warning marker is checked whenever no
                // error marker was drawn, and uses the same left strip.
                if (aqErrorColumn && data.GetRowError(RowIndex(r)) != null)
                {
                    cellrect.X = 0;
                    cellrect.Width = error_col_width;

                    g.DrawImage(global::Gartevex.Properties.Resources.iErrorRow, cellrect.X, cellrect.Y + (LineHeight - global::Gartevex.Properties.Resources.iErrorRow.Height) / 2);
                }
                else if (data.GetRowWarning(RowIndex(r)) != null)
                {
                    cellrect.X = 0;
                    cellrect.Width = error_col_width;

                    g.DrawImage(global::Gartevex.Properties.Resources.iWarningRow, cellrect.X, cellrect.Y + (LineHeight - global::Gartevex.Properties.Resources.iWarningRow.Height) / 2);
                }

                for (int c = 0; c < this.data.GetColumns().Count; c++)
                {
                    if (cnf.colcnf[c].IsHidden)
                        continue;
                    if (CompSettingManager.settings.IsIndiaGST || !this.data.GetColumns()[c].gstOnlyColumn)
                    {
                        cellrect.X = cnf.colcnf[c].PixOffset - LeftPixel;
                        cellrect.Width = cnf.colcnf[c].Width;
                        DrawCell(g, r, c);
                    }
                }

                // The custom strip is painted last, so it lies over anything already drawn at its
                // spot.
                if (aqCusPaintWidht != 0)
                {
                    cellrect.X = 0;
                    cellrect.Width = aqCusPaintWidht;
                    if (aqPaintCusArea != null)
                        aqPaintCusArea(r, g, cellrect);

                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
        #region ------------ Paint and Other Routines ------------------

        /// <summary>
        /// Rows are drawn first and the header and footer over them, so a row under the footer is
        /// covered. The loop runs to TopRow + MaxVisibleRows inclusive, one row more than fits,
        /// which fills a partial line at the bottom.
        /// </summary>
        private void PanRows_Paint(object sender, PaintEventArgs e)
        {
            if (!HasProperSize) return;
            if (this.data == null) return;

            if (RowCount > 0)
            {
                for (int i = TopRow; i < RowCount && i <= TopRow + MaxVisibleRows; i++)
                {
                    DrawRow(e.Graphics, i);
                }
            }

            DrawHeaders(e.Graphics);
            DrawFooters(e.Graphics);
        }

        public void RefreshDisplay() { PanRows.Invalidate(); }

        private void PanRows_SizeChanged(object sender, EventArgs e)
        {
            if (this.data == null) return;
            CountsChanged();
            PanRows.Invalidate();
        }

        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.data == null) return;
            // A null argument comes from ScrollMsg, which has already set the bar's Value.
            if (e == null)
                TopRow = vScrollBar.Value;
            else
                TopRow = e.NewValue;
            PanRows.Invalidate();
        }

        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.data == null) return;
            LeftPixel = e.NewValue;
            PanRows.Invalidate();
        }

        /// <summary>
        /// Hit-tests a panel point: col comes from x and row from y. On a cell, row is a display
        /// row; on the header it is 0. Within 2 pixels of a column's right edge the border result
        /// returns at once, before y is looked at, so a border can be grabbed at any height.
        /// </summary>
        private MousePos GetMousePositin(int x, int y, out int row, out int col)
        {
            col = -1;
            row = -1;

            // Starts at the first shown column's left edge; adding each shown column's width gives
            // its right edge.
            int lp = cnf.colcnf[visibleCols[0]].PixOffset - LeftPixel;

            if (aqErrorColumn && x < error_col_width)
            {
                col = COL_ERROR;
            }
            else if (aqCusPaintWidht > 0 && x < aqCusPaintWidht)
            {
                col = COL_CUSAREA;
            }
            else
            {
                for (int c = 0; c < orderedCols.Count; c++)
                {
                    int c1 = orderedCols[c];
                    if (cnf.colcnf[c1].IsHidden) continue;
                    if (CompSettingManager.settings.IsIndiaGST || !this.data.GetColumns()[c1].gstOnlyColumn)
                    {
                        lp += cnf.colcnf[c1].Width;
                        if (x > lp - 2 && x < lp + 2)
                        {
                            col = c1;
                            return MousePos.onVerticalBorder;
                        }

                        if (x < lp)
                        {
                            col = c1;
                            break;
                        }
                    }
                }

                // Past the last column, the hit falls on the highest-numbered data column.
                if (col == -1)
                    col = this.data.GetColumns().Count - 1;
            }

            // The footer band is tested before rows, so clicks there hit nothing.
            if (y > this.PanRows.ClientSize.Height - (numFooterLines * LineHeight))
                return MousePos.noWhere;

            row = y / LineHeight;

            if (row < numHeaderLines)
                return MousePos.header;

            row = row - numHeaderLines;

            row = row + TopRow;

            if (row >= RowCount)
                return MousePos.noWhere;

            if (col == COL_ERROR)
                return MousePos.ErrorCol;
            if (col == COL_CUSAREA)
                return MousePos.cusArea;

            return MousePos.inCell;
        }

        /// <summary>
        /// Swaps Order with the next shown column to the right, skipping hidden ones, then rebuilds
        /// order and offsets.
        /// </summary>
        private void MoveColumnToRight(object sender, EventArgs e)
        {
            int i;
            for (i = 0; i < orderedCols.Count; i++)
                if (orderedCols[i] == curCol)
                    break;

            if (i < orderedCols.Count)
            {
                for (int c1 = i + 1; c1 < orderedCols.Count; c1++)
                    if (!cnf.colcnf[orderedCols[c1]].IsHidden)
                        if (CompSettingManager.settings.IsIndiaGST || !this.data.GetColumns()[orderedCols[c1]].gstOnlyColumn)
                        {
                            int x = cnf.colcnf[orderedCols[c1]].Order;
                            cnf.colcnf[orderedCols[c1]].Order = cnf.colcnf[orderedCols[i]].Order;
                            cnf.colcnf[orderedCols[i]].Order = x;
                            break;
                        }
            }
            BuildVisibleColumns();
            ComputePixOffsets();
            PanRows.Invalidate();
        }

        /// <summary>
        /// Same swap as MoveColumnToRight, with the nearest shown column to the left.
        /// </summary>
        private void MoveColumnToLeft(object sender, EventArgs e)
        {
            int i;
            for (i = 0; i < orderedCols.Count; i++)
                if (orderedCols[i] == curCol)
                    break;

            if (i < orderedCols.Count)
            {
                for (int c1 = i - 1; c1 >= 0; c1--)
                    if (!cnf.colcnf[orderedCols[c1]].IsHidden)
                        if (CompSettingManager.settings.IsIndiaGST || !this.data.GetColumns()[orderedCols[c1]].gstOnlyColumn)
                        {
                            int x = cnf.colcnf[orderedCols[c1]].Order;
                            cnf.colcnf[orderedCols[c1]].Order = cnf.colcnf[orderedCols[i]].Order;
                            cnf.colcnf[orderedCols[i]].Order = x;
                            break;
                        }
            }
            BuildVisibleColumns();
            ComputePixOffsets();
            PanRows.Invalidate();
        }

        private void HideCurrentColumn(object sender, EventArgs e)
        {
            int i;
            int newcol = -1;

            // The last shown column cannot be hidden.
            if (visibleCols.Count < 2)
                return;

            for (i = 0; i < orderedCols.Count; i++) if (orderedCols[i] == curCol) break;

            if (i < orderedCols.Count)
            {
                // The selection moves to the nearest shown column on the right, or on the left
                // when none lies to the right.
                for (int c1 = i + 1; c1 < orderedCols.Count; c1++)
                    if (!cnf.colcnf[orderedCols[c1]].IsHidden)
                        if (CompSettingManager.settings.IsIndiaGST || !this.data.GetColumns()[orderedCols[c1]].gstOnlyColumn)
                        {
                            newcol = orderedCols[c1];
                            break;
                        }
                if (newcol == -1)
                {
                    for (int c1 = i - 1; c1 >= 0; c1--)
                        if (!cnf.colcnf[orderedCols[c1]].IsHidden)
                            if (CompSettingManager.settings.IsIndiaGST || !this.data.GetColumns()[orderedCols[c1]].gstOnlyColumn)
                            {
                                newcol = orderedCols[c1];
                                break;
                            }
                }
            }
            cnf.colcnf[curCol].IsHidden = true;

            if (newcol != -1)
                this.curCol = newcol;
            BuildVisibleColumns();
            ComputePixOffsets();
            CountsChanged();
        }

        private void ShowAllColumns(object sender, EventArgs e)
        {
            foreach (GridColumnConfig c in cnf.colcnf)
                c.IsHidden = false;

            BuildVisibleColumns();
            ComputePixOffsets();
            CountsChanged();
        }

        /// <summary>
        /// Copies the current column's text for the selected record; empty text leaves the
        /// clipboard as it was.
        /// </summary>
        private void CopyTextToClipboard(object sender, EventArgs e)
        {
            string s = GetCellString(GetSelectedIndex(), curCol);
            if (!string.IsNullOrEmpty(s))
                Clipboard.SetText(s);
        }

        /// <summary>
        /// Tab-separated texts of the selected record in display order, with hidden columns left
        /// out.
        /// </summary>
        private void CopyRowToClipboard(object sender, EventArgs e)
        {
            string s = "";
            foreach (int c in visibleCols)
            {
                if (s != "") s += "\t";

                s += GetCellString(GetSelectedIndex(), c);
            }

            if (!string.IsNullOrEmpty(s))
                Clipboard.SetText(s);
        }

        /// <summary>
        /// row is -1 for a header click, which leaves out the copy items. The clicked column
        /// becomes current first, so every menu action works on it.
        /// </summary>
        private void ShowHeaderContextMenu(int row, int col)
        {
            ChangeSelection(curRow, col);

            int i;
            for (i = 0; i < orderedCols.Count; i++)
                if (orderedCols[i] == curCol)
                    break;

            ContextMenuStrip cm = new ContextMenuStrip();
            if (row != -1)
            {
                string s = GetCellString(RowIndex(row), col);
                if (!string.IsNullOrEmpty(s))
                {
                    cm.Items.Add("Copy (Ctrl+C)");
                    cm.Items[cm.Items.Count - 1].Click += this.CopyTextToClipboard;
                }

                cm.Items.Add("Copy Row (Ctrl+Shift+C)");
                cm.Items[cm.Items.Count - 1].Click += this.CopyRowToClipboard;

                cm.Items.Add("-");
            }

            cm.Items.Add("Hide Column");
            cm.Items[cm.Items.Count - 1].Click += this.HideCurrentColumn;

            if (orderedCols.Count > visibleCols.Count)
            {
                cm.Items.Add("Show All Columns");
                cm.Items[cm.Items.Count - 1].Click += this.ShowAllColumns;
            }

            cm.Items.Add("-");

            // The move items depend on curCol's position in the full display order, hidden columns
            // included.
            if (i > 0)
            {
                cm.Items.Add("Move Column to Left (Ctrl+Left)");
                cm.Items[cm.Items.Count - 1].Click += this.MoveColumnToLeft;
            }

            if (i + 1 < orderedCols.Count)
            {
                cm.Items.Add("Move Column to Right (Ctrl+Right)");
                cm.Items[cm.Items.Count - 1].Click += this.MoveColumnToRight;
            }

            cm.Show(Cursor.Position);
        }

        private void PanRows_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.data == null) return;

			int row, col;

			// An open in-place edit must be committed first; if the value is refused, the click
			// does nothing and the editor stays open.
			if (CanEndEdit())
			{

				MousePos m = GetMousePositin(e.X, e.Y, out row, out col);

				switch (m)
				{
					// A right-click on a cell selects it first and then opens the menu.
					case MousePos.inCell: HandleMouseDown(e.X, e.Y, row, col); PanRows.Invalidate();
						if (e.Button == MouseButtons.Right)
							ShowHeaderContextMenu(row, col);
						break;
					case MousePos.onVerticalBorder:
						isDraggingColBroder = true;
						dragCol = col;
						dragStartXPos = e.X;
						break;
					case MousePos.header:

						if (e.Button == MouseButtons.Right)
						{
							ShowHeaderContextMenu(-1, col);
							break;
						}

						// A left-click on the header notifies listeners and sorts by that column
						// unless aqNoSort is set.
						if (aqHeaderClicked != null) aqHeaderClicked(col);
						if (!aqNoSort)
							SetSortColumn(col);
						break;

					case MousePos.ErrorCol:
						// Clicking the left marker shows the row's error, or its warning when it
						// has no error.
						if (data.GetRowError(RowIndex(row)) != null)
							MsgBox.Show(data.GetRowError(RowIndex(row)), data.GetRowErrorArgs(RowIndex(row)));
						else if (data.GetRowWarning(RowIndex(row)) != null)
							MsgBox.Show(data.GetRowWarning(RowIndex(row)), data.GetRowWarningArgs(RowIndex(row)));
						break;
					case MousePos.cusArea:
						if (aqCusAreaClick != null)
							aqCusAreaClick(row, e.X, e.Y);
						break;

				}
			}
        }

        public event ItemDoubleClicked aqDoubleClick;
        public event ItemDoubleClicked aqItemClick;

        /// <summary>
        /// Raises aqItemClick after any left click on a cell; MouseDown has normally changed the
        /// selection by then.
        /// </summary>
        private void PanRows_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            int row, col;
            MousePos m = GetMousePositin(e.X, e.Y, out row, out col);

            if (m == MousePos.inCell && aqItemClick != null)
                aqItemClick(GetSelectedId());
        }

        private void PanRows_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (this.data == null) return;

            int row, col;

            if (CanEndEdit())
            {
                MousePos m = GetMousePositin(e.X, e.Y, out row, out col);

                if (m == MousePos.inCell)
                {
                    ChangeSelection(row, col);

                    // A double-click opens the editor on editable columns and otherwise reports
                    // aqDoubleClick with the selected key.
                    if (BeginEdit(e.X, e.Y) == false)
                    {
                        if (aqDoubleClick != null) aqDoubleClick(GetSelectedId());
                    }
                    PanRows.Invalidate();
                }
            }
        }

        #endregion
        #region ------------ Low Level Handlers ------------------

        /// <summary>
        /// Scrolls so the current cell lies inside the panel, vertically by rows and horizontally
        /// by pixels. Setting a scroll bar's Value outside its range throws
        /// ArgumentOutOfRangeException, which is swallowed here, leaving TopRow or LeftPixel moved
        /// even when the bar is not.
        /// </summary>
        private void EnsureCurCellVisibility()
        {
            try
            {
                if (curRow < TopRow)
                {
                    TopRow = curRow;
                    vScrollBar.Value = TopRow;
                }

                if (curRow >= TopRow + MaxVisibleRows)
                {
                    // Puts the current row on the last visible line: curRow 45 with 20 visible
                    // rows gives TopRow 26.
                    TopRow = curRow - MaxVisibleRows + 1;
                    vScrollBar.Value = TopRow;
                }

                if ((cnf.colcnf[curCol].PixOffset + cnf.colcnf[curCol].Width - LeftPixel) > PanRows.ClientSize.Width)
                {
                    LeftPixel = (cnf.colcnf[curCol].PixOffset + cnf.colcnf[curCol].Width - PanRows.ClientSize.Width);
                    hScrollBar.Value = LeftPixel;
                }

                if (cnf.colcnf[curCol].PixOffset < LeftPixel)
                {
                    LeftPixel = cnf.colcnf[curCol].PixOffset;
                    hScrollBar.Value = LeftPixel;
                }
            }
            catch (Exception)
            {
            }
        }

        private void ChangeSelection(int row, int col)
        {
            ChangeSelection(true, row, col);
        }
        /// <summary>
        /// The single path for selection changes: it ends any quick search, refuses to move while
        /// an open edit cannot be committed, clamps TopRow, row and column, updates the selected
        /// lines and scrolls the cell into view before raising events.
        /// </summary>
        private void ChangeSelection(bool byUser, int row, int col)
        {
            if (this.qsAlive)
            {
                qsTimer.Enabled = false;
                qsTimer_Tick(null, null);
            }

            // CanEndEdit stores the edited value; on failure the editor stays open and the
            // selection does not move.
            if (isEditingCell && CanEndEdit() == false) return;

            // With 30 rows and 20 visible, a TopRow of 15 becomes 10.
            if (TopRow > (RowCount - MaxVisibleRows))
                TopRow = (RowCount - MaxVisibleRows);

            if (TopRow < 0) TopRow = 0;

            if (col >= this.data.GetColumns().Count) col = this.data.GetColumns().Count - 1;
            if (row >= RowCount) row = RowCount - 1;
            if (col < 0) col = 0;
            if (row < 0) row = 0;

            this.curCol = col;
            AdjustSelectedList(row);
            EnsureCurCellVisibility();
            PanRows.Invalidate();

            if (byUser && this.aqValueChangedByUser != null)
                this.aqValueChangedByUser();

            if (this.aqValueChanged != null)
                this.aqValueChanged();
        }

        /// <summary>
        /// Moves to the next editable cell after the current one, along the row first when
        /// IsHorizontalEdit is set, otherwise down the column first. It does not wrap: reaching the
        /// end of the grid returns false and leaves the selection unchanged.
        /// </summary>
        private bool CanFindNextEditableCell()
        {
            int r = curRow, c = curCol;

            if (cnf.IsHorizontalEdit)
            {
                do
                {
                    if (++c >= this.data.GetColumns().Count)
                    {
                        c = 0;
                        if (++r >= RowCount) return false;
                    }
                } while (CanEdit(r, c) == false);
                this.ChangeSelection(r, c);
                return true;
            }
            else
            {
                do
                {
                    if (++r >= RowCount)
                    {
                        r = 0;
                        if (++c >= this.data.GetColumns().Count) return false;
                    }
                } while (CanEdit(r, c) == false) ;
                this.ChangeSelection(r, c);
                return true;
            }
        }

        /// <summary>
        /// Without an aqSetData handler nothing is stored and false is returned.
        /// </summary>
        private bool TrySetCellData(int r, int c, object val)
        {
            if (this.aqSetData != null)
                return this.aqSetData(r, c, val);
            return false;
        }

        private bool CancelInPlaceEdit()
        {
            if (isEditingCell)
            {
                isEditingCell = false;
                ipe.Hide();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Commits the open editor. The flag is cleared first and set back on failure. Text-like
        /// types take the value from ipe, which may refuse it, and store it through aqSetData;
        /// checkbox cells were stored when clicked, so they always succeed. Returns true at once
        /// when nothing was being edited.
        /// </summary>
        private bool CanEndEdit()
        {
            if (isEditingCell == false)
                return true;

            isEditingCell = false;

            switch (this.data.GetColumns()[curCol].type)
            {
                case ColumnType.CT_STRING:
                case ColumnType.CT_SAMT:
                case ColumnType.CT_UAMT:
                case ColumnType.CT_RATE:
                case ColumnType.CT_SQTY:
                case ColumnType.CT_DATE:
                case ColumnType.CT_SQTY_NULBL:
                    object value;
                    if (ipe.CanGetValue(out value, this.data.GetCellData(RowIndex(curRow), curCol)))
                    {
                        if (TrySetCellData(RowIndex(curRow), curCol, value))
                        {
                            ipe.Hide();
                            return true;
                        }
                        else
                            isEditingCell = true;
                    }
                    break;
                case ColumnType.CT_CHECKBOX:
                    return true;
            }

            isEditingCell = true;
            return false;
        }

        /// <summary>
        /// The row is ignored: editability is decided per column only.
        /// </summary>
        private bool CanEdit(int row, int col)
        {
            return this.data.GetColumns()[col].IsEditable;
        }

        /// <summary>
        /// Returns true whenever the column is editable, whether or not an editor opened; callers
        /// read false as not editable.
        /// </summary>
        private bool BeginEdit(int x, int y)
        {
            if (CanEdit(curRow, curCol))
            {
                switch (this.data.GetColumns()[curCol].type)
                {
                    case ColumnType.CT_STRING:
                    case ColumnType.CT_SAMT:
                    case ColumnType.CT_UAMT:
                    case ColumnType.CT_RATE:
                    case ColumnType.CT_SQTY:
                    case ColumnType.CT_DATE:
                    case ColumnType.CT_SQTY_NULBL:
                        GetCurCellRect();
                        isEditingCell = true;
                        ipe.ShowField(this.data.GetColumns()[curCol].type, this.data.GetCellData(RowIndex(curRow), curCol), cellrect);
                        isEditingCell = true;
                        break;
                    case ColumnType.CT_CHECKBOX:
                        GetCurCellRect();
                        isEditingCell = true;

                        Rectangle r = GetCheckboxRect();
                        // A checkbox toggles only when the click lies inside the box; keyboard
                        // calls pass -1, -1, which never does.
                        if (x >= r.X && y >= r.Y && x < r.X + r.Width && y < r.Y + r.Height)
                        {
							TrySetCellData(RowIndex(curRow), curCol, !(bool)this.data.GetCellData(RowIndex(curRow), curCol));
                            PanRows.Invalidate();
                        }
                                break;
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Selects the cell, then opens the editor at once when single-click editing is on;
        /// checkbox cells always go through BeginEdit so a click on the box toggles it.
        /// </summary>
        private void HandleMouseDown(int x, int y, int row, int col)
        {
            ChangeSelection(row, col);
            if (isSingleClickEdit)
                BeginEdit(x, y);
            else
                if (this.data.GetColumns()[curCol].type == ColumnType.CT_CHECKBOX)
                    BeginEdit(x, y);

            PanRows.Invalidate();
        }

        /// <summary>
        /// Shows the add-column button only with an EditColumns subscriber, the edit-order button
        /// only in edit mode, and the mode toggle only for editlist and listedit grids.
        /// </summary>
        private void EnaDisToolBar()
        {
            if (cnf == null) return;
            cmdAddCol.Visible = EditColumns != null;
            cmdEditSeq.Visible = isEditMode;
            cmdEditSeq.Image = cnf.IsHorizontalEdit ? global::Gartevex.Properties.Resources.iHrzScan : global::Gartevex.Properties.Resources.iVertScan;
            cmdMode.Visible = aqEGType == EGridType.editlist || aqEGType == EGridType.listedit;
            cmdMode.Text = isEditMode ? "Done Editing" : "Start Editing";
            cmdMode.Image = isEditMode ? global::Gartevex.Properties.Resources.iGridList : global::Gartevex.Properties.Resources.iGridEdit;
        }

        /// <summary>
        /// Fonts and line height drive all layout; LineHeight is the font height plus 6, so a
        /// height of 14.7 gives 20-pixel lines. The shared rectangles get that height here, and
        /// only their X, Y and width change later.
        /// </summary>
        private void CreateFonts()
        {
            if (this.aqFontSize == 0) this.aqFontSize = 9;
            brFont = new Font("Microsoft Sans Serif", aqFontSize);
            brFontSmall = new Font(brFont.Name, aqFontSize * (float).85);
            brFontBold = new Font(brFont, FontStyle.Bold);
            LineHeight = (int)brFont.GetHeight() + 6;

            cellrect = new Rectangle(0, 0, 0, LineHeight);
            footerrect = new Rectangle(0, 0, 0, LineHeight);
            headerrect = new Rectangle(0, 0, 0, LineHeight * numHeaderLines);

            CountsChanged();
        }

        #endregion



        /// <summary>
        /// Fonts must exist before any layout, so CreateFonts runs first; edit mode starts on for
        /// edit and editlist grids.
        /// </summary>
        private void EditGrid_Load(object sender, EventArgs e)
        {
            CreateFonts();

            lblName.Text = Name;

            PanRows.ScrollEvent += this.ScrollMsg;

            isEditMode = (this.aqEGType == EGridType.edit || this.aqEGType == EGridType.editlist);
            if (!DesignMode)
                if (this.aqHideToolbar == true) ToolBar.Visible = false;
        }

        /// <summary>
        /// Wheel handler from PanRows: a positive offset scrolls up one row and any other value
        /// down one row, then TopRow is clamped and the panel repainted through vScrollBar_Scroll.
        /// </summary>
        private void ScrollMsg(int ofs)
        {
            if (ofs > 0) TopRow--;
            else TopRow++;

            if (TopRow > vScrollBar.Maximum - MaxVisibleRows) TopRow = vScrollBar.Maximum - MaxVisibleRows + 1;

            if (TopRow < 0) TopRow = 0;

            // Setting Value outside the bar's range throws; that is ignored and TopRow is applied
            // anyway.
            try
            {
                vScrollBar.Value = TopRow;
            }
            catch (Exception)
            {
            }
            vScrollBar_Scroll(null, null);
        }

        private void DrawFooters(Graphics gr)
        {
            if (numFooterLines < 1) return;
            int i;

            string bk_color = HasFocus || HighlightOnNoFocus ? "list_hdrftr" : "list_hdrftr_nofocus";
            StringFormat sf = sfLeft;

            if (this.data == null)
                return;

            footerrect.Y = PanRows.ClientSize.Height - (numFooterLines * LineHeight);

            if (aqErrorColumn)
            {
                footerrect.X = 0 - LeftPixel;
                footerrect.Width = error_col_width;
                UIUtils.aqcols.FillRect(gr, footerrect, bk_color);

            }

            // Amounts and quantities right-align, checkboxes centre and everything else
            // left-aligns; DrawHeaders uses the same rule.
            for (i = 0; i < this.data.GetColumns().Count; i++)
            {
                if (cnf.colcnf[i].IsHidden)
                    continue;
                if (CompSettingManager.settings.IsIndiaGST || !this.data.GetColumns()[i].gstOnlyColumn)
                {
                    footerrect.X = cnf.colcnf[i].PixOffset - LeftPixel;
                    footerrect.Width = cnf.colcnf[i].Width;
                    UIUtils.aqcols.FillRect(gr, footerrect, bk_color);

                    footerrect.X += textGap;
                    footerrect.Width -= (textGap * 2);
                    switch (this.data.GetColumns()[i].type)
                    {
                        case ColumnType.CT_SAMT:
                        case ColumnType.CT_UAMT:
                        case ColumnType.CT_RATE:
                        case ColumnType.CT_SQTY:
                        case ColumnType.CT_UQTY:
                        case ColumnType.CT_SQTY_NULBL:
                            sf = sfRight; break;
                        case ColumnType.CT_CHECKBOX:
                            sf = sfCenter; break;
                        default:
                            sf = sfLeft; break;
                    }
                    gr.DrawString(GetCellString(this.data.GetColumns()[i], this.data.GetFooterData(0, i)), brFont, UIUtils.aqcols.GetSolidBrush("list_hdrftr_text"), footerrect, sf);
                }
            }
        }

        /// <summary>
        /// Header cells get the footer alignment rule, left and right edge lines, and the sort
        /// marker for the primary sort column only.
        /// </summary>
        private void DrawHeaders(Graphics gr)
        {
            int i;

            StringFormat sf = sfLeft;
            Bitmap b;
            string bk_color = this.HasFocus || this.HighlightOnNoFocus ? "list_hdrftr" : "list_hdrftr_nofocus";

            if (this.data == null)
                return;

            if (aqErrorColumn)
            {
                headerrect.X = 0 - LeftPixel;
                headerrect.Width = error_col_width;
                UIUtils.aqcols.FillRect(gr, headerrect, bk_color);
            }

            for (i = 0; i < this.data.GetColumns().Count; i++)
            {
                if (cnf.colcnf[i].IsHidden)
                    continue;

                if (CompSettingManager.settings.IsIndiaGST || !this.data.GetColumns()[i].gstOnlyColumn)
                {
                    headerrect.X = cnf.colcnf[i].PixOffset - LeftPixel;
                    headerrect.Width = cnf.colcnf[i].Width;

                    UIUtils.aqcols.FillRect(gr, headerrect, bk_color);

                    gr.DrawLine(UIUtils.aqcols.GetPen("list_hf_line_left"), headerrect.Left, headerrect.Top, headerrect.Left, headerrect.Bottom - 1);
                    gr.DrawLine(UIUtils.aqcols.GetPen("list_hf_line_right"), headerrect.Right - 1, headerrect.Top, headerrect.Right - 1, headerrect.Bottom - 1);

                    headerrect.X += textGap;
                    headerrect.Width -= (textGap * 2);
                    switch (this.data.GetColumns()[i].type)
                    {
                        case ColumnType.CT_SAMT:
                        case ColumnType.CT_UAMT:
                        case ColumnType.CT_RATE:
                        case ColumnType.CT_SQTY:
                        case ColumnType.CT_UQTY:
                        case ColumnType.CT_SQTY_NULBL:
                            sf = sfRight; break;
                        case ColumnType.CT_CHECKBOX:
                            sf = sfCenter; break;
                        default:
                            sf = sfLeft; break;
                    }

                    if (sortCol[0] == i)
                    {
                        b = isDescending[0] ? UIUtils.SortMarekrDisendFirst : UIUtils.SortMarekrAssendFirst;
                        gr.DrawImage(b, headerrect.X, headerrect.Y + (headerrect.Height - b.Height) / 2);
                        // Left-aligned titles move right by the marker width so they do not
                        // overlap it; right and centre titles keep their rectangle.
                        if (sf == sfLeft)
                        {
                            headerrect.X += b.Width;
                            headerrect.Width -= b.Width;
                        }
                    }

                    gr.DrawString(StrTable.GetString(this.data.GetColumns()[i].Title), brFont, UIUtils.aqcols.GetSolidBrush("list_hdrftr_text"), headerrect, sf);

                }
            }
        }

        /// <summary>
        /// Lays columns out left to right in display order after the error and custom strips.
        /// Hidden columns get the current offset without adding width, and widths below 20 are
        /// raised to 20. With no strips, widths 100, 10 and 50 give offsets 0, 100 and 120 and a
        /// total of 170.
        /// </summary>
        private void ComputePixOffsets()
        {
            int lp = (aqErrorColumn ? error_col_width : 0) + aqCusPaintWidht;
            int c;

            for (int i = 0; i < orderedCols.Count; i++)
            {
                c = orderedCols[i];
                cnf.colcnf[c].PixOffset = lp;
                if (cnf.colcnf[c].IsHidden)
                    continue;
                if (CompSettingManager.settings.IsIndiaGST || !this.data.GetColumns()[c].gstOnlyColumn)
                {
                    if (cnf.colcnf[c].Width < error_col_width)
                    {
                        cnf.colcnf[c].Width = error_col_width;
                    }
                    lp += cnf.colcnf[c].Width;
                }
            }
            TotalColumnWidth = lp;
        }

        /// <summary>
        /// Applies a width change no smaller than the 20-pixel minimum allows and returns the
        /// change actually applied: width 30 with delta -25 becomes 20 and returns -10.
        /// </summary>
        private int ChangeColWidth(int col, int delta)
        {
            if ((cnf.colcnf[col].Width + delta) < error_col_width)
            {
                delta = error_col_width - cnf.colcnf[col].Width;
            }

            cnf.colcnf[col].Width += delta;
            ComputePixOffsets();
            CountsChanged();

            return delta;
        }

        private void PanRows_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.data == null) return;

            if (isDraggingColBroder)
            {
                int delta = (e.X - this.dragStartXPos);
                // The anchor moves only by the applied change, so after hitting the minimum the
                // column grows again only once the mouse comes back past the point where it
                // stopped shrinking.
                dragStartXPos += ChangeColWidth(dragCol, delta);
                PanRows.Invalidate();
                SetHScrollBar();
                // Marks widths as user-set, so Init no longer fits the columns automatically.
                cnf.colSized = true;
                return;
            }

            int r, c;
            MousePos m = GetMousePositin(e.X, e.Y, out r, out c);
            switch (m)
            {
                // The cursor becomes a resize arrow over any column border.
                case MousePos.onVerticalBorder:
                    PanRows.Cursor = Cursors.SizeWE;
                    break;
                default:
                    PanRows.Cursor = Cursors.Arrow;
                    break;

            }
        }

        private void PanRows_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (this.data == null) return;

            if (isDraggingColBroder)
            {
                isDraggingColBroder = false;
            }

        }

        /// <summary>
        /// Updates SelectedLines for a move to line, reading the live Ctrl and Shift state. Ctrl
        /// toggles the line, Shift adds the range between the current row and line without
        /// clearing, and a plain move selects line alone.
        /// </summary>
        private void AdjustSelectedList(int line)
        {
            if (aqMultiSelect && ModifierKeys.HasFlag(Keys.Control))
            {
                if (SelectedLines.Contains(line))
                {
                    // The last selected line cannot be toggled off; removing one makes curRow
                    // another remaining line, whichever the HashSet enumerates first.
                    if (SelectedLines.Count > 1)
                    {
                        SelectedLines.Remove(line);
                        this.curRow = SelectedLines.ToList()[0];
                    }
                    else
                        this.curRow = line;
                }
                else
                {
                    SelectedLines.Add(line);
                    this.curRow = line;
                }
            }
            else if (aqMultiSelect && ModifierKeys.HasFlag(Keys.Shift))
            {

                if (curRow > line)
                    for (int i = line; i <= curRow; i++)
                        SelectedLines.Add(i);
                else
                    for (int i = curRow; i <= line; i++)
                        SelectedLines.Add(i);

                this.curRow = line;
            }
            else
            {
                SelectedLines.Clear();
                SelectedLines.Add(line);
                this.curRow = line;
            }
        }

        /// <summary>
        /// Afterwards curRow is -1, so the selected-index and key getters report nothing.
        /// </summary>
        public void ClearSelection()
        {
            SelectedLines.Clear();
            this.curRow = -1;
            PanRows.Invalidate();
        }

        /// <summary>
        /// index is a display row; values out of range are ignored rather than clamped.
        /// </summary>
        public void SetSelectedIndex(int index)
        {
            if (index >= 0 && index < RowCount)
                ChangeSelection(index, this.curCol);
        }

        /// <summary>
        /// Returns a data row number, not a display row.
        /// </summary>
        public int GetSelectedIndex()
        {
            if (curRow >= 0 && curRow < RowCount)
                return RowIndex(curRow);

            return -1;
        }

        /// <summary>
        /// Key of the selected record, or null when no valid row is current; it keeps a selection
        /// across sorting, filtering and data changes.
        /// </summary>
        private object GetSelectedId()
        {
            if (curRow >= 0 && curRow < RowCount)
                return data.GetKey(RowIndex(curRow));

            return null;
        }

        /// <summary>
        /// Keys that are not ints are skipped; the order follows the HashSet's enumeration, not row
        /// order.
        /// </summary>
        public List<int> GetSelectedIntList()
        {
            List<int> lst = new List<int>();

            List<int> sl = SelectedLines.ToList();
            for (int i = 0; i < sl.Count; i++)
            {
                var o = data.GetKey(RowIndex(sl[i]));
                if ((o != null) && o is int)
                    lst.Add((int)o);
            }
            return lst;
        }

        public List<Guid> GetSelectedGuidList()
        {
            List<Guid> lst = new List<Guid>();
            if (this.RowCount == 0)
                return lst;

            List<int> sl = SelectedLines.ToList();

            for (int i = 0; i < sl.Count; i++)
            {
                var o = data.GetKey(RowIndex(sl[i]));
                if ((o != null) && o is Guid)
                    lst.Add((Guid)o);
            }
            return lst;
        }

        public bool HasData { get { return this.data != null; } }

        public int GetSelectedInt()
        {
            var o = GetSelectedId();
            if ((o != null) && o is int)
                return (int)o;
            else
                return -1;
        }

        public Guid GetSelectedGuid()
        {
            var o = GetSelectedId();
            if ((o != null) && o is Guid)
                return (Guid)o;
            else
                return Guid.Empty;
        }

        public string GetSelectedString()
        {
            var o = GetSelectedId();
            if ((o != null) && o is string)
                return (string)o;
            else
                return null;
        }

        /// <summary>
        /// Nothing happens when DisplayRow returns -1, as it does for a row the filter leaves out.
        /// </summary>
        internal void SelectRow(object id)
        {
            int l = DisplayRow(data.Find(id));
            if (l != -1)
                ChangeSelection(l, this.curCol);
        }

        /// <summary>
        /// Counts matching cells, not rows, across every data column including hidden ones; a row
        /// with three matching cells adds 3.
        /// </summary>
        private void FindMatchCount()
        {
            if (this.sc == null)
            {
                matchCount = 0;
                return;
            }

            matchCount = 0;

            for (int r = 0; r < RowCount; r++)
            {
                for (int c = 0; c < this.data.GetColumns().Count; c++)
                {
                    string s = GetCellString(RowIndex(r), c);
                    if (sc.GetMatch(s) != null)
                        matchCount++;
                }
            }
        }

        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            if (this.data == null) return;

            // The search text is trimmed and upper-cased; whitespace-only text clears the search.
            searchText = txtFind.Text.Trim().ToUpper();

            if (searchText.Trim() == "") sc = null;
            else sc = new ComboSearchCondition(searchText);

            FindMatchCount();

            // Jumps to the first match at or after the current cell, the current cell included.
            if (sc != null)
                FindNextMatch(false);

            PanRows.Invalidate();

            EnaDisFind();
        }

        /// <summary>
        /// Sets toolbar visibility for the search state. Without a filter the find controls show,
        /// with next, previous and filter offered only when more than one cell matches; the textbox
        /// shows only while focused and the label otherwise. With a filter only its caption and
        /// Show All remain.
        /// </summary>
        private void EnaDisFind()
        {
            if (FilteredIndices == null)
            {
                lblFilter.Visible = false;
                cmdShowAll.Visible = false;

                cmdFindNext.Visible = sc != null && matchCount > 1;
                cmdFindPrev.Visible = sc != null && matchCount > 1;
                cmdFilter.Visible = sc != null && matchCount > 1;

                lblFind.Visible = true;
                txtFind.Visible = txtFind.Focused;
                lblFindText.Visible = !txtFind.Focused;
                cmdClearSearch.Visible = sc != null;
                lblMatchCount.Visible = sc != null;

                if (sc != null)
                {
                    if (matchCount == 0)
                    {
                        lblMatchCount.Text = "Not Found";
                        lblMatchCount.ForeColor = Color.DarkRed;
                    }
                    else
                    {
                        lblMatchCount.Text = "" + matchCount + " occurrences";
                        lblMatchCount.ForeColor = Color.Black;
                    }
                }
            }
            else
            {
                lblFilter.Visible = true;
                cmdShowAll.Visible = true;

                cmdFindNext.Visible = false;
                cmdFindPrev.Visible = false;
                cmdFilter.Visible = false;
                lblFind.Visible = false;
                txtFind.Visible = false;
                lblFindText.Visible = false;
                cmdClearSearch.Visible = false;
                lblMatchCount.Visible = false;

            }
        }

        /// <summary>
        /// Steps through every data column index, hidden ones included, moving to the next row
        /// after the last column and wrapping to the first cell after the last row.
        /// </summary>
        void SelectNextCell()
        {
            curCol++;

            if (curCol >= this.data.GetColumns().Count)
            {
                curCol = 0;
                curRow = curRow + 1;
                if (curRow >= RowCount)
                {
                    curCol = 0;
                    curRow = 0;
                }
            }
        }
        void SelectPrevCell()
        {
            curCol--;

            if (curCol < 0)
            {
                curCol = this.data.GetColumns().Count - 1;
                curRow = curRow - 1;
                if (curRow < 0)
                {
                    curCol = this.data.GetColumns().Count - 1;
                    curRow = RowCount - 1;
                }
            }
        }

        /// <summary>
        /// Quick search finds the first cell at or after the current one whose letters and digits
        /// start with the typed text, ignoring case: a cell A-101 Corp becomes a101corp and matches
        /// typed A10. curRow and curCol move directly, without ChangeSelection, so no selection
        /// events fire; with no match they end back at the start.
        /// </summary>
        private void FindNextQuickMatch()
        {
            int rr, cc;
            string s;
            string txt = lblFindText.Text.ToLower().Trim();
            int l = txt.Length;

            if (curRow == -1) curRow = 0;
            rr = curRow;
            cc = curCol;

            do
            {
                s = GetCellString(RowIndex(curRow), curCol).ToLower().Trim();
                s = Regex.Replace(s, @"[^A-Za-z0-9]", "");
                if (s.Length >= txt.Length && s.Substring(0, l) == txt)
                {
                    this.SelectedLines.Clear();
                    this.SelectedLines.Add(curRow);
                    PanRows.Invalidate();
                    EnsureCurCellVisibility();
                    return;
                }

                SelectNextCell();
            } while (this.curRow != rr || this.curCol != cc);
        }

        /// <summary>
        /// From the button the search first steps past the current cell so the same match is not
        /// found again; from typing it starts on the current cell. A full cycle without a match
        /// leaves the position where it started.
        /// </summary>
        private void FindNextMatch(bool isOnButton)
        {
            if (sc != null && RowCount > 0)
            {
                if (curRow == -1) curRow = 0;

                int rr = curRow;
                int cc = curCol;

                if (isOnButton)
                    SelectNextCell();

                do
                {
                    string s = GetCellString(RowIndex(curRow), curCol);
                    if (sc.GetMatch(s) != null)
                    {
                        SelectedLines.Clear();
                        SelectedLines.Add(curRow);
                        PanRows.Invalidate();
                        EnsureCurCellVisibility();
                        return;
                    }

                    SelectNextCell();
                } while (this.curRow != rr || this.curCol != cc);
            }
        }

        private void cmdFindNext_Click(object sender, EventArgs e)
        {
            FindNextMatch(true);
        }

        /// <summary>
        /// Searches backwards with SelectPrevCell, stepping off the current cell first.
        /// </summary>
        private void cmdFindPrev_Click(object sender, EventArgs e)
        {
            if (sc != null && RowCount > 0)
            {
                int rr = curRow;
                int cc = curCol;

                SelectPrevCell();

                do
                {
                    string s = GetCellString(RowIndex(curRow), curCol);
                    if (sc.GetMatch(s) != null)
                    {
                        SelectedLines.Clear();
                        SelectedLines.Add(curRow);
                        PanRows.Invalidate();
                        EnsureCurCellVisibility();
                        return;
                    }

                    SelectPrevCell();
                } while (this.curRow != rr || this.curCol != cc);
            }
        }

        /// <summary>
        /// Drops the filter and reselects the same record by key in the full list.
        /// </summary>
        private void cmdShowAll_Click(object sender, EventArgs e)
        {
            object sel = GetSelectedId();
            FilteredIndices = null;
            EnaDisFind();
            CountsChanged();

            if (sel != null) SelectRow(sel);
            else PanRows.Invalidate();
        }

        /// <summary>
        /// Builds FilteredIndices from every data row with at least one matching cell in any
        /// column, in ascending data order, then keeps the selected record by key.
        /// </summary>
        private void cmdFilter_Click(object sender, EventArgs e)
        {
            int c, r;
            string s;
            object sel = GetSelectedId();

            if (sc != null)
            {
                FilteredIndices = new List<int>();
                for (r = 0; r < this.data.GetVisibleCount(); r++)
                {
                    for (c = 0; c < this.data.GetColumns().Count; c++)
                    {
                        s = GetCellString(r, c);
                        if (sc.GetMatch(s) != null)
                        {
                            FilteredIndices.Add(r);
                            break;
                        }
                    }
                }
                lblFilter.Text = "Entries matching '" + txtFind.Text + "'";
                EnaDisFind();
                CountsChanged();

                if (sel != null) SelectRow(sel);
                else PanRows.Invalidate();
            }
        }

        /// <summary>
        /// Ends the quick search once the timer fires, three seconds after the last typed key given
        /// the 3000 ms interval, clearing the label and its colours; ChangeSelection also calls it
        /// to end the search early.
        /// </summary>
        private void qsTimer_Tick(object sender, EventArgs e)
        {
            qsAlive = false;
            lblFindText.Text = "";
            lblFindText.ForeColor = Color.Black;
            lblFindText.BackColor = Color.White;
        }

        /// <summary>
        /// Clicking the search label swaps in the textbox; txtFind_Leave copies the text back and
        /// EnaDisFind hides the box again.
        /// </summary>
        private void lblFindText_Click(object sender, EventArgs e)
        {
            txtFind.Visible = true;
            txtFind.Focus();
            EnaDisFind();
        }

        private void txtFind_Leave(object sender, EventArgs e)
        {
            lblFindText.Text = txtFind.Text;
            EnaDisFind();
        }

        /// <summary>
        /// During a quick search this removes the last typed character; otherwise it clears the
        /// text. Writing txtFind.Text raises txtFind_TextChanged when the text changes, which
        /// rebuilds the search condition.
        /// </summary>
        private void cmdClearSearch_Click(object sender, EventArgs e)
        {
            if (qsAlive)
            {
                if (qsString.Length > 0)
                    qsString = qsString.Substring(0, qsString.Length - 1);
            }
            else
                qsString = "";

            lblFindText.Text = qsString;
            txtFind.Text = qsString;
        }

        /// <summary>
        /// Returns true when the key was consumed, and false only while a cell is being edited so
        /// the editor receives it. The first character starts a new quick search and colours the
        /// label; each character restarts the timer by disabling and re-enabling it.
        /// </summary>
        private bool AddQSearchChar(char c)
        {
            if (this.data == null) return true;
            if (isEditingCell) return false;
            if (this.data.GetVisibleCount() == 0) return true;

            if (qsAlive == false)
            {
                qsString = "";
                qsAlive = true;
                lblFindText.ForeColor = Color.Maroon;
                lblFindText.BackColor = Color.PaleGreen;
            }

            qsString = qsString + c;

            lblFindText.Text = qsString;
            FindNextQuickMatch();

            qsTimer.Enabled = false;
            qsTimer.Enabled = true;
            return true;
        }

        /// <summary>
        /// Scales the widths to the panel width, leaving room for a vertical bar. Columns 1 onward
        /// are scaled by w over the total and column 0 takes the remainder, so rounding leaves no
        /// gap: w 900 with widths 100, 200 and 300 gives 300 and 450, and column 0 gets 150.
        /// </summary>
        private void cmdFitCol_Click(object sender, EventArgs e)
        {
            if (this.data == null || this.panList.ClientSize.Width == 0)
                return;

            int totwidth = 0;

            for (int c = 0; c < this.data.GetColumns().Count; c++)
            {
                if (cnf.colcnf[c].IsHidden)
                    continue;

                if (CompSettingManager.settings.IsIndiaGST || !this.data.GetColumns()[c].gstOnlyColumn)
                    totwidth += cnf.colcnf[c].Width;
            }

            PanRows.Width = this.panList.ClientSize.Width - this.vScrollBar.Width;

            int w = PanRows.Width - (aqErrorColumn ? error_col_width : 0) - aqCusPaintWidht;
            int prevtotwidth = 0;

            for (int c = 1; c < this.data.GetColumns().Count; c++)
            {
                cnf.colcnf[c].Width = (w * cnf.colcnf[c].Width) / totwidth;

                if (cnf.colcnf[c].Width < error_col_width)
                {
                    cnf.colcnf[c].Width = error_col_width;
                }
                if (cnf.colcnf[c].IsHidden)
                    continue;
                if (CompSettingManager.settings.IsIndiaGST || !this.data.GetColumns()[c].gstOnlyColumn)
                    prevtotwidth += cnf.colcnf[c].Width;

            }
            cnf.colcnf[0].Width = w - prevtotwidth;

            ComputePixOffsets();
            CountsChanged();

            // Only the toolbar button clears colSized, so the next Init fits again; calls from
            // Init and from Alt+W pass null and leave the flag alone.
            if (sender != null)
                cnf.colSized = false;
        }

        /// <summary>
        /// Clears first, so with multi-select off no line is left highlighted; otherwise every
        /// display row is selected.
        /// </summary>
        private void SelectAll()
        {
            SelectedLines.Clear();
            if (aqMultiSelect)
            {
                for (int i = 0; i < RowCount; i++)
                {
                    SelectedLines.Add(i);
                }
                EnsureCurCellVisibility();
                PanRows.Invalidate();
            }
        }

        /// <summary>
        /// Returns true when the key was handled; false lets ProcessCmdKey pass it on to the base
        /// class.
        /// </summary>
        public bool ProcessKey(Keys keyData)
        {
            bool rt = true;

            switch (keyData)
            {
                #region ------- Named Function Keys -----------

                case Keys.Escape:
                    // Escape is reported unhandled when no edit was open, so the host can act on
                    // it.
                    if (CancelInPlaceEdit() == false) return false;
                    break;
                case Keys.F3:
                    if (cmdFindNext.Visible)
                        cmdFindNext_Click(null, null);
                    break;

                case Keys.Back:
                    if (cmdClearSearch.Visible)
                    {
                        cmdClearSearch_Click(null, null);
                        qsTimer.Enabled = false;
                        qsTimer.Enabled = true;
                    }
                    else return false;
                    break;

                // Page keys move by about one page; ChangeSelection clamps the result to the list.
                case Keys.Next: ChangeSelection(curRow + MaxVisibleRows - 1, curCol); break;
                case Keys.Prior: ChangeSelection(curRow - MaxVisibleRows - 1, curCol); break;
                case Keys.Up:
                // Shift variants make the same call; AdjustSelectedList sees Shift held and
                // extends the selection.
                case Keys.Up | Keys.Shift: ChangeSelection(curRow - 1, curCol); break;
                case Keys.Down:
                case Keys.Down | Keys.Shift: ChangeSelection(curRow + 1, curCol); break;

                case Keys.Left | Keys.Control: MoveColumnToLeft(null, null); break;
                case Keys.Left:
                    ChangeSelection(curRow, GetColumnOnLeft());
                    break;

                case Keys.Right | Keys.Control: MoveColumnToRight(null, null); break;
                case Keys.Right:
                    ChangeSelection(curRow, GetColumnOnRight());
                    break;

                case Keys.Space:
                    if (isEditMode)
                    {
                        if (this.data.GetColumns()[curCol].type == ColumnType.CT_CHECKBOX)
                        {
                            // For an editable column, BeginEdit with -1, -1 sets the editing flag
                            // without toggling, and the toggle is then sent through aqSetData.
                            BeginEdit(-1, -1);
							TrySetCellData(RowIndex(curRow), curCol, !(bool)this.data.GetCellData(RowIndex(curRow), curCol));
                            PanRows.Invalidate();
                        }

                    }
                    else
                    if (AddQSearchChar(' ') == false) return false;
                    break;

                case Keys.F2:
                    if (isEditMode &&
                        isEditingCell == false)
                        this.BeginEdit(-1, -1);
                    break;

                case Keys.Tab:
                case Keys.Return:
                    if (isEditMode)
                    {
                        if (isEditingCell)
                        {
                            // Enter or Tab commits the open editor, moves to the next editable
                            // cell and opens it there; outside edit mode the key is left
                            // unhandled.
                            if (CanEndEdit() && CanFindNextEditableCell())
                                BeginEdit(-1, -1);
                        }
                        else
                            BeginEdit(-1, -1);
                    }
                    else return false;
                    break;
                #endregion
                #region -------------- Ctrl Sequences --------------

                case Keys.C | Keys.Control: CopyTextToClipboard(null, null); break;
                case Keys.C | Keys.Shift | Keys.Control: CopyRowToClipboard(null, null); break;
                case Keys.A | Keys.Control: SelectAll(); break;
                case Keys.W | Keys.Alt: cmdFitCol_Click(null, null); break;

                #endregion

                #region ------- Default Keys -----------

                default:
                    // Letters and digits map to their character codes: Keys.A is 65, 'A', and
                    // Keys.D0 is 48, '0'. The char cast keeps only the low 16 bits, so Shift+A
                    // also becomes 'A'; Ctrl and Alt combinations and control characters are left
                    // unhandled.
                    if ((keyData & (Keys.Control | Keys.Alt)) != 0 || Char.IsControl((char)keyData))
                        rt = false;
                    else if ((char)keyData == ' ' || ((char)keyData >= 'A' && (char)keyData <= 'Z') || ((char)keyData >= '0' && (char)keyData <= '9'))
                    {
                        if (AddQSearchChar((char)keyData) == false) rt = false;
                    }
                    else
                        rt = false;

                    break;

                #endregion
            }

            return rt;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only key-down messages, WM_KEYDOWN 0x100 and WM_SYSKEYDOWN 0x104, reach ProcessKey,
            // and none while the search textbox has focus, so typing there is not read as quick
            // search.
            if (txtFind.Focused || (msg.Msg != 0x100 && msg.Msg != 0x0104))
                return base.ProcessCmdKey(ref msg, keyData);

            if (ProcessKey(keyData) == true) return true;

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Flips Enter and Tab movement between row-first and column-first.
        /// </summary>
        private void cmdEditSeq_Click(object sender, EventArgs e)
        {
            cnf.IsHorizontalEdit = !cnf.IsHorizontalEdit;
            EnaDisToolBar();
        }

        private void cmdMode_Click(object sender, EventArgs e)
        {
            isEditMode = !isEditMode;
            EnaDisToolBar();
            PanRows.Invalidate();
        }

        /// <summary>
        /// Commits any open edit; false means the value was refused and the editor is still open.
        /// </summary>
        internal bool CanAccept()
        {
            return CanEndEdit();
        }

        /// <summary>
        /// Writes the grid as currently filtered and sorted to an export file: an optional company
        /// heading, titles of the shown columns in display order, one line per display row, then a
        /// totals row. Amounts, rates and quantities are written as numbers and other types as
        /// display text; nothing is written when ExportFile.Begin returns null.
        /// </summary>
        private void cmdExport_Click(object sender, EventArgs e)
        {
            int col, row, r;
            object obj;

            List<GridColumn> gc = this.data.GetColumns();
            ExportFile ef = ExportFile.Begin("");

            if (ef != null)
            {
                ef.AddTab("Sheet 1");
                if (Company.isOpen)
                {
                    // The heading is given gc.Count, the count of all data columns, hidden ones
                    // included.
                    ef.AddHeading(Company.info.name, 14, true, gc.Count);
                    ef.EndRow();
                }

                for (col = 0; col < this.visibleCols.Count; col++)
                {
                    int c = this.visibleCols[col];
                    ef.AddTitle(StrTable.GetString(gc[c].Title));
                }
                {
                    if (this.aqExpCustomTitle != null)
                        this.aqExpCustomTitle(ef, Guid.Empty);
                }
                ef.EndRow();

                // Row of the first data line, used by the totals below.
                int currrow = ef.GetRow();

                for (row = 0; row < RowCount; row++)
                {
                    for (col = 0; col < this.visibleCols.Count; col++)
                    {
                        int c = this.visibleCols[col];

                        switch (gc[c].type)
                        {
                            case ColumnType.CT_SAMT:
                                obj = this.data.GetCellData(this.RowIndex(row), c);
                                if (obj is decimal)
                                    ef.WriteSAmt((decimal)obj, columnConfigFlags.None, 0);
                                else ef.WriteString("", 0);
                                break;
                            case ColumnType.CT_UAMT:
                                obj = this.data.GetCellData(this.RowIndex(row), c);
                                if (obj is decimal)
                                    ef.WriteUAmt((decimal)obj, 0);
                                else ef.WriteString("", 0);
                                break;
                            case ColumnType.CT_RATE:
                                obj = this.data.GetCellData(this.RowIndex(row), c);
                                if (obj is decimal)
                                    ef.WriteRate((decimal)obj, 0);
                                else ef.WriteString("", 0);
                                break;
                            // A quantity cell may hold a plain decimal, which uses the column's
                            // dp, or a quantity carrying its own dp; a nullable quantity without a
                            // value becomes an empty cell.
                            case ColumnType.CT_SQTY:
                                obj = this.data.GetCellData(this.RowIndex(row), c);
                                if (obj is decimal)
                                {
                                    ef.WriteSQty((decimal)obj, columnConfigFlags.None, gc[c].dp, 0);
                                }
                                else if (obj is QtyDecPt)
                                {
                                    ef.WriteSQty(((QtyDecPt)obj).qty, columnConfigFlags.None, ((QtyDecPt)obj).dp, 0);
                                }
                                else if (obj is QtyDecPt_nulbl)
                                {
                                    if (((QtyDecPt_nulbl)obj).qty != null)
                                        ef.WriteSQty(((QtyDecPt_nulbl)obj).qty.Value, columnConfigFlags.None, ((QtyDecPt_nulbl)obj).dp, 0);
                                    else ef.WriteString("", 0);
                                }
                                else ef.WriteString("", 0);

                                break;
                            case ColumnType.CT_UQTY:
                                obj = this.data.GetCellData(this.RowIndex(row), c);
                                if (obj is decimal)
                                {
                                    ef.WriteUQty((decimal)obj, gc[c].dp, 0);
                                }
                                else if (obj is QtyDecPt)
                                {
                                    ef.WriteUQty(((QtyDecPt)obj).qty, ((QtyDecPt)obj).dp, 0);
                                }
                                else if (obj is QtyDecPt_nulbl)
                                {
                                    if (((QtyDecPt_nulbl)obj).qty != null)
                                        ef.WriteUQty(((QtyDecPt_nulbl)obj).qty.Value, ((QtyDecPt_nulbl)obj).dp, 0);
                                    else ef.WriteString("", 0);
                                }
                                else ef.WriteString("", 0);

                                break;
                            default:
                                ef.WriteString(this.GetCellString(this.RowIndex(row), c), 0); break;

                        }
                    }

                    // The per-row hook is raised only for rows whose key is a Guid.
                    if (this.aqExpCustomDataRow != null)
                    {
                        obj = this.data.GetKey(RowIndex(row));
                        if ((obj != null) && (obj is Guid))
                            this.aqExpCustomDataRow(ef, (Guid)obj);
                    }
                    ef.EndRow();
                }

                // One AddSum per exported column. currrow is the first data row, and -1 means no
                // total.
                for (r = 0; r < this.visibleCols.Count; r++)
                {
                    var l = gc[this.visibleCols[r]];
                    if (l.noTotals == false &&
                        (l.type == ColumnType.CT_UAMT ||
                         l.type == ColumnType.CT_RATE ||
                         l.type == ColumnType.CT_SAMT ||
                         l.type == ColumnType.CT_UQTY ||
                         l.type == ColumnType.CT_SQTY))
                    {
                        ef.AddSum(currrow);
                    }
                    else
                        ef.AddSum(-1);
                }

                if (this.aqExpCustomTotals != null)
                    this.aqExpCustomTotals(ef, Guid.Empty);

                ef.End();
            }


        }

        private void cmdAddCol_Click(object sender, EventArgs e)
        {
            if (EditColumns != null)
                this.EditColumns();
        }

        /// <summary>
        /// Builds a two-column grid of type name and item name for the given definitions; for types
        /// other than the listed custom-field and tax ones, the name cell is left out.
        /// </summary>
        public static EditGridData GetLccGridData(List<LccDef> lcc)
        {
            int i;
            EditGridData ed = new EditGridData();
            ed.Init(new List<GridColumn>() { new GridColumn() { Title = "ct_type", type = ColumnType.CT_STRING, Width = 140 }, new GridColumn() { Title = "t_name", Width = 200, type = ColumnType.CT_STRING } });

            for (i = 0; i < lcc.Count; i++)
            {
                ed.BegingRow(i);
                ed.AddCell(LccType.GetName(lcc[i].type));

                switch (lcc[i].type)
                {
                    case LccType.AccCusField:
                    case LccType.ItemCusField:
                    case LccType.BatchCusField:
                    case LccType.SPItemCusField:
                    case LccType.SPEntryCusField:
                        ed.AddCell(OLManager.CusFldDefs.GetName(lcc[i].id));
                        break;
                    case LccType.SPTaxesAcc:
                        ed.AddCell(OLManager.Accounts.GetName(lcc[i].id));
                        break;
                    case LccType.SPTaxesGrp:
                        ed.AddCell(OLManager.Groups.GetName(lcc[i].id));
                        break;
                }
                ed.EndRow();
            }
            return ed;
        }

        private void lblName_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click on the name label copies the control's name.
                Clipboard.SetText(this.Name);
            }
        }

        public void UpdateText()
        {
            // The name label shows only while Util.ShowIds is on.
            lblName.Visible = Util.ShowIds;
        }

        /// <summary>
        /// Depth-first search by Name that returns only visible matches; a hidden match yields null
        /// for that branch. For a ToolStrip, its items are checked one level deep instead of its
        /// child controls.
        /// </summary>
        private Object FindControlByName(Control parent, string name)
        {
            if (parent.Name == name)
            {
                return parent.Visible ? parent : null;
            }

            if (parent is ToolStrip)
            {
                foreach (ToolStripItem child in ((ToolStrip)parent).Items)
                    if (child.Name == name)
                        return child.Visible ? child : null;
            }
            else
            {
                if (parent.HasChildren)
                {
                    foreach (Control child in parent.Controls)
                    {
                        Object c = FindControlByName(child, name);
                        if (c != null)
                            return c;
                    }
                }
            }
            return null;
        }

        public Object FindChildControl(string name)
        {
            return FindControlByName(this, name);
        }

        public Rectangle GetIDHRect()
        {
            // Bounds are relative to the parent, so the parent converts them to screen
            // coordinates.
            Rectangle r = this.PanRows.Bounds;
            r = this.PanRows.Parent.RectangleToScreen(r);

            return r;
        }

        private void cmdDump_Click(object sender, EventArgs e)
        {
        }
    }
}
