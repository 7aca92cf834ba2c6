/*
 * Paints the browser grid of the current tab, keeps the cursor, scroll position and preview in
 * step, builds the right-click menu and runs bulk voucher commands. panRows_Paint scales the
 * graphics by zoom, draws each visible screen row through DrawRow, and then draws the title band
 * at the top and the totals band at the bottom over the rows. All the draw helpers share the
 * cellRect field: the row code sets its Y and Height, and the column loops set X and Width before
 * each per-cell drawer reads it. SelectionChanged clamps the cursor, scrolls it into view,
 * repaints, and refreshes the preview and the selection totals. GetContextMenu fills TargVouList,
 * which AddBasedOnVoucher later indexes by the number in the menu command, so the menu must be
 * built before that command runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using Gartevex.UI.other;
using Gartevex.LorroVik.Forms.Browser;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.PanelControls
{
    public partial class pBrPanel : Gartevex.LorroVik.Engine.Panels.ap
    {
        // kind of content held by a cell of a mixed column
        const uint CellKindMask = 0xF00u;
        /// <summary>
        /// The cell kinds sit in bits 8 to 11 of a cell's second attribute word. Callers mask with
        /// CellKindMask and test for equality, so 0x805 &amp; 0xF00 gives 0x800 and counts as an
        /// account cell.
        /// </summary>
        const uint CellKindGroupHead = 0x100u;
        const uint CellKindItem = 0x200u;
        const uint CellKindGroup = 0x400u;
        const uint CellKindAccount = 0x800u;

        #region drawing

        /// <summary>
        /// Maps screen row r to a row type and an index i, then paints that row into cellRect. For
        /// data rows i is a visible data row index, and for fold rows it indexes folds.list. Y
        /// counts rows from topRow and sits below the title lines: with topRow 10, r 12, 2 title
        /// lines and lineHeight 18, Y = (12-10+2)*18 = 72.
        /// </summary>
        void DrawRow(Graphics gr, int r)
        {
            int i;
            GARTEVEX.Core.Browsers.ScreenRowType rowType;

            curData.GetScreenRowType(r, out rowType, out i);

            cellRect.Y = (r-curData.topRow+curData.nLinesTitles)*lineHeight;
            cellRect.Height = lineHeight;

            switch (rowType)
            {
                case GARTEVEX.Core.Browsers.ScreenRowType.DataRow:

                    // Data rows are indented to the deepest fold level, MaxIndent, so they line up
                    // under the most nested fold.
                    if (curData.folds.MaxIndent > 0)
                    {
                        DrawIndent(gr, curData.folds.MaxIndent);
                    }

                    // A title line is drawn as one block of text across all visible columns
                    // instead of cell by cell.
                    uint attr = curData.GetVisibleRowAttribs(i);
                    if ((attr & (uint)lineAttrib.LA_TITLE) != 0)
                    {

                        int lineIndex = curData.GetLineIndex(i);
                        string txt;
                        // A line index with no lookup entry draws empty text rather than throwing
                        // on the dictionary indexer.
                        if (curData.lineLookup.ContainsKey(lineIndex))
                            txt = curData.lineLookup[lineIndex];
                        else
                            txt = "";

                        cellRect.X = curData.visibleColumns[0].pixOfs;
                        // The span runs from the first visible column's start to the last one's
                        // end. With the first column at 20 and the last at 300 with width 80, the
                        // width is 300 + 80 - 20 = 360.
                        cellRect.Width = curData.visibleColumns[curData.visibleColumns.Count - 1].pixOfs + curData.config.colCnf[curData.visibleColumns[curData.visibleColumns.Count - 1].index].pixWidth - curData.visibleColumns[0].pixOfs;

                        StringFormat sf = ((attr & (uint)lineAttrib.LA_RIGHT) != 0) ? sfRight : sfLeft;
                        // Without the page-break flag the line uses header/footer colours and the
                        // bold font. With the flag it uses plain cell colours and the normal font.
                        if ((attr & (uint)lineAttrib.LA_PAGEBREAK) == 0)
                        {
                            Gartevex.UI.other.UIUtils.aqcols.FillRect(gr, cellRect, "br_hdrftr");
                            gr.DrawString(txt, brFontBold, Gartevex.UI.other.UIUtils.aqcols.GetSolidBrush("br_hdrftr_txt"), cellRect, sf);
                        }
                        else
                        {
                            Gartevex.UI.other.UIUtils.aqcols.FillRect(gr, cellRect, "br_cell");
                            gr.DrawString(txt, brFont, Gartevex.UI.other.UIUtils.aqcols.GetSolidBrush("br_cell_txt"), cellRect, sf);
                        }
                        
                    }
                    else
                    {
                        // Each cell is shifted left by leftPixel, the horizontal scroll offset.
                        // DrawDataCell takes its position from cellRect, so X and Width must be
                        // set before the call.
                        for (int i1 = 0; i1 < curData.visibleColumns.Count; i1++)
                        {
                            cellRect.X = curData.visibleColumns[i1].pixOfs - curData.leftPixel;
                            cellRect.Width = curData.config.colCnf[curData.visibleColumns[i1].index].pixWidth;

                            DrawDataCell(gr, i, r, i1);
                        }
                    }

                    // The strip from 0 to samasWidth is refilled with the background after the
                    // cells, covering any cell part scrolled into it. The checkbox and markers
                    // below are painted after this fill.
                    if (curData.samasWidth > 0)
                    {
                        cellRect.X = 0;
                        cellRect.Width = curData.samasWidth;
                        gr.FillRectangle(Gartevex.UI.other.UIUtils.aqcols.GetSolidBrush("br_back"), cellRect);
                    }

                    if (curData.hasCheckboxes)
                    {
                        uint type1, type2;
                        object ID = curData.GetDataRowId(i, out type1, out type2);
                        // A checkbox is drawn only when the row carries the Checkbox flag in type1
                        // and its id is a non-empty Guid.
                        if (ID != null && (type1 & (uint)RowIdType.Checkbox) == (uint)RowIdType.Checkbox && ID is Guid && (Guid)ID != Guid.Empty)
                        {
                            bool chk = curData.IsIdCheched((Guid)ID);
                            // The checkbox is 16 by 16 at checkBoxOffset + 2, and 2 pixels plus
                            // the configured line spacing offset below the row top. It is flat,
                            // and also checked when the id is in the checked set.
                            ControlPaint.DrawCheckBox(gr, curData.checkBoxOffset + 2, cellRect.Y + 2 + UserConfigManager.config.brLineSpacingOffset, 16, 16, chk ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);

                            // The attribute marker is a 14-pixel circle at vouAttribOffset + 2. It
                            // is filled orange-red when the row is locked and always outlined in
                            // gray. The exclamation image is added on top when the bill-exhausted
                            // flag is set.
                            if (curData.VisibleAttribs.Length > 0)
                            {
                                if ((type1 & (uint)RowIdType.Locked) != 0)
                                    gr.FillEllipse(Brushes.OrangeRed, 2 + curData.vouAttribOffset, cellRect.Y + 2 + UserConfigManager.config.brLineSpacingOffset, 14, 14);

                                gr.DrawEllipse(Pens.Gray, 2 + curData.vouAttribOffset, cellRect.Y + 2 + UserConfigManager.config.brLineSpacingOffset, 14, 14);

                                if ((type1 & (uint)RowIdType.BillExhausted) != 0)
                                    gr.DrawImage(Properties.Resources.iExclm, 2 + curData.vouAttribOffset, cellRect.Y + 2 + UserConfigManager.config.brLineSpacingOffset);
                            }


                            // The GST marker is a circle at x = 2. Exempt rows get only a gray
                            // outline. Other rows get a red fill when the needs-upgrade bit is set
                            // and green otherwise, plus a white letter taken from the masked type.
                            if (CompSettingManager.settings.IsIndiaGST)     // GST Stuff
                            {
                                int data = curData.GetGstAttribs((Guid)ID);
                                if ((data & (int)gstreturn.gstr_attrib_exempt) != 0)
                                {
                                    gr.DrawEllipse(Pens.Gray, 2, cellRect.Y + 2 + UserConfigManager.config.brLineSpacingOffset, 14, 14);
                                }
                                else
                                {
                                    gr.FillEllipse((data & (int)gstreturn.gstr_attrib_needsupgd) != 0 ? Brushes.Red : Brushes.Green, 
                                                                        2, cellRect.Y + 2 + UserConfigManager.config.brLineSpacingOffset, 14, 14);

                                    var t = data & (int)gstreturn.gstr_attrib_type_mask;

                                    var ch = "";

                                    // A type value of 0 shows "?". Any value not listed here
                                    // leaves ch empty, so no letter appears.
                                    switch (t)
                                    {
                                        case 0: ch = "?"; break;
                                        case (int)gstreturn.gstr_voutype_sale: ch = "R"; break;
                                        case (int)gstreturn.gstr_voutype_purc: ch = "U"; break;
                                        case (int)gstreturn.gstr_voutype_sjwk: ch = "C"; break;
                                    }

                                    gr.DrawString(ch, brFontSmallBold,Brushes.White,3,cellRect.Y + 2 + UserConfigManager.config.brLineSpacingOffset);
                                }
                            }
                        }
                    }
                    break;
                // The three fold row kinds share one layout, and DrawFoldCell receives rowType to
                // tell them apart. Here i indexes folds.list.
                case GARTEVEX.Core.Browsers.ScreenRowType.ColapsedFold:
                case GARTEVEX.Core.Browsers.ScreenRowType.ExpandedFoldTitle:
                case GARTEVEX.Core.Browsers.ScreenRowType.ExpandedFoldTotals:

                    if (curData.folds.list[i].indent > 0)
                    {
                        DrawIndent(gr, curData.folds.list[i].indent);
                    }

                    // draw cells
                    for (int i1 = 0; i1 < curData.visibleColumns.Count; i1++)
                    {
                        if (i1 == 0)
                        {
                            // The first cell moves right by the fold's indent and widens by the
                            // remaining indent levels. Its right edge is then always samasWidth -
                            // leftPixel + pixWidth + MaxIndent*BrowserIndent, whatever the fold's
                            // level. For example, with BrowserIndent 16, MaxIndent 3 and indent 1,
                            // X shifts by 16 and Width grows by 32.
                            cellRect.X = curData.samasWidth + curData.folds.list[i].indent * UIParams.BrowserIndent - curData.leftPixel;
                            cellRect.Width = curData.config.colCnf[curData.visibleColumns[i1].index].pixWidth + (curData.folds.MaxIndent - curData.folds.list[i].indent) * UIParams.BrowserIndent;
                        }
                        else
                        {
                            cellRect.X = curData.visibleColumns[i1].pixOfs - curData.leftPixel;
                            cellRect.Width = curData.config.colCnf[curData.visibleColumns[i1].index].pixWidth;
                        }

                        DrawFoldCell(rowType, gr, i, r, i1);
                    }

                    if (curData.samasWidth > 0)
                    {
                        cellRect.X = 0;
                        cellRect.Width = curData.samasWidth;
                        gr.FillRectangle(Gartevex.UI.other.UIUtils.aqcols.GetSolidBrush("br_back"), cellRect);
                    }

                    break;

                case GARTEVEX.Core.Browsers.ScreenRowType.Error:

                    cellRect.X = 0;
                    // The graphics is scaled by zoom, so the panel's width in drawing units is the
                    // client width divided by zoom. For example, 800 pixels at zoom 1.25 gives
                    // 640.
                    cellRect.Width = (int)(panRows.ClientSize.Width / zoom);
                    gr.FillRectangle(Brushes.Pink, cellRect);

                    if (curData.samasWidth > 0)
                    {
                        cellRect.X = 0;
                        cellRect.Width = curData.samasWidth;
                        gr.FillRectangle(Gartevex.UI.other.UIUtils.aqcols.GetSolidBrush("br_back"), cellRect);
                    }
                    break;

            }
        }

        /// <summary>
        /// Draws the title band from Y = 0, lineHeight times nLinesTitles high, and returns at once
        /// when there are no title lines. It runs after the rows, so it covers whatever rows were
        /// painted under it. The first cell starts at samasWidth - leftPixel and its width adds the
        /// column's pixOfs. A scroll-down glyph marks the checkbox column head when checkboxes are
        /// shown.
        /// </summary>
        void DrawTitles(Graphics gr)
        {
            if (curData.nLinesTitles == 0) return;

            cellRect.Y = 0;
            cellRect.Height = lineHeight * curData.nLinesTitles;

            for (int i = 0; i < curData.visibleColumns.Count; i++)
            {
                if (i == 0)
                {
                    cellRect.X = -curData.leftPixel + curData.samasWidth;
                    cellRect.Width = curData.config.colCnf[curData.visibleColumns[i].index].pixWidth + curData.visibleColumns[i].pixOfs;
                }
                else
                {
                    cellRect.X = curData.visibleColumns[i].pixOfs - curData.leftPixel;
                    cellRect.Width = curData.config.colCnf[curData.visibleColumns[i].index].pixWidth;
                }

                DrawTitleCell(gr, i);
            }


            if (curData.samasWidth > 0)
            {
                cellRect.X = 0;
                cellRect.Width = curData.samasWidth;
                gr.FillRectangle(Gartevex.UI.other.UIUtils.aqcols.GetSolidBrush("br_back"), cellRect);
            }

            if (curData.hasCheckboxes)
            {
                // cellRect.Y is 0 here, so the glyph sits 2 units below the top of the band at the
                // same x as the row checkboxes.
                ControlPaint.DrawScrollButton(gr, curData.checkBoxOffset + 2, cellRect.Y + 2, 16, 16, ScrollButton.Down, ButtonState.Flat);
            }
        }

        /// <summary>
        /// Draws the totals band anchored to the bottom of the panel, and returns when there are no
        /// total lines. The bottom is divided by zoom to match the scaled graphics. With bottom
        /// 600, zoom 1.5 and 2 lines of 20, Y = 400 - 40 = 360. The columns are laid out the same
        /// way as in DrawTitles, and the band covers any rows painted beneath it.
        /// </summary>
        void DrawTotals(Graphics gr)
        {
            if (curData.nLinesTotals == 0) return;

            cellRect.Height = lineHeight * curData.nLinesTotals;
            cellRect.Y = (int)(panRows.ClientRectangle.Bottom / zoom) - cellRect.Height;

            for (int i = 0; i < curData.visibleColumns.Count; i++)
            {
                if (i == 0)
                {
                    cellRect.X = -curData.leftPixel + curData.samasWidth;
                    cellRect.Width = curData.config.colCnf[curData.visibleColumns[i].index].pixWidth + curData.visibleColumns[i].pixOfs;
                }
                else
                {
                    cellRect.X = curData.visibleColumns[i].pixOfs - curData.leftPixel;
                    cellRect.Width = curData.config.colCnf[curData.visibleColumns[i].index].pixWidth;
                }

                DrawTotalCell(gr, i);
            }

            if (curData.samasWidth > 0)
            {
                cellRect.X = 0;
                cellRect.Width = curData.samasWidth;
                gr.FillRectangle(Gartevex.UI.other.UIUtils.aqcols.GetSolidBrush("br_back"), cellRect);
            }
        }
        #endregion
        /// <summary>
        /// Nothing is painted while there is no data, while data is being generated, while the data
        /// file isn't created, or when fewer than two data lines fit. Rows are painted from topRow
        /// up to, but not including, topRow + numDataLine + 1, capped at numVisibleLines. With
        /// topRow 40 and numDataLine 25, rows 40 to 65 are drawn. Titles and totals follow so they
        /// sit on top.
        /// </summary>
        void panRows_Paint(object sender, PaintEventArgs e)
        {
            if (curData == null || curData.isGeneratingData || !curData.dataFile.IsCreated) return;
            if (numDataLine < 2) return;

            int toprow = curData.topRow + numDataLine + 1; // overpaint one row to over
            if (toprow > curData.numVisibleLines) toprow = curData.numVisibleLines;

            // The scale applies to every later drawing call, so the row, title and totals code
            // works in unzoomed units. That is why client sizes are divided by zoom elsewhere in
            // this class.
            e.Graphics.ScaleTransform(zoom, zoom);

            int r;

            for (r = curData.topRow; r < toprow; r++)
            {
                DrawRow(e.Graphics, r);
            }

            DrawTitles(e.Graphics);
            DrawTotals(e.Graphics);
        }

        /// <summary>
        /// Makes the clicked tab current, highlights it, takes the top entry of that tab's stack as
        /// curData, and refreshes the screen from it.
        /// </summary>
        void brTabs_TabClicked(int index)
        {
            curTab = index;
            brTabs.Select(index);
            curData = tabs[curTab].stk.Peek();
            UpdateBrowserScreen();
        }

        void cmdMangeCols_Click(object sender, EventArgs e)
        {
        }

        #region Selections
        /// <summary>
        /// Adjusts topRow so curRow is on screen, and leftPixel so the current column is visible.
        /// The first two lines keep curRow between topRow and topRow + numDataLine - 1. Searches
        /// keep a 4-row margin in the search direction. visibleColumns[curCol] is indexed without
        /// checks, so ConfirmSelectionValidity must run first.
        /// </summary>
        void BringSelectionWithinRange(bool isSearchNext, bool isSearchPrev)
        {
            // bring into range

            if (curData.curRow < curData.topRow) curData.topRow = curData.curRow;
            if (curData.curRow >= curData.topRow + numDataLine) curData.topRow = curData.curRow - numDataLine + 1;

            if (isSearchNext)
            {
                // A forward search keeps curRow at least 4 rows above the bottom edge. With
                // numDataLine 20, topRow 35 and curRow 52: 52 >= 51, so topRow = 52 - 20 + 1 + 4 =
                // 37, and row 52 sits four rows above the last visible row 56.
                if (curData.curRow >= curData.topRow + numDataLine - 4)
                {
                    curData.topRow = curData.curRow - numDataLine + 1 + 4;
                }

                // The forward margin may not scroll past the last page. topRow is capped at
                // numVisibleLines - numDataLine.
                if (curData.topRow > curData.numVisibleLines - numDataLine) curData.topRow = curData.numVisibleLines - numDataLine;
            }

            if (isSearchPrev)
            {
                // A backward search keeps 4 rows above curRow. A negative result is raised to 0 by
                // the check below.
                if (curData.curRow - curData.topRow < 4)
                {
                    curData.topRow = curData.curRow - 4;
                }
            }

            if (curData.topRow < 0) curData.topRow = 0;

            // Setting ScrollBar.Value outside its Minimum to Maximum range throws
            // ArgumentOutOfRangeException. The catch discards it, leaving topRow changed even if
            // the bar does not move.
            try
            {
                vScroll.Value = curData.topRow;
            }
            catch
            { }

            // When the current column's right edge goes past the visible width, the view scrolls
            // so that edge meets the panel's right side.
            if ((curData.visibleColumns[curData.curCol].pixOfs + curData.config.colCnf[curData.visibleColumns[curData.curCol].index].pixWidth) - curData.leftPixel > (int)(panRows.ClientSize.Width / zoom))
                curData.leftPixel = (curData.visibleColumns[curData.curCol].pixOfs + curData.config.colCnf[curData.visibleColumns[curData.curCol].index].pixWidth) - (int)(panRows.ClientSize.Width / zoom);

            // This runs after the right-edge check. A column wider than the panel therefore ends
            // with its left edge shown just after the samasWidth strip.
            if ((curData.visibleColumns[curData.curCol].pixOfs - curData.samasWidth) < curData.leftPixel)
                curData.leftPixel = curData.visibleColumns[curData.curCol].pixOfs - curData.samasWidth;
        }

        /// <summary>
        /// Clamps topRow, curCol and curRow into range after the data or the window has changed.
        /// The lower-bound checks run last, so an empty list ends at 0, not -1. For example,
        /// numVisibleLines 0 first sets curRow to -1 and then to 0.
        /// </summary>
        void ConfirmSelectionValidity()
        {
            if (curData.topRow > curData.numVisibleLines - numDataLine) curData.topRow = curData.numVisibleLines - numDataLine;
            if (curData.topRow < 0) curData.topRow = 0;
            if (curData.curCol >= curData.visibleColumns.Count) curData.curCol = curData.visibleColumns.Count - 1;
            if (curData.curRow >= curData.numVisibleLines) curData.curRow = curData.numVisibleLines - 1;
            if (curData.curCol < 0) curData.curCol = 0;
            if (curData.curRow < 0) curData.curRow = 0;
        }

        /// <summary>
        /// Reloads the preview pane for the selected line unless it is the same Guid already shown.
        /// Ids that are not Guids always reload. Any exception blanks the pane and leaves
        /// previewObject unchanged, so the next selection change tries again.
        /// </summary>
        void UpdatePreview()
        {

            try
            {
                bool syncPreview = true;
                uint attri1, attri2;
                object obj = curData.GetSelectedLineId(out attri1, out attri2);
                if ((obj is Guid) && (previewObject is Guid) && (Guid)obj == (Guid)previewObject)
                {
                    syncPreview = false;
                }

                if (syncPreview)
                {
                    brPreviewObject brp = BrowserManager.GetPreviewObject(curData);
                    // The preview kind and id come from BrowserManager for the current data. Each
                    // kind renders its own text into smlPreview.
                    switch (brp.type)
                    {
                        case brPreviewObjectType.voucher:
                            GARTEVEX.Core.OLHelper.VoucherInfo vou = GARTEVEX.Core.OLHelper.VoucherList.Read(brp.id);
                            string allVouText = new GARTEVEX.Core.OLHelper.VoucherPreview(vou, brp.vou_pt, vou).Get();
                            smlPreview.SMLText = allVouText;
                            break;
                        case brPreviewObjectType.reminder:
                            // The reminder is used without a null test. A null result throws
                            // inside the try and ends in the catch, which blanks the preview.
                            GARTEVEX.Core.ObjList.ReminderInfo rInfo = (GARTEVEX.Core.ObjList.ReminderInfo)GARTEVEX.Core.ObjList.OLManager.Reminders.Get(brp.id);
                            smlPreview.SMLText = rInfo.GetPreview();
                            break;
                        case brPreviewObjectType.taxcalc:
                            GARTEVEX.Core.ObjList.TaxCalcInfo taxCalcInfo = (GARTEVEX.Core.ObjList.TaxCalcInfo)GARTEVEX.Core.ObjList.OLManager.TaxCalcs.gcGet(brp.id);
                            // A tax calculation that can't be found shows an empty preview instead
                            // of reaching the catch.
                            if (taxCalcInfo != null)
                            {
                                string s = taxCalcInfo.GetPreviewSML();
                                smlPreview.SMLText = s;
                            }
                            else
                            {
                                smlPreview.SMLText = "";
                            }
                            break;
                        case brPreviewObjectType.none:
                            smlPreview.SMLText = "";
                            break;
                    }
                    // Recorded only after a preview loads, so an unchanged Guid skips the reload
                    // on the next call.
                    previewObject = obj;
                }
            }
            catch (Exception)
            {
                smlPreview.SMLText = "";
            }
        }

        void SelectionChanged()
        {
            SelectionChanged(false, false);
        }

        /// <summary>
        /// The order matters. Clamping comes before scrolling, because scrolling indexes the
        /// current column. The preview is refreshed only while its pane is shown. Selection totals
        /// are updated on every call.
        /// </summary>
        void SelectionChanged(bool isSearchNext, bool isSearchPrev)
        {
            ConfirmSelectionValidity();
            BringSelectionWithinRange(isSearchNext, isSearchPrev);

            panRows.Invalidate();

            if (!previewSplitter.Panel2Collapsed)
                UpdatePreview();

            UpdateSelectionTotals();
        }

        /// <summary>
        /// Returns the account Guid in the cell at the absolute row and the visible column index
        /// col. Either index below zero gives Guid.Empty. In a mixed column, a cell of any kind
        /// other than account also gives Guid.Empty. In other columns the cell value is returned as
        /// is, and it must be a boxed Guid or the cast throws.
        /// </summary>
        Guid GetSelectedAccountID(int row, int col)
        {
            if (row < 0 || col < 0) return Guid.Empty;
            uint attr, attr1;
            Guid ledID = Guid.Empty;
            if (curData.cols[curData.visibleColumns[col].index].type == ColumnType.CT_MIXED)
            {
                ledID = (Guid)curData.GetAbsCellData(row, curData.visibleColumns[col].index, out attr, out attr1);
                if ((attr1 & CellKindMask) != CellKindAccount)
                    ledID = Guid.Empty;
            }
            else
            {
                ledID = (Guid)curData.GetAbsCellData(row, curData.visibleColumns[col].index, out attr, out attr1);
            }

            return ledID;
        }

        /// <summary>
        /// Works like GetSelectedAccountID but accepts only the item kind from mixed columns. Cells
        /// in other columns are returned unchecked, and they too must hold a Guid.
        /// </summary>
        Guid GetSelectedItemID(int row, int col)
        {
            if (row < 0 || col < 0) return Guid.Empty;
            uint attr, attr1;
            Guid ledID = Guid.Empty;
            if (curData.cols[curData.visibleColumns[col].index].type == ColumnType.CT_MIXED)
            {
                ledID = (Guid)curData.GetAbsCellData(row, curData.visibleColumns[col].index, out attr, out attr1);
                if ((attr1 & CellKindMask) != CellKindItem)
                    ledID = Guid.Empty;
            }
            else
            {
                ledID = (Guid)curData.GetAbsCellData(row, curData.visibleColumns[col].index, out attr, out attr1);
            }

            return ledID;
        }
        #endregion

        /// <summary>
        /// Builds the menu for the click position. Each Add takes the text, a command string passed
        /// to MenuClicked, an enabled flag and the positions where the entry applies. The checkbox
        /// header menu returns early with only its two entries. The other sections depend on the
        /// clicked column (-1 for none), the row (negative for none) and the type of the current
        /// data.
        /// </summary>
        ContextMenuStrip GetContextMenu(MousePos pos, int row, int col)
        {
            MenuMaker m = new MenuMaker(new EventHandler(MenuClicked), pos);

            if (pos == MousePos.checkboxmenu)
            {
                m.Add("Check All", "bcCheckAll", true, MousePos.checkboxmenu);
                m.Add("Uncheck All", "bcUncheckAll", true, MousePos.checkboxmenu);
                return m.GetMenu();
            }

            if (curData.canRearrageCols)
            {
                // Hiding or moving is offered only when more than one column is visible. Moving
                // left needs col > 0, and moving right needs a column after col.
                m.Add("Hide Column", "bcHideCol", col != -1 && curData.visibleColumns.Count > 1, MousePos.inCell | MousePos.inTitle);
                m.Add("Move Column to Left", "bcColMoveLeft", col > 0 && curData.visibleColumns.Count > 1, MousePos.inCell | MousePos.inTitle);
                m.Add("Move Column to Right", "bcColMoveRight", col + 1 < curData.visibleColumns.Count && curData.visibleColumns.Count > 1, MousePos.inCell | MousePos.inTitle);
            }
            m.Add("Fit Columns in Width", "bcFitCol", true, MousePos.anywhere);
            m.Add("Show All Columns", "bcShowAllCol", true, MousePos.anywhere);

            m.Sep();


            if (col != -1)
            {

                // Removing a column from sorting is offered only when the sort uses more than one
                // column and this column is one of them, so the last sort column can't be removed
                // here.
                if (curData.sortOpt.nCols > 1 && curData.sortOpt.IsSortColumn(curData.visibleColumns[col].index))
                    m.Add("Remove Column from Sorting", "bcNoSort", true, MousePos.inCell | MousePos.inTitle);

                // The amount and quantity entries share the commands SingleAmt, DrCrAmt and
                // CrDrAmt and are enabled by column type. The fifth argument is true for the mode
                // set in the column's flags. Single is the mode when neither CrDrAmt nor DrCrAmt
                // is set.
                m.Add("Show in Single Column", "SingleAmt", curData.cols[curData.visibleColumns[col].index].type == ColumnType.CT_SAMT, MousePos.inCell | MousePos.inTitle,
                    (curData.config.colCnf[curData.visibleColumns[col].index].flags & columnConfigFlags.CrDrAmt) == 0 &&
                    (curData.config.colCnf[curData.visibleColumns[col].index].flags & columnConfigFlags.DrCrAmt) == 0);
                m.Add("Show Debit / Credit", "DrCrAmt", curData.cols[curData.visibleColumns[col].index].type == ColumnType.CT_SAMT, MousePos.inCell | MousePos.inTitle,
                    (curData.config.colCnf[curData.visibleColumns[col].index].flags & columnConfigFlags.DrCrAmt) != 0);
                m.Add("Show Credit / Debit", "CrDrAmt", curData.cols[curData.visibleColumns[col].index].type == ColumnType.CT_SAMT, MousePos.inCell | MousePos.inTitle,
                    (curData.config.colCnf[curData.visibleColumns[col].index].flags & columnConfigFlags.CrDrAmt) != 0);

                m.Add("Show in Single Column", "SingleAmt", curData.cols[curData.visibleColumns[col].index].type == ColumnType.CT_SQTY, MousePos.inCell | MousePos.inTitle,
                    (curData.config.colCnf[curData.visibleColumns[col].index].flags & columnConfigFlags.CrDrAmt) == 0 &&
                    (curData.config.colCnf[curData.visibleColumns[col].index].flags & columnConfigFlags.DrCrAmt) == 0);
                m.Add("Show In / Out", "DrCrAmt", curData.cols[curData.visibleColumns[col].index].type == ColumnType.CT_SQTY, MousePos.inCell | MousePos.inTitle,
                    (curData.config.colCnf[curData.visibleColumns[col].index].flags & columnConfigFlags.DrCrAmt) != 0);
                m.Add("Show Out / In", "CrDrAmt", curData.cols[curData.visibleColumns[col].index].type == ColumnType.CT_SQTY, MousePos.inCell | MousePos.inTitle,
                    (curData.config.colCnf[curData.visibleColumns[col].index].flags & columnConfigFlags.CrDrAmt) != 0);


                m.Sep();


                if (curData.cols[curData.visibleColumns[col].index].type == ColumnType.CT_MIXED)
                {
                    m.Add("Show All Details", "detShowAll", true, MousePos.inCell | MousePos.inTitle);
                    m.Add("Hide All Details", "detHideAll", true, MousePos.inCell | MousePos.inTitle);

                    uint attr = 0, attr1 = 0;
                    // Without a row the id stays empty and attr1 stays 0, which matches no group
                    // kind, so the per-group entries are left out.
                    Guid groupID = row < 0 ? Guid.Empty : (Guid)curData.GetAbsCellData(row, curData.visibleColumns[col].index, out attr, out attr1);
                    if ((attr1 & CellKindMask) == CellKindGroup ||
                        (attr1 & CellKindMask) == CellKindGroupHead)
                    {
                        // Show Details is enabled only while the group's details are hidden, and
                        // Hide Details only while they are shown.
                        m.Add("Show Details", "gdShow", !curData.grpDet.DetVisible(groupID), MousePos.inCell);
                        m.Add("Hide Details", "gdHide", curData.grpDet.DetVisible(groupID), MousePos.inCell);
                    }
                }
            }
            m.Sep();

            m.Add("Save", "bcSave", true, MousePos.anywhere);


            m.Sep();
            if (curData.hasCheckboxes)
            {
                // The counts cover only the distinct non-empty voucher ids in the selection. A
                // voucher whose header isn't found counts as neither locked nor unlocked, so it
                // enables neither Lock nor Unlock.
                int numchk = 0;
                int numunchk = 0;
                int numlocked = 0;
                int numUnlocked = 0;

                if (curData.isVouList)
                {
                    VouHeaderInfo vouInfo;
                    HashSet<Guid> ids = GetSelectedVoucherList();
                    foreach (Guid id in ids)
                    {
                        if (id != Guid.Empty)
                        {
                            if (curData.IsIdCheched(id))
                                numchk++;
                            else
                                numunchk++;


                            vouInfo = OLManager.VouHeaders.Get(id);
                            if (vouInfo != null)
                            {
                                if (vouInfo.locked) numlocked++;
                                else numUnlocked++;
                            }
                        }
                    }

                    if (curData.isOsDocBr)
                    {
                        m.Add("Force Close", "bcForceClose", true, MousePos.inCell);
                    }
                    {
                        // Check is enabled when at least one selected voucher is unchecked, and
                        // Uncheck when at least one is checked.
                        m.Add("Check", "bcCheck", numunchk > 0, MousePos.inCell);
                        m.Add("Uncheck", "bcUncheck", numchk > 0, MousePos.inCell);
                    }
                    {
                        m.Sep();
                        m.Add("Lock", "bcLock", numUnlocked > 0, MousePos.inCell);
                        m.Add("Unlock", "bcUnlock", numlocked > 0, MousePos.inCell);
                        m.Add("Print Barcode Stickers", "bcBarcode", ids.Count > 0, MousePos.inCell);
                    }
                    {
                        m.Sep();
                        m.Add("Delete", "bcDelVou", ids.Count > 0, MousePos.inCell);
                        m.Add("Print Voucher", "bcPrnVou", ids.Count > 0, MousePos.inCell);
                    }

                }
            }
            m.Sep();

            {
                if (curData.isVouList)
                {
                    object vouInfo = curData.GetSelectedLineId();
                    if (vouInfo is Guid)
                    {
                        Guid vouId = (Guid)vouInfo;
                        if (vouId != Guid.Empty)
                        {
                            // Offers Edit Reminder when a reminder is already attached to the
                            // voucher under the cursor, and Add Reminder otherwise.
                            GARTEVEX.Core.ObjList.ReminderInfo vouReminder = GARTEVEX.Core.ObjList.OLManager.Reminders.GetAttachedReminder(GARTEVEX.Core.ObjList.OLManager.Reminders.ObjectTypeVoucher, vouId);
                            if (vouReminder == null)
                            {
                                m.Add("Add Reminder", "bcAddRemd", true, MousePos.inCell);
                            }
                            else
                            {
                                m.Add("Edit Reminder", "bcEditRemd", true, MousePos.inCell);
                            }
                            m.Add("Show Adjustments", "AdjDetails", true, MousePos.inCell);

                            m.Sep();

                            // TargVouList is kept on the panel so that AddBasedOnVoucher can look
                            // up an entry by the number in its command.
                            TargVouList = GARTEVEX.Core.OLHelper.VouDef.GetTargetVoucherList(vouId);
                            for (int i1 = 0; i1 < TargVouList.Count; i1++)
                            {
                                string pitem_text = "Add " + GARTEVEX.Core.ObjList.const_voutype.GetName(TargVouList[i1].vouType);
                                if (TargVouList[i1].targ.hasPostItem == true)
                                {
                                    pitem_text += (TargVouList[i1].targ.postItemVal == true) ? " (Invoice cum Challan)" : " (Only Invoice)";
                                }
                                // The command carries a two-digit index. Entry 3 becomes
                                // "AddVou03", whose characters 6 and 7 AddBasedOnVoucher parses
                                // back to 3.
                                m.Add(pitem_text, "AddVou" + String.Format("{0:00}", i1), true, MousePos.inCell);
                            }
                        }
                    }
                }

                m.Sep();

                if (col != -1)
                {
                    if (curData.cols[curData.visibleColumns[col].index].type == ColumnType.CT_MIXED ||
                        curData.cols[curData.visibleColumns[col].index].type == ColumnType.CT_ACCOUNT)
                    {
                        Guid ledID = GetSelectedAccountID(row, col);
                        if (ledID != Guid.Empty)
                        {
                            m.Add("Ledger for '" + OLManager.Accounts.GetName(ledID) + "'", "accled", true, MousePos.inCell);
                            m.Add("Abstract for '" + OLManager.Accounts.GetName(ledID) + "'", "accabstract", true, MousePos.inCell);
                            m.Add("Tabular Ledger for '" + OLManager.Accounts.GetName(ledID) + "'", "acctabular", true, MousePos.inCell);

                            // Outstanding bills are offered only for accounts whose parent group
                            // is under the sundry creditors or sundry debtors group.
                            if (OLManager.Groups.IsUnder(OLManager.Accounts.GetParent(ledID), GroupList.PDG_SUNDRY_CRED) ||
                                OLManager.Groups.IsUnder(OLManager.Accounts.GetParent(ledID), GroupList.PDG_SUNDRY_DEBT))
                            {
                                m.Add("Outstanding Bills for '" + OLManager.Accounts.GetName(ledID) + "'", "accosb", true, MousePos.inCell);
                            }

                            m.Add("List of vouchers for '" + OLManager.Accounts.GetName(ledID) + "'", "accVouList", true, MousePos.inCell);
                            m.Add("Voucher Type Summary for '" + OLManager.Accounts.GetName(ledID) + "'", "accVouSumm", true, MousePos.inCell);

                            m.Sep();

                            m.Add("Daily Balances", "bcDailyBal", true, MousePos.inCell);
                            m.Add("Edit Account", "bcEditAcc", true, MousePos.inCell);
                        }
                    }
                    if (curData.cols[curData.visibleColumns[col].index].type == ColumnType.CT_ITEM)
                    {
                        Guid ledID = GetSelectedAccountID(row, col);
                        if (ledID != Guid.Empty)
                        {
                            m.Add("Ledger for '" + OLManager.Items.GetName(ledID) + "'", "itemled", true, MousePos.inCell);
                            m.Sep();
                        }
                    }
                    if (curData.cols[curData.visibleColumns[col].index].type == ColumnType.CT_ITEM)
                    {
                        m.Sep();
                        m.Add("Edit Item", "bcEditItem", true, MousePos.inCell);
                    }
                }
            }

            return m.GetMenu();
        }

        /// <summary>
        /// Collects the distinct non-empty Guid ids of the selected lines that are data rows. Fold
        /// and error rows are skipped. The result is empty when nothing is selected.
        /// </summary>
        HashSet<Guid> GetSelectedVoucherList()
        {
            HashSet<Guid> ids = new HashSet<Guid>();
            if (curData.SelectedLines.Count > 0)
            {
                ids = new HashSet<Guid>();

                int subRow; ScreenRowType rowType; uint idType; uint idExtra;
                foreach (int line in curData.SelectedLines)
                {
                    curData.GetScreenRowType(line, out rowType, out subRow);
                    if (rowType != GARTEVEX.Core.Browsers.ScreenRowType.DataRow)
                        continue;

                    object id = curData.GetDataRowId(subRow, out idType, out idExtra);
                    if (id != null && id is Guid && (Guid)id != Guid.Empty)
                    {
                        ids.Add((Guid)id);
                    }
                }
            }
            return ids;
        }

        /// <summary>
        /// Decides which vouchers a bulk command acts on, the selected ones or the checked ones,
        /// asking the user through frmOperateOnChecked where needed. It then dispatches on cmd.
        /// When operationIds stays null nothing runs, which covers a cancelled dialog and the case
        /// of no selection with nothing checked.
        /// </summary>
        void VoucherOperation(string cmd)
        {
            HashSet<Guid> ids = GetSelectedVoucherList();

            HashSet<Guid> operationIds = null;
            frmOperateOnChecked frmOOC;
            // A selection equal to the checked set is treated as no selection. For example, three
            // selected and the same three checked empties ids, so the checked set is used after
            // confirmation. Two empty sets also count as equal.
            bool same = (curData.visibleCheckedIds.Count == ids.Count);
            if (same)
            {
                foreach (Guid guid in ids)
                {
                    if (!curData.visibleCheckedIds.Contains(guid)) same = false;
                }
            }
            if (same) ids = new HashSet<Guid>();



            if (ids.Count == 0)
            {
                if (curData.visibleCheckedIds.Count > 0)
                {
                    frmOOC = new frmOperateOnChecked(cmd, ids.Count, curData.visibleCheckedIds.Count);
                    if (frmOOC.ShowDialog() == DialogResult.OK)
                        operationIds = curData.visibleCheckedIds;
                }
            }
            else
            {
                if (curData.visibleCheckedIds.Count > 0)
                {
                    frmOOC = new frmOperateOnChecked(cmd, ids.Count, curData.visibleCheckedIds.Count);
                    if (frmOOC.ShowDialog() == DialogResult.OK)
                    {
                        // With both a selection and checked vouchers, the dialog's
                        // result_del_checked chooses the checked set over the selection.
                        if (frmOOC.result_del_checked)
                            operationIds = curData.visibleCheckedIds;
                        else
                            operationIds = ids;
                    }
                }
                else
                {
                    // With only a selection, delete still asks for confirmation, while the other
                    // commands run at once.
                    if (cmd == "del")
                    {
                        frmOOC = new frmOperateOnChecked(cmd, ids.Count, curData.visibleCheckedIds.Count);
                        if (frmOOC.ShowDialog() == DialogResult.OK)
                            operationIds = ids;
                    }
                    else
                    {
                        operationIds = ids;
                    }
                }
            }

            if (operationIds != null)
            {
                switch (cmd)
                {
                    case "forceClose": ForceCloseVouchers(operationIds); break;
                    case "lock": LockVouchers(operationIds); break;
                    case "unlock": UnlockVouchers(operationIds); break;
                    case "del": DeleteVouchers(operationIds); break;
                    case "barcode": PrintBarCodes(operationIds); break;
                    // Printing errors are shown to the user instead of propagating out of the menu
                    // handler.
                    case "prn":
                        try
                        {
                            OLManager.VPFmts.PrintVouchers(operationIds, false);
                        }
                        catch (Exception ex)
                        {
                            UIUtils.ShowException("printing voucher", ex);
                        }
                        break;
                    // An unknown command does nothing.
                    default: break;
                }
            }
        }

        /// <summary>
        /// Adds a voucher from the target list entry whose index is in characters 6 and 7 of cmd,
        /// the form GetContextMenu writes. It returns when no menu has filled TargVouList. An index
        /// past the list is ignored. A successful save regenerates the data and refreshes the
        /// screen. A command too short or not numeric throws inside the try and is discarded, so
        /// nothing happens.
        /// </summary>
        void AddBasedOnVoucher(string cmd)
        {
            if (TargVouList == null) return;

            try
            {
                int index = int.Parse(cmd.Substring(6, 2));
                bool bSaved = false;
                if (index < TargVouList.Count)
                {
                    bSaved =   ObjDataHelper.AddVoucher(
                                            new VoucherType(TargVouList[index].vouType, Guid.Empty), 
                                            TargVouList[index], 
                                            Guid.Empty, 
                                            Guid.Empty);
                    if (bSaved == true)
                    {
                        curData.RegenerateData();
                        UpdateBrowserScreen();
                    }
                }
            }
            catch
            { }
        }

    }
}
