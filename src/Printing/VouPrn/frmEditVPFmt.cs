/*
 * Edits a voucher printing format, either as script text or through an options panel, and shows a
 * live preview of up to two pages printed from a sample voucher. UpdatePreview parses the script
 * text into fmt. The paint handler prints fmt through VoucherPrinter, which also refills the
 * hotspot list that the mouse handlers use to find what lies under the pointer. The selection is
 * kept as surface, element and table indices inside hotspots, and ElementSelectionChanged resolves
 * them to objects before the toolbar is refreshed. Drags and toolbar buttons change fmt directly
 * and only mark the structure as changed; the timer writes fmt back into the script after two
 * quiet seconds, and typed script changes are reparsed the same way.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.Printing.Other;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Printing.VouPrn {

	public partial class frmEditVPFmt : af {
		/// <summary>
		/// Desk and margin sizes are in document units, the unit the paint handler switches to
		/// (1/300 inch).
		/// </summary>
		private int pageMargine, deskWidth, deskHeight;	// Dimencije elementa koji se crta
		/// <summary>
		/// zoom scales document units when painting; its bounds are fixed in the constructor
		/// relative to the starting zoom.
		/// </summary>
		private double zoom, maxZoom, minZoom;
		private VouPrnFormat fmt;						// Ucitani voucher printing format
		private Font ft;
		VoucherInfo vouinfo;							// Ucitani voucherinfo koji se koristi za preview
		/// <summary>
		/// Cleared and refilled on every paint, so hit tests always reflect the last drawn frame;
		/// it also holds the current selection indices.
		/// </summary>
		VPHotspotList hotspots;							// Hotspots(s mis reaguje na ovo (click))
		VPFmtInfo info;
		/// <summary>
		/// Set only when the parser throws a VPFException; other errors leave the previous value
		/// for the Goto Error button.
		/// </summary>
		int errLineNumber;
		bool isPrinting;
		/// <summary>
		/// Script and structure change flags are paired with timestamps so AutoCompileTimer_Tick
		/// can wait for two idle seconds before acting.
		/// </summary>
		DateTime lastScriptChange;
		bool HasScriptChanged;
		DateTime lastStructChange;
		bool HasStructChanged;

		VPElement selectedElement;
		VPSurface selectedSurface;

		/// <summary>
		/// At most one drag flag is set by MouseDown, and MouseUp clears them all.
		/// </summary>
		bool isDraggingWidth;
		bool isDraggingElement;
		bool isDraggingTable;
		int draggedColumn;
		/// <summary>
		/// Drag anchors advance only by the change actually applied, so clamped widths and
		/// positions do not build up hidden offsets.
		/// </summary>
		int dragStartPosX, dragStartPosY;
		Image refImage;
		/// <summary>
		/// The margin is a twelfth of the page width, and the desk holds two pages stacked with
		/// three margins. For example, width 2400 gives margin 200 and deskWidth 2800; at zoom 1
		/// the panel is 2800*96/300 = 896 pixels wide.
		/// </summary>
		private void ResizePreviewPanel() {
			pageMargine = fmt.width / 12;
			deskHeight = fmt.height * 2 + 3 * pageMargine;
			deskWidth = fmt.width + 2 * pageMargine;
			panPreview.Width = (int)((deskWidth * zoom) * 96 / 300);
			panPreview.Height = (int)((deskHeight * zoom) * 96 / 300);
		}

		// Azurira info o selektiranom elementu na tool stripu
		private void UpdateSelected() {
			// Indices are shown raw, so an empty selection reads -1.
			lblSelTbl.Text = hotspots.selected_table.ToString();
			lblSelSur.Text = hotspots.selected_surface.ToString();
			lblSelElm.Text = hotspots.selected_element.ToString();
		}

		/// <summary>
		/// Without a sample voucher, only the placeholder panel is shown and fmt, the flags and the
		/// selection are left as they were.
		/// </summary>
		void UpdatePreview() {
			if (vouinfo == null) {
				panNoVou.Visible = true;
				panError.Visible = false;
				ScrollPanal.Visible = false;
				return;
			}
			panNoVou.Visible = false;
			try {
				// The page size comes from info, and the format body comes from the current script
				// text.
				fmt = new VouPrnFormat(info.width, info.height, txtSrc.Get());
				panError.Visible = false;
				ScrollPanal.Visible = true;
			} catch (VPFException ex) {
				// A failed parse still leaves an empty format of the same page size, so painting,
				// resizing and selection do not run on a null fmt.
				fmt = new VouPrnFormat(info.width, info.height);
				lblError.Text = ex.VPFMessage;
				panError.Visible = true;
				ScrollPanal.Visible = false;
				errLineNumber = ex.linenumber;
			} catch (Exception ex) {
				fmt = new VouPrnFormat(info.width, info.height);
				lblError.Text = ex.Message;
				panError.Visible = true;
				ScrollPanal.Visible = false;
			}
			// Must run after fmt is replaced, because the desk size follows the page size.
			ResizePreviewPanel();
			HasScriptChanged = false;
			panPreview.Invalidate();
			// The old selected objects belonged to the discarded format, so the indices are
			// resolved again against the new fmt.
			ElementSelectionChanged();
		}

		/// <summary>
		/// The starting zoom fits 300 document units to the scroll panel's width. For example, a
		/// 386-pixel panel gives zoom 1.287, and zooming is then limited to between a fifth of that
		/// and ten times it.
		/// </summary>
		public frmEditVPFmt(VPFmtInfo info) {
			this.info = info;
			vouinfo = null;			// Ako nema loadotanog sample vouchera
			InitializeComponent();
			zoom = ScrollPanal.ClientSize.Width / 300.0;
			this.minZoom = zoom / 5.0;
			this.maxZoom = zoom * 10.0;
			this.ft = new Font("Arial", 15.0f);
			this.hotspots = new VPHotspotList();
			// An empty id means no sample voucher, and UpdatePreview then shows the placeholder.
			if (info.samplevou != Guid.Empty) {
				vouinfo = VoucherList.Read(info.samplevou);
			}
		}

		/// <summary>
		/// Paints in document units scaled by zoom: first a green desk, then at most two pages,
		/// each offset by the page margin.
		/// </summary>
		private void panPreview_Paint(object sender, PaintEventArgs e) {
			if (isPrinting) return;

			e.Graphics.PageUnit = GraphicsUnit.Document;
			e.Graphics.ScaleTransform((float)zoom, (float)zoom);
			// Mono's GDI+ keeps the paint clip in pixels while drawing in document units, which
			// cuts the page off at a third of its width; the panel is its own surface anyway.
			e.Graphics.ResetClip();

			e.Graphics.FillRectangle(Brushes.DarkGreen, 0, 0, deskWidth, deskHeight);


			DCSurface gs = new DCSurface(e.Graphics);
			gs.xOff = pageMargine;
			gs.yOff = pageMargine;
			hotspots.Clear();
			// When total page counts are needed, a throwaway printer runs through every page on a
			// separate Graphics, adding one per extra page, so that the real printer knows the
			// total.
			int nPg = 1;

			// Ukoliko je jel se korite plus od x PAGE tj OF PAGES 
			if (fmt.NeedPageCounting) {
				using (Graphics g = CreateGraphics()) {
					g.PageUnit = GraphicsUnit.Document;
					DCSurface bs = new DCSurface(g);
					VoucherPrinter fake = new VoucherPrinter(fmt, bs, vouinfo, "Original", hotspots, 1);
					while (fake.PrintNextPage()) {
						nPg++;
					}
				}
			}
			// Each page slot gets the reference image, or white if there is none, and the hotspot
			// origin is set before printing so recorded hotspots line up with that page.
			VoucherPrinter vp = new VoucherPrinter(fmt, gs, vouinfo, "Original", hotspots, nPg);
			for (int page = 0; page < 2; page++) {
				if (refImage != null)
					e.Graphics.DrawImage(refImage, gs.xOff, gs.yOff, fmt.width, fmt.height);
				else
					e.Graphics.FillRectangle(Brushes.White, gs.xOff, gs.yOff, fmt.width, fmt.height);
				// Bice izlistano en gros hotspot-a.  Crtanje se desava malo nize.
				hotspots.SetOrigin(gs.xOff, gs.yOff);
				// When the format runs out of pages, the second slot stays as bare desk.
				if (!vp.PrintNextPage())
					return;
				// The next page starts one page height plus one margin lower.
				gs.yOff += pageMargine + fmt.height;
			}
		}

		/// <summary>
		/// Only one is visible at a time: the script box in scripted mode and the options panel
		/// otherwise.
		/// </summary>
		private void ShowOptOrScripy() {
			this.txtSrc.Visible = info.isScripted;
			this.panOpt.Visible = (info.isScripted == false);
		}

		/// <summary>
		/// In options mode the splitter is fixed and option changes regenerate the script. Docking
		/// is applied here rather than in the designer, and the script is loaded before the first
		/// UpdatePreview so that it parses the real definition.
		/// </summary>
		private void frmEditVouPrnFrmt_Load(object sender, EventArgs e) {
			if (info.isScripted == false) {
				cSplitContainer.IsSplitterFixed = true;
				cSplitContainer.FixedPanel = FixedPanel.Panel1;
				cSplitContainer.SplitterDistance = 300;
				panOpt.onOptionsChanged += new EngineStateChangeEvent(OptionsChanged);
				panOpt.SetOptions(info);
			}
			panPreview.ScrollEvent += new Gartevex.LorroVik.Engine.Panels.pWheelPanel.PanelScrollEventType(panPreview_ScrollEvent);
			panPreview.ScaleEvent += new Gartevex.LorroVik.Engine.Panels.pWheelPanel.PanelScaleEventType(panPreview_ScaleEvent);
			lblNoVou.Text = "The preview is not available as you have not selected a sample voucher to generate preview.\n\nPlease click the 'Select Voucher' button to select a sample voucher.";
			ScrollPanal.Dock = DockStyle.Fill;
			panError.Dock = DockStyle.Fill;
			panNoVou.Dock = DockStyle.Fill;
			txtSrc.Dock = DockStyle.Fill;
			panOpt.Dock = DockStyle.Fill;
			ShowOptOrScripy();
			// Inicijato odma na startu
			ElementSelectionChanged();
			// Node u koji je zalojen script se pasa u text boks
			txtSrc.Set(info.def);
			UpdatePreview();
		}

		/// <summary>
		/// Regenerates the script from the options held in info, shows it, and reparses it so the
		/// preview matches the options.
		/// </summary>
		void OptionsChanged() {
			info.def = VPFScriptGenerator.Generate(info);
			ElementSelectionChanged();
			txtSrc.Set(info.def);
			UpdatePreview();
		}

		/// <summary>
		/// Steps are not inverses: from zoom 1.0, one step in gives 1.2 and one step out gives 0.8,
		/// so zooming in then out returns 0.96. The result is clamped to the constructor's bounds.
		/// </summary>
		void Zoom(bool isZoomIn) {
			if (isZoomIn)
				zoom *= 1.2f;
			else
				zoom *= 0.8f;
			if (zoom > maxZoom)
				zoom = maxZoom;
			if (zoom < minZoom)
				zoom = minZoom;
			ResizePreviewPanel();
			panPreview.Invalidate();
		}

		/// <summary>
		/// A positive wheel offset zooms in, and any other value zooms out.
		/// </summary>
		void panPreview_ScaleEvent(int ofs) {
			Zoom((ofs > 0));
		}

		void panPreview_ScrollEvent(int ofs) {
		}

		#region EDITOALICA
		/// <summary>
		/// In options mode there is no script to compile, so the button copies the generated
		/// definition to the clipboard.
		/// </summary>
		private void cmdUpdatePreview_Click(object sender, EventArgs e) {
			if (info.isScripted != false)
				UpdatePreview();
			else
				Clipboard.SetText(info.def);
		}

		/// <summary>
		/// Only marks the change, so typing does not reparse on every keystroke; the timer does the
		/// reparse.
		/// </summary>
		private void txtSrc_aqValueChangedByUser() {
			lastScriptChange = DateTime.Now;
			HasScriptChanged = true;
		}

		// Struktura u dizajnu (editoru) je promenjena te je potrebno promeniti i direktru u script editoru
		private void UpdateScript() {
			HasStructChanged = false;
			txtSrc.Set(fmt.GetSource());
		}

		// Ovaj timer se korisit za edito tj update preview-a u slucaju da se nesto izmeni u script editour-u
		// Uslovi da se radi update:
		//	'Ukoliko je bilo 2 sekunde nikakve izmene u script editou-u i bile su izmene'  -- Update preview
		//	'Izmenjen UI u editoru druge sekunde i izmene ostalle dve sekunde bez azuriranja' -- Update Script
		private void AutoCompileTimer_Tick(object sender, EventArgs e) {
			// The timer keeps its default 100 ms interval, so a reparse happens on the first tick
			// more than two seconds after the last change; structure changes are written back to
			// the script under the same rule.
			TimeSpan ts = DateTime.Now - lastScriptChange;
			if (ts.TotalSeconds > 2.0 && HasScriptChanged == true)
				UpdatePreview();
			ts = DateTime.Now - lastStructChange;
			if (ts.TotalSeconds > 2.0 && HasStructChanged == true)
				UpdateScript();
		}
		#endregion

		private bool GetHotspot(int x, int y, out int surface, out int element, out int table) {
			return hotspots.GetSurfaceAt(x, y, out surface, out element, out table);
		}

		#region SHOW_HIDE
		/// <summary>
		/// sw of -1 means the element fills the available width and is shown as Fill; other widths
		/// go through Util.DocUnitsToStr.
		/// </summary>
		private void ShowTextElementProperties(VPText e) {
			this.tlFontSize.Text = e.font.Size.ToString();
			if (e.sw == -1) {
				tlWidth.Text = "Fill";
			} else {
				tlWidth.Text = Util.DocUnitsToStr(e.sw);
			}
		}

		private void ShowImageElementProperties(VPImage e) {
		}

		private void ShowSurfaceProperties(VPSurface s) {
		}

		#endregion

		/// <summary>
		/// Negative surface indices name fixed surfaces: -2 header, -6 continued header, -3 footer,
		/// -7 pre-page, -8 post-page. -4 and -5 select the titles or totals of the selected table.
		/// Non-negative values index fmt.surfaces. Any index that does not resolve clears the whole
		/// selection to -1.
		/// </summary>
		void ElementSelectionChanged() {
			// 1.) Nadji pritisnuti surface i element iz liste
			// 1.a) Nadji selektovani surface
			selectedElement = null;
			selectedSurface = null;
			switch (hotspots.selected_surface) {
				case -1:
					selectedSurface = null; break;
				case -2:
					selectedSurface = fmt.header; break;
				case -6:
					selectedSurface = fmt.contHeader; break;
				case -3:
					selectedSurface = fmt.footer; break;
				case -7:
					selectedSurface = fmt.prePage; break;
				case -8:
					selectedSurface = fmt.postPage; break;
				case -4:
					if (hotspots.selected_table != -1 && hotspots.selected_table < fmt.tables.Count)
						selectedSurface = fmt.tables[hotspots.selected_table].titles;
					break;
				case -5:
					if (hotspots.selected_table != -1 && hotspots.selected_table < fmt.tables.Count)
						selectedSurface = fmt.tables[hotspots.selected_table].totals;
					break;
				default:
					if (hotspots.selected_surface < fmt.surfaces.Count)
						selectedSurface = fmt.surfaces[hotspots.selected_surface];
					break;
			}
			// Once the element index is reset to -1, the element check below short-circuits before
			// it reaches the null selectedSurface.
			if (selectedSurface == null) {
				hotspots.selected_surface = hotspots.selected_element = hotspots.selected_table = -1;
				UpdateSelected();
			}
			// 1.b) Nadji selektovani element
			if (hotspots.selected_element != -1 && hotspots.selected_element < selectedSurface.elements.Count)
				selectedElement = selectedSurface.elements[hotspots.selected_element];
			else
				hotspots.selected_element = -1;
			ShowAttribs();
		}

		/// <summary>
		/// Only text elements have an edit dialog; after OK the script is regenerated from fmt
		/// right away instead of waiting for the timer.
		/// </summary>
		void EditSelectedElement() {
			bool hasChanged = false;
			if (selectedElement != null) {
				if (selectedElement is VPText) {
					frmEditTextElement dlg = new frmEditTextElement((VPText)selectedElement);
					if (dlg.ShowDialog() == DialogResult.OK)
						hasChanged = true;
				}
			}
			if (hasChanged == true)
				UpdateScript();
		}

		private void panPreview_MouseDoubleClick(object sender, MouseEventArgs e) {
			EditSelectedElement();
		}

		private void cmdGotoErro_Click(object sender, EventArgs e) {
			this.txtSrc.GoToLine(errLineNumber);
		}

		/// <summary>
		/// The font and width tools are shown only for a selected text element, the surface panel
		/// only when a surface is selected without an element, and the image panel only for an
		/// image element.
		/// </summary>
		void ShowAttribs() {
			// 1.) Prikaz stringova za text elemente
			bool isElemSel, isTextElem = false;
			if (selectedElement == null)
				isElemSel = false;
			else {
				isElemSel = true;
				isTextElem = (selectedElement is VPText);
			}
			tlLblFontSize.Visible = (isElemSel == true && isTextElem == true);
			tlFontSize.Visible = (isElemSel == true && isTextElem == true);
			tbFntPlus.Visible = (isElemSel == true && isTextElem == true);
			tbFntMinus.Visible = (isElemSel == true && isTextElem == true);
			sepFont.Visible = (isElemSel == true && isTextElem == true);
			tlLblWidth.Visible = (isElemSel == true && isTextElem == true);
			tlWidth.Visible = (isElemSel == true && isTextElem == true);
			tlWidthPlus.Visible = (isElemSel == true && isTextElem == true);
			tlWidthMinus.Visible = (isElemSel == true && isTextElem == true);
			tbResetWidth.Visible = (isElemSel == true && isTextElem == true);

			if (isElemSel == true) {
				if (isTextElem == true)
					ShowTextElementProperties((VPText)(selectedElement as VPText));
			}
			bool ShowSurfProp = false, ShowImgProp = false;
			if (selectedElement == null) {
				// Only surface selected
				if (selectedSurface != null) {
					ShowSurfProp = true;
					ShowSurfaceProperties(selectedSurface);
				}
			} else {
				if (selectedElement is VPText) {
				} else if (selectedElement is VPImage) {
					ShowImgProp = true;
					ShowImageElementProperties((VPImage)selectedElement);
				}
			}
			panPropSurface.Visible = ShowSurfProp;
			panPropImage.Visible = ShowImgProp;
		}

		/// <summary>
		/// Repaints from fmt immediately, while the script text follows later through the timer.
		/// </summary>
		void StructChanged() {
			lastStructChange = DateTime.Now;
			HasStructChanged = true;
			panPreview.Invalidate();
			ShowAttribs();
		}

		/// <summary>
		/// With a table selected, each column's right border is checked first, with a tolerance of
		/// ±2 document units. For example, column x 100, width 400, table xOffset 0, cellmargine 20
		/// and hotspot xoffset 200 put the border at 710, so x from 708 to 712 hits it.
		/// </summary>
		VPrnMousePos WhereAmI(int x, int y, out int surface, out int element, out int table, out int col) {
			// In case of SELECTED table, you may be in some divider between columns (to resize column!!!)
			if (hotspots.selected_table != -1) {
				int xmin = fmt.tables[hotspots.selected_table].xOffset + fmt.leftMargine;
				for (int i = 0; i < fmt.tables[hotspots.selected_table].columns.Count; i++) {
					xmin = fmt.tables[hotspots.selected_table].columns[i].x + fmt.tables[hotspots.selected_table].columns[i].width
						+ fmt.tables[hotspots.selected_table].xOffset
						+ fmt.tables[hotspots.selected_table].cellmargine / 2 + hotspots.xoffset;
					// We are min (end of current column) - ADD: plus half cellmargine
					if (x >= xmin - 2 && x <= xmin + 2) {
						table = hotspots.selected_table;
						surface = -1;
						element = -1;
						col = i;
						return VPrnMousePos.table_border;
					}
				}
			}
			// If all that have failed,
			col = -1;
			// Otherwise the hotspot list decides, and no column is reported.
			return hotspots.WhereAmI(x, y, out surface, out element, out table);
		}

		/// <summary>
		/// Editing works only in scripted mode. Pixels are converted to document units by dividing
		/// by zoom and 96/300; for example, 96 px at zoom 1 is 300 units. A pending script edit is
		/// reparsed first so the indices refer to the current fmt. Any exception in the handler is
		/// swallowed.
		/// </summary>
		private void panPreview_MouseDown(object sender, MouseEventArgs e) {
			if (info.isScripted == false)
				return;
			try {
				Point loc = new Point((int)(e.X * 300f / 96f / zoom), (int)(e.Y * 300f / 96f / zoom));
				if (this.HasScriptChanged == true)
					this.UpdatePreview();
				int surface, element, table, col;
				switch (WhereAmI(loc.X, loc.Y, out surface, out element, out table, out col)) {
					case VPrnMousePos.selected_width:
						isDraggingWidth = true;
						dragStartPosX = loc.X;
						break;
					case VPrnMousePos.table_border:
						isDraggingTable = true;
						draggedColumn = col;
						dragStartPosX = loc.X;
						break;
					case VPrnMousePos.selected_move:
						isDraggingElement = true;
						dragStartPosX = loc.X;
						dragStartPosY = loc.Y;
						break;
					case VPrnMousePos.hotspot:
						// A plain click always selects. With Ctrl held, the selection changes only
						// within the already selected surface and table, and the script caret
						// jumps to the entity's first line.
						if ((Control.ModifierKeys & Keys.Control) == 0 || (hotspots.selected_surface == surface && hotspots.selected_table == table)) {
							hotspots.selected_surface = surface;
							hotspots.selected_element = element;
							hotspots.selected_table = table;
							this.txtSrc.GoToLine(fmt.GetFirstLineForSelectedEntity(hotspots) + 1);
							UpdateSelected();
							panPreview.Invalidate();
							ElementSelectionChanged();
						}
						break;
					// Clicking where nothing is hit clears the selection.
					default:
						hotspots.selected_surface = -1;
						hotspots.selected_element = -1;
						hotspots.selected_table = -1;
						UpdateSelected();
						panPreview.Invalidate();
						ElementSelectionChanged();
						break;
				}
			} catch (Exception) {
			}
		}

		// Vratice STVARNU vrednost promene 
		int ChangeTableColumnWidth(int delta, int draggedColumn) {
			if (hotspots.selected_table != -1) {
				int oldVal = fmt.tables[hotspots.selected_table].columns[draggedColumn].width;
				fmt.tables[hotspots.selected_table].columns[draggedColumn].width += delta;
				if (fmt.tables[hotspots.selected_table].columns[draggedColumn].width < 80)
					fmt.tables[hotspots.selected_table].columns[draggedColumn].width = 80;
				fmt.tables[hotspots.selected_table].ComputeColumnOffsets(fmt.leftMargine, fmt.width - fmt.leftMargine - fmt.rightMargine);
				StructChanged();
				return fmt.tables[hotspots.selected_table].columns[draggedColumn].width - oldVal;
			}
			return 0;
		}

		/// <summary>
		/// A fill width (-1) is first replaced by the computed width cw so the delta has a concrete
		/// base; the minimum is 80 and the applied change is returned.
		/// </summary>
		public int ChangeElementWidth(int delta) {
			if (selectedElement != null) {
				if (selectedElement.sw == -1) {
					selectedElement.sw = selectedElement.cw;
				}
				int oldVal = selectedElement.sw;
				selectedElement.sw += delta;
				if (selectedElement.sw < 80)
					selectedElement.sw = 80;
				StructChanged();
				return selectedElement.sw - oldVal;
			}
			return 0;
		}

		// As reference I am using fmt.x and fmt.y coordinates - IMPORTANT: DELTA CAN CHANGE IF NEGATIVE HAS HAPPENED ON SX-SY
		void MoveElement(ref int deltax, ref int deltay) {
			if (selectedElement != null) {
				int oldVal = selectedElement.sx;
				selectedElement.sx += deltax;
				if (selectedElement.sx < 0)
					selectedElement.sx = 0;
				// Menjanje delta ukoliko je doslo do negativan sx
				deltax = selectedElement.sx - oldVal;

				oldVal = selectedElement.sy;
				selectedElement.sy += deltay;
				if (selectedElement.sy < 0)
					selectedElement.sy = 0;
				// Menjanje delta ukoliko je doslo do negativan sy
				deltay = selectedElement.sy - oldVal;
				StructChanged();
			}
		}

		/// <summary>
		/// Each move applies the distance from the anchor and then advances the anchor by the
		/// applied amount. For example, width 100 with the anchor at 500 and the pointer at 400
		/// clamps to 80 and moves the anchor to 480, so the width grows again only once the pointer
		/// passes 480.
		/// </summary>
		private void panPreview_MouseMove(object sender, MouseEventArgs e) {
			Point loc = new Point((int)(e.X * 300f / 96f / zoom), (int)(e.Y * 300f / 96f / zoom));
			if (isDraggingWidth) {
				int delta = loc.X - dragStartPosX;
				dragStartPosX += ChangeElementWidth(delta);
				return;
			} else if (isDraggingTable) {
				int delta = loc.X - dragStartPosX;
				dragStartPosX += ChangeTableColumnWidth(delta, draggedColumn);
				return;
			} else if (isDraggingElement) {
				int deltax = (loc.X - dragStartPosX), deltay = (loc.Y - dragStartPosY);
				MoveElement(ref deltax, ref deltay);
				dragStartPosX += deltax;
				dragStartPosY += deltay;
				return;
			}
			// When not dragging, only the cursor shape is updated to hint at moving or resizing.
			int surface, element, table, col;
			switch (WhereAmI(loc.X, loc.Y, out surface, out element, out table, out col)) {
				case VPrnMousePos.selected_move:
					panPreview.Cursor = Cursors.SizeAll;
					break;
				case VPrnMousePos.selected_width:
				case VPrnMousePos.table_border:
					panPreview.Cursor = Cursors.SizeWE;
					break;
				default:
					panPreview.Cursor = Cursors.Arrow;
					break;
			}
		}

		private void panPreview_MouseUp(object sender, MouseEventArgs e) {
			if (isDraggingWidth) isDraggingWidth = false;
			if (isDraggingTable) isDraggingTable = false;
			if (isDraggingElement) isDraggingElement = false;
		}

		/// <summary>
		/// Stores the chosen sample voucher id in info, loads that voucher, and rebuilds the
		/// preview.
		/// </summary>
		private void cmdSelVouc_Click(object sender, EventArgs e) {
			frmSelVoucher dlg = new frmSelVoucher(info);
			if (dlg.ShowDialog() == DialogResult.OK) {
				info.samplevou = dlg.result_vouid;
				vouinfo = VoucherList.Read(info.samplevou);
				UpdatePreview();
			}
		}

		/// <summary>
		/// Copies the current script text back into info before info.Code is called.
		/// </summary>
		public override void ReadData() {
			info.def = txtSrc.Get();
			info.Code();
		}

		/// <summary>
		/// Maps the caret's line to an entity through fmt.lineIds; lines past the end of that list
		/// are ignored, and errors are swallowed.
		/// </summary>
		private void txtSrc_aqCursorPosChanged() {
			try {
				if (this.fmt == null)
					return;
				// Determinisati na kojoj liniji se trenutno nalazi kursor
				int line = this.txtSrc.GetControl().GetLineFromCharIndex(this.txtSrc.GetControl().SelectionStart);

				if (fmt.lineIds.Count <= line)
					return;
				hotspots.selected_surface = fmt.lineIds[line].surface;
				hotspots.selected_element = fmt.lineIds[line].element;
				hotspots.selected_table = fmt.lineIds[line].table;

				UpdateSelected();
				panPreview.Invalidate();
				ElementSelectionChanged();
			}
			catch { }
		}

		/// <summary>
		/// Font size goes up in steps of one until it reaches 50.
		/// </summary>
		private void tbFntPlus_Click(object sender, EventArgs e) {
			if (selectedElement != null) {
				if ((selectedElement as VPText).font.Size < 50) {
					(selectedElement as VPText).font.Size += 1;
					StructChanged();
				}
			}
		}

		/// <summary>
		/// Font size goes down in steps of one until it reaches 3.
		/// </summary>
		private void tbFntMinus_Click(object sender, EventArgs e) {
			if (selectedElement != null) {
				if ((selectedElement as VPText).font.Size > 3) {
					(selectedElement as VPText).font.Size -= 1;
					StructChanged();
				}
			}
		}


		/// <summary>
		/// The new text element is appended to the selected surface and becomes the selected
		/// element.
		/// </summary>
		private void cmdAddText_Click(object sender, EventArgs e) {
			if (selectedSurface != null) {
				VPText newel = new VPText();
				frmEditTextElement dlg = new frmEditTextElement(newel);
				if (dlg.ShowDialog() == DialogResult.OK) {
					selectedSurface.elements.Add(newel);
					hotspots.selected_element = selectedSurface.elements.Count - 1;
					if (hotspots.selected_element != -1 && hotspots.selected_element <= selectedSurface.elements.Count)
						selectedElement = selectedSurface.elements[hotspots.selected_element];
					StructChanged();
				}
			}
		}

		/// <summary>
		/// Width buttons step by 30 document units, first turning a fill width into the computed
		/// width.
		/// </summary>
		private void tlWidthPlus_Click(object sender, EventArgs e) {
			if (selectedElement.sw == -1)
				selectedElement.sw = selectedElement.cw;
			selectedElement.sw += 30;
			StructChanged();
		}

		/// <summary>
		/// The width is reduced only while it is above 30, so it never drops to 0 or below through
		/// this button.
		/// </summary>
		private void tlWidthMinus_Click(object sender, EventArgs e) {
			if (selectedElement.sw == -1)
				selectedElement.sw = selectedElement.cw;
			if (selectedElement.sw > 30) {
				selectedElement.sw -= 30;
				StructChanged();
			}
		}

		/// <summary>
		/// Sets the fill width again.
		/// </summary>
		private void tbResetWidth_Click(object sender, EventArgs e) {
			selectedElement.sw = -1;
			StructChanged();
		}

		private void cmdZoomIn_Click(object sender, EventArgs e) {
			Zoom(true);
		}

		private void cmdZoomOut_Click(object sender, EventArgs e) {
			Zoom(false);
		}

		private void cmdSelVou_Click(object sender, EventArgs e) {
			frmSelVoucher dlg = new frmSelVoucher(info);
			if (dlg.ShowDialog() == DialogResult.OK) {
				info.samplevou = dlg.result_vouid;
				vouinfo = VoucherList.Read(info.samplevou);
				UpdatePreview();
			}
		}

		/// <summary>
		/// The chosen image replaces the white page background in the preview; if loading fails,
		/// the white background is used again.
		/// </summary>
		private void cmdRefImage_Click(object sender, EventArgs e) {
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png";
			if (dlg.ShowDialog() == DialogResult.OK) {
				try {
					refImage = Image.FromFile(dlg.FileName);
				} catch (Exception) {
					refImage = null;
				}
				UpdatePreview();
			}

		}
	}
}
