/*
 * Shows a report in a zoomable on-screen page preview and sends it to a printer, a PDF surface or
 * a print-preview dialog. Visible columns are packed into bands, one page wide each, from the
 * column print widths and page margins in data.config. Every layout change (font size, paper,
 * margins, column widths, fit) writes to that configuration, then runs RecomputeBands, which
 * resizes the preview panel, and invalidates the panel so its Paint handler redraws one page per
 * band through a ReportPrinter. The isPrinting flag stops painting and mouse handling while any
 * output pass is running. Mouse drags on the preview move margins and column borders in document
 * units.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.Browsers.Printing;
using Gartevex.Printing.Other;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Browsers.Printing;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.Properties;
using Gartevex.LorroVik.Engine.Panels;
using Font = GARTEVEX.Core.Browsers.Printing.AqFont;





namespace Gartevex.LorroVik.Forms.Browser.Printing
{
	public partial class frmPrintRpt : af
	{
		/// <summary>
		/// Report source; its config holds the page size, margins, font size and per-column print
		/// widths that this form edits in place.
		/// </summary>
		private LoadedBrowser data;
		/// <summary>
		/// Scale applied on top of GraphicsUnit.Document (1/300 inch) when painting; a config unit
		/// covers zoom * 96 / 300 screen pixels.
		/// </summary>
		private double zoom;
		/// <summary>
		/// Column groups, one per page width, rebuilt by RecomputeBands after any change that
		/// affects widths.
		/// </summary>
		private List<PrintingBand> bandLsit;
		/// <summary>
		/// Gap between pages on the preview desk, one twelfth of the page width, in document units.
		/// </summary>
		int pageMargine;
		/// <summary>
		/// Size of the whole preview desk in document units, covering all band pages and the gaps
		/// around them.
		/// </summary>
		int deskWidth;
		int deskHeight;
		/// <summary>
		/// At most one of these drag flags is set by MouseDown; MouseMove applies the matching drag
		/// and MouseUp clears them all.
		/// </summary>
		private bool isDraggingColBroder = false;
		private bool isDraggingLeftMargine = false;
		private bool isDraggingTopMargine = false;
		private bool isDraggingRightMargine = false;
		private bool isDraggingBottomMargine = false;
		/// <summary>
		/// Config index of the column whose right border is being dragged.
		/// </summary>
		private int dragCol;
		/// <summary>
		/// Last pointer position in document units, X or Y depending on the drag; it advances only
		/// by the change actually applied.
		/// </summary>
		private int dragStartPos;
		/// <summary>
		/// True while ShowPrinterSettings fills the combos, so PaperSizeChanged ignores the
		/// selection changes this causes.
		/// </summary>
		private bool settingPrinterSettings = false;
		/// <summary>
		/// Set during printing, PDF output, preview and page counting, so that Paint and the mouse
		/// handlers return at once.
		/// </summary>
		private bool isPrinting;
		private int pageCount;

		#region increamentfont
		/// <summary>
		/// Only recomputes bands, so the layout follows the current font size and column widths.
		/// </summary>
		private void CreateFont()
		{
			RecomputeBands();
		}


		#endregion



		private void ResizePreviewPanel()
		{
			// Example with prWidth 2481 and two bands: pageMargine = 206, deskWidth = 2 * 2481 + 3
			// * 206 = 5580, and at zoom 0.2 the panel is 5580 * 0.2 * 96 / 300 = 357 pixels wide.
			pageMargine = this.data.config.rptCnf.prWidth / 12;
			this.deskHeight = this.data.config.rptCnf.prHeight + 2 * pageMargine;
			this.deskWidth = this.data.config.rptCnf.prWidth * this.bandLsit.Count + (bandLsit.Count + 1) * pageMargine;
			this.panPreview.Width = (int)(this.deskWidth * this.zoom * 96 / 300.0);
			this.panPreview.Height = (int)(this.deskHeight * this.zoom * 96 / 300.0);
		}

		/// <summary>
		/// Greedy packing: each visible column goes into the current band until the next one would
		/// pass the printable width mw, then a new band starts. Example with mw = 2481 - 225 - 150
		/// = 2106 and widths 900, 900, 500: the first two fill 1800, and 1800 + 500 &gt; 2106 puts
		/// the third in band two. With no visible columns one empty band remains.
		/// </summary>
		private void RecomputeBands()
		{
			bandLsit = new List<PrintingBand>();
			bandLsit.Add(new PrintingBand());
			int i, w = 0;
			int mw = data.config.rptCnf.prWidth - this.data.config.rptCnf.margineLeft - this.data.config.rptCnf.margineRight;


			for (i = 0; i < data.visibleColumns.Count; i++)
			{
				if (w + this.data.config.colCnf[this.data.visibleColumns[i].index].prnWidth > mw)
				{
					this.bandLsit.Add(new PrintingBand());
					w = 0;
				}
				bandLsit[bandLsit.Count - 1].ColIndex.Add(this.data.visibleColumns[i].index);
				w += this.data.config.colCnf[this.data.visibleColumns[i].index].prnWidth;
			}
			this.ResizePreviewPanel();
		}

		private void GetDefaultColWidths()
		{
			int i;
			double dw;
			bool needsResize = false;
			// A print width below 5 counts as unset and is rebuilt from the column's default
			// character width. Example: font size 9 gives 24.3 units per character, so
			// defCharWidth 10 becomes 243.
			dw = 2.7 * this.data.config.rptCnf.fontSize;
			for (i = 0; i < data.cols.Length; i++)
			{
				if (this.data.config.colCnf[i].prnWidth < 5)
				{
					this.data.config.colCnf[i].prnWidth = (int)(data.cols[i].defCharWidth * dw);
					needsResize = true;
				}
			}
			int w = 0;
			if (needsResize == true)
			{
				for (i = 0; i < this.data.visibleColumns.Count; i++)
				{
					w = w + this.data.config.colCnf[data.visibleColumns[i].index].prnWidth;
				}
				// Only when defaults were filled in and the visible columns are narrower than the
				// printable width are they stretched to fill it.
				if (w < this.data.config.rptCnf.prWidth - this.data.config.rptCnf.margineLeft - this.data.config.rptCnf.margineRight) cmdFit_Click(null, null);
			}
		}

		public frmPrintRpt(LoadedBrowser data)
		{
			InitializeComponent();
			this.data = data;
			// Runs before Load so later layout code can rely on positive page sizes and
			// non-negative margins.
			this.ValidateConfiguration(this.data.config.rptCnf);
		}
		private void ValidateConfiguration(ReportConfig cnf)
		{
			// A null printer name becomes empty, so later IndexOf and assignment work on a string.
			if (String.IsNullOrEmpty(cnf.prName)) cnf.prName = "";
			// Page sizes under 300 units on either side are both replaced, keeping width and
			// height a matching pair.
			if (cnf.prWidth < 300 || cnf.prHeight < 300)
			{
				cnf.prWidth = 2481;
				cnf.prHeight = 3507;
			}
			// Each margin is reset only when negative, so zero stays a valid margin.
			if (cnf.margineLeft < 0) cnf.margineLeft = 225;
			if (cnf.margineTop < 0) cnf.margineTop = 210;
			if (cnf.margineRight < 0) cnf.margineRight = 150;
			if (cnf.margineBottom < 0) cnf.margineBottom = 210;
			if (cnf.fontSize < 0) cnf.fontSize = 9;
		}

		private void ShowPrinterSettings()
		{
			this.settingPrinterSettings = true;
			int i;
			PrinterSettings ps = new System.Drawing.Printing.PrinterSettings();

			for (i = 0; i <
							   System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count;
				 i++)
				this.cmbPrinter.Items.Add
					(System.Drawing.Printing.PrinterSettings.InstalledPrinters[i]);
			// Printer choice order: the saved name, then the system default printer from a fresh
			// PrinterSettings, then the first entry.
			i = this.cmbPrinter.Items.IndexOf(this.data.config.rptCnf.prName);
			if (i == -1)
			{
				try
				{
					i = this.cmbPrinter.Items.IndexOf(ps.PrinterName);
				}
				catch
				{
					i = -1;
				}
				if (i == -1) this.cmbPrinter.SelectedIndex = 0;
				else this.cmbPrinter.SelectedIndex = i;
			}
			else
				cmbPrinter.SelectedIndex = i;

			for (i = 0; i < Util.pagesizes.Length; i++)
				cmbPaperSize.Items.Add(Util.pagesizes[i]);


			// A size whose width and height match the config selects portrait; a size matching
			// with the two swapped selects landscape.
			for (i = 0; i < Util.pagesizes.Length; i++)
			{
				if (Util.pagesizes[i].width == this.data.config.rptCnf.prWidth && Util.pagesizes[i].height == this.data.config.rptCnf.prHeight)
				{
					this.cmbPaperSize.SelectedIndex = i; radPortrait.Checked = true;
					break;
				}
				if (Util.pagesizes[i].width == this.data.config.rptCnf.prHeight && Util.pagesizes[i].height == this.data.config.rptCnf.prWidth)
				{
					this.cmbPaperSize.SelectedIndex = i; radLandscape.Checked = true;
					break;
				}
			}

			// With no matching size the first one is shown as portrait; PaperSizeChanged is
			// suppressed here, so the config keeps its own dimensions.
			if (this.cmbPaperSize.SelectedIndex == -1)
			{
				this.cmbPaperSize.SelectedIndex = 0;
				this.radPortrait.Checked = true;
			}
			ShowSettings();
			this.settingPrinterSettings = false;
		}

		private void ShowSettings()
		{
			this.lblFontSize.Text = this.data.config.rptCnf.fontSize.ToString();
			this.chkHrzLines.Checked = this.data.config.rptCnf.HrzLines;
			this.chkVertLines.Checked = this.data.config.rptCnf.VertLines;
		}

		private void frmPrintRpt_Load(object sender, EventArgs e)
		{

			// Widths must be filled in before bands are built, and bands before the zoom, since
			// the zoom uses deskWidth.
			this.GetDefaultColWidths();

			this.RecomputeBands();
			// Starting zoom makes the whole desk width fit the scroll panel's client width.
			this.zoom = (this.ScrollPanal.ClientSize.Width * 300.0) / (this.deskWidth * 96);

			this.ShowPrinterSettings();
			CreateFont();
			// Wheel handlers are attached after the first layout, when zoom and deskWidth are set.
			panPreview.ScrollEvent += panPreview_ScrollEvent;
			panPreview.ScaleEvent += panPreview_ScaleEvent;
		}

		private void panPreview_ScaleEvent(int ofs)
		{
			// Steps of 1.2 and 0.8 are not inverse: one step in and one out leave 0.96 of the old
			// zoom.
			if (ofs > 0) zoom = zoom * 1.2f;
			else zoom = zoom * 0.8f;
			this.ResizePreviewPanel();
			panPreview.Invalidate();
		}

		private void panPreview_ScrollEvent(int ofs)
		{

		}

		private void panPreview_Paint(object sender, PaintEventArgs e)
		{
			if (this.isPrinting) return;
			e.Graphics.PageUnit = GraphicsUnit.Document;
			e.Graphics.ScaleTransform((float)(this.zoom), (float)this.zoom);
			// Mono's GDI+ keeps the paint clip in pixels while drawing in document units, which
			// cuts the page off at a third of its width; the panel is its own surface anyway.
			e.Graphics.ResetClip();
			// Drawing runs in document units scaled by zoom, so all coordinates below are config
			// values.
			e.Graphics.FillRectangle(Brushes.DarkGreen, 0, 0, this.deskWidth, this.deskHeight);
			int i;

			DCSurface surface = new DCSurface(e.Graphics);
			surface.xOff = this.pageMargine;
			surface.yOff = this.pageMargine;

			// One printer walks all bands; each loop turn paints a white page, draws that band's
			// first page at surface.xOff, adds brown margin guides, and moves xOff right by one
			// page plus the gap.
			ReportPrinter pr = new ReportPrinter(this.data, this.data.config.rptCnf, this.bandLsit, surface, 1);

			for (i = 0; i < this.bandLsit.Count; i++)
			{
				e.Graphics.FillRectangle(System.Drawing.Brushes.White, surface.xOff, pageMargine, this.data.config.rptCnf.prWidth, this.data.config.rptCnf.prHeight);
				pr.PrintNextPage();
				e.Graphics.DrawLine(System.Drawing.Pens.Brown, surface.xOff +
					this.data.config.rptCnf.margineLeft, pageMargine, surface.xOff + this.data.config.rptCnf.margineLeft, pageMargine + this.data.config.rptCnf.prHeight);
				e.Graphics.DrawLine(System.Drawing.Pens.Brown, surface.xOff + this.data.config.rptCnf.prWidth -
					this.data.config.rptCnf.margineRight, pageMargine, surface.xOff + this.data.config.rptCnf.prWidth -
					this.data.config.rptCnf.margineRight, pageMargine + this.data.config.rptCnf.prHeight);
				e.Graphics.DrawLine(System.Drawing.Pens.Brown, surface.xOff, pageMargine + this.data.config.rptCnf.margineTop, surface.xOff + this.data.config.rptCnf.prWidth, pageMargine + this.data.config.rptCnf.margineTop);
				e.Graphics.DrawLine(Pens.Brown, surface.xOff, pageMargine + this.data.config.rptCnf.prHeight -
					this.data.config.rptCnf.margineBottom, surface.xOff + this.data.config.rptCnf.prWidth, pageMargine + this.data.config.rptCnf.prHeight - this.data.config.rptCnf.margineBottom);

				surface.xOff += (pageMargine + this.data.config.rptCnf.prWidth);
				// Positions the printer on the next band before the next page is drawn.
				pr.JumpToBand(i + 1);
			}
		}

		private void PaperSizeChanged(object sender, EventArgs e)
		{
			if (settingPrinterSettings) return;
			// Portrait uses the size as listed; landscape swaps width and height.
			if (this.radPortrait.Checked)
			{
				this.data.config.rptCnf.prWidth = ((PageSize)this.cmbPaperSize.SelectedItem).width;
				this.data.config.rptCnf.prHeight = ((PageSize)this.cmbPaperSize.SelectedItem).height;
			}
			else
			{
				this.data.config.rptCnf.prWidth = ((PageSize)this.cmbPaperSize.SelectedItem).height;
				this.data.config.rptCnf.prHeight = ((PageSize)this.cmbPaperSize.SelectedItem).width;
			}

			this.RecomputeBands();
			panPreview.Invalidate();
		}

		private void frmPrintRpt_FormClosing(object sender, FormClosingEventArgs e)
		{
		}


		/// <summary>
		/// Multiplies each visible column's print width by ratio, truncating, so a width can lose
		/// up to one unit per step.
		/// </summary>
		private void ScaleColumns(double ratio)
		{
			for (int c = 0; c < this.data.visibleColumns.Count; c++)
			{
				this.data.config.colCnf[this.data.visibleColumns[c].index].prnWidth = (int)(this.data.config.colCnf[this.data.visibleColumns[c].index].prnWidth * ratio);
			}
		}

		private void cmdFontSizeMinus_Click(object sender, EventArgs e)
		{
			// Font size stays within 4 to 25; widths scale by new size over old, e.g. 9 to 8
			// scales a 243-wide column to 216.
			if (this.data.config.rptCnf.fontSize > 4)
			{
				this.data.config.rptCnf.fontSize--;
				CreateFont();
				ScaleColumns((double)data.config.rptCnf.fontSize / (data.config.rptCnf.fontSize + 1));
				RecomputeBands();

				panPreview.Invalidate();
				ShowSettings();
			}
		}

		private void cmdFontSizePlus_Click(object sender, EventArgs e)
		{
			if (this.data.config.rptCnf.fontSize < 25)
			{
				this.data.config.rptCnf.fontSize=(byte)(this.data.config.rptCnf.fontSize+1);
				CreateFont();
				ScaleColumns((double)data.config.rptCnf.fontSize / (data.config.rptCnf.fontSize - 1));
				RecomputeBands();
				panPreview.Invalidate();
				ShowSettings();
			}
		}

		private void chkHrzLines_CheckedChanged(object sender, EventArgs e)
		{
			this.data.config.rptCnf.HrzLines = this.chkHrzLines.Checked;
			panPreview.Invalidate();
		}

		private void chkVertLines_CheckedChanged(object sender, EventArgs e)
		{
			this.data.config.rptCnf.VertLines = this.chkVertLines.Checked;
			panPreview.Invalidate();
		}

		/// <summary>
		/// Maps a point in desk document units to the page part under it. Example with pageMargine
		/// 206 and prWidth 2481: x = 3000 gives 2794 after the gap, band 2794 / 2687 = 1 and x =
		/// 107 on that page.
		/// </summary>
		private ReportMousePos GetMousePos(int x, int y, out int dragcol)
		{
			dragcol = -1;
			if (x < pageMargine || y < pageMargine) return ReportMousePos.None;
			x = x - pageMargine;
			y = y - pageMargine;
			int band = x / (this.pageMargine + this.data.config.rptCnf.prWidth);
			x = x % (this.pageMargine + this.data.config.rptCnf.prWidth);

			if (y > this.data.config.rptCnf.prHeight) return ReportMousePos.None;
			if (band >= this.bandLsit.Count) return ReportMousePos.None;
			int i;
			int pos;

			// Hit tolerance is 4 / zoom units, which is about 1.3 screen pixels on each side at
			// any zoom.
			double agap = 4.0 / this.zoom;

			// Top and bottom margins are tested before the page-width check, so they also hit in
			// the gap to the right of a page.
			if (y > (data.config.rptCnf.margineTop - agap) && y < (data.config.rptCnf.margineTop + agap)) return ReportMousePos.TopMargine;
			if (y > (data.config.rptCnf.prHeight - data.config.rptCnf.margineBottom - agap) && y < (data.config.rptCnf.prHeight - data.config.rptCnf.margineBottom + agap)) return ReportMousePos.BottomMargine;

			if (x > data.config.rptCnf.prWidth) return ReportMousePos.None;

			if (x > (data.config.rptCnf.margineLeft - agap) && x < (data.config.rptCnf.margineLeft + agap)) return ReportMousePos.LeftMargine;
			if (x > (data.config.rptCnf.prWidth - data.config.rptCnf.margineRight - agap) && x < (data.config.rptCnf.prWidth - data.config.rptCnf.margineRight + agap)) return ReportMousePos.RightMargine;

			// Column borders are the running right edges from the left margin; dragcol gets the
			// config index of the column to the left of the border.
			pos = data.config.rptCnf.margineLeft;
			for (i = 0; i < bandLsit[band].ColIndex.Count; i++)
			{
				pos += data.config.colCnf[bandLsit[band].ColIndex[i]].prnWidth;
				if (x > (pos - agap) && x < (pos + agap))
				{
					dragcol = bandLsit[band].ColIndex[i];
					return ReportMousePos.Columnborder;
				}
			}
			return ReportMousePos.None;
		}

		private void panPreview_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.isPrinting) return;
			int dragcol;
			// Converts panel pixels to document units, the inverse of the scale in
			// ResizePreviewPanel.
			Point pt = new Point((int)(e.X / zoom * 300 / 96), (int)(e.Y / zoom * 300 / 96));
			ReportMousePos pos = GetMousePos(pt.X, pt.Y, out dragcol);
			switch (pos)
			{
				case ReportMousePos.Columnborder:
					isDraggingColBroder = true;
					dragCol = dragcol;
					dragStartPos = pt.X;
					break;
				case ReportMousePos.LeftMargine:
					isDraggingLeftMargine = true;
					dragStartPos = pt.X;
					break;
				case ReportMousePos.TopMargine:
					isDraggingTopMargine = true;
					dragStartPos = pt.Y;
					break;
				case ReportMousePos.RightMargine:
					isDraggingRightMargine = true;
					dragStartPos = pt.X;
					break;
				case ReportMousePos.BottomMargine:
					isDraggingBottomMargine = true;
					dragStartPos = pt.Y;
					break;
			}
		}

		public int ChangeColWidth(int col, int delta)
		{
			// Width never drops below 20; the delta applied is returned. Example: width 30 and
			// delta -25 give delta -10 and width 20.
			if (this.data.config.colCnf[col].prnWidth + delta < 20) delta = 20 - this.data.config.colCnf[col].prnWidth;
			this.data.config.colCnf[col].prnWidth += delta;
			return delta;
		}

		/// <summary>
		/// Clamps the margin to 0..600 and returns the change actually made.
		/// </summary>
		private int ChangeMargine(int delta, ref int margine)
		{
			int change = margine + delta;
			if (change < 0) change = 0;
			if (change > 600) change = 600;
			delta = change - margine;
			margine = change;
			return delta;
		}


		public int ChangeLeftMargine(int delta)
		{
			return this.ChangeMargine(delta, ref data.config.rptCnf.margineLeft);
		}

		public int ChangeTopMargine(int delta)
		{
			return this.ChangeMargine(delta, ref data.config.rptCnf.margineTop);
		}

		public int ChangeRightMargine(int delta)
		{
			// Moving right shrinks a right margin, so the delta is negated going in and coming out
			// to stay in pointer direction. Example: right margin 150, pointer +200: inner change
			// -200 clamps to 0, returns -150, and the caller gets +150.
			return -ChangeMargine(-delta, ref data.config.rptCnf.margineRight);
		}

		public int ChangeBottomMargine(int delta)
		{
			return -ChangeMargine(-delta, ref data.config.rptCnf.margineBottom);
		}


		private void panPreview_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.isPrinting) return;
			Point pt = new Point((int)(e.X * 300f / 96f / this.zoom), (int)(e.Y * 300f / 96f / this.zoom));
			ReportMousePos pos;
			int dragCol;
			int delta;
			if (this.isDraggingColBroder)
			{
				delta = pt.X - this.dragStartPos;
				// Adding only the applied delta means that, once a clamp is hit, the pointer must
				// come back past that point before the width changes again.
				this.dragStartPos += ChangeColWidth(this.dragCol, pt.X - this.dragStartPos);
				RecomputeBands();
				panPreview.Invalidate();
				return;
			}

			if (this.isDraggingLeftMargine)
			{
				delta = pt.X - this.dragStartPos;
				this.dragStartPos += this.ChangeLeftMargine(delta);
				this.RecomputeBands();
				this.ShowSettings();
				panPreview.Invalidate();
				return;
			}

			if (this.isDraggingTopMargine)
			{
				delta = pt.Y - this.dragStartPos;
				this.dragStartPos += this.ChangeTopMargine(delta);
				RecomputeBands();
				ShowSettings();
				panPreview.Invalidate();
				return;
			}

			if (this.isDraggingRightMargine)
			{
				delta = pt.X - this.dragStartPos;
				this.dragStartPos += this.ChangeRightMargine(delta);
				RecomputeBands();
				ShowSettings();
				panPreview.Invalidate();
				return;
			}

			if (this.isDraggingBottomMargine)
			{
				delta = pt.Y - this.dragStartPos;
				this.dragStartPos += this.ChangeBottomMargine(delta);
				RecomputeBands();
				ShowSettings();
				panPreview.Invalidate();
				return;
			}

			// With no drag running, only the cursor changes to show what a press would grab.
			pos = GetMousePos(pt.X, pt.Y, out dragCol);
			switch (pos)
			{
				case ReportMousePos.LeftMargine:
				case ReportMousePos.RightMargine:
				case ReportMousePos.Columnborder:
					panPreview.Cursor = Cursors.SizeWE;
					break;
				case ReportMousePos.TopMargine:
				case ReportMousePos.BottomMargine:
					panPreview.Cursor = Cursors.SizeNS;
					break;
				default:
					panPreview.Cursor = Cursors.Arrow;
					break;
			}
		}

		private void panPreview_MouseUp(object sender, MouseEventArgs e)
		{
			if (this.isPrinting) return;
			if (isDraggingColBroder)
			{
				isDraggingColBroder = false;
			}

			if (this.isDraggingLeftMargine) this.isDraggingLeftMargine = false;
			if (this.isDraggingTopMargine) this.isDraggingTopMargine = false;
			if (this.isDraggingRightMargine) this.isDraggingRightMargine = false;
			if (this.isDraggingBottomMargine) this.isDraggingBottomMargine = false;
		}

		private void cmdPDF_Click(object sender, EventArgs e)
		{
			isPrinting = true;

			ReportPrinter pr;
			// System.Drawing.Font is named in full because Font here is an alias for AqFont.
			PDFSurface surface = new PDFSurface(this.CreateGraphics(), new System.Drawing.Font("Arial", this.data.config.rptCnf.fontSize));
			pr = new ReportPrinter(this.data, this.data.config.rptCnf, this.bandLsit, surface, 1);

			// PrintNextPage draws a page and returns whether more follow, so this loop renders
			// every page before the PDF is saved.
			do
			{
			}
			while (pr.PrintNextPage());

			surface.SavePDF();
			isPrinting = false;

			panPreview.Invalidate();
		}

		private void cmdPrint_Click(object sender, EventArgs e)
		{
			pageCount = 1;
			isPrinting = true;

			DCSurface surface;
			ReportPrinter pr;
			var graphics = this.CreateGraphics();
			graphics.PageUnit = GraphicsUnit.Document;
			surface = new DCSurface(graphics);

			pr = new ReportPrinter(this.data, this.data.config.rptCnf, this.bandLsit, surface, 1);

			// First pass on screen graphics counts pages while the printer stays in band 0,
			// starting from 1; that count is passed to the second printer.
			while (pr.PrintNextPage() && pr.curBand == 0)
				this.pageCount++;

			surface = new DCSurface(null);
			pr = new ReportPrinter(this.data, this.data.config.rptCnf, this.bandLsit, surface, this.pageCount);
			PrintDoc pd = new PrintDoc(pr);
			pd.SetConfig(this.data.config.rptCnf, GetNumCopies());
			try
			{
				pd.Print();
			}
			catch
			{
				// Any exception from Print is shown as the e_noprn message instead of being
				// rethrown.
				MsgBox.Show("e_noprn", new object[] { "report" });
			}
			isPrinting = false;
			panPreview.Invalidate();
		}

		private int GetNumCopies()
		{
			int n;
			string sn=cmbNumCopies.Text;
			// Empty or unparsable text, such as when no copy count is selected, means one copy.
			if (!Int32.TryParse(sn, out n)) n = 1;
			return n;
		}

		private void cmdPreview_Click(object sender, EventArgs e)
		{
			isPrinting = true;
			DCSurface surface = new DCSurface(null);
			ReportPrinter pr = new ReportPrinter(this.data, this.data.config.rptCnf, this.bandLsit, surface,1);
			PrintDoc pd = new PrintDoc(pr);
			pd.SetConfig(this.data.config.rptCnf,1);

			// The dialog is modal, so isPrinting stays set until it closes.
			PrintPreviewDialog pp = new PrintPreviewDialog() { Document = pd };
			
			pp.ShowDialog();
			isPrinting = false;
			panPreview.Invalidate();
		}

		private void cmbPrinter_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This also runs while ShowPrinterSettings selects the initial printer, since that
			// path is not guarded.
			this.data.config.rptCnf.prName = this.cmbPrinter.Text;
		}

		/// <summary>
		/// Scales visible columns proportionally to fill the printable width; the last column takes
		/// the remainder so the total is exactly mw. Example: mw 2106, widths 300, 500, 200 give
		/// 631, 1053 and 422.
		/// </summary>
		private void cmdFit_Click(object sender, EventArgs e)
		{
			if (this.data.visibleColumns.Count == 0) return;
			int mw = data.config.rptCnf.prWidth - this.data.config.rptCnf.margineLeft - this.data.config.rptCnf.margineRight;
			int i;

			int w = 0;
			for (i = 0; i < this.data.visibleColumns.Count; i++)
			{
				w = w + this.data.config.colCnf[(this.data.visibleColumns[i].index)].prnWidth;
			}
			int u = 0;
			for (i = 0; i < this.data.visibleColumns.Count - 1; i++)
			{
				this.data.config.colCnf[(this.data.visibleColumns[i].index)].prnWidth = (int)(mw * (double)this.data.config.colCnf[(data.visibleColumns[i].index)].prnWidth / w);
				u = u + this.data.config.colCnf[(this.data.visibleColumns[i].index)].prnWidth;
			}
			// After the loop i is the index of the last visible column.
			this.data.config.colCnf[(this.data.visibleColumns[i].index)].prnWidth = mw - u;
			RecomputeBands();
			panPreview.Invalidate();
		}

		private void cmdZoomIn_Click(object sender, EventArgs e)
		{
			this.zoom = this.zoom * 1.2f;
			this.ResizePreviewPanel();
			panPreview.Invalidate();
		}

		private void cmdZoomOut_Click(object sender, EventArgs e)
		{
			this.zoom = this.zoom * 0.8f;
			this.ResizePreviewPanel();
			panPreview.Invalidate();
		}

		/// <summary>
		/// Counts pages across all bands, starting from 1 and adding one for each page after the
		/// first, stepping the progress once per page.
		/// </summary>
		private void BGCountPages(object sender, DoWorkEventArgs e)
		{
			AqProgress mp = (AqProgress)sender;
			this.pageCount = 1;

			this.isPrinting = true;
			var graphics = this.CreateGraphics();
			graphics.PageUnit = GraphicsUnit.Document;
			DCSurface surface = new DCSurface(graphics);

			ReportPrinter pr = new ReportPrinter(this.data, this.data.config.rptCnf, this.bandLsit, surface, 1);
			mp.BeginStep();
			while (pr.PrintNextPage())
			{
				mp.DoneOneMore();
				this.pageCount++;
			}
			this.isPrinting = false;
		}

		private void CountPages()
		{
			eng.BGProc("Counting Pages", new string[] { "Counting Pages" }
								   , null
			   , BGCountPages
			   , false);
			// Reports pageCount as BGCountPages left it when BGProc returns.
			MsgBox.Show("i_page_count", new object[] {this.pageCount});
		}

		private void radPortrait_Click(object sender, EventArgs e)
		{
			// The two orientation buttons are kept opposite, then the page size is reapplied in
			// the new orientation.
			this.radLandscape.Checked=!(this.radPortrait.Checked);
			this.PaperSizeChanged(null, null);
		}

		private void radLandscape_Click(object sender, EventArgs e)
		{
			this.radPortrait.Checked = !(this.radLandscape.Checked);
			this.PaperSizeChanged(null, null);
		}

		private void cmdCountPages_Click(object sender, EventArgs e)
		{
			this.CountPages();
		}
	}
}
