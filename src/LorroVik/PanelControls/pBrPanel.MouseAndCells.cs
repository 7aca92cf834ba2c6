/*
 * Handles mouse input on the row panel of a data browser grid and paints its individual cells.
 * Each mouse handler first divides the event position by zoom, then classifies the hit with
 * GetMousePositin and updates curData: the current cell, the selected lines, fold expansion,
 * filters, column widths, column order or sort options. It then redraws the panel. Drag state is
 * set in panRows_MouseDown, used in panRows_MouseMove and cleared in panRows_MouseUp, so a header
 * press that never moves turns into a sort when the button is released. The drawing methods each
 * paint one cell into the shared cellRect, picking named colour keys from the current row, current
 * column, selection and row type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;
using System.Drawing.Drawing2D;
using Gartevex.OLDUI;
using Gartevex.LorroVik.Engine.Panels;
using Gartevex.UI.other;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.PanelControls
{
    public partial class pBrPanel : ap
    {
        /// <summary>
        /// WinForms raises MouseDown before MouseDoubleClick, so by the time this runs
        /// panRows_MouseDown has already made the clicked cell current. DrillIn is told whether
        /// Ctrl is held. On a fold header or totals row, a double-click toggles that fold's
        /// expansion. ComputeVisibleLines must run before the redraw, because the set of visible
        /// lines changes with expansion.
        /// </summary>
        void panRows_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Panel panRows = (Panel)sender;
            int line, col, fold;

            // Maps panel pixels to unzoomed grid pixels and truncates the result. For example,
            // with zoom 1.5 a click at X 300 becomes 200, which is the coordinate space
            // GetMousePositin and the column pixOfs values use.
            Point point = new Point((int)(e.X / zoom), (int)(e.Y / zoom));

            MousePos mp = GetMousePositin(BrowserPanel.rows, point.X, point.Y,  out line, out col, out fold); 

            if (mp == MousePos.inCell)
            {
                DrillIn((ModifierKeys & Keys.Control) != 0);
            }
            else if (mp == MousePos.foldTitle || mp == MousePos.foldTotals)
            {
                curData.folds.list[fold].isExpanded = 
                    !curData.folds.list[fold].isExpanded;
                curData.ComputeVisibleLines();
                UpdateBrowserScreen();
            }
        }

        /// <summary>
        /// Context menu items carry their command name in Tag, so one handler serves every item and
        /// passes that string to DoCommand.
        /// </summary>
        void MenuClicked(object sender, EventArgs e)
        {
            DoCommand((string) ((ToolStripItem)sender).Tag);
        }

        /// <summary>
        /// Expects unzoomed coordinates from panRows_MouseDown. A right-click inside a cell moves
        /// the current cell there. The selection is only replaced by that line when the line is not
        /// already selected, so right-clicking within a multi-line selection keeps it for the
        /// menu's commands. A title click only changes the current column.
        /// </summary>
        void ProcessRightButtonClick(Point p)
        {
            int line, col, fold;
            MousePos mp = GetMousePositin(BrowserPanel.rows, p.X, p.Y, out line, out col, out fold);
            if (mp == MousePos.inCell)
            {
                curData.curCol = col;
                curData.curRow = line;
                if (!curData.SelectedLines.Contains(line))
                {
                    curData.SelectedLines.Clear();
                    curData.SelectedLines.Add(line);
                }
                this.SelectionChanged(false, false);
            }
            else if (mp == MousePos.inTitle)
            {
                curData.curCol = col;
                this.SelectionChanged();
            }
            // The menu is shown for every hit type, including empty space. GetContextMenu picks
            // its items from mp, line and col, and the menu is placed at the screen position of
            // the pointer rather than at p.
            GetContextMenu(mp, line, col).Show(Cursor.Position);
        }

        /// <summary>
        /// Applies the usual list-selection modifiers to SelectedLines before the caller moves
        /// curRow. Ctrl toggles the one line in or out. Shift adds the whole span between the
        /// current row and the clicked line. No modifier collapses the selection to the clicked
        /// line alone.
        /// </summary>
        void AdjustSelectedList(int line)
        {
            if ((ModifierKeys & Keys.Control) != 0)
            {
                if (curData.SelectedLines.Contains(line))
                {
                    curData.SelectedLines.Remove(line);
                }
                else
                {
                    curData.SelectedLines.Add(line);
                }
            }
            else if ((ModifierKeys & Keys.Shift) != 0)
            {
                if (curData.curRow > line)
                {
                    for (int i = line; i <= curData.curRow; i++)
                    {
                        curData.SelectedLines.Add(i);
                    }
                }
                else
                {
                    for (int i = curData.curRow; i <= line; i++)
                    {
                        curData.SelectedLines.Add(i);
                    }
                }
            }
            else
            {
                curData.SelectedLines.Clear();
                curData.SelectedLines.Add(line);
            }
        }

        /// <summary>
        /// Starts every click interaction. Right button presses are handed off at once. Other
        /// presses set the current cell, arm a header or border drag, clear a filter, open a
        /// checkbox menu or toggle a row check, depending on where GetMousePositin says the pointer
        /// is.
        /// </summary>
        void panRows_MouseDown(object sender, MouseEventArgs e)
        {
            Panel panel = (Panel)sender;
            int line, col, fold;

            Point point = new Point((int)(e.X / zoom), (int)(e.Y / zoom));

            if (e.Button == MouseButtons.Right)
            {
                ProcessRightButtonClick(point);
                return;
            }
    
            MousePos mp = GetMousePositin(BrowserPanel.rows, point.X, point.Y, out line, out col, out fold);

            switch (mp)
            {
                case MousePos.noWhere:
                    break;
                // Fold title and totals rows share this path but skip AdjustSelectedList, so
                // clicking them moves the current cell without changing the line selection.
                case MousePos.inCell:
                case MousePos.foldTitle:
                case MousePos.foldTotals:
                    if (mp == MousePos.inCell)
                        AdjustSelectedList(line);
                    curData.curCol = col;
                    curData.curRow = line;
                    this.SelectionChanged(false, false);
                    break;
                // Arms a header drag without moving anything yet. hasDraggedColumn is reset so
                // that panRows_MouseUp can tell a plain click, which sorts, from a drag, which
                // reorders. dragCol remembers which visible column is being carried.
                case MousePos.inTitle:
                    curData.curCol = col;
                    this.SelectionChanged();
                    isDraggingColColHeader = true;
                    hasDraggedColumn = false;
                    dragCol = col;
                    break;
                // col is a visible-column position, so it is mapped through visibleColumns to the
                // underlying column index before that column's filter condition is reset.
                // ApplyFilter recomputes the rows before the redraw.
                case MousePos.delFilterButton:
                    curData.filter.condList[curData.visibleColumns[col].index].type = FilterCondition.none;
                    curData.ApplyFilter();
                    UpdateBrowserScreen();
                    break;
                // Only the left button starts a width drag. dragStartXPos is the anchor that
                // panRows_MouseMove measures each movement against.
                case MousePos.onVerticalBorder:
                    if (e.Button != MouseButtons.Left)
                        return;
                    isDraggingColBroder = true;
                    dragCol = col;
                    dragStartXPos = point.X;
                    break;
                case MousePos.checkboxmenu:
                    GetContextMenu(mp, line, col).Show(Cursor.Position);
                    break;
                // The row id is looked up with the fold value that GetMousePositin returned. The
                // check only toggles when the id is a Guid and bit 1 of the returned row flags is
                // set. Other rows ignore the click.
                case MousePos.checkbox:
                    Object id;
                    uint flags, cellFlags;
                    id = curData.GetDataRowId(fold, out flags, out cellFlags);
                    if (id != null && id is Guid)
                    {
                        if ((flags & 1) == 1)
                        {
                            if (curData.IsIdCheched((Guid)id))
                                curData.UncheckId((Guid)id);
                            else
                                curData.CheckId((Guid)id);
                            panRows.Invalidate();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// While a drag is armed, this resizes or reorders columns and returns early, skipping hit
        /// testing. Otherwise it only sets the pointer shape, using the resize cursor over a
        /// vertical border and the arrow cursor everywhere else.
        /// </summary>
        void panRows_MouseMove(object sender, MouseEventArgs e)
        {
            int line, col, fold;
            Panel panel = (Panel)sender;
            Point point = new Point((int)(e.X / zoom), (int)(e.Y / zoom));

            if (isDraggingColBroder)
            {
                // Applies the pointer's movement since the last anchor as a width change. The
                // anchor then moves by the amount ChangeColWidth returns, not by d, so the next
                // movement is measured from where the border actually ended up.
                int d = point.X - dragStartXPos;
                dragStartXPos += curData.ChangeColWidth(
                    curData.visibleColumns[dragCol].index, d);
                panRows.Invalidate();
                // A width change alters the total grid width, so the horizontal scroll bar range
                // is recalculated.
                this.SetHScrollBar();
                return;
            }
            else if (isDraggingColColHeader)
            {
                // When the columns cannot be rearranged, a header drag does nothing here and
                // hasDraggedColumn stays false, so releasing the button still sorts by that
                // column.
                if (curData.canRearrageCols)
                {
                    hasDraggedColumn = true;
                    // The dragged column's current span in unzoomed pixels is pixOfs through
                    // pixOfs plus its configured width. The column only moves once the pointer
                    // leaves that span.
                    int leftBorder = curData.visibleColumns[dragCol].pixOfs;
                    int rightBorder = curData.visibleColumns[dragCol].pixOfs +
                        curData.config.colCnf[curData.visibleColumns[dragCol].index].pixWidth;
                    if (point.X < leftBorder)
                    {
                        // On a successful swap with the left neighbour, dragCol and curCol both
                        // step left so they keep following the carried column. The pointer X is
                        // then set to the middle of the column's new place, which puts the pointer
                        // back inside its span and prevents another swap on the next move.
                        if (curData.MoveColumnToLeft(dragCol))
                        {
                            dragCol--;
                            curData.curCol--;
                            Cursor.Position = new Point(
                                curData.visibleColumns[curData.curCol].pixOfs + 
                                curData.config.colCnf[curData.visibleColumns[curData.curCol].index].pixWidth / 2, 
                                Cursor.Position.Y);
                        }
                        panRows.Invalidate();
                        return;
                    }
                    else if (point.X > rightBorder)
                    {
                        // Mirrors the left move. If the swap is refused, the indexes and pointer
                        // stay as they are, and only the panel is repainted.
                        if (curData.MoveColumnToRight(dragCol))
                        {
                            dragCol++;
                            curData.curCol++;
                            Cursor.Position = new Point(
                                curData.visibleColumns[curData.curCol].pixOfs +
                                curData.config.colCnf[curData.visibleColumns[curData.curCol].index].pixWidth / 2,
                                Cursor.Position.Y);
                        }
                        panRows.Invalidate();
                        return;
                    }
                    // This is reached while the pointer is still inside the dragged column's span,
                    // and shows the drag cursor.
                    panel.Cursor = toolBarImage.dragColumn;
                    return;
                }
                return;
            }

            MousePos mp = GetMousePositin(BrowserPanel.rows, point.X, point.Y, out line, out col, out fold);
            switch (mp)
            {
                case MousePos.onVerticalBorder:
                    panel.Cursor = Cursors.SizeWE;
                    break;
                default:
                    panel.Cursor = Cursors.Arrow;
                    break;
            }
        }

        /// <summary>
        /// Ends whichever drag is active. A header press with no column movement and canSort set
        /// adds the current column to the sort options and re-sorts. Only when no drag was active
        /// is the release hit tested, for the tax attribute marker.
        /// </summary>
        void panRows_MouseUp(object sender, MouseEventArgs e)
        {
            if (isDraggingColBroder)
            {
                isDraggingColBroder = false;
                return;
            } else if (isDraggingColColHeader)
            {
                isDraggingColColHeader = false;
                if (!hasDraggedColumn && curData.canSort)
                {
                    // curCol is used here rather than dragCol. The two are equal in this case,
                    // because no column moved, and the visible position is mapped to the data
                    // column index before it is added.
                    curData.sortOpt.AddColumn(curData.visibleColumns[curData.curCol].index);
                    SortData();
                }
            }
            else
            {
                int line, col, fold;
                Point point = new Point((int)(e.X / zoom), (int)(e.Y / zoom));

                MousePos mp = GetMousePositin(BrowserPanel.rows, point.X, point.Y, out line, out col, out fold);
                // On the tax attribute marker, the line's id must be a non-empty Guid. The voucher
                // is read, its taxes are computed at the voucher's own header date, and the
                // attribute form is shown modally, so this handler blocks until the form is
                // closed.
                if (mp == MousePos.gstAttrib)
                {
                    uint flag, docattr;
                    Object oid = curData.GetLineId(line, out flag, out docattr);
                    if (oid is Guid)
                    {
                        Guid id = (Guid)oid;
                        if (id != Guid.Empty)
                        {
                            VoucherInfo v = VoucherList.Read(id);
                            Core.GST.VTDetails vt = Core.GST.VTC.GetVoucherTaxes(v, v.hdr.date, null, null);
                            Core.GST.frmGSTAttrib attrib = new Core.GST.frmGSTAttrib(v, vt);
                            attrib.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits textRect into four quadrants and draws each non-null string right-aligned in its
        /// own quadrant. str, when given, spans the whole rectangle. For example, a 100x40
        /// rectangle gives top-left and bottom-left quadrants of 50x20 at offsets (0,0) and (0,20),
        /// and right quadrants at (50,0) and (50,20).
        /// </summary>
        void DrawTotalCell(
                Graphics g,
                Brush br,
                Rectangle textRect,
                string str,
                string strTl,
                string strTr,
                string strBl,
                string strBr)
        {
            int h2 = textRect.Height / 2;
            int w2 = textRect.Width / 2;
            Rectangle r1 = textRect;
            r1.Width -= w2;
            r1.Height -= h2;
            Rectangle r2 = r1;
            r2.Y += h2;
            Rectangle r3 = r1, r4 = r2;
            r3.X += w2;
            r4.X += w2;
            if (str != null)
                g.DrawString(str, brFont, br, textRect, sfRight);
            if (strTl != null)
                g.DrawString(strTl, brFont, br, r1, sfRight);
            if (strTr != null)
                g.DrawString(strTr, brFont, br, r3, sfRight);
            if (strBl != null)
                g.DrawString(strBl, brFont, br, r2, sfRight);
            if (strBr != null)
                g.DrawString(strBr, brFont, br, r4, sfRight);
        }

        /// <summary>
        /// c is a visible-column position. Colours switch to the selected variants when it is the
        /// current column. The text area is inset 3 pixels on each side, and curData supplies the
        /// total strings for the underlying column index.
        /// </summary>
        void DrawTotalCell(Graphics g, int c)
        {
            string bkCol = c == curData.curCol ? "br_hdrftr_sel" : "br_hdrftr";
            Brush br = Gartevex.UI.other.UIUtils.aqcols.GetSolidBrush(c == curData.curCol ? "br_hdrftr_txt_sel" : "br_hdrftr_txt");
            Rectangle textRect = cellRect;
            textRect.X += 3; textRect.Width -= 6;
            UIUtils.aqcols.FillRect(g, cellRect, bkCol);
            string str, strTl, strTr, strBl, strBr;
            curData.GetTotalStrings(curData.cols[curData.visibleColumns[c].index].totals, curData.visibleColumns[c].index, 
                out str, out strTl, out strTr, out strBl, out strBr);
            DrawTotalCell(g, br, textRect, str, strTl, strTr, strBl, strBr);
        }
        /// <summary>
        /// col is an underlying column index, not a visible position. The first sort key gets the
        /// "First" marker and any later key gets the "Rest" marker, each in ascending or descending
        /// form. null means the column is not part of the sort, and callers use that to skip the
        /// icon.
        /// </summary>
        public Bitmap GetSortImage(int col)
        {
            if (curData.sortOpt.nCols > 0)
            {
                if (col == curData.sortOpt.cols[0].col)
                {
                    if (!curData.sortOpt.cols[0].isDesending)
                        return UIUtils.SortMarekrAssendFirst; 
                    else
                        return UIUtils.SortMarekrDisendFirst;        
                }
                for (int i = 1; i < curData.sortOpt.nCols; i++)
                {
                    if (col == curData.sortOpt.cols[i].col)
                    {
                        if (!curData.sortOpt.cols[i].isDesending)
                            return UIUtils.SortMarekrAssendRest;
                        else
                            return UIUtils.SortMarekrDisendRest;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A sort column's background takes precedence over the selected-column background, while
        /// the text brush still follows selection. The title is drawn bold only for the first sort
        /// key.
        /// </summary>
        void DrawTitleCell(Graphics g, int c)
        {
            string bkCol = curData.sortOpt.IsSortColumn(curData.visibleColumns[c].index) ? "br_hdrftr_sort" : 
                (c == curData.curCol ? "br_hdrftr_sel" : "br_hdrftr");
            Brush br = UIUtils.aqcols.GetSolidBrush(c == curData.curCol ? "br_hdrftr_txt_sel" : "br_hdrftr_txt");
            Font curFont = curData.sortOpt.IsFirstSortColumn(curData.visibleColumns[c].index) ? brFontBold : brFont;
            string leftTitle = null, rightTitle = null;
            UIUtils.aqcols.FillRect(g, cellRect, bkCol);
            // Split columns carry two sub-titles shown under the main title, so the main title is
            // drawn without wrapping to leave the lower half free.
            if (curData.IsSplitColumn(c))
            {
                leftTitle = curData.GetLeftTitleString(c);
                rightTitle = curData.GetRightTitleString(c);
            }
            Bitmap sIcon = GetSortImage(curData.visibleColumns[c].index);
            // When a sort icon is drawn, cellRect itself is narrowed past the icon plus 5 pixels.
            // The main title and any split sub-titles therefore start after the icon.
            if (sIcon != null)
            {
                g.DrawImage(sIcon, cellRect.X + 2, cellRect.Y +2);
                cellRect.X += sIcon.Width + 5;
                cellRect.Width -= sIcon.Width + 5;
            }

            Rectangle textRect = cellRect;
            textRect.Y += UserConfigManager.config.brLineSpacingOffset;
            textRect.X += 3;
            textRect.Width -= 6;

            g.DrawString(curData.cols[curData.visibleColumns[c].index].title,
                    curFont,
                    br,
                    textRect,
                    curData.cols[curData.visibleColumns[c].index].alignment == ColumnAlignment.center
                        ? (leftTitle == null ? sfCenterWrap : sfCenter)
                        : (curData.cols[curData.visibleColumns[c].index].alignment == ColumnAlignment.right
                            ? (leftTitle == null ? sfRightWrap : sfRight)
                            : (leftTitle == null ? sfLeftWrap : sfLeft)
                        )
                        );

            // Starting at the vertical middle of the cell, the inset width is cut in two.
            // leftTitle is drawn right-aligned in the left half and rightTitle in the right half.
            // For example, an inset width of 100 gives two 50-pixel halves, the second starting 50
            // pixels in.
            if (leftTitle != null)
            {
                Rectangle sTr = cellRect;
                sTr.Y += cellRect.Height / 2;
                sTr.X += 3;
                sTr.Width -= 6;
                int width2 = sTr.Width / 2;
                sTr.Width -= width2;
                Rectangle eTr = sTr;
                eTr.X += width2;
                g.DrawString(
                    leftTitle,
                    curFont,
                    br,
                    sTr,
                    sfRight);
                g.DrawString(
                    rightTitle,
                    curFont,
                    br,
                    eTr,
                    sfRight);
            }
        }

        /// <summary>
        /// Draws tree guide lines for a nested row, starting at samasWidth and scrolled by
        /// leftPixel. Each indent level is one BrowserIndent-wide strip with a vertical line at its
        /// centre, and only the last level adds a horizontal tick to its right edge. For example,
        /// with indent 2, width 16, leftPixel 0 and samasWidth 20, the strips start at 20 and 36,
        /// and the tick runs from 44 to 52.
        /// </summary>
        private void DrawIndent(Graphics gr, int indent)
        {
            Rectangle rect = cellRect;
            rect.X = -curData.leftPixel + curData.samasWidth;
            rect.Width = UIParams.BrowserIndent;
            int mid;
            int my = rect.Y + rect.Height / 2;
            int i;
            for (i = 0; i < indent; i++)
            {
                mid = rect.X + rect.Width / 2;
                gr.FillRectangle(UIParams.BroserPaperColorBrush, rect);
                gr.DrawLine(UIParams.BroserOutline, mid, rect.Y, mid, rect.Bottom);
                if (i + 1 == indent)
                {
                    gr.DrawLine(UIParams.BroserOutline, mid, my, rect.Right, my);
                }
                rect.X += UIParams.BrowserIndent;
            }
        }

        /// <summary>
        /// index selects the row's data and r is the screen row, which is compared with curRow and
        /// the selection for colouring. col is a visible-column position. The flags returned by
        /// GetVisibleCellStrings decide how the cell looks: bit 0x10 uses header colours, 0x4 draws
        /// only a horizontal midline, 0x1 draws text, 0x2 makes it bold, 0x20 makes it italic, and
        /// bits 24 to 27 indent it.
        /// </summary>
        private void DrawDataCell(
            Graphics gr,
            int index,
            int r,
            int col)
        {
            string cst;
            uint gst = 0;
            uint flags;
            string f1 = null, f2 = null;
            ColumnAlignment alignment;
            curData.GetVisibleCellStrings(index, col, out cst, out f1, out f2, out alignment, out gst, out flags);

            string bkCol;
            Brush br;

            // Header-styled rows only react to the current column. Normal cells use the strongest
            // matching state: the exact current cell, then any selected line, then plain.
            if ((flags & 0x10) != 0)
            {
                bkCol = col == curData.curCol ? "br_hdrftr_sel" : "br_hdrftr";
                br = UIUtils.aqcols.GetSolidBrush(col == curData.curCol ? "br_hdrftr_txt_sel" : "br_hdrftr_txt");
            }
            else
            {
                bkCol = ((r == curData.curRow) && (col == curData.curCol)) ? "br_cell_sel" : 
                        curData.SelectedLines.Contains(r) ? "br_cell_row" : "br_cell";
                br = UIUtils.aqcols.GetSolidBrush(((r == curData.curRow) && (col == curData.curCol)) ? "br_cell_txt_sel" : 
                    curData.SelectedLines.Contains(r) ? "br_cell_txt_row" : "br_cell_txt");
            }

            UIUtils.aqcols.FillRect(gr, cellRect, bkCol);
            Rectangle textRect = cellRect;
            textRect.Y += UserConfigManager.config.brLineSpacingOffset;
            textRect.X += 3;
            textRect.Width -= 6;
            // A midline row shows no text at all, even when strings were returned.
            if ((flags & 0x4) != 0)
            {
                gr.DrawLine(Pens.Black, cellRect.X, cellRect.Y + cellRect.Height / 2, cellRect.X + cellRect.Width, cellRect.Y + cellRect.Height / 2);
            }
            else if ((flags & 0x1) != 0)
            {
                // When any of bits 20 to 23 are set, those bits shifted right by 20 pick the TextCols
                // brush used in place of the normal one.
                Brush curBr = (flags & 0xF00000) != 0 ? TextCols[(flags & 0xF00000) >> 20] : br;
                if (cst != null)
                {
                    // Indents the text by 8 pixels for each step held in bits 24 to 27. For
                    // example, a value of 2 there moves the text 16 pixels right and narrows it by
                    // 16.
                    if ((flags & 0xF000000) != 0)
                    {
                        textRect.Width -= (int)((flags & 0xF000000) >> 24) * 8;
                        textRect.X += (int)((flags & 0xF000000) >> 24) * 8;
                    }
                    gr.DrawString(
                        cst,
                        (flags & 0x2) == 0 ? ((flags & 0x20) == 0 ? brFont : brFontItalic) : ((flags & 0x20) == 0 ? brFontBold : brFontItalicBold),
                        curBr,
                        textRect,
                        alignment == ColumnAlignment.center
                            ? sfCenter
                            : (alignment == ColumnAlignment.right
                                ? sfRight
                                : sfLeft));
                }
                // f1 is drawn in the left half of the text area, and the width is then restored so
                // f2 can compute its own half. f2 is drawn in the right half by halving the width
                // and shifting X by that half. Both halves can be drawn over cst when all three
                // are present.
                if (f1 != null)
                {
                    textRect.Width /= 2;
                    gr.DrawString(
                        f1,
                        (flags & 0x2) == 0 ? ((flags & 0x20) == 0 ? brFont : brFontItalic) : ((flags & 0x20) == 0 ? brFontBold : brFontItalicBold),
                        curBr,
                        textRect,
                        alignment == ColumnAlignment.center
                            ? sfCenter
                            : (alignment == ColumnAlignment.right
                                ? sfRight
                                : sfLeft));
                    textRect.Width *= 2;
                }
                if (f2 != null)
                {
                    textRect.Width /= 2;
                    textRect.X += textRect.Width;
                    gr.DrawString(
                        f2,
                        (flags & 0x2) == 0 ? ((flags & 0x20) == 0 ? brFont : brFontItalic) : ((flags & 0x20) == 0 ? brFontBold : brFontItalicBold),
                        curBr,
                        textRect,
                        alignment == ColumnAlignment.center
                            ? sfCenter
                            : (alignment == ColumnAlignment.right
                                ? sfRight
                                : sfLeft));
                }
            }

            // The left and top border is drawn last, so the cell background fill does not cover
            // it.
            UIUtils.aqcols.LTBorder(gr, cellRect, "br_back");
        }
        /// <summary>
        /// index is the fold's position in folds.list. The alignment comes from the column's
        /// configuration. The background and brush are chosen first by the exact current cell, then
        /// by row type: expanded title, collapsed fold or totals row.
        /// </summary>
        private void DrawFoldCell(ScreenRowType type, Graphics gr, int index, int r, int col)
        {
            StringFormat sFormat;
            string cst = "";
            Rectangle textRect;
            bool isTotal = false;
            sFormat = curData.cols[curData.visibleColumns[col].index].alignment == ColumnAlignment.center
                                ? sfCenter
                                : (curData.cols[curData.visibleColumns[col].index].alignment == ColumnAlignment.right
                                    ? sfRight
                                    : sfLeft);
            string bkCol = ((r == curData.curRow) && (col == curData.curCol)) ? "br_fold_sel"
                        : (type == ScreenRowType.ExpandedFoldTitle ? "br_fold_title" :
                                type == ScreenRowType.ColapsedFold ? "br_fold" : "br_fold_total");
            Brush br = UIUtils.aqcols.GetSolidBrush(((r == curData.curRow) && (col == curData.curCol)) ? "br_fold_txt_sel"
                        : (type == ScreenRowType.ExpandedFoldTitle ? "br_fold_txt_title" :
                                type == ScreenRowType.ColapsedFold ? "br_fold_txt" : "br_fold_txt_total"));
            UIUtils.aqcols.FillRect(gr, cellRect, bkCol);
            textRect = cellRect;
            textRect.Y += UserConfigManager.config.brLineSpacingOffset;
            textRect.X += 3;
            textRect.Width -= 6;
            // Title cells are filled only on title and collapsed rows. The fold's own title shows
            // its record count in brackets, and a parent title shows plain text. If the column has
            // no cell, or its type matches neither case, cst stays empty.
            if (type == ScreenRowType.ColapsedFold || type == ScreenRowType.ExpandedFoldTitle)
            {
                if (curData.folds.list[index].cells[curData.visibleColumns[col].index] != null)
                {
                    switch (curData.folds.list[index].cells[curData.visibleColumns[col].index].type)
                    {
                        case FoldCellType.curTitle:
                            cst = curData.folds.list[index].cells[curData.visibleColumns[col].index].str + " (" + curData.folds.list[index].recCount + ")";
                            br = UIUtils.aqcols.GetSolidBrush("br_fold_txt_title");
                            break;
                        case FoldCellType.parentTitle:
                            cst = curData.folds.list[index].cells[curData.visibleColumns[col].index].str;
                            br = UIUtils.aqcols.GetSolidBrush("br_fold_txt");
                            break;
                    }
                }
            }
            // This runs after the title step. A column with a recognised total type therefore
            // replaces any title text in that column with its total, including on title and
            // collapsed rows. Other total types leave cst and br as they were.
            if (type == ScreenRowType.ExpandedFoldTitle || type == ScreenRowType.ExpandedFoldTotals ||
                type == ScreenRowType.ColapsedFold)
            {
                        switch (curData.folds.list[index].totals[curData.visibleColumns[col].index].totalType)
                        {
                            case GARTEVEX.Core.Browsers.TotalType.integer:
                                cst = curData.folds.list[index].totals[curData.visibleColumns[col].index].itotal.ToString();
                                br = UIUtils.aqcols.GetSolidBrush("br_fold_txt_total");
                                break;
                            case GARTEVEX.Core.Browsers.TotalType.uamt:
                                cst = curData.folds.list[index].totals[curData.visibleColumns[col].index].total.uAmt();
                                br = UIUtils.aqcols.GetSolidBrush("br_fold_txt_total");
                                break;
                            case GARTEVEX.Core.Browsers.TotalType.uqty:
                                cst = curData.folds.list[index].totals[curData.visibleColumns[col].index].total.uQty();
                                br = UIUtils.aqcols.GetSolidBrush("br_fold_txt_total");
                                break;
                            case GARTEVEX.Core.Browsers.TotalType.samt:
                            case GARTEVEX.Core.Browsers.TotalType.sqty:
                                // Without a debit or credit layout flag, a signed total shows as
                                // one value, debit minus credit. For example, a debit total of 500
                                // and a credit total of 200 give 300, formatted as an amount or a
                                // quantity depending on the total type.
                                if ((curData.config.colCnf[curData.visibleColumns[col].index].flags &
                                    (GARTEVEX.Core.Browsers.columnConfigFlags.DrCrAmt |
                                    GARTEVEX.Core.Browsers.columnConfigFlags.CrDrAmt)) == 0)
                                {
                                    if (curData.folds.list[index].totals[curData.visibleColumns[col].index].totalType ==
                                        GARTEVEX.Core.Browsers.TotalType.samt)
                                        cst = (curData.folds.list[index].totals[curData.visibleColumns[col].index].drTotal -
                                            curData.folds.list[index].totals[curData.visibleColumns[col].index].crTotal).sAmt();
                                    else
                                        cst = (curData.folds.list[index].totals[curData.visibleColumns[col].index].drTotal -
                                            curData.folds.list[index].totals[curData.visibleColumns[col].index].crTotal).sQty();
                                }
                                else
                                {
                                    // Setting isTotal suppresses the single DrawString at the end,
                                    // because this branch draws its own two values. The text area
                                    // is split into equal halves. With DrCrAmt the debit goes on
                                    // the left and the credit on the right; otherwise the order is
                                    // reversed.
                                    isTotal = true;
                                    Rectangle textRect1 = textRect;
                                    textRect1.Width /= 2;
                                    Rectangle textRect2 = textRect1;
                                    textRect2.X += textRect1.Width;
                                    string d1, d2;
                                    if (curData.folds.list[index].totals[curData.visibleColumns[col].index].totalType ==
                                        GARTEVEX.Core.Browsers.TotalType.samt)
                                    {
                                        d1 = curData.folds.list[index].totals[curData.visibleColumns[col].index].drTotal.uAmt();
                                        d2 = curData.folds.list[index].totals[curData.visibleColumns[col].index].crTotal.uAmt();
                                    }
                                    else
                                    {
                                        d1 = curData.folds.list[index].totals[curData.visibleColumns[col].index].drTotal.uQty();
                                        d2 = curData.folds.list[index].totals[curData.visibleColumns[col].index].crTotal.uQty();
                                    }

                                    if ((curData.config.colCnf[curData.visibleColumns[col].index].flags &
                                    GARTEVEX.Core.Browsers.columnConfigFlags.DrCrAmt) != 0)
                                    {
                                        gr.DrawString(d1,
                                            brFont,
                                            UIUtils.aqcols.GetSolidBrush("br_fold_txt_total"),
                                            textRect1,
                                            sFormat
                                        );
                                        gr.DrawString(d2,
                                            brFont,
                                            UIUtils.aqcols.GetSolidBrush("br_fold_txt_total"),
                                            textRect2,
                                            sFormat
                                        );
                                    }
                                    else
                                    {
                                        gr.DrawString(d2,
                                            brFont,
                                            UIUtils.aqcols.GetSolidBrush("br_fold_txt_total"),
                                            textRect1,
                                            sFormat
                                        );
                                        gr.DrawString(d1,
                                            brFont,
                                            UIUtils.aqcols.GetSolidBrush("br_fold_txt_total"),
                                            textRect2,
                                            sFormat
                                        );
                                    } 

                                }
                                break;
                        }
            }
            // Draws whatever cst now holds. It may be an empty string when neither a title nor a
            // total applied, which leaves the filled background visible.
            if (!isTotal)
            {
                gr.DrawString(
                        cst,
                        brFont,
                        br,
                        textRect,
                        sFormat
                    );
            }
        }
    }
}
