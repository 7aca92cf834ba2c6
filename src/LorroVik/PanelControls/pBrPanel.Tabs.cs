/*
 * Runs the browser panel's tabs: each tab holds a stack of loaded browsers, and the top of the
 * current tab's stack is curData, which UpdateBrowserScreen copies into toolbar buttons, labels
 * and scroll bars. Drilling in either pushes a new browser onto that stack or opens a new tab.
 * Closing pops and destroys the top browser, then falls back to removing the tab and raising
 * LastTabClosed once none remain. Font and zoom changes recompute lineHeight and numLines before
 * the screen is refreshed. GetMousePositin turns pixel coordinates into a column, a data row and a
 * MousePos region, and the voucher edit loop walks neighbouring rows by their line ids.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

using Gartevex.Core.Common;
using Gartevex.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Browsers;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Panels;
using Gartevex.UI.other;
using GARTEVEX.Core;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.PanelControls
{
	public partial class pBrPanel : ap
	{
		#region LorroVik Panel Methods

		/// <summary>
		/// Rebuilds every toolbar and label state from curData and the global settings, so it runs
		/// after any change to curData, its date range, the font or the zoom. With curData null it
		/// clears the title and range, invalidates the rows panel and stops there.
		/// </summary>
		void UpdateBrowserScreen()
		{
			cmdRebuildReq.Visible = Company.WasAbnormalCloseDitecred;
			// Each date-range button keeps in its Tag the dateRange that dateRangeChange reads
			// back from the sender when it is clicked.
			cmdDRangeWholeYear.Tag = dateRange.WholeYear();
			if (LastTabClosed == null) // Not embedded. Called as a separate Browser Window...
			{
				toolStripOne.Visible = false;
			}

			cmdExport.Enabled = OLManager.Users.access.HasAccessToFeature("BrCSVExp");
			cmdPrint.Enabled = OLManager.Users.access.HasAccessToFeature("BrPrint");

			cmdFirstHalf.Tag = dateRange.Half(0);
			cmdSecondHalf.Tag = dateRange.Half(1);
			cmdFirstQuarter.Tag = dateRange.Quarter(0);
			cmdSecondQuarter.Tag = dateRange.Quarter(1);
			cmdThirdQuarter.Tag = dateRange.Quarter(2);
			cmdForthQuarter.Tag = dateRange.Quarter(3);

			// cmdMn gets index n-1 for both its Tag and its Text, so each button's label and range
			// come from the same position in the accounting year.
			cmdM1.Tag = Util.GetNthMonthInAccYear(0);
			cmdM2.Tag = Util.GetNthMonthInAccYear(1);
			cmdM3.Tag = Util.GetNthMonthInAccYear(2);
			cmdM4.Tag = Util.GetNthMonthInAccYear(3);
			cmdM5.Tag = Util.GetNthMonthInAccYear(4);
			cmdM6.Tag = Util.GetNthMonthInAccYear(5);
			cmdM7.Tag = Util.GetNthMonthInAccYear(6);
			cmdM8.Tag = Util.GetNthMonthInAccYear(7);
			cmdM9.Tag = Util.GetNthMonthInAccYear(8);
			cmdM10.Tag = Util.GetNthMonthInAccYear(9);
			cmdM11.Tag = Util.GetNthMonthInAccYear(10);
			cmdM12.Tag = Util.GetNthMonthInAccYear(11);

			cmdM1.Text = Util.GetMonthNameInAccYear(0);
			cmdM2.Text = Util.GetMonthNameInAccYear(1);
			cmdM3.Text = Util.GetMonthNameInAccYear(2);
			cmdM4.Text = Util.GetMonthNameInAccYear(3);
			cmdM5.Text = Util.GetMonthNameInAccYear(4);
			cmdM6.Text = Util.GetMonthNameInAccYear(5);
			cmdM7.Text = Util.GetMonthNameInAccYear(6);
			cmdM8.Text = Util.GetMonthNameInAccYear(7);
			cmdM9.Text = Util.GetMonthNameInAccYear(8);
			cmdM10.Text = Util.GetMonthNameInAccYear(9);
			cmdM11.Text = Util.GetMonthNameInAccYear(10);
			cmdM12.Text = Util.GetMonthNameInAccYear(11);

			// With no data there are no title or totals lines to reserve, so every screen line
			// counts as a data line.
			if (curData == null)
			{
				lblTitle.Text = "";
				cmdDtRange.Text = "";
				numDataLine = numLines;
				cmdIncomplete.Visible = false;

			}
			else
			{
				cmdIncomplete.Visible = curData.Incomplete;

				// FitColumnRequired is a one-shot flag that is cleared below, so column widths are
				// reset from their defaults only once and later refreshes keep whatever colCnf
				// holds.
				if (curData.FitColumnRequired)
				{
					Graphics g = panRows.CreateGraphics();
					// Average pixel width of one character: a "0" in the browser font as GDI+ on
					// Windows measures it, its glyph plus 1/6 em of padding at each end (Mono
					// measures the glyph alone, so the padding is added here), scaled by 10/13 and
					// rounded to nearest. At 13.0 px per "0" this gives 10 px, so a column of 8
					// default characters gets 80 px.
					float zero = g.MeasureString("0", brFont, PointF.Empty, StringFormat.GenericTypographic).Width + brFont.SizeInPoints * g.DpiX / 72 / 3;
					int defsize = (int)(zero * 10 / 13 + 0.5f);
					// The loop indexes cols by the colCnf position, so both arrays must hold
					// matching entries in the same order; with defsize 10, a column of 12 default
					// characters gets 120 px.
					for (int i = 0; i < curData.config.colCnf.Length; i++)
					{
						curData.config.colCnf[i].pixWidth = curData.cols[i].defCharWidth * defsize;
					}

					// Offsets must be recomputed before PixelWidth is read; columns are stretched
					// only when the total is narrower than the visible logical width, e.g. a
					// client width of 900 at zoom 1.5 gives 600.
					curData.ComputePixOffsets();
					if (curData.PixelWidth < (int)(panRows.ClientSize.Width / zoom))
						curData.FitColumns((int)(panRows.ClientSize.Width / zoom));
					curData.FitColumnRequired = false;
				}

				dateRange drNext, drPrev;
				// Both neighbour buttons are hidden when neither range exists; otherwise the
				// missing side is disabled, and each Tag holds the range that dateRangeChange will
				// apply.
				curData.prms.dr.GetNextPrevRange(out drNext, out drPrev);
				if (drNext == null && drPrev == null)
				{
					cmdDrPrev.Visible = false;
					cmdDrNext.Visible = false;
				}
				else
				{
					cmdDrPrev.Visible = true;
					cmdDrNext.Visible = true;
					cmdDrPrev.Enabled = (drPrev != null);
					cmdDrNext.Enabled = (drNext != null);
					cmdDrPrev.Tag = drPrev;
					cmdDrNext.Tag = drNext;
				}

				cmdDtRange.Text = curData.prms.dr.ToString();
				lblTitle.Text = curData.VisibleTitle;
				brTabs.SetButtonText(curTab, curData.VisibleTitle);
				SetModeCombo();
				cmdOptions.Visible = curData.brDef.options.Length > 0;
				// This runs after the neighbour check, so visibility is finally decided by the
				// date range type alone, while the Enabled and Tag values set above still hold.
				cmdDrPrev.Visible = (curData.brDef.drt != DateRangeType.none);
				cmdDtRange.Visible = (curData.brDef.drt != DateRangeType.none);
				cmdDrNext.Visible = (curData.brDef.drt != DateRangeType.none);
				if (string.IsNullOrEmpty(curData.brDef.userInputEditStringId))
				{
					cmdEditUserInput.Visible = false;
				}
				else
				{
					cmdEditUserInput.Visible = true;
					cmdEditUserInput.Text = Core.Common.StrTable.GetString(curData.brDef.userInputEditStringId);
				}
				// Data lines are the screen lines minus the title and totals lines, e.g. 30 - (2 +
				// 1) = 27. This must be set before SetVScrollBar, which uses it as LargeChange.
				numDataLine = numLines - (curData.nLinesTitles + curData.nLinesTotals);
				SetVScrollBar();
				SetHScrollBar();
				cmdFilter.Visible = curData.canFilter;
				cmdSort.Visible = curData.canSort;
				cmdAddCompCol.Visible = curData.canAddCompCol;
				cmdDelVou.Visible = curData.isVouList;
				cmdLock.Visible = curData.isVouList;
				cmdUnlock.Visible = curData.isVouList;
				cmdPrintVou.Visible = curData.isVouList;

				// Duplicate navigation is offered only when the sort uses at least one column.
				cmdNextDup.Visible = cmdPrevDup.Visible = (curData.sortOpt.nCols > 0);


				cmdCusFld.Enabled = (curData.cfSrcList.Count > 0);
				// attrSrcName positions 0, 1 and 2 label the account, item and voucher
				// detail-column buttons respectively.
				cmdAccDetCols.Text = curData.attrSrcName[0] + " Details Columns";
				cmdItemDetCols.Text = curData.attrSrcName[1] + " Details Columns";
				cmdVouDetCols.Text = curData.attrSrcName[2] + " Details Columns";

				cmdAccDetCols.Visible = curData.hasAccAttrCol;
				cmdItemDetCols.Visible = curData.hasItemAttrCol;
				cmdVouDetCols.Visible = curData.hasVouAttrCol;
			}

			// The panel repaints in both branches, but everything after this point reads curData.
			panRows.Invalidate();
			if (curData == null)
				return;

			cmdPreview.Enabled = BrowserManager.CanShowPreview(curData);
			// The preview pane opens only when the browser supports a preview and the user setting
			// enables it; collapse state and visibility are always set together.
			if (BrowserManager.CanShowPreview(curData) && UserConfigManager.config.ShowPreview)
			{
				previewSplitter.Panel2Collapsed = false;
				previewSplitter.Panel2.Show();
			}
			else
			{
				previewSplitter.Panel2Collapsed = true;
				previewSplitter.Panel2.Hide();
			}
			previewObject = null;
			SelectionChanged();
			// Shown count is curRecord + 1 - topFixedRows, e.g. 104 + 1 - 5 = 100; the filtering
			// note is appended only when that differs from numFiltertedLines.
			lblNumRec.Text = (curData.curRecord + 1 - curData.topFixedRows) + " " + BrowserManager.GetEntryName(curData);
			if (curData.curRecord + 1 - curData.topFixedRows != curData.numFiltertedLines)
				lblNumRec.Text += " (" + curData.numFiltertedLines + " visible after filtering)";
			// Cancelled and unposted counts are summed into one label, e.g. 2 + 3 gives "5
			// cancelled / unposted vouchers".
			if ((curData.hiddenCanceled + curData.hiddenUnposted) > 0)
			{
				lblUnPosted.Visible = true;
				lblUnPosted.Text = (curData.hiddenCanceled + curData.hiddenUnposted).ToString() + " cancelled / unposted vouchers";
			}
			else
			{
				lblUnPosted.Visible = false;
			}

			AdjustSelectedList(curData.curRow);
		}

		/// <summary>
		/// Keeps curData equal to the top of the current tab's stack, or null when that stack is
		/// empty. The scroll position is restored after the refresh because SetVScrollBar may clamp
		/// topRow.
		/// </summary>
		void CurTabChanged()
		{
			if (tabs[curTab].stk.Count > 0)
				curData = tabs[curTab].stk.Peek();
			else
				curData = null;
			UpdateBrowserScreen();
			if (curData != null)
				vScroll.Value = curData.topRow;
		}

		/// <summary>
		/// A null browser opens no tab. Otherwise the new tab is appended, its stack starts with
		/// data, and it becomes the selected tab.
		/// </summary>
		public void CreateNewTab(LoadedBrowser data)
		{
			if (data != null)
			{
				tabs.Add(new brTabData());
				curTab = tabs.Count - 1;
				tabs[curTab].stk.Push(data);
				brTabs.Add(data.VisibleTitle);
				brTabs.Select(curTab);
				CurTabChanged();
			}
		}

		public void CreateNewTab(brCreateParams br)
		{
			// If BrowserManager.Create yields null, the overload above does nothing.
			CreateNewTab(BrowserManager.Create(br, null));
		}

		/// <summary>
		/// Returns true when tabs already exist. Otherwise the user picks a browser from a dialog,
		/// and the result reports whether a tab now exists; cancelling gives false.
		/// </summary>
		public bool CanSwitch()
		{
			if (tabs.Count > 0)
			{
				return true;
			}
			else
			{
				Forms.Browser.frmSelBrowser dlg = new Forms.Browser.frmSelBrowser();
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					CreateNewTab(dlg.selection);
					return tabs.Count > 0;
				}
			}
			return false;
		}

		// Closes the current data instance but does
		// not close current tab.
		void CloseCurBrowser()
		{
			// Only browsers that have a user-input string id and the save warning prompt here: sbr
			// null means never saved, so the user is offered a save; otherwise the prompt appears
			// only when the parameters changed. A MsgBox result of 0 triggers bcSave.
			if (!string.IsNullOrEmpty(curData.brDef.userInputEditStringId) && curData.brDef.UserInputSaveWarning)
			{
				if (curData.sbr == null)
				{
					// Not saved before
					if (MsgBox.Show("y_crea_sb_userinp", Core.Common.StrTable.GetString(curData.brDef.userInputEditStringId)) == 0)
					{
						DoCommand("bcSave");
					}
				}
				else
				{
					// Check changes in params
					if (curData.UserParamsChanged)
					{
						if (MsgBox.Show("y_save_sb_userinp", Core.Common.StrTable.GetString(curData.brDef.userInputEditStringId)) == 0)
						{
							DoCommand("bcSave");
						}
					}
				}
			}

			// Only the top browser is popped and destroyed, and the tab stays even if its stack is
			// now empty; curData still points at the destroyed object until the caller reassigns
			// it.
			if (tabs.Count > 0)
			{
				LoadedBrowser brData = tabs[curTab].stk.Pop();
				brData.Destroy();
			}
		}

		/// <summary>
		/// Removes the tab at curTab from both the list and the tab strip. curTab then moves one
		/// left, except at 0, where it stays and now names the former second tab: closing index 2
		/// of 3 gives 1, closing index 0 gives 0.
		/// </summary>
		void CloseCurTab()
		{
			if (tabs.Count < 1)
				return;
			tabs.RemoveAt(curTab);
			brTabs.RemoveAt(curTab);
			if (curTab > 0)
			{
				curTab--;
				brTabs.Select(curTab);
			}
			if (tabs.Count > 0)
			{
				curData = tabs[curTab].stk.Peek();
				// With auto refresh on, the revealed browser's data is regenerated before it is
				// shown.
				if (UserConfigManager.config.autoRefreshBrowser)
					curData.RegenerateData();
				UpdateBrowserScreen();
			}
			else
			{
				// The LastTabClosed event runs once no tabs remain, which lets the host react to an empty
				// panel.
				if (LastTabClosed != null)
					LastTabClosed.Invoke();
			}
		}

		/// <summary>
		/// Does nothing while the application is closing. Otherwise it pops and destroys every
		/// browser in every tab, clears the tab strip and raises LastTabClosed even when no tabs
		/// existed.
		/// </summary>
		public void CloseAllBrowsers()
		{
			if (GARTEVEXClosing)
				return;
			while (tabs.Count > 0)
			{
				while (tabs[0].stk.Count > 0)
				{
					LoadedBrowser brData = tabs[0].stk.Pop();
					brData.Destroy();
				}
				tabs.RemoveAt(0);
			}
			while (brTabs.Count > 0)
				brTabs.RemoveAt(0);
			if (LastTabClosed != null)
				LastTabClosed.Invoke();
		}

		/// <summary>
		/// Shared click handler: the sender must be a ToolStripItem whose Tag is a dateRange. A
		/// null Tag is ignored, and data is regenerated only when From or To actually changes.
		/// </summary>
		void dateRangeChange(object sender, EventArgs e)
		{
			dateRange dr = (dateRange)(((ToolStripItem)sender).Tag);
			if (dr != null)
			{
				if ((dr.From != curData.prms.dr.From) ||
					(dr.To != curData.prms.dr.To))
				{
					curData.prms.dr = dr;
					curData.RegenerateData();
					UpdateBrowserScreen();
				}
			}
		}

		/// <summary>
		/// Pops the top browser; if the tab still holds one, that browser becomes curData and is
		/// shown, otherwise the now-empty tab itself is closed.
		/// </summary>
		private void cmdClose_Click(object sender, EventArgs e)
		{
			CloseCurBrowser();
			if ((tabs.Count > 0) && (tabs[curTab].stk.Count > 0))
			{
				curData = tabs[curTab].stk.Peek();
				if (UserConfigManager.config.autoRefreshBrowser)
					curData.RegenerateData();
				UpdateBrowserScreen();
			}
			else
			{
				CloseCurTab();
			}
		}

		/// <summary>
		/// Rebuilds all six fonts, with the small ones at 0.8 of fontSize. Line height 13.6 gives
		/// (int)16.6 = 16, plus 2 for a spacing offset of 1, so 18. A 600 px panel at zoom 1.2 is
		/// 500 logical px, giving 500 / 18 = 27 lines.
		/// </summary>
		private void RecomputeAfterFontChange()
		{
			brFont = new Font(fontName, fontSize);
			brFontSmall = new Font(fontName, (float)fontSize * 0.8f);
			brFontSmallBold = new Font(fontName, (float)fontSize * 0.8f, FontStyle.Bold);
			brFontBold = new Font(brFont, FontStyle.Bold);
			brFontItalic = new Font(brFont, FontStyle.Italic);
			brFontItalicBold = new Font(brFont, FontStyle.Bold | FontStyle.Italic);
			lineHeight = (int)(brFont.GetHeight() + 3) + UserConfigManager.config.brLineSpacingOffset * 2;
			numLines = (int)((float)panRows.ClientSize.Height / zoom) / lineHeight;
			// Refresh is skipped while fewer than 5 lines fit or no tab exists, since
			// UpdateBrowserScreen and the scroll setup depend on both.
			if ((numLines < 5) || (tabs.Count < 1))
				return;
			UpdateBrowserScreen();
		}

		private void ConfirmValidFontParams()
		{
			// An empty font name falls back to Tahoma, and any size outside 6 to 20 resets to 11.
			if (string.IsNullOrEmpty(fontName))
				fontName = "Tahoma";
			if (fontSize < 6 || fontSize > 20)
				fontSize = 11;
		}

		private void brPanel_Load(object sender, EventArgs e)
		{
			cmdZeroBlank.Checked = UserConfigManager.config.zeroAsBlank;
			cmdPrintName.Checked = UserConfigManager.config.usePrintName;

			toolStripOne.Renderer = new MainWindowMenuRenderar();
			toolStripTwo.Renderer = new MainWindowMenuRenderar();

			// zoom and the font parameters must be set before RecomputeAfterFontChange divides by
			// zoom and builds fonts. isDialogInitialized is set last, so resizes before that point
			// are ignored.
			zoom = 1.0f;

			this.ConfirmValidFontParams();

			panRows.BackColor = UIUtils.aqcols.GetColor("br_back");

			panRows.ScrollEvent += new pWheelPanel.PanelScrollEventType(ScrollMsg);
			panRows.ScaleEvent += new pWheelPanel.PanelScaleEventType(ScaleMsg);
			RecomputeAfterFontChange();
			isDialogInitialized = true;
		}

		private void panRows_SizeChanged(object sender, EventArgs e)
		{
			if (!isDialogInitialized)
				return;
			RecomputeAfterFontChange();
		}

		/// <summary>
		/// Returns early and leaves the bar untouched when fewer than 5 lines exist on either side.
		/// With 100 lines and 27 data lines, Maximum is 99 and LargeChange is 27, so topRow is
		/// clamped to 72.
		/// </summary>
		private void SetVScrollBar()
		{
			if ((curData.numVisibleLines < 5) || (numDataLine < 5))
				return;

			vScroll.Minimum = 0;
			vScroll.SmallChange = 1;
			vScroll.Maximum = (curData.numVisibleLines - vScroll.SmallChange);
			vScroll.LargeChange = numDataLine;
			if (curData.topRow > (vScroll.Maximum - vScroll.LargeChange))
			{
				curData.topRow = (vScroll.Maximum - vScroll.LargeChange);
				if (curData.topRow < 0)
					curData.topRow = 0;
				panRows.Invalidate();
			}
		}

		/// <summary>
		/// Maximum is PixelWidth - 1 and LargeChange is the visible logical width: 1200 px of
		/// content in an 800 px view clamps leftPixel to 399, and content narrower than the view
		/// clamps it to 0.
		/// </summary>
		private void SetHScrollBar()
		{
			hScroll.Minimum = 0;
			hScroll.SmallChange = 10;
			hScroll.Maximum = curData.PixelWidth - 1;
			hScroll.LargeChange = (int)((float)panRows.ClientSize.Width / zoom);
			if (curData.leftPixel > (hScroll.Maximum - hScroll.LargeChange))
			{
				curData.leftPixel = (hScroll.Maximum - hScroll.LargeChange);
				if (curData.leftPixel < 0)
					curData.leftPixel = 0;
				panRows.Invalidate();
			}
		}

		/// <summary>
		/// Each wheel notch moves one row, with positive ofs moving up. Past the end, topRow is set
		/// to Maximum - numDataLine + 1; the value is then pushed to the bar and read back through
		/// vScroll_Scroll.
		/// </summary>
		private void ScrollMsg(int ofs)
		{
			if (ofs > 0)
				curData.topRow--;
			else
				curData.topRow++;
			if (curData.topRow > (vScroll.Maximum - numDataLine))
				curData.topRow = (vScroll.Maximum - numDataLine + 1);
			if (curData.topRow < 0)
				curData.topRow = 0;
			vScroll.Value = curData.topRow;
			vScroll_Scroll(null, null);
		}

		/// <summary>
		/// Steps of 0.1 up to about 2.0 and down to about 0.6; float accumulation makes the limits
		/// approximate. Every call, even at a limit, rebuilds the fonts and line counts.
		/// </summary>
		void ZoomIn()
		{
			if (zoom < 2.0f)
				zoom += 0.1f;
			RecomputeAfterFontChange();
		}

		void ZoomOut()
		{
			if (zoom > 0.6)
				zoom -= 0.1f;
			RecomputeAfterFontChange();
		}

		private void ScaleMsg(int ofs)
		{
			if (ofs > 0)
				ZoomIn();
			else
				ZoomOut();
		}

		private void hScroll_Scroll(object sender, ScrollEventArgs e)
		{
			curData.leftPixel = e.NewValue;
			panRows.Invalidate();
		}

		private void vScroll_Scroll(object sender, ScrollEventArgs e)
		{
			// ScrollMsg passes null arguments, so in that case the position is taken from the bar
			// itself.
			if (e == null)
				curData.topRow = vScroll.Value;
			else
				curData.topRow = e.NewValue;
			panRows.Invalidate();
		}

		/// <summary>
		/// Walks the visible columns, adding widths to the first column's offset minus leftPixel to
		/// get each right edge. A point within 2 px of an edge is a border hit. With offset 40 and
		/// widths 100 and 80, the edges are 140 and 220, so x = 141 is a border of column 0 and x =
		/// 150 is column 1.
		/// </summary>
		MousePos GetMousePositin(BrowserPanel panel, int x, int y, out int row, out int col, out int index)
		{
			index = -1;

			int currpix = curData.visibleColumns[0].pixOfs - curData.leftPixel; // gives the last left margin

			col = -1;
			row = -1;
			for (int i = 0; i < curData.visibleColumns.Count; i++)
			{
				currpix += curData.config.colCnf[curData.visibleColumns[i].index].pixWidth; // hold the cell width
				if (x > (currpix - 2) &&
					x < (currpix + 2))
				{
					col = i;
					return MousePos.onVerticalBorder;
				}
				else if (x < currpix)
				{
					col = i;
					break;
				}
			}

			// No column matched and the point lies at or beyond samasWidth.
			if (col == -1 && x >= curData.samasWidth) // Clicked beyond the last column
				return MousePos.noWhere;

			// Fit it by dividing number of lines
			row = y / lineHeight;

			// Title rows report no data row. The filter-clear button spans 3 to 13 px right of the
			// column's offset below the first line, and only for columns with a non-empty
			// condition; the checkbox menu occupies about 16 px square from checkBoxOffset.
			if (row < curData.nLinesTitles) // Clicked at a title row
			{
				row = -1;

				//Filter cancel button position
				if ((y > lineHeight) && (x > curData.visibleColumns[col].pixOfs + 3) && (x < curData.visibleColumns[col].pixOfs + 13))
				{
					if (curData.filter != null && curData.filter.condList[curData.visibleColumns[col].index].ToString() != "")
					{
						return MousePos.delFilterButton;
					}
				}
				if (curData.hasCheckboxes &&
					y > 1 && x > curData.checkBoxOffset && y < 18 && x < (17 + curData.checkBoxOffset))
				{
					return MousePos.checkboxmenu;
				}
				if (x < curData.samasWidth) // Clicked at an empty title
					return MousePos.noWhere;
				return MousePos.inTitle;
			}

			// It is a record row or a fold row. Adjust properly..
			row += curData.topRow;
			row -= curData.nLinesTitles;

			ScreenRowType stype;
			curData.GetScreenRowType(row, out stype, out index);

			switch (stype)
			{
				case ScreenRowType.DataRow:
					// Left of samasWidth the zones are tested in order: checkbox, then attributes
					// between vouAttribOffset and checkBoxOffset when any are visible, then the
					// GST zone from 1 px to vouAttribOffset.
					if (x < curData.samasWidth)
					{
						if (x > curData.checkBoxOffset && x < (20 + curData.checkBoxOffset) && curData.hasCheckboxes)
							return MousePos.checkbox;
						else if ((x > curData.vouAttribOffset) && (x < curData.checkBoxOffset) && (curData.VisibleAttribs.Length > 0))
							return MousePos.attrib;
						else if (CompSettingManager.settings.IsIndiaGST && x > 1 && x < curData.vouAttribOffset)
							return MousePos.gstAttrib;
						return MousePos.noWhere;
					}
					return MousePos.inCell;

				case ScreenRowType.ExpandedFoldTitle:
				case ScreenRowType.ColapsedFold:
					return MousePos.foldTitle;

				case ScreenRowType.ExpandedFoldTotals:
					return MousePos.foldTotals;
			}
			return MousePos.noWhere;
		}

		/// <summary>
		/// The drill-in action from BrowserManager decides what happens. A browser drill either
		/// opens a new tab or pushes onto the current stack, so closing returns to the previous
		/// browser; each edit action returns at once in read-only mode.
		/// </summary>
		void DrillIn(bool useNewTab)
		{
			brDrillInAction da = BrowserManager.GetDrillInAction(curData);

			switch (da.type)
			{
				case brDrillInActionType.browser:
					LoadedBrowser br = BrowserManager.Create(da.brParams, null);
					if (br != null)
					{
						if (useNewTab)
						{
							CreateNewTab(br);
						}
						else
						{
							tabs[curTab].stk.Push(br);
							curData = br;

						}
					}
					UpdateBrowserScreen();
					break;

				case brDrillInActionType.editreminder:
					if (Company.ReadOnlyMode)
						return;
					ReminderInfo ri = OLManager.Reminders.Get(da.id);
					// Only reminders that exist and are not closed open for editing; reminders
					// reload before the data regenerates.
					if (ri != null && ri.status != ReminderStatus.closed)
					{
						Forms.Reminder.frmReminderEntry frm = new Forms.Reminder.frmReminderEntry(ri);
						if (frm.ShowDialog() == DialogResult.OK)
						{
							OLManager.Reminders.ReloadReminders();
							curData.RegenerateData();
							UpdateBrowserScreen();
						}
					}
					break;

				case brDrillInActionType.editvou:

					if (Company.ReadOnlyMode)
						return;

					bool ok = false;
					bool movePrev, moveNext;
					bool hasEditedVoucher;

					// When a voucherSelected handler is set, voucher editing is passed to it and the list is
					// not refreshed here.
					if (voucherSelected != null)
					{
						voucherSelected(da.id);
						return;
					}

					int newrow;
					uint dummy1, dummy2;
					// Assumes the current row's line id is a Guid.
					Guid id = (Guid)curData.GetLineId(curData.curRow, out dummy1, out dummy2);

					// Edits a voucher, and when the user asks to move, continues with the
					// neighbouring voucher. ok records a save from any pass, so the data
					// regenerates once after the loop; the loop stops when no move is asked for or
					// no neighbour is found.
					while (true)
					{
						hasEditedVoucher = VoucherList.EditVoucher(id, true, HasPrevVou(curData.curRow, id), HasNextVou(curData.curRow, id), out movePrev, out moveNext);
						if (hasEditedVoucher)
							ok = true;
						if (!movePrev && !moveNext)
							break;

						newrow = curData.curRow;
						if (movePrev)
						{
							Debug.Assert(id != Guid.Empty);
							id = GetPrevVou(curData.curRow, id, out newrow);
							if (id == Guid.Empty) // Vou not found
								break;
						}

						if (moveNext)
						{
							Debug.Assert(id != Guid.Empty);
							id = GetNextVou(curData.curRow, id, out newrow);
							if (id == Guid.Empty) // Voucher not found
								break;
						}

						// Selects the row that was moved to and scrolls it into view; the bar is
						// synced because BringSelectionWithinRange may change topRow.
						curData.curRow = newrow;
						AdjustSelectedList(newrow);
						this.BringSelectionWithinRange(false, false);
						vScroll.Value = curData.topRow;
						panRows.Invalidate();
					}
					if (ok)
					{
						curData.RegenerateData();
						UpdateBrowserScreen();
					}
					break;

				case brDrillInActionType.editacc:

					if (Company.ReadOnlyMode)
						return;

					// An empty id is skipped, and the deleted flag written into ok is not used
					// afterwards.
					if (da.id != Guid.Empty)
					{
						if (AccEdit(da.id, SelectionCriteria.all, out ok))
						{
							curData.RegenerateData();
							UpdateBrowserScreen();
						}
					}
					break;

				case brDrillInActionType.edititem:

					if (Company.ReadOnlyMode)
						return;

					if (da.id != Guid.Empty)
					{
						if (ItemEdit(da.id, SelectionCriteria.all, out ok))
						{
							curData.RegenerateData();
							UpdateBrowserScreen();
						}
					}
					break;
			}
		}

		/// <summary>
		/// Proceeds only when the account is editable and its lock is taken, and releases the lock
		/// on each path after that: deleted, saved or cancelled. Returns true only after a save,
		/// and sets isDel when the account is found deleted.
		/// </summary>
		public static bool AccEdit(Guid id, SelectionCriteria sc, out bool isDel)
		{
			isDel = false;
			if (OLManager.Accounts.CanEdit(id)
						&& OLManager.objLocks.LockObject(id, true,
							StrTable.GetString("t_acc").ToLower(),
							StrTable.GetString("b_edit").ToLower()))
			{
				AccountInfo ai = (AccountInfo)OLManager.Accounts.gcGetDeep(id);

				if (ai.deleted)
				{
					isDel = true;
					MsgBox.Show("e_obj_del", "account", ai.name);
					OLManager.objLocks.UnlockObject(id);
					return false;
				}

				Forms.ObjInfo.frmAccountInfo frm = new Forms.ObjInfo.frmAccountInfo(ai, sc);

				if (frm.ShowDialog() == DialogResult.OK)
				{
					ai.editdby = OLManager.Users.SelectedUserId;
					ai.editon = DateTime.Now;
					OLManager.csDefSplits.SaveList(ai.id, frm.cachedCsDef);

					if (CompSettingManager.settings.IsIndiaGST)
					{
						OLManager.gstRatess.ApplyRateList(ai.id, frm.GstRateList);
					}
					else
					{
						// Outside the GST mode, the tax category id is looked up from the form's
						// tax group list.
						CalcList clist = new CalcList(frm.taxGroupList);
						ai.taxCat = OLManager.TaxCats.GetCatId(clist);
					}

					OLManager.Accounts.gcSet(ai);
					Company.sessionCounts.accEdit++;
					OLManager.SessionDets.Log(ieSecAction.EDIT_ACCOUNT, ai.id);
					// Write custom data..
					frm.CusData.Update(ai.id);
					frm.chchedAddr.Update(ai.id);

					// A new reminder is attached to the account, and an optional comment entry is
					// linked to it through the reminder id.
					if (frm.remind != null)
					{
						frm.remind.atchobj = ai.id;
						OLManager.Reminders.AddWithExsisingId(frm.remind);
						if (!string.IsNullOrEmpty(frm.remindComment))
						{
							RemindrEntryInfo rcom = OLManager.RemindrEntrys.GetNewComment(frm.remindComment);
							rcom.remid = frm.remind.id;
							OLManager.RemindrEntrys.AddNew(rcom);
						}
						OLManager.Reminders.ReloadReminders();
					}

					OLManager.objLocks.UnlockObject(id);

					return true;
				}

				OLManager.objLocks.UnlockObject(id);
			}


			return false;
		}

		/// <summary>
		/// Follows AccEdit's flow and also saves opening balances, units and default sale and
		/// purchase prices; it returns true only after a save.
		/// </summary>
		public static bool ItemEdit(Guid id, SelectionCriteria sc, out bool isDel)
		{
			isDel = false;
			if (OLManager.Items.CanEdit(id))
			{
				ItemInfo ii = (ItemInfo)OLManager.Items.gcGetDeep(id);

				if (ii.deleted)
				{
					isDel = true;
					MsgBox.Show("e_obj_del", "item", ii.name);
					return false;
				}

				Forms.ObjInfo.frmItemInfo frm = new Forms.ObjInfo.frmItemInfo(ii);

				if (frm.ShowDialog() == DialogResult.OK)
				{
					ii.editdby = OLManager.Users.SelectedUserId;
					ii.editon = DateTime.Now;

					if (CompSettingManager.settings.IsIndiaGST)
					{
						OLManager.gstRatess.ApplyRateList(ii.id, frm.GstRateList);
					}
					else
					{
						CalcList clist = new CalcList(frm.taxGroupList);
						ii.taxCat = OLManager.TaxCats.GetCatId(clist);
					}

					OLManager.Items.gcSet(ii);
					OLManager.ItemOpQtys.SetOpBalValInfo(ii.id, frm.opBalInfoList);
					frm.units.Save();
					OLManager.plHeaders.SetDefaultPrices(ii.id, frm.salePrice, frm.purcPrice);
					Company.sessionCounts.itemEdit++;
					OLManager.SessionDets.Log(ieSecAction.EDIT_ITEM, ii.id);
					// Write custom data..
					frm.CusData.Update(ii.id);

					if (frm.remind != null)
					{
						frm.remind.atchobj = ii.id;
						OLManager.Reminders.AddWithExsisingId(frm.remind);
						if (!string.IsNullOrEmpty(frm.remindComment))
						{
							RemindrEntryInfo rcom = OLManager.RemindrEntrys.GetNewComment(frm.remindComment);
							rcom.remid = frm.remind.id;
							OLManager.RemindrEntrys.AddNew(rcom);
						}
						OLManager.Reminders.ReloadReminders();
					}

					return true;
				}
			}
			return false;
		}

		private Guid GetPrevVou(int index, Guid curid, out int prevIndex)
		{
			prevIndex = index - 1;
			while (prevIndex >= 0)
			{
				uint dummy1, dummy2;
				object x = curData.GetLineId(prevIndex, out dummy1, out dummy2);
				if (x is Guid)
				{
					Guid z = (Guid)x;
					if (z != Guid.Empty && z != curid)
					{
						return z;
					}
				}
				prevIndex--;
			}
			return Guid.Empty;
		}

		private bool HasPrevVou(int index, Guid curid)
		{
			int dummyInt;
			// Only the existence of a previous voucher matters here, so the found index is
			// discarded.
			return GetPrevVou(index, curid, out dummyInt) != Guid.Empty;
		}

		/// <summary>
		/// Scans forward in the same way while the index stays below numVisibleLines; when nothing
		/// is found the result is Guid.Empty and nextIndex equals numVisibleLines.
		/// </summary>
		private Guid GetNextVou(int index, Guid curid, out int nextIndex)
		{
			nextIndex = index + 1;
			while (nextIndex < curData.numVisibleLines)
			{
				uint dummy1, dummy2;
				object x = curData.GetLineId(nextIndex, out dummy1, out dummy2);
				if (x is Guid)
				{
					Guid z = (Guid)x;
					if (z != Guid.Empty && z != curid)
					{
						return z;
					}
				}
				nextIndex++;
			}
			return Guid.Empty;
		}

		private bool HasNextVou(int index, Guid curid)
		{
			int dummyInt;
			return GetNextVou(index, curid, out dummyInt) != Guid.Empty;
		}

		private void panRows_DoubleClick(object sender, EventArgs e)
		{
		}

		#endregion

	}
}
