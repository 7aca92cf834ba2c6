/*
 * Lets the user lay out a sheet of barcode stickers and shows a scaled preview of it, keeping
 * every setting in the static fields of BarCodeDef. Buttons, margin drags and the paper size,
 * encoding and text controls change those fields and then call UpdatePreview. UpdatePreview works
 * out the preview desk size from the paper size, resizes the preview panel and invalidates it. The
 * Paint handler draws the page, margin lines and sticker cells in document units (1/300 inch)
 * scaled by zoom, then passes a one-entry sticker list to BarcodeStickerPrinter to render one page
 * onto the same surface. Mouse handlers convert panel pixels back to document units to find and
 * drag margin lines, and holdUpdatePreview stops updates and painting while the layout is
 * changing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Gartevex.LorroVik.Engine;
using Gartevex.Printing.Other;
using Gartevex.Printing;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Forms.Browser;
using Gartevex.LorroVik.Forms.Browser.Printing;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers.Printing;
using GARTEVEX.Core;
using GARTEVEX.Core.ObjList;
using System.Windows.Forms;
using System.Drawing.Printing;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Panels;
using Gartevex.LorroVik.Engine.PanelFields;
using Gartevex.LorroVik.Engine.Controls;


namespace Gartevex.LorroVik.Forms.BarCode
{
	public class frmBarCodeDef : af
	{
		#region Variables

		/// <summary>
		/// Preview scale factor applied on top of document units; it starts at 0 and must be set
		/// (as the Load handler does) before UpdatePreview or GetMousePos run, since both size or
		/// divide by it.
		/// </summary>
		private double zoom;

		//virtual desktop based on page size and page margin
		private int deskWidth;
		private int deskHeight;

		/// <summary>
		/// Grey border around the page in the preview, in document units; UpdatePreview sets it to
		/// a twelfth of the paper width, e.g. 2550 / 12 = 212 for an 8.5 inch page.
		/// </summary>
		private int pageMargine;
		/// <summary>
		/// Holds a single entry, created in the constructor, which Paint refills with the selected
		/// item and the cell count before each render.
		/// </summary>
		List<BarcodePrintEntry> stickers;

		/// <summary>
		/// Re-entry guard shared by UpdatePreview and Paint; while it is set, both return at once.
		/// </summary>
		private bool holdUpdatePreview;

		private bool isDraggingColBroder;

		/// <summary>
		/// At most one of these is set by MouseDown, and MouseUp clears them all; MouseMove applies
		/// the first one set.
		/// </summary>
		private bool isDraggingLeftMargine;
		private bool isDraggingTopMargine;
		private bool isDraggingRightMargine;
		private bool isDraggingBottomMargine;

		/// <summary>
		/// Pointer coordinate on the dragged axis, in document units, where the margin line
		/// currently sits; it is moved only by the margin change actually applied.
		/// </summary>
		private int dragStartPos;

		/// <summary>
		/// Filled by fldPrinter_aqValueChanged; in this class they are only shown in lblDpi.
		/// </summary>
		private int dpiX;
		private int dpiY;

		#endregion
		#region Constructor

		/// <summary>
		/// The single sticker entry is created here because Paint writes stickers[0] without
		/// checking the list.
		/// </summary>
		public frmBarCodeDef()
		{
			HelpTag = "bg_bcode_def";
			InitializeComponent();

			stickers = new List<BarcodePrintEntry>();
			stickers.Add(new BarcodePrintEntry());
		}

		#endregion
		#region Functions

		/// <summary>
		/// Returns the cell for sticker number index, filling rows left to right, in document units
		/// shifted by xOff and yOff. The space between the margins, less the gaps, is split evenly
		/// with integer division. For example, width 2550, side margins 150, 3 columns and a gap of
		/// 30 give (2550 - 300 - 60) / 3 = 730; index 4 is column 1, row 1, so X = 150 + 1 * (30 +
		/// 730) + xOff. xNumStickers and yNumStickers are kept at 1 or more by the buttons, which
		/// prevents division by zero.
		/// </summary>
		private Rectangle GetRect(int index, int xOff, int yOff)
		{
			Rectangle re = new Rectangle();

			int xIndex = index % BarCodeDef.xNumStickers;
			int yIndex = index / BarCodeDef.xNumStickers;

			re.Width = (BarCodeDef.prWidth - BarCodeDef.margineLeft - BarCodeDef.margineRight - (BarCodeDef.xNumStickers - 1) * BarCodeDef.xGap) / BarCodeDef.xNumStickers;
			re.Height = (BarCodeDef.prHeight - BarCodeDef.margineTop - BarCodeDef.margineBottom - (BarCodeDef.yNumStickers - 1) * BarCodeDef.yGap) / BarCodeDef.yNumStickers;
			re.X = BarCodeDef.margineLeft + xIndex * (BarCodeDef.xGap + re.Width) + xOff;
			re.Y = BarCodeDef.margineTop + yIndex * (BarCodeDef.yGap + re.Height) + yOff;

			return re;
		}

		private void panPreview_Paint(object sender, PaintEventArgs e)
		{
			if (holdUpdatePreview) return;

			// Document units are 1/300 inch, so all following coordinates use the same units as
			// the BarCodeDef settings, and zoom scales them on top of that.
			e.Graphics.PageUnit = GraphicsUnit.Document;
			e.Graphics.ScaleTransform((float)zoom, (float)zoom);
			// Mono's GDI+ keeps the paint clip in pixels while drawing in document units, which
			// cuts the page off at a third of its width; the panel is its own surface anyway.
			e.Graphics.ResetClip();
			e.Graphics.FillRectangle(Brushes.DarkGreen, 0, 0, deskWidth, deskHeight);

			int i;
			DCSurface ds = new DCSurface(e.Graphics);
			ds.xOff = pageMargine;
			ds.yOff = pageMargine;

			// Page background, offset by pageMargine so the dark green desk shows around it.
			e.Graphics.FillRectangle(Brushes.LightGray, ds.xOff, pageMargine, BarCodeDef.prWidth, BarCodeDef.prHeight);

			for (i = 0; i < BarCodeDef.xNumStickers * BarCodeDef.yNumStickers; i++)
			{
				e.Graphics.FillRectangle(Brushes.White, GetRect(i, ds.xOff, ds.yOff));
			}
			// The brown lines mark the four margins and run across the full page, so GetMousePos
			// can hit-test them anywhere along their length.
			e.Graphics.DrawLine(Pens.Brown, ds.xOff + BarCodeDef.margineLeft, pageMargine, ds.xOff + BarCodeDef.margineLeft, pageMargine + BarCodeDef.prHeight);
			e.Graphics.DrawLine(Pens.Brown, ds.xOff + BarCodeDef.prWidth - BarCodeDef.margineRight, pageMargine, ds.xOff + BarCodeDef.prWidth - BarCodeDef.margineRight, pageMargine + BarCodeDef.prHeight);

			e.Graphics.DrawLine(Pens.Brown, ds.xOff, pageMargine + BarCodeDef.margineTop, ds.xOff + BarCodeDef.prWidth, pageMargine + BarCodeDef.margineTop);
			e.Graphics.DrawLine(Pens.Brown, ds.xOff, pageMargine + BarCodeDef.prHeight - BarCodeDef.margineBottom, ds.xOff + BarCodeDef.prWidth, pageMargine + BarCodeDef.prHeight - BarCodeDef.margineBottom);

			// One entry asks for exactly as many stickers as there are cells, so PrintNextPage
			// fills a single page.
			stickers[0].qty = BarCodeDef.xNumStickers * BarCodeDef.yNumStickers;
			stickers[0].itemid = fldItem.Get();

			ItemInfo item = (ItemInfo)OLManager.Items.gcGet(stickers[0].itemid);

			// Without a known item nothing is rendered and a prompt is shown instead; when
			// rendering fails, only the first reported error is displayed.
			if (stickers[0].itemid != Guid.Empty && item != null)
			{
				BarcodeStickerPrinter barcodeStickerPrinter = new BarcodeStickerPrinter(stickers, ds);
				barcodeStickerPrinter.PrintNextPage();
				if (barcodeStickerPrinter.errors.Count>0)
				{
					lblError.Text = barcodeStickerPrinter.errors[0];
				}
				else
				{
					lblError.Text = "";
				}
			}
			else
				lblError.Text = "Please select an item to see barcode sticker preview.";
		}

		/// <summary>
		/// Copies the current BarCodeDef layout values into the read-only labels; margins and gaps
		/// are formatted from document units by Util.DocUnitsToStr.
		/// </summary>
		private void ShowSettings()
		{
			lblMargLeft.Text = Util.DocUnitsToStr(BarCodeDef.margineLeft);
			lblMargTop.Text = Util.DocUnitsToStr(BarCodeDef.margineTop);
			lblMargRight.Text = Util.DocUnitsToStr(BarCodeDef.margineRight);
			lblMargBottom.Text = Util.DocUnitsToStr(BarCodeDef.margineBottom);

			lblNumX.Text = BarCodeDef.xNumStickers.ToString();
			lblNumY.Text = BarCodeDef.yNumStickers.ToString();

			lblGapX.Text = Util.DocUnitsToStr(BarCodeDef.xGap);
			lblGapY.Text = Util.DocUnitsToStr(BarCodeDef.yGap);
		}

		/// <summary>
		/// Called after every settings change, with null arguments. The panel size converts
		/// document units to 96 dpi screen pixels at the current zoom. For example, a 2550 x 3300
		/// page gives pageMargine 212 and deskWidth 2974, which at zoom 1.5 becomes (int)(2974 *
		/// 1.5 * 96 / 300) = 1427 pixels. The flag stays set while the panel is resized, so any
		/// paint that runs during that time is skipped; the queued Invalidate repaints once the
		/// flag is cleared.
		/// </summary>
		void UpdatePreview(object sender, EventArgs e)
		{
			if (holdUpdatePreview) return;
			holdUpdatePreview = true;

			Size pSz = fldPaperSize.Get();
			BarCodeDef.prWidth = pSz.Width;
			BarCodeDef.prHeight = pSz.Height;

			pageMargine = BarCodeDef.prWidth / 12;

			deskHeight = BarCodeDef.prHeight + 2 * pageMargine;
			deskWidth = BarCodeDef.prWidth + 2 * pageMargine;;

			panPreview.Width = (int)(deskWidth * zoom * 96 / 300);
			panPreview.Height = (int)(deskHeight * zoom * 96 / 300);

			ShowSettings();

			panPreview.Invalidate();
			holdUpdatePreview = false;
		}

		/// <summary>
		/// Shows each text entry as the preview label text: static text literally, and item-bound
		/// types as bracketed placeholders. A custom field uses its defined name, or a generic
		/// placeholder when the name lookup returns nothing. Types not listed leave the label
		/// empty.
		/// </summary>
		private void ShowTextLabel(Label lbl, BarCodeTextEntry entry)
		{
			string s = "";
			switch (entry.type)
			{
				case BarCodeTextType.StaticText:
					s = entry.text;
					break;

				case BarCodeTextType.ItemCode:
					s = "<item code>";
					break;

				case BarCodeTextType.ItemName:
					s = "<item name>";
					break;

				case BarCodeTextType.ItemCustomField:
					string fldName = OLManager.CusFldDefs.GetName(entry.cusFld);
					if (String.IsNullOrEmpty(fldName))
						s = "<Custom Field>";
					else
						s = "<" + fldName + ">"; 
					break;

				case BarCodeTextType.ItemSalePrice:
					s = "<sale price>";
					break;
			}
			lbl.Text = s;
		}

		/// <summary>
		/// Rows 0 to 3 of BarCodeDef.text map to the four label rows, and columns 0 to 2 map to the
		/// left, centre and right labels.
		/// </summary>
		private void ShowTextLabels()
		{
			ShowTextLabel(lblTxt0l, BarCodeDef.text[0,0]);
			ShowTextLabel(lblTxt0c, BarCodeDef.text[0,1]);
			ShowTextLabel(lblTxt0r, BarCodeDef.text[0,2]);

			ShowTextLabel(lblTxt1l, BarCodeDef.text[1, 0]);
			ShowTextLabel(lblTxt1c, BarCodeDef.text[1, 1]);
			ShowTextLabel(lblTxt1r, BarCodeDef.text[1, 2]);

			ShowTextLabel(lblTxt2l, BarCodeDef.text[2, 0]);
			ShowTextLabel(lblTxt2c, BarCodeDef.text[2, 1]);
			ShowTextLabel(lblTxt2r, BarCodeDef.text[2, 2]);

			ShowTextLabel(lblTxt3l, BarCodeDef.text[3, 0]);
			ShowTextLabel(lblTxt3c, BarCodeDef.text[3, 1]);
			ShowTextLabel(lblTxt3r, BarCodeDef.text[3, 2]);
		}

		#endregion
		#region Event handlers

		/// <summary>
		/// Fills the printer list with each installed printer's index as its value, then calls the
		/// printer handler directly so the DPI label is filled.
		/// </summary>
		private void frmBarCodeDef_Load(object sender, EventArgs e)
		{
			int x;
			List<string> printersInstalled = new List<string>();
			QList qlPrinters = new QList();
			for (x = 0; x < PrinterSettings.InstalledPrinters.Count; x++)
			{
				printersInstalled.Add(PrinterSettings.InstalledPrinters[x]);
				qlPrinters.Add(PrinterSettings.InstalledPrinters[x], x);
			}
			fldPrinter.DataSource = qlPrinters;
			fldPrinter.FillList();
			fldPrinter_aqValueChanged();

			// Held while the encoding and paper size controls are set from BarCodeDef, so any
			// UpdatePreview reached from those calls returns early; one full update follows once
			// zoom is known.
			holdUpdatePreview = true;

			QList encodings = new QList();
			encodings.Add("Interleaved 2 of 5", Engine.BarCodeGen.TYPE.Interleaved2of5);
			encodings.Add("CODE39", Engine.BarCodeGen.TYPE.CODE39);
			encodings.Add("CODE128", Engine.BarCodeGen.TYPE.CODE128);
			fldEncoding.DataSource = encodings;
			fldEncoding.FillList();
			fldEncoding.Set(BarCodeDef.encoding);

			fldPaperSize.Set(BarCodeDef.prWidth, BarCodeDef.prHeight);
			ShowTextLabels();

			// Initial zoom fits the width of 300 document units (one inch) to the scroll panel's
			// client width in pixels.
			zoom = (double)ScrollPanal.ClientSize.Width / 300;
			holdUpdatePreview = false;
			UpdatePreview(null, null);

			fldItem.sc = new SelectionCriteria(scType.all);
			fldItem.sc.exAssetItems = true;
			fldItem.sc.exExpItems = true;

		}

		/// <summary>
		/// Called on mouse-wheel scaling: positive offsets zoom in by 20%, anything else zooms out
		/// by 20%, and the panel is resized to match.
		/// </summary>
		private void panPreview_ScaleEvent(int ofs)
		{
			if (ofs > 0)
				zoom *= 1.2f;
			else
				zoom *= 0.8f;

			UpdatePreview(null, null);
		}

		/// <summary>
		/// Takes desk coordinates in document units and returns which margin line, if any, lies
		/// under the pointer. Points in the grey border or outside the page give None. The
		/// tolerance 4 / zoom narrows in document units as zoom grows, so the grab area stays about
		/// the same size on screen. Top and bottom lines are tested first, so where lines cross the
		/// vertical resize wins.
		/// </summary>
		private ReportMousePos GetMousePos(int x, int y)
		{
			if (x < pageMargine || y < pageMargine)
				return ReportMousePos.None;

			x -= pageMargine;
			y -= pageMargine;

			if (x > BarCodeDef.prWidth || y > BarCodeDef.prHeight)
				return ReportMousePos.None;

			double dist = 4 / zoom;

			if (y > (BarCodeDef.margineTop - dist) && y < (BarCodeDef.margineTop + dist))
				return ReportMousePos.TopMargine;

			if (y > (BarCodeDef.prHeight - BarCodeDef.margineBottom - dist) && y < (BarCodeDef.prHeight - BarCodeDef.margineBottom + dist))
				return ReportMousePos.BottomMargine;

			if (x > BarCodeDef.prWidth)
				return ReportMousePos.None;

			if (x > (BarCodeDef.margineLeft - dist) && x < (BarCodeDef.margineLeft + dist))
				return ReportMousePos.LeftMargine;

			if (x > (BarCodeDef.prWidth - BarCodeDef.margineRight - dist) && x < (BarCodeDef.prWidth - BarCodeDef.margineRight + dist))
				return ReportMousePos.RightMargine;

			return ReportMousePos.None;
		}

		private void panPreview_MouseDown(object sender, MouseEventArgs e)
		{
			// Converts panel pixels to document units: at zoom 1.5, e.X = 200 gives 200 / 1.5 *
			// 300 / 96 = 416.
			Point pt = new Point((int)(((double)e.X / zoom) * 300 / 96), (int)(((double)e.Y / zoom) * 300 / 96));

			ReportMousePos rmp = GetMousePos(pt.X, pt.Y);

			// Only a press on a margin line starts a drag; elsewhere the press is ignored.
			switch (rmp)
			{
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

		/// <summary>
		/// Applies delta to margine clamped to 0..600 (0 to 2 inches) and returns the change
		/// actually made. With a margin of 580 and delta +50, the margin becomes 600 and 20 is
		/// returned, so the drag anchor moves only 20 and the line stays in step with the pointer.
		/// </summary>
		private int ChangeMargine(int delta, ref int margine)
		{
			int nMargine = margine + delta;
			if (nMargine < 0)
				nMargine = 0;
			else if (nMargine > 600)
				nMargine = 600;

			delta = nMargine - margine;
			margine = nMargine;

			return delta;
		}

		public int ChangeLeftMargine(int delta)
		{
			return ChangeMargine(delta, ref BarCodeDef.margineLeft);
		}

		public int ChangeTopMargine(int delta)
		{
			return ChangeMargine(delta, ref BarCodeDef.margineTop);
		}

		/// <summary>
		/// Moving the pointer right shrinks the right margin, so the delta is negated on the way in
		/// and the applied change is negated on the way out. With a margin of 10 and a move of +30,
		/// ChangeMargine(-30) clamps to 0 and returns -10, so the anchor advances 10.
		/// </summary>
		public int ChangeRightMargine(int delta)
		{
			return -ChangeMargine(-delta, ref BarCodeDef.margineRight);
		}

		public int ChangeBottomMargine(int delta)
		{
			return -ChangeMargine(-delta, ref BarCodeDef.margineBottom);
		}

		private void panPreview_MouseMove(object sender, MouseEventArgs e)
		{
			// Same pixel to document unit conversion as MouseDown, so the pointer position and
			// dragStartPos use the same units.
			Point pt = new Point((int)((float)e.X * 300 / 96 / zoom), (int)((float)e.Y * 300 / 96 / zoom));

			int xDelta, yDelta;
			// Each drag branch moves the margin by the pointer's travel since the anchor and then
			// returns. UpdatePreview refreshes the labels and invalidates the panel.
			if (isDraggingLeftMargine)
			{
				xDelta = pt.X - dragStartPos;
				dragStartPos += ChangeLeftMargine(xDelta);
				UpdatePreview(null, null);
				panPreview.Invalidate();

				return;
			}

			if (isDraggingTopMargine)
			{
				yDelta = pt.Y - dragStartPos;
				dragStartPos += ChangeTopMargine(yDelta);
				UpdatePreview(null, null);
				panPreview.Invalidate();

				return;
			}

			if (isDraggingRightMargine)
			{
				xDelta = pt.X - dragStartPos;
				dragStartPos += ChangeRightMargine(xDelta);
				UpdatePreview(null, null);
				panPreview.Invalidate();

				return;
			}

			if (isDraggingBottomMargine)
			{
				yDelta = pt.Y - dragStartPos;
				dragStartPos += ChangeBottomMargine(yDelta);
				UpdatePreview(null, null);

				return;
			}

			// With no drag in progress, the pointer only changes the cursor to hint at which
			// margin line can be dragged.
			ReportMousePos rmp = GetMousePos(pt.X, pt.Y);

			switch (rmp)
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

		/// <summary>
		/// Any release ends every drag, whichever one was active.
		/// </summary>
		private void panPreview_MouseUp(object sender, MouseEventArgs e)
		{
			if (isDraggingColBroder == true)
				isDraggingColBroder = false;

			if (isDraggingLeftMargine == true)
				isDraggingLeftMargine = false;

			if (isDraggingTopMargine == true)
				isDraggingTopMargine = false;

			if (isDraggingRightMargine == true)
				isDraggingRightMargine = false;

			if (isDraggingBottomMargine == true)
				isDraggingBottomMargine = false;

		}

		/// <summary>
		/// The margin buttons step by 30 document units (0.1 inch) and clamp to 0..600, the same
		/// range that ChangeMargine keeps for drags.
		/// </summary>
		private void cmdMargLeftMinus_Click(object sender, EventArgs e)
		{
			BarCodeDef.margineLeft -= 30;
			if (BarCodeDef.margineLeft < 0) BarCodeDef.margineLeft = 0;
			UpdatePreview(null, null);
		}

		private void cmdMargTopMinus_Click(object sender, EventArgs e)
		{
			BarCodeDef.margineTop -= 30;
			if (BarCodeDef.margineTop < 0) BarCodeDef.margineTop = 0;
			UpdatePreview(null, null);
		}

		private void cmdMargRightMinus_Click(object sender, EventArgs e)
		{
			BarCodeDef.margineRight -= 30;
			if (BarCodeDef.margineRight < 0) BarCodeDef.margineRight = 0;
			UpdatePreview(null, null);
		}

		private void cmdMargBottomMinus_Click(object sender, EventArgs e)
		{
			BarCodeDef.margineBottom -= 30;
			if (BarCodeDef.margineBottom < 0) BarCodeDef.margineBottom = 0;
			UpdatePreview(null, null);
		}

		private void cmdMargLeftPlus_Click(object sender, EventArgs e)
		{
			BarCodeDef.margineLeft += 30;
			if (BarCodeDef.margineLeft > 600) BarCodeDef.margineLeft = 600;
			UpdatePreview(null, null);
		}

		private void cmdMargTopPlus_Click(object sender, EventArgs e)
		{
			BarCodeDef.margineTop += 30;
			if (BarCodeDef.margineTop > 600) BarCodeDef.margineTop = 600;
			UpdatePreview(null, null);
		}

		private void cmdMargRightPlus_Click(object sender, EventArgs e)
		{
			BarCodeDef.margineRight += 30;
			if (BarCodeDef.margineRight > 600) BarCodeDef.margineRight = 600;
			UpdatePreview(null, null);
		}

		private void cmdMargBottomPlus_Click(object sender, EventArgs e)
		{
			BarCodeDef.margineBottom += 30;
			if (BarCodeDef.margineBottom > 600) BarCodeDef.margineBottom = 600;
			UpdatePreview(null, null);
		}

		/// <summary>
		/// Column count is kept within 1..15 and row count within 1..30. The lower bound keeps
		/// GetRect's divisions valid.
		/// </summary>
		private void cmdNumXMinus_Click(object sender, EventArgs e)
		{
			BarCodeDef.xNumStickers--;
			if (BarCodeDef.xNumStickers < 1) BarCodeDef.xNumStickers = 1;
			UpdatePreview(null, null);
		}

		private void cmdNumXPlus_Click(object sender, EventArgs e)
		{
			BarCodeDef.xNumStickers++;
			if (BarCodeDef.xNumStickers > 15) BarCodeDef.xNumStickers = 15;
			UpdatePreview(null, null);
		}

		private void cmdNumYMinus_Click(object sender, EventArgs e)
		{
			BarCodeDef.yNumStickers--;
			if (BarCodeDef.yNumStickers < 1) BarCodeDef.yNumStickers = 1;
			UpdatePreview(null, null);
		}

		private void cmdNumYPlus_Click(object sender, EventArgs e)
		{
			BarCodeDef.yNumStickers++;
			if (BarCodeDef.yNumStickers > 30) BarCodeDef.yNumStickers = 30;
			UpdatePreview(null, null);
		}

		/// <summary>
		/// Gaps step by 15 document units (0.05 inch) and are kept within 0..200.
		/// </summary>
		private void cmdGapXMinus_Click(object sender, EventArgs e)
		{
			BarCodeDef.xGap -= 15;
			if (BarCodeDef.xGap < 0) BarCodeDef.xGap = 0;
			UpdatePreview(null, null);
		}

		private void cmdGapXPlus_Click(object sender, EventArgs e)
		{
			BarCodeDef.xGap += 15;
			if (BarCodeDef.xGap > 200) BarCodeDef.xGap = 200;
			UpdatePreview(null, null);
		}

		private void cmdGapYMinus_Click(object sender, EventArgs e)
		{
			BarCodeDef.yGap -= 15;
			if (BarCodeDef.yGap < 0) BarCodeDef.yGap = 0;
			UpdatePreview(null, null);
		}

		private void cmdGapYPlus_Click(object sender, EventArgs e)
		{
			BarCodeDef.yGap += 15;
			if (BarCodeDef.yGap > 200) BarCodeDef.yGap = 200;
			UpdatePreview(null, null);
		}

		private void fldItem_aqValueChangedByUser()
		{
			UpdatePreview(null, null);
		}

		/// <summary>
		/// Each text label's Tag holds "row,col", for example "2,1" for the centre entry of the
		/// third row, which indexes BarCodeDef.text. Any exception from the cast, parse or index
		/// ends the handler without a message. After the edit dialog returns OK, the labels and
		/// preview are redrawn from BarCodeDef.text.
		/// </summary>
		private void TextLabel_Clicked(object sender, EventArgs e)
		{
			Control lbl;
			try
			{
				lbl = (Control)sender;
				BarCodeTextEntry entry;
				string[] idx = ((string)lbl.Tag).Split(',');
				entry = BarCodeDef.text[int.Parse(idx[0]), int.Parse(idx[1])];
				
				if (entry != null)
				{
					frmBarcodeText inBox = new frmBarcodeText(entry);
					if (inBox.ShowDialog() == DialogResult.OK)
					{
						ShowTextLabels();
						UpdatePreview(null, null);
					}
				}
			}
			catch
			{
				return;
			}
		}

		private void cmdClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void fldPaperSize_aqValueChanged()
		{
			UpdatePreview(null, null);
		}

		/// <summary>
		/// Falls back to 300 x 300 when no printer is chosen or Util.GetMaxResolution returns null;
		/// otherwise shows the resolution it returns for the named printer.
		/// </summary>
		private void fldPrinter_aqValueChanged()
		{
			dpiX = 300;
			dpiY = 300;

			string prname = fldPrinter.GetName();
			if (!String.IsNullOrEmpty(prname))
			{
				PrinterSettings ps = new PrinterSettings() {PrinterName = prname};
				PrinterResolution pr = Util.GetMaxResolution(ps);
				if (pr != null)
				{
					dpiX = pr.X;
					dpiY = pr.Y;
				}
			}

			lblDpi.Text = dpiX + " x " + dpiY;
		}

		private void fldEncoding_aqValueChanged()
		{
			// Stores the selected encoding's value, one of the BarCodeGen.TYPE values added in
			// Load, read as an int.
			BarCodeDef.encoding = fldEncoding.GetInt();
			UpdatePreview(null, null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
		#region Windows Form Designer generated code

		private IContainer components;
		private Panel panel1;
		private Panel ScrollPanal;
		/// <summary>
		/// Sized by UpdatePreview inside ScrollPanal, whose AutoScroll adds scroll bars when the
		/// zoomed preview is larger than the visible area.
		/// </summary>
		private pWheelPanel panPreview;
		private GroupBox groupBox2;
		private Button cmdMargBottomPlus;
		private Button cmdMargRightPlus;
		private Button cmdMargTopPlus;
		private Button cmdMargLeftPlus;
		private Button cmdMargBottomMinus;
		private Label label8;
		private Button cmdMargRightMinus;
		private Label label6;
		private Button cmdMargTopMinus;
		private Label lblMargBottom;
		private Label label4;
		private Label lblMargRight;
		private Button cmdMargLeftMinus;
		private Label lblMargTop;
		private Label label3;
		private Label lblMargLeft;
		private GroupBox groupBox3;
		private Button cmdNumYPlus;
		private Button cmdNumXPlus;
		private Button cmdNumYMinus;
		private Label label7;
		private Button cmdNumXMinus;
		private Label lblNumY;
		private Label label11;
		private Label lblNumX;
		private GroupBox groupBox4;
		private Button cmdGapYPlus;
		private Button cmdGapXPlus;
		private Button cmdGapYMinus;
		private Label label1;
		private Button cmdGapXMinus;
		private Label lblGapY;
		private Label label5;
		private Label lblGapX;
		private aqItemCode fldItem;
		private Label lblError;
		private Label label2;
		private Label label9;
		private Label lblTxt0l;
		private Label label10;
		private Label label12;
		private Label lblTxt3r;
		private Label lblTxt1r;
		private Label lblTxt2r;
		private Label lblTxt0r;
		private Label lblTxt3c;
		private Label lblTxt1c;
		private Label lblTxt2c;
		private Label lblTxt0c;
		private Label lblTxt3l;
		private Label lblTxt1l;
		private Label lblTxt2l;
		private Label label14;
		private Label label13;
		private acButton cmdClose;
		private ucPaperSize fldPaperSize;
		private AqQComboBox fldPrinter;
		private Label label15;
		private Label lblDpi;
		private AqQComboBox fldEncoding;

		/// <summary>
		/// Builds and places the controls and wires their events. The preview panel's paint, mouse
		/// and wheel-scale events go to the handlers above, and the twelve text labels carry
		/// "row,col" Tags for TextLabel_Clicked.
		/// </summary>
		private void InitializeComponent()
		{
			this.ScrollPanal = new Panel();
			this.panPreview = new pWheelPanel();
			this.panel1 = new Panel();
			this.fldEncoding = new AqQComboBox();
			this.lblTxt3r = new Label();
			this.lblTxt1r = new Label();
			this.lblTxt2r = new Label();
			this.lblTxt0r = new Label();
			this.lblTxt3c = new Label();
			this.lblTxt1c = new Label();
			this.lblTxt2c = new Label();
			this.lblTxt0c = new Label();
			this.lblTxt3l = new Label();
			this.lblTxt1l = new Label();
			this.lblTxt2l = new Label();
			this.lblTxt0l = new Label();
			this.lblError = new Label();
			this.fldItem = new aqItemCode();
			this.label14 = new Label();
			this.label12 = new Label();
			this.label13 = new Label();
			this.label10 = new Label();
			this.label2 = new Label();
			this.label11 = new Label();
			this.fldPaperSize = new ucPaperSize();
			this.groupBox2 = new GroupBox();
			this.cmdMargBottomPlus = new Button();
			this.cmdMargRightPlus = new Button();
			this.cmdMargTopPlus = new Button();
			this.cmdMargLeftPlus = new Button();
			this.cmdMargBottomMinus = new Button();
			this.label8 = new Label();
			this.cmdMargRightMinus = new Button();
			this.label6 = new Label();
			this.cmdMargTopMinus = new Button();
			this.lblMargBottom = new Label();
			this.label4 = new Label();
			this.lblMargRight = new Label();
			this.cmdMargLeftMinus = new Button();
			this.lblMargTop = new Label();
			this.label3 = new Label();
			this.lblMargLeft = new Label();
			this.groupBox4 = new GroupBox();
			this.cmdGapYPlus = new Button();
			this.cmdGapXPlus = new Button();
			this.cmdGapYMinus = new Button();
			this.label1 = new Label();
			this.cmdGapXMinus = new Button();
			this.lblGapY = new Label();
			this.label5 = new Label();
			this.lblGapX = new Label();
			this.groupBox3 = new GroupBox();
			this.cmdNumYPlus = new Button();
			this.cmdNumXPlus = new Button();
			this.cmdNumYMinus = new Button();
			this.label9 = new Label();
			this.label7 = new Label();
			this.cmdNumXMinus = new Button();
			this.lblNumY = new Label();
			this.lblNumX = new Label();
			this.cmdClose = new acButton();
			this.fldPrinter = new AqQComboBox();
			this.lblDpi = new Label();
			this.label15 = new Label();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.ScrollPanal.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new Point(0, 39);
			this.panExHelp.Size = new Size(904, 520);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.label15);
			this.panCtrls.Controls.Add(this.lblDpi);
			this.panCtrls.Controls.Add(this.fldPrinter);
			this.panCtrls.Controls.Add(this.fldPaperSize);
			this.panCtrls.Controls.Add(this.cmdClose);
			this.panCtrls.Controls.Add(this.panel1);
			this.panCtrls.Controls.Add(this.groupBox2);
			this.panCtrls.Controls.Add(this.ScrollPanal);
			this.panCtrls.Controls.Add(this.groupBox3);
			this.panCtrls.Controls.Add(this.groupBox4);
			this.panCtrls.Location = new Point(4, 4);
			this.panCtrls.Size = new Size(896, 512);
			// 
			// panButtons
			// 
			this.panButtons.Location = new Point(830, 4);
			this.panButtons.Size = new Size(70, 512);
			// 
			// panAnch
			// 
			this.panAnch.Location = new Point(806, 342);
			// 
			// ScrollPanal
			// 
			this.ScrollPanal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.ScrollPanal.AutoScroll = true;
			this.ScrollPanal.Controls.Add(this.panPreview);
			this.ScrollPanal.Location = new Point(8, 232);
			this.ScrollPanal.Name = "ScrollPanal";
			this.ScrollPanal.Size = new Size(528, 245);
			this.ScrollPanal.TabIndex = 13;
			// 
			// panPreview
			// 
			this.panPreview.Location = new Point(0, 0);
			this.panPreview.Name = "panPreview";
			this.panPreview.Size = new Size(100, 100);
			this.panPreview.TabIndex = 0;
			this.panPreview.Paint += new PaintEventHandler(this.panPreview_Paint);
			this.panPreview.MouseMove += new MouseEventHandler(this.panPreview_MouseMove);
			this.panPreview.MouseDown += new MouseEventHandler(this.panPreview_MouseDown);
			this.panPreview.MouseUp += new MouseEventHandler(this.panPreview_MouseUp);
			this.panPreview.ScaleEvent += new pWheelPanel.PanelScaleEventType(this.panPreview_ScaleEvent);
			// 
			// panel1
			// 
			this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.panel1.BackColor = Color.Transparent;
			this.panel1.Controls.Add(this.fldEncoding);
			this.panel1.Controls.Add(this.lblTxt3r);
			this.panel1.Controls.Add(this.lblTxt1r);
			this.panel1.Controls.Add(this.lblTxt2r);
			this.panel1.Controls.Add(this.lblTxt0r);
			this.panel1.Controls.Add(this.lblTxt3c);
			this.panel1.Controls.Add(this.lblTxt1c);
			this.panel1.Controls.Add(this.lblTxt2c);
			this.panel1.Controls.Add(this.lblTxt0c);
			this.panel1.Controls.Add(this.lblTxt3l);
			this.panel1.Controls.Add(this.lblTxt1l);
			this.panel1.Controls.Add(this.lblTxt2l);
			this.panel1.Controls.Add(this.lblTxt0l);
			this.panel1.Controls.Add(this.lblError);
			this.panel1.Controls.Add(this.fldItem);
			this.panel1.Controls.Add(this.label14);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.label13);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Location = new Point(542, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(348, 473);
			this.panel1.TabIndex = 14;
			// 
			// fldEncoding
			// 
			this.fldEncoding.aqStrID = "@Encoding";
			this.fldEncoding.BackColor = Color.Transparent;
			this.fldEncoding.DataSource = null;
			this.fldEncoding.Error = "";
			this.fldEncoding.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.fldEncoding.LableAlignID = null;
			this.fldEncoding.Location = new Point(15, 149);
			this.fldEncoding.Margin = new Padding(0);
			this.fldEncoding.Name = "fldEncoding";
			this.fldEncoding.Size = new Size(261, 33);
			this.fldEncoding.TabIndex = 111;
			this.fldEncoding.aqValueChanged += new ValueChanged(this.fldEncoding_aqValueChanged);
			// 
			// lblTxt3r
			// 
			this.lblTxt3r.BackColor = Color.Transparent;
			this.lblTxt3r.BorderStyle = BorderStyle.FixedSingle;
			this.lblTxt3r.FlatStyle = FlatStyle.Flat;
			this.lblTxt3r.Location = new Point(246, 334);
			this.lblTxt3r.Name = "lblTxt3r";
			this.lblTxt3r.Size = new Size(91, 17);
			this.lblTxt3r.TabIndex = 19;
			this.lblTxt3r.Tag = "3,2";
			this.lblTxt3r.Text = "Left";
			this.lblTxt3r.TextAlign = ContentAlignment.TopRight;
			this.lblTxt3r.Click += new EventHandler(this.TextLabel_Clicked);
			// 
			// lblTxt1r
			// 
			this.lblTxt1r.BackColor = Color.Transparent;
			this.lblTxt1r.BorderStyle = BorderStyle.FixedSingle;
			this.lblTxt1r.FlatStyle = FlatStyle.Flat;
			this.lblTxt1r.Location = new Point(246, 231);
			this.lblTxt1r.Name = "lblTxt1r";
			this.lblTxt1r.Size = new Size(91, 17);
			this.lblTxt1r.TabIndex = 19;
			this.lblTxt1r.Tag = "1,2";
			this.lblTxt1r.Text = "Left";
			this.lblTxt1r.TextAlign = ContentAlignment.TopRight;
			this.lblTxt1r.Click += new EventHandler(this.TextLabel_Clicked);
			// 
			// lblTxt2r
			// 
			this.lblTxt2r.BackColor = Color.Transparent;
			this.lblTxt2r.BorderStyle = BorderStyle.FixedSingle;
			this.lblTxt2r.FlatStyle = FlatStyle.Flat;
			this.lblTxt2r.Location = new Point(246, 318);
			this.lblTxt2r.Name = "lblTxt2r";
			this.lblTxt2r.Size = new Size(91, 17);
			this.lblTxt2r.TabIndex = 19;
			this.lblTxt2r.Tag = "2,2";
			this.lblTxt2r.Text = "Left";
			this.lblTxt2r.TextAlign = ContentAlignment.TopRight;
			this.lblTxt2r.Click += new EventHandler(this.TextLabel_Clicked);
			// 
			// lblTxt0r
			// 
			this.lblTxt0r.BackColor = Color.Transparent;
			this.lblTxt0r.BorderStyle = BorderStyle.FixedSingle;
			this.lblTxt0r.FlatStyle = FlatStyle.Flat;
			this.lblTxt0r.Location = new Point(246, 215);
			this.lblTxt0r.Name = "lblTxt0r";
			this.lblTxt0r.Size = new Size(91, 17);
			this.lblTxt0r.TabIndex = 19;
			this.lblTxt0r.Tag = "0,2";
			this.lblTxt0r.Text = "Left";
			this.lblTxt0r.TextAlign = ContentAlignment.TopRight;
			this.lblTxt0r.Click += new EventHandler(this.TextLabel_Clicked);
			// 
			// lblTxt3c
			// 
			this.lblTxt3c.BackColor = Color.Transparent;
			this.lblTxt3c.BorderStyle = BorderStyle.FixedSingle;
			this.lblTxt3c.FlatStyle = FlatStyle.Flat;
			this.lblTxt3c.Location = new Point(153, 334);
			this.lblTxt3c.Name = "lblTxt3c";
			this.lblTxt3c.Size = new Size(91, 17);
			this.lblTxt3c.TabIndex = 19;
			this.lblTxt3c.Tag = "3,1";
			this.lblTxt3c.Text = "Left";
			this.lblTxt3c.TextAlign = ContentAlignment.TopCenter;
			this.lblTxt3c.Click += new EventHandler(this.TextLabel_Clicked);
			// 
			// lblTxt1c
			// 
			this.lblTxt1c.BackColor = Color.Transparent;
			this.lblTxt1c.BorderStyle = BorderStyle.FixedSingle;
			this.lblTxt1c.FlatStyle = FlatStyle.Flat;
			this.lblTxt1c.Location = new Point(153, 231);
			this.lblTxt1c.Name = "lblTxt1c";
			this.lblTxt1c.Size = new Size(91, 17);
			this.lblTxt1c.TabIndex = 19;
			this.lblTxt1c.Tag = "1,1";
			this.lblTxt1c.Text = "Left";
			this.lblTxt1c.TextAlign = ContentAlignment.TopCenter;
			this.lblTxt1c.Click += new EventHandler(this.TextLabel_Clicked);
			// 
			// lblTxt2c
			// 
			this.lblTxt2c.BackColor = Color.Transparent;
			this.lblTxt2c.BorderStyle = BorderStyle.FixedSingle;
			this.lblTxt2c.FlatStyle = FlatStyle.Flat;
			this.lblTxt2c.Location = new Point(153, 318);
			this.lblTxt2c.Name = "lblTxt2c";
			this.lblTxt2c.Size = new Size(91, 17);
			this.lblTxt2c.TabIndex = 19;
			this.lblTxt2c.Tag = "2,1";
			this.lblTxt2c.Text = "Left";
			this.lblTxt2c.TextAlign = ContentAlignment.TopCenter;
			this.lblTxt2c.Click += new EventHandler(this.TextLabel_Clicked);
			// 
			// lblTxt0c
			// 
			this.lblTxt0c.BackColor = Color.Transparent;
			this.lblTxt0c.BorderStyle = BorderStyle.FixedSingle;
			this.lblTxt0c.FlatStyle = FlatStyle.Flat;
			this.lblTxt0c.Location = new Point(153, 215);
			this.lblTxt0c.Name = "lblTxt0c";
			this.lblTxt0c.Size = new Size(91, 17);
			this.lblTxt0c.TabIndex = 19;
			this.lblTxt0c.Tag = "0,1";
			this.lblTxt0c.Text = "Left";
			this.lblTxt0c.TextAlign = ContentAlignment.TopCenter;
			this.lblTxt0c.Click += new EventHandler(this.TextLabel_Clicked);
			// 
			// lblTxt3l
			// 
			this.lblTxt3l.BackColor = Color.Transparent;
			this.lblTxt3l.BorderStyle = BorderStyle.FixedSingle;
			this.lblTxt3l.FlatStyle = FlatStyle.Flat;
			this.lblTxt3l.Location = new Point(60, 334);
			this.lblTxt3l.Name = "lblTxt3l";
			this.lblTxt3l.Size = new Size(91, 17);
			this.lblTxt3l.TabIndex = 19;
			this.lblTxt3l.Tag = "3,0";
			this.lblTxt3l.Text = "Left";
			this.lblTxt3l.Click += new EventHandler(this.TextLabel_Clicked);
			// 
			// lblTxt1l
			// 
			this.lblTxt1l.BackColor = Color.Transparent;
			this.lblTxt1l.BorderStyle = BorderStyle.FixedSingle;
			this.lblTxt1l.FlatStyle = FlatStyle.Flat;
			this.lblTxt1l.Location = new Point(60, 231);
			this.lblTxt1l.Name = "lblTxt1l";
			this.lblTxt1l.Size = new Size(91, 17);
			this.lblTxt1l.TabIndex = 19;
			this.lblTxt1l.Tag = "1,0";
			this.lblTxt1l.Text = "Left";
			this.lblTxt1l.Click += new EventHandler(this.TextLabel_Clicked);
			// 
			// lblTxt2l
			// 
			this.lblTxt2l.BackColor = Color.Transparent;
			this.lblTxt2l.BorderStyle = BorderStyle.FixedSingle;
			this.lblTxt2l.FlatStyle = FlatStyle.Flat;
			this.lblTxt2l.Location = new Point(60, 318);
			this.lblTxt2l.Name = "lblTxt2l";
			this.lblTxt2l.Size = new Size(91, 17);
			this.lblTxt2l.TabIndex = 19;
			this.lblTxt2l.Tag = "2,0";
			this.lblTxt2l.Text = "Left";
			this.lblTxt2l.Click += new EventHandler(this.TextLabel_Clicked);
			// 
			// lblTxt0l
			// 
			this.lblTxt0l.BackColor = Color.Transparent;
			this.lblTxt0l.BorderStyle = BorderStyle.FixedSingle;
			this.lblTxt0l.FlatStyle = FlatStyle.Flat;
			this.lblTxt0l.Location = new Point(60, 215);
			this.lblTxt0l.Name = "lblTxt0l";
			this.lblTxt0l.Size = new Size(91, 17);
			this.lblTxt0l.TabIndex = 19;
			this.lblTxt0l.Tag = "0,0";
			this.lblTxt0l.Text = "Left";
			this.lblTxt0l.Click += new EventHandler(this.TextLabel_Clicked);
			// 
			// lblError
			// 
			this.lblError.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblError.ForeColor = Color.Maroon;
			this.lblError.Location = new Point(12, 72);
			this.lblError.Name = "lblError";
			this.lblError.Size = new Size(326, 60);
			this.lblError.TabIndex = 18;
			// 
			// fldItem
			// 
			this.fldItem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.fldItem.aqStrID = "t_item";
			this.fldItem.BackColor = Color.Transparent;
			this.fldItem.Error = "";
			this.fldItem.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.fldItem.LableAlignID = null;
			this.fldItem.Location = new Point(12, 7);
			this.fldItem.Margin = new Padding(0);
			this.fldItem.Name = "fldItem";
			this.fldItem.Size = new Size(329, 56);
			this.fldItem.TabIndex = 17;
			this.fldItem.aqValueChangedByUser += new ValueChanged(this.fldItem_aqValueChangedByUser);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new Point(15, 335);
			this.label14.Name = "label14";
			this.label14.Size = new Size(41, 15);
			this.label14.TabIndex = 0;
			this.label14.Text = "Line 2";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new Point(15, 232);
			this.label12.Name = "label12";
			this.label12.Size = new Size(41, 15);
			this.label12.TabIndex = 0;
			this.label12.Text = "Line 2";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new Point(15, 319);
			this.label13.Name = "label13";
			this.label13.Size = new Size(41, 15);
			this.label13.TabIndex = 0;
			this.label13.Text = "Line 1";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new Point(15, 216);
			this.label10.Name = "label10";
			this.label10.Size = new Size(41, 15);
			this.label10.TabIndex = 0;
			this.label10.Text = "Line 1";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(15, 303);
			this.label2.Name = "label2";
			this.label2.Size = new Size(116, 15);
			this.label2.TabIndex = 0;
			this.label2.Text = "Text Below Barcode";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new Point(15, 194);
			this.label11.Name = "label11";
			this.label11.Size = new Size(115, 15);
			this.label11.TabIndex = 0;
			this.label11.Text = "Text Above Barcode";
			// 
			// fldPaperSize
			// 
			this.fldPaperSize.BackColor = Color.Transparent;
			this.fldPaperSize.Font = new Font("Microsoft Sans Serif", 9F);
			this.fldPaperSize.Location = new Point(7, 4);
			this.fldPaperSize.Name = "fldPaperSize";
			this.fldPaperSize.Size = new Size(345, 115);
			this.fldPaperSize.TabIndex = 1008;
			this.fldPaperSize.aqValueChanged += new ValueChanged(this.fldPaperSize_aqValueChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = Color.Transparent;
			this.groupBox2.Controls.Add(this.cmdMargBottomPlus);
			this.groupBox2.Controls.Add(this.cmdMargRightPlus);
			this.groupBox2.Controls.Add(this.cmdMargTopPlus);
			this.groupBox2.Controls.Add(this.cmdMargLeftPlus);
			this.groupBox2.Controls.Add(this.cmdMargBottomMinus);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.cmdMargRightMinus);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.cmdMargTopMinus);
			this.groupBox2.Controls.Add(this.lblMargBottom);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.lblMargRight);
			this.groupBox2.Controls.Add(this.cmdMargLeftMinus);
			this.groupBox2.Controls.Add(this.lblMargTop);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.lblMargLeft);
			this.groupBox2.Location = new Point(358, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(178, 130);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Margins (Inches)";
			// 
			// cmdMargBottomPlus
			// 
			this.cmdMargBottomPlus.BackColor = Color.White;
			this.cmdMargBottomPlus.FlatStyle = FlatStyle.Flat;
			this.cmdMargBottomPlus.Location = new Point(137, 94);
			this.cmdMargBottomPlus.Name = "cmdMargBottomPlus";
			this.cmdMargBottomPlus.Size = new Size(24, 23);
			this.cmdMargBottomPlus.TabIndex = 1;
			this.cmdMargBottomPlus.Text = "+";
			this.cmdMargBottomPlus.UseVisualStyleBackColor = false;
			this.cmdMargBottomPlus.Click += new EventHandler(this.cmdMargBottomPlus_Click);
			// 
			// cmdMargRightPlus
			// 
			this.cmdMargRightPlus.BackColor = Color.White;
			this.cmdMargRightPlus.FlatStyle = FlatStyle.Flat;
			this.cmdMargRightPlus.Location = new Point(137, 41);
			this.cmdMargRightPlus.Name = "cmdMargRightPlus";
			this.cmdMargRightPlus.Size = new Size(24, 23);
			this.cmdMargRightPlus.TabIndex = 1;
			this.cmdMargRightPlus.Text = "+";
			this.cmdMargRightPlus.UseVisualStyleBackColor = false;
			this.cmdMargRightPlus.Click += new EventHandler(this.cmdMargRightPlus_Click);
			// 
			// cmdMargTopPlus
			// 
			this.cmdMargTopPlus.BackColor = Color.White;
			this.cmdMargTopPlus.FlatStyle = FlatStyle.Flat;
			this.cmdMargTopPlus.Location = new Point(137, 70);
			this.cmdMargTopPlus.Name = "cmdMargTopPlus";
			this.cmdMargTopPlus.Size = new Size(24, 23);
			this.cmdMargTopPlus.TabIndex = 1;
			this.cmdMargTopPlus.Text = "+";
			this.cmdMargTopPlus.UseVisualStyleBackColor = false;
			this.cmdMargTopPlus.Click += new EventHandler(this.cmdMargTopPlus_Click);
			// 
			// cmdMargLeftPlus
			// 
			this.cmdMargLeftPlus.BackColor = Color.White;
			this.cmdMargLeftPlus.BackgroundImageLayout = ImageLayout.Center;
			this.cmdMargLeftPlus.FlatStyle = FlatStyle.Flat;
			this.cmdMargLeftPlus.Location = new Point(137, 16);
			this.cmdMargLeftPlus.Name = "cmdMargLeftPlus";
			this.cmdMargLeftPlus.Size = new Size(24, 23);
			this.cmdMargLeftPlus.TabIndex = 1;
			this.cmdMargLeftPlus.Text = "+";
			this.cmdMargLeftPlus.UseVisualStyleBackColor = false;
			this.cmdMargLeftPlus.Click += new EventHandler(this.cmdMargLeftPlus_Click);
			// 
			// cmdMargBottomMinus
			// 
			this.cmdMargBottomMinus.BackColor = Color.White;
			this.cmdMargBottomMinus.FlatStyle = FlatStyle.Flat;
			this.cmdMargBottomMinus.Location = new Point(114, 94);
			this.cmdMargBottomMinus.Name = "cmdMargBottomMinus";
			this.cmdMargBottomMinus.Size = new Size(24, 23);
			this.cmdMargBottomMinus.TabIndex = 1;
			this.cmdMargBottomMinus.Text = "-";
			this.cmdMargBottomMinus.UseVisualStyleBackColor = false;
			this.cmdMargBottomMinus.Click += new EventHandler(this.cmdMargBottomMinus_Click);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new Point(12, 99);
			this.label8.Name = "label8";
			this.label8.Size = new Size(52, 15);
			this.label8.TabIndex = 0;
			this.label8.Text = "Bottom :";
			// 
			// cmdMargRightMinus
			// 
			this.cmdMargRightMinus.BackColor = Color.White;
			this.cmdMargRightMinus.FlatStyle = FlatStyle.Flat;
			this.cmdMargRightMinus.Location = new Point(114, 41);
			this.cmdMargRightMinus.Name = "cmdMargRightMinus";
			this.cmdMargRightMinus.Size = new Size(24, 23);
			this.cmdMargRightMinus.TabIndex = 1;
			this.cmdMargRightMinus.Text = "-";
			this.cmdMargRightMinus.UseVisualStyleBackColor = false;
			this.cmdMargRightMinus.Click += new EventHandler(this.cmdMargRightMinus_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new Point(21, 46);
			this.label6.Name = "label6";
			this.label6.Size = new Size(42, 15);
			this.label6.TabIndex = 0;
			this.label6.Text = "Right :";
			// 
			// cmdMargTopMinus
			// 
			this.cmdMargTopMinus.BackColor = Color.White;
			this.cmdMargTopMinus.FlatStyle = FlatStyle.Flat;
			this.cmdMargTopMinus.Location = new Point(114, 70);
			this.cmdMargTopMinus.Name = "cmdMargTopMinus";
			this.cmdMargTopMinus.Size = new Size(24, 23);
			this.cmdMargTopMinus.TabIndex = 1;
			this.cmdMargTopMinus.Text = "-";
			this.cmdMargTopMinus.UseVisualStyleBackColor = false;
			this.cmdMargTopMinus.Click += new EventHandler(this.cmdMargTopMinus_Click);
			// 
			// lblMargBottom
			// 
			this.lblMargBottom.Location = new Point(61, 99);
			this.lblMargBottom.Name = "lblMargBottom";
			this.lblMargBottom.Size = new Size(43, 15);
			this.lblMargBottom.TabIndex = 0;
			this.lblMargBottom.Text = "num";
			this.lblMargBottom.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(30, 74);
			this.label4.Name = "label4";
			this.label4.Size = new Size(34, 15);
			this.label4.TabIndex = 0;
			this.label4.Text = "Top :";
			// 
			// lblMargRight
			// 
			this.lblMargRight.Location = new Point(61, 46);
			this.lblMargRight.Name = "lblMargRight";
			this.lblMargRight.Size = new Size(43, 15);
			this.lblMargRight.TabIndex = 0;
			this.lblMargRight.Text = "num";
			this.lblMargRight.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// cmdMargLeftMinus
			// 
			this.cmdMargLeftMinus.BackColor = Color.White;
			this.cmdMargLeftMinus.BackgroundImageLayout = ImageLayout.Center;
			this.cmdMargLeftMinus.FlatStyle = FlatStyle.Flat;
			this.cmdMargLeftMinus.Location = new Point(114, 16);
			this.cmdMargLeftMinus.Name = "cmdMargLeftMinus";
			this.cmdMargLeftMinus.Size = new Size(24, 23);
			this.cmdMargLeftMinus.TabIndex = 1;
			this.cmdMargLeftMinus.Text = "-";
			this.cmdMargLeftMinus.UseVisualStyleBackColor = false;
			this.cmdMargLeftMinus.Click += new EventHandler(this.cmdMargLeftMinus_Click);
			// 
			// lblMargTop
			// 
			this.lblMargTop.Location = new Point(61, 74);
			this.lblMargTop.Name = "lblMargTop";
			this.lblMargTop.Size = new Size(43, 15);
			this.lblMargTop.TabIndex = 0;
			this.lblMargTop.Text = "num";
			this.lblMargTop.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(28, 21);
			this.label3.Name = "label3";
			this.label3.Size = new Size(33, 15);
			this.label3.TabIndex = 0;
			this.label3.Text = "Left :";
			// 
			// lblMargLeft
			// 
			this.lblMargLeft.Location = new Point(61, 21);
			this.lblMargLeft.Name = "lblMargLeft";
			this.lblMargLeft.Size = new Size(43, 15);
			this.lblMargLeft.TabIndex = 0;
			this.lblMargLeft.Text = "num";
			this.lblMargLeft.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = Color.Transparent;
			this.groupBox4.Controls.Add(this.cmdGapYPlus);
			this.groupBox4.Controls.Add(this.cmdGapXPlus);
			this.groupBox4.Controls.Add(this.cmdGapYMinus);
			this.groupBox4.Controls.Add(this.label1);
			this.groupBox4.Controls.Add(this.cmdGapXMinus);
			this.groupBox4.Controls.Add(this.lblGapY);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Controls.Add(this.lblGapX);
			this.groupBox4.Location = new Point(358, 144);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new Size(178, 82);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Gap Between Stickers";
			// 
			// cmdGapYPlus
			// 
			this.cmdGapYPlus.BackColor = Color.White;
			this.cmdGapYPlus.FlatStyle = FlatStyle.Flat;
			this.cmdGapYPlus.Location = new Point(145, 46);
			this.cmdGapYPlus.Name = "cmdGapYPlus";
			this.cmdGapYPlus.Size = new Size(24, 23);
			this.cmdGapYPlus.TabIndex = 1;
			this.cmdGapYPlus.Text = "+";
			this.cmdGapYPlus.UseVisualStyleBackColor = false;
			this.cmdGapYPlus.Click += new EventHandler(this.cmdGapYPlus_Click);
			// 
			// cmdGapXPlus
			// 
			this.cmdGapXPlus.BackColor = Color.White;
			this.cmdGapXPlus.FlatStyle = FlatStyle.Flat;
			this.cmdGapXPlus.Location = new Point(144, 19);
			this.cmdGapXPlus.Name = "cmdGapXPlus";
			this.cmdGapXPlus.Size = new Size(24, 23);
			this.cmdGapXPlus.TabIndex = 1;
			this.cmdGapXPlus.Text = "+";
			this.cmdGapXPlus.UseVisualStyleBackColor = false;
			this.cmdGapXPlus.Click += new EventHandler(this.cmdGapXPlus_Click);
			// 
			// cmdGapYMinus
			// 
			this.cmdGapYMinus.BackColor = Color.White;
			this.cmdGapYMinus.FlatStyle = FlatStyle.Flat;
			this.cmdGapYMinus.Location = new Point(122, 46);
			this.cmdGapYMinus.Name = "cmdGapYMinus";
			this.cmdGapYMinus.Size = new Size(24, 23);
			this.cmdGapYMinus.TabIndex = 1;
			this.cmdGapYMinus.Text = "-";
			this.cmdGapYMinus.UseVisualStyleBackColor = false;
			this.cmdGapYMinus.Click += new EventHandler(this.cmdGapYMinus_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(4, 23);
			this.label1.Name = "label1";
			this.label1.Size = new Size(75, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "In Columns :";
			// 
			// cmdGapXMinus
			// 
			this.cmdGapXMinus.BackColor = Color.White;
			this.cmdGapXMinus.FlatStyle = FlatStyle.Flat;
			this.cmdGapXMinus.Location = new Point(121, 19);
			this.cmdGapXMinus.Name = "cmdGapXMinus";
			this.cmdGapXMinus.Size = new Size(24, 23);
			this.cmdGapXMinus.TabIndex = 1;
			this.cmdGapXMinus.Text = "-";
			this.cmdGapXMinus.UseVisualStyleBackColor = false;
			this.cmdGapXMinus.Click += new EventHandler(this.cmdGapXMinus_Click);
			// 
			// lblGapY
			// 
			this.lblGapY.Location = new Point(83, 50);
			this.lblGapY.Name = "lblGapY";
			this.lblGapY.Size = new Size(32, 15);
			this.lblGapY.TabIndex = 0;
			this.lblGapY.Text = "num";
			this.lblGapY.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(23, 50);
			this.label5.Name = "label5";
			this.label5.Size = new Size(57, 15);
			this.label5.TabIndex = 0;
			this.label5.Text = "In Rows :";
			// 
			// lblGapX
			// 
			this.lblGapX.Location = new Point(83, 23);
			this.lblGapX.Name = "lblGapX";
			this.lblGapX.Size = new Size(32, 15);
			this.lblGapX.TabIndex = 0;
			this.lblGapX.Text = "num";
			this.lblGapX.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = Color.Transparent;
			this.groupBox3.Controls.Add(this.cmdNumYPlus);
			this.groupBox3.Controls.Add(this.cmdNumXPlus);
			this.groupBox3.Controls.Add(this.cmdNumYMinus);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.cmdNumXMinus);
			this.groupBox3.Controls.Add(this.lblNumY);
			this.groupBox3.Controls.Add(this.lblNumX);
			this.groupBox3.Location = new Point(8, 176);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(329, 50);
			this.groupBox3.TabIndex = 4;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Number of Stickers";
			// 
			// cmdNumYPlus
			// 
			this.cmdNumYPlus.BackColor = Color.White;
			this.cmdNumYPlus.FlatStyle = FlatStyle.Flat;
			this.cmdNumYPlus.Location = new Point(134, 19);
			this.cmdNumYPlus.Name = "cmdNumYPlus";
			this.cmdNumYPlus.Size = new Size(24, 23);
			this.cmdNumYPlus.TabIndex = 1;
			this.cmdNumYPlus.Text = "+";
			this.cmdNumYPlus.UseVisualStyleBackColor = false;
			this.cmdNumYPlus.Click += new EventHandler(this.cmdNumYPlus_Click);
			// 
			// cmdNumXPlus
			// 
			this.cmdNumXPlus.BackColor = Color.White;
			this.cmdNumXPlus.FlatStyle = FlatStyle.Flat;
			this.cmdNumXPlus.Location = new Point(292, 19);
			this.cmdNumXPlus.Name = "cmdNumXPlus";
			this.cmdNumXPlus.Size = new Size(24, 23);
			this.cmdNumXPlus.TabIndex = 1;
			this.cmdNumXPlus.Text = "+";
			this.cmdNumXPlus.UseVisualStyleBackColor = false;
			this.cmdNumXPlus.Click += new EventHandler(this.cmdNumXPlus_Click);
			// 
			// cmdNumYMinus
			// 
			this.cmdNumYMinus.BackColor = Color.White;
			this.cmdNumYMinus.FlatStyle = FlatStyle.Flat;
			this.cmdNumYMinus.Location = new Point(111, 19);
			this.cmdNumYMinus.Name = "cmdNumYMinus";
			this.cmdNumYMinus.Size = new Size(24, 23);
			this.cmdNumYMinus.TabIndex = 1;
			this.cmdNumYMinus.Text = "-";
			this.cmdNumYMinus.UseVisualStyleBackColor = false;
			this.cmdNumYMinus.Click += new EventHandler(this.cmdNumYMinus_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new Point(32, 24);
			this.label9.Name = "label9";
			this.label9.Size = new Size(38, 15);
			this.label9.TabIndex = 0;
			this.label9.Text = "Rows";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(169, 24);
			this.label7.Name = "label7";
			this.label7.Size = new Size(56, 15);
			this.label7.TabIndex = 0;
			this.label7.Text = "Columns";
			// 
			// cmdNumXMinus
			// 
			this.cmdNumXMinus.BackColor = Color.White;
			this.cmdNumXMinus.FlatStyle = FlatStyle.Flat;
			this.cmdNumXMinus.Location = new Point(269, 19);
			this.cmdNumXMinus.Name = "cmdNumXMinus";
			this.cmdNumXMinus.Size = new Size(24, 23);
			this.cmdNumXMinus.TabIndex = 1;
			this.cmdNumXMinus.Text = "-";
			this.cmdNumXMinus.UseVisualStyleBackColor = false;
			this.cmdNumXMinus.Click += new EventHandler(this.cmdNumXMinus_Click);
			// 
			// lblNumY
			// 
			this.lblNumY.Location = new Point(76, 24);
			this.lblNumY.Name = "lblNumY";
			this.lblNumY.Size = new Size(29, 15);
			this.lblNumY.TabIndex = 0;
			this.lblNumY.Text = "num";
			this.lblNumY.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblNumX
			// 
			this.lblNumX.Location = new Point(231, 24);
			this.lblNumX.Name = "lblNumX";
			this.lblNumX.Size = new Size(29, 15);
			this.lblNumX.TabIndex = 0;
			this.lblNumX.Text = "num";
			this.lblNumX.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// cmdClose
			// 
			this.cmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdClose.aqStrID = "b_close";
			this.cmdClose.BackColor = Color.Transparent;
			this.cmdClose.FlatAppearance.BorderSize = 0;
			this.cmdClose.FlatStyle = FlatStyle.Flat;
			this.cmdClose.Location = new Point(792, 483);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new Size(98, 26);
			this.cmdClose.TabIndex = 15;
			this.cmdClose.Text = "Close";
			this.cmdClose.UseVisualStyleBackColor = true;
			this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
			// 
			// fldPrinter
			// 
			this.fldPrinter.aqStrID = "t_prntr";
			this.fldPrinter.BackColor = Color.Transparent;
			this.fldPrinter.DataSource = null;
			this.fldPrinter.Error = "";
			this.fldPrinter.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.fldPrinter.LableAlignID = null;
			this.fldPrinter.Location = new Point(8, 122);
			this.fldPrinter.Margin = new Padding(0);
			this.fldPrinter.Name = "fldPrinter";
			this.fldPrinter.Size = new Size(194, 33);
			this.fldPrinter.TabIndex = 1009;
			this.fldPrinter.aqValueChanged += new ValueChanged(this.fldPrinter_aqValueChanged);
			// 
			// lblDpi
			// 
			this.lblDpi.AutoSize = true;
			this.lblDpi.BackColor = Color.Transparent;
			this.lblDpi.Location = new Point(244, 132);
			this.lblDpi.Name = "lblDpi";
			this.lblDpi.Size = new Size(48, 15);
			this.lblDpi.TabIndex = 1010;
			this.lblDpi.Text = "label15";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = Color.Transparent;
			this.label15.Location = new Point(205, 132);
			this.label15.Name = "label15";
			this.label15.Size = new Size(33, 15);
			this.label15.TabIndex = 1010;
			this.label15.Text = "DPI :";
			// 
			// frmBarCodeDef
			// 
			this.aqFormStyle = formstryle.none;
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(904, 559);
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Name = "frmBarCodeDef";
			this.Load += new EventHandler(this.frmBarCodeDef_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.panCtrls.PerformLayout();
			this.ScrollPanal.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
