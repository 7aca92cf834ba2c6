/*
 * Lets the user edit a header or footer made of three ordered lists of items (left, centered and
 * right) and shows a scaled page preview of the result. The HeaderFooter passed in is changed in
 * place. Add, delete and move act on its lists directly, and each then rebuilds its list box
 * through a FillList method, which restores a selection, updates the buttons and repaints the
 * preview. Painting the preview sets PreviewDC and hands this form to HdrFtrPrinter.Print as its
 * IPrintSurface, so the surface members draw through that Graphics while the paint runs. Nine of
 * the surface members throw NotSupportedException.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.Engine.AQVars;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Browsers.Printing;
using Gartevex.Browsers.Printing;
using Gartevex.Printing.VouPrn;
using Gartevex.Printing.Other;
using Gartevex.UI.other;

namespace Gartevex.LorroVik.Forms.Browser.Printing {
    public partial class frmEditHdrFtr : af,IPrintSurface {
        /// <summary>
        /// The header or footer being edited; every change in this form is made directly to its
        /// left, centered and right lists, and the form keeps no copy of the earlier state.
        /// </summary>
        private HeaderFooter hdrftr;
        /// <summary>
        /// Chooses whether the preview places the content near the top of the page or near its
        /// bottom, and whether the preview panel scrolls to the bottom.
        /// </summary>
        private bool isFooter;
        private VarContext context;

        public frmEditHdrFtr(HeaderFooter hdrftr,string strid,bool isFooter) {
            this.hdrftr = hdrftr;
            this.isFooter = isFooter;
            InitializeComponent();
            _ConfigId = strid;
            this.context = new VarContext();
            // Sample values so the preview has a date range and a report name to pass to the
            // printer.
            this.context.SetDateRange(dateRange.WholeYear());
            this.context.SetReportName("Report Title");
        }

        /// <summary>
        /// Rebuilds lstLeft from hdrftr.left, showing logo items by their one-based logo number
        /// (logoIndex 0 shows as "&lt;Logo Image 1&gt;") and others by their text, then selects
        /// SelectedIndex and repaints the preview.
        /// </summary>
        private void FillListL(int SelectedIndex) {
            lstLeft.Items.Clear();
            for (int i = 0; i < hdrftr.left.Count; i++) {
                if (hdrftr.left[i].isLogo)
                    this.lstLeft.Items.Add("<Logo Image " + (hdrftr.left[i].logoIndex + 1) + ">");
                else
                    this.lstLeft.Items.Add(hdrftr.left[i].text);
            }
            // An index past the end, such as 2 after the last of three items is deleted, becomes
            // -1 so nothing is selected.
            if (SelectedIndex >= hdrftr.left.Count) SelectedIndex = -1;
            // After Clear the selection is -1, so setting an index changes it and the list raises
            // its own event; with no selection the handler is called directly, so the buttons are
            // disabled either way.
            if (SelectedIndex != -1)
                lstLeft.SelectedIndex = SelectedIndex;
            else
                lstLeft_SelectedIndexChanged(null,null);
            // Repaints the preview, which draws from hdrftr and so shows the changed list.
            panPreview.Invalidate();
        }

        /// <summary>
        /// Same as FillListL, for the centered list and lstCentered.
        /// </summary>
        private void FillListC(int SelectedIndex) {
            lstCentered.Items.Clear();
            for (int i = 0; i < hdrftr.centered.Count; i++) {
                if (hdrftr.centered[i].isLogo)
                    this.lstCentered.Items.Add("<Logo Image " + (hdrftr.centered[i].logoIndex + 1) + ">");
                else
                    this.lstCentered.Items.Add(hdrftr.centered[i].text);
            }
            if (SelectedIndex >= hdrftr.centered.Count) SelectedIndex = -1;
            if (SelectedIndex != -1)
                lstCentered.SelectedIndex = SelectedIndex;
            else
                lstCentered_SelectedIndexChanged(null,null);
            panPreview.Invalidate();
        }

        /// <summary>
        /// Same as FillListL, for the right list and lstRight.
        /// </summary>
        private void FillListR(int SelectedIndex) {
            lstRight.Items.Clear();
            for (int i = 0; i < hdrftr.right.Count; i++) {
                if (hdrftr.right[i].isLogo)
                    this.lstRight.Items.Add("<Logo Image " + (hdrftr.right[i].logoIndex + 1) + ">");
                else
                    this.lstRight.Items.Add(hdrftr.right[i].text);
            }
            if (SelectedIndex >= hdrftr.right.Count) SelectedIndex = -1;
            if (SelectedIndex != -1)
                lstRight.SelectedIndex = SelectedIndex;
            else
                lstRight_SelectedIndexChanged(null,null);
            panPreview.Invalidate();
        }

        /// <summary>
        /// Fills all three lists with nothing selected, which disables every move, edit and delete
        /// button.
        /// </summary>
        private void frmEditHdrFtr_Load(object sender,EventArgs e) {
            FillListL(-1);
            FillListC(-1);
            FillListR(-1);
            // Sizes the preview once to the panel's width, since the designer leaves it 100 by
            // 100.
            ScrollPanal_SizeChanged(null,null);
        }

        #region Left

        /// <summary>
        /// Edits a new item in the dialog and appends it only when the dialog returns OK, then
        /// selects it as the last entry. The third dialog argument is true here and false on edit.
        /// </summary>
        private void cmdLAdd_Click(object sender,EventArgs e) {
            HdrFtrItem h = new HdrFtrItem();
            frmEditHdrFtrItem frm = new frmEditHdrFtrItem(h,UIUtils.sfLeft,true);
            if (frm.ShowDialog() == DialogResult.OK) {
                hdrftr.left.Add(h);
                FillListL(hdrftr.left.Count - 1);
            }
        }

        /// <summary>
        /// Passes the stored item itself to the dialog and refreshes the list with the same
        /// selection when the dialog returns OK.
        /// </summary>
        private void cmdLEdit_Click(object sender,EventArgs e) {
            int i = lstLeft.SelectedIndex;
            if (i >= 0 && i < hdrftr.left.Count) {
                frmEditHdrFtrItem frm = new frmEditHdrFtrItem(hdrftr.left[i],UIUtils.sfLeft,false);
                if (frm.ShowDialog() == DialogResult.OK) {
                    FillListL(i);
                }
            }
        }

        /// <summary>
        /// Double-clicking edits the selected item; with none selected the edit handler does
        /// nothing.
        /// </summary>
        private void lstLeft_DoubleClick(object sender,EventArgs e) {
            cmdLEdit_Click(null,null);
        }

        /// <summary>
        /// After RemoveAt the same index holds the next item, so that one is selected; removing the
        /// last item leaves no selection through FillListL's range check.
        /// </summary>
        private void cmdLDel_Click(object sender,EventArgs e) {
            int i = lstLeft.SelectedIndex;
            if (i >= 0 && i < hdrftr.left.Count) {
                hdrftr.left.RemoveAt(i);
                FillListL(i);
            }
        }

        /// <summary>
        /// Swaps the selected item with the one above and moves the selection with it; index 0 has
        /// nothing above and is ignored.
        /// </summary>
        private void cmdLUp_Click(object sender,EventArgs e) {
            int i = lstLeft.SelectedIndex;
            if (i >= 1 && i < hdrftr.left.Count) {
                HdrFtrItem hfi = hdrftr.left[i];
                hdrftr.left[i] = hdrftr.left[i - 1];
                hdrftr.left[i - 1] = hfi;
                FillListL(i - 1);
            }
        }

        private void cmdLDown_Click(object sender,EventArgs e) {
            int i = lstLeft.SelectedIndex;
            // Stops one short of the end, since the last item has nothing below to swap with.
            if (i >= 0 && i < hdrftr.left.Count-1) {
                HdrFtrItem hfi = hdrftr.left[i];
                hdrftr.left[i] = hdrftr.left[i + 1];
                hdrftr.left[i + 1] = hfi;
                FillListL(i + 1);
            }
        }

        /// <summary>
        /// Up is enabled only below the first item and Down only above the last. For example, with
        /// three items and index 2 selected, Up, Edit and Delete are on and Down is off.
        /// </summary>
        private void lstLeft_SelectedIndexChanged(object sender,EventArgs e) {
            if (lstLeft.SelectedIndex != -1) {
                this.cmdLUp.Enabled = lstLeft.SelectedIndex > 0;
                this.cmdLDown.Enabled = lstLeft.SelectedIndex < lstLeft.Items.Count - 1;
                this.cmdLEdit.Enabled = true;
                this.cmdLDel.Enabled = true;
            } else {
                this.cmdLUp.Enabled = false;
                this.cmdLDown.Enabled = false;
                this.cmdLEdit.Enabled = false;
                this.cmdLDel.Enabled = false;
            }
        }
        #endregion

        #region Centered

        /// <summary>
        /// Same as the left Add, for the centered list.
        /// </summary>
        private void cmdCAdd_Click(object sender,EventArgs e) {
            HdrFtrItem h = new HdrFtrItem();
            frmEditHdrFtrItem frm = new frmEditHdrFtrItem(h,UIUtils.sfCenter,true);
            if (frm.ShowDialog() == DialogResult.OK) {
                hdrftr.centered.Add(h);
                FillListC(hdrftr.centered.Count - 1);
            }
        }

        private void cmdCEdit_Click(object sender,EventArgs e) {
            int i = lstCentered.SelectedIndex;
            if (i >= 0 && i < hdrftr.centered.Count) {
                frmEditHdrFtrItem frm = new frmEditHdrFtrItem(hdrftr.centered[i],UIUtils.sfCenter,false);
                if (frm.ShowDialog() == DialogResult.OK) {
                    FillListC(i);
                }
            }
        }

        private void lstCentered_DoubleClick(object sender,EventArgs e) {
            cmdCEdit_Click(null,null);
        }

        private void cmdCDel_Click(object sender,EventArgs e) {
            int i = lstCentered.SelectedIndex;
            if (i >= 0 && i < hdrftr.centered.Count) {
                hdrftr.centered.RemoveAt(i);
                FillListC(i);
            }
        }

        private void cmdCUp_Click(object sender,EventArgs e) {
            int i = lstCentered.SelectedIndex;
            if (i >= 1 && i < hdrftr.centered.Count) {
                HdrFtrItem hfi = hdrftr.centered[i];
                hdrftr.centered[i] = hdrftr.centered[i - 1];
                hdrftr.centered[i - 1] = hfi;
                FillListC(i - 1);
            }
        }

        private void cmdCDown_Click(object sender,EventArgs e) {
            int i = lstCentered.SelectedIndex;
            if (i >= 0 && i < hdrftr.centered.Count - 1) {
                HdrFtrItem hfi = hdrftr.centered[i];
                hdrftr.centered[i] = hdrftr.centered[i + 1];
                hdrftr.centered[i + 1] = hfi;
                FillListC(i + 1);
            }
        }

        /// <summary>
        /// Same button rules as the left list, for the centered buttons.
        /// </summary>
        private void lstCentered_SelectedIndexChanged(object sender,EventArgs e) {
            if (lstCentered.SelectedIndex != -1) {
                this.cmdCUp.Enabled = lstCentered.SelectedIndex > 0;
                this.cmdCDown.Enabled = lstCentered.SelectedIndex < lstCentered.Items.Count - 1;
                this.cmdCEdit.Enabled = true;
                this.cmdCDel.Enabled = true;
            } else {
                this.cmdCUp.Enabled = false;
                this.cmdCDown.Enabled = false;
                this.cmdCEdit.Enabled = false;
                this.cmdCDel.Enabled = false;
            }
        }

        #endregion

        #region Right

        /// <summary>
        /// Same as the left Add, for the right list.
        /// </summary>
        private void cmdRAdd_Click(object sender,EventArgs e) {
            HdrFtrItem h = new HdrFtrItem();
            frmEditHdrFtrItem frm = new frmEditHdrFtrItem(h,UIUtils.sfRight,true);
            if (frm.ShowDialog() == DialogResult.OK) {
                hdrftr.right.Add(h);
                FillListR(hdrftr.right.Count - 1);
            }
        }

        private void cmdREdit_Click(object sender,EventArgs e) {
            int i = lstRight.SelectedIndex;
            if (i >= 0 && i < hdrftr.right.Count) {
                frmEditHdrFtrItem frm = new frmEditHdrFtrItem(hdrftr.right[i],UIUtils.sfRight,false);
                if (frm.ShowDialog() == DialogResult.OK) {
                    FillListR(i);
                }
            }
        }

        private void lstRight_DoubleClick(object sender,EventArgs e) {
            cmdREdit_Click(null,null);
        }

        private void cmdRDel_Click(object sender,EventArgs e) {
            int i = lstRight.SelectedIndex;
            if (i >= 0 && i < hdrftr.right.Count) {
                hdrftr.right.RemoveAt(i);
                FillListR(i);
            }
        }

        private void cmdRUp_Click(object sender,EventArgs e) {
            int i = lstRight.SelectedIndex;
            if (i >= 1 && i < hdrftr.right.Count) {
                HdrFtrItem hfi = hdrftr.right[i];
                hdrftr.right[i] = hdrftr.right[i - 1];
                hdrftr.right[i - 1] = hfi;
                FillListR(i - 1);
            }
        }

        private void cmdRDown_Click(object sender,EventArgs e) {
            int i = lstRight.SelectedIndex;
            if (i >= 0 && i < hdrftr.right.Count - 1) {
                HdrFtrItem hfi = hdrftr.right[i];
                hdrftr.right[i] = hdrftr.right[i + 1];
                hdrftr.right[i + 1] = hfi;
                FillListR(i + 1);
            }
        }

        /// <summary>
        /// Same button rules as the left list, for the right buttons.
        /// </summary>
        private void lstRight_SelectedIndexChanged(object sender,EventArgs e) {
            if (lstRight.SelectedIndex != -1) {
                this.cmdRUp.Enabled = lstRight.SelectedIndex > 0;
                this.cmdRDown.Enabled = lstRight.SelectedIndex < lstRight.Items.Count - 1;
                this.cmdREdit.Enabled = true;
                this.cmdRDel.Enabled = true;
            } else {
                this.cmdRUp.Enabled = false;
                this.cmdRDown.Enabled = false;
                this.cmdREdit.Enabled = false;
                this.cmdRDel.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Keeps the preview as wide as the panel's client area and as tall as an 8 by 11 page
        /// drawn at that width. For example, a client width of 645 gives a height of 645 * 11 / 8 =
        /// 886 by integer division.
        /// </summary>
        private void ScrollPanal_SizeChanged(object sender,EventArgs e) {
            panPreview.Width = this.ScrollPanal.ClientSize.Width;
            panPreview.Height = panPreview.Width * 11 / 8;
            // A footer is drawn at the bottom of the page, so the view scrolls down to show it.
            // AutoScrollPosition stops at the bottom; a scroll value of Maximum scrolls the whole
            // page out of view under Mono.
            if (isFooter)
                this.ScrollPanal.AutoScrollPosition = new Point(0,panPreview.Height);
        }

        private void panPreview_Paint(object sender,PaintEventArgs e) {
            // Maps the 2400-unit page width onto the panel width. In Document units one unit is
            // 1/300 inch, or 96/300 pixel at 96 pixels per inch, so 2400 * scaleFactor units cover
            // panPreview.Width pixels. A width of 645 gives 645 / 96 * 300 / 2400, about 0.84.
            float scaleFactor = panPreview.Width / 96.0F * 300.0F / 2400.0F;
            e.Graphics.PageUnit = GraphicsUnit.Document;
            e.Graphics.ScaleTransform(scaleFactor,scaleFactor);
            // Mono's GDI+ keeps the paint clip in pixels while drawing in document units, which
            // cuts the page off at a third of its width; the panel is its own surface anyway.
            e.Graphics.ResetClip();
            // The height is computed first because the footer's start row depends on it.
            hdrftr.ComputeHeight();
            // A header starts 160 units from the top; a footer ends 160 units above the 3300-unit
            // page bottom, so a footer height of 200 starts at 3300 - 200 - 160 = 2940.
            int fromY = isFooter?(1100 * 3-hdrftr.height-160):160;
            // Set before printing because AddText and AddImage draw through this Graphics when the
            // printer calls back into this form.
            PreviewDC = e.Graphics;
            // A pen one pixel wide: Mono's GDI+ leaves out thinner lines on the panel's edges.
            using (Pen pen = new Pen(Color.Black,300.0F / 96.0F / scaleFactor))
                PreviewDC.DrawRectangle(pen,0,0,2400,1100*3-10);
            // Prints with this form as the surface, a left edge of 160 and a width of 2080,
            // leaving 160 units on each side of the 2400-unit page.
            HdrFtrPrinter.Print(hdrftr,this,context,160,fromY,2080);
        }

        #region IPrintSurface Members

        /// <summary>
        /// This surface supports only text, images, boxes and selection rectangles; this and the
        /// other members that throw NotSupportedException fail for any caller.
        /// </summary>
        public void BeginPage(int width,int height) {
            throw new NotSupportedException();
        }

        public void EndPage() {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Boxes are ignored because AddBox draws nothing here, and the text goes to DCSurface with
        /// the unpadded rectangle, a zero border gap and no box.
        /// </summary>
        public void AddText(string text,GARTEVEX.Core.Browsers.Printing.AqFont font,Color col,int x,int y,int width,int height,HorizontalAlignment alignment,int borderGap,VPBoxInfo box) {
            AddBox(x + borderGap,y + borderGap,width + (borderGap * 2),height + (borderGap * 2),box);
            // Drawn as DCSurface draws it: Mono's GDI+ draws nothing for DrawString into a layout
            // rectangle in document units.
            new DCSurface(PreviewDC).AddText(text,font,col,x,y,width,height,alignment,0,null);
        }

        public int GetTextHeight(string text,int width,GARTEVEX.Core.Browsers.Printing.AqFont font) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Scales the image to the rectangle's height while keeping its aspect ratio, then shifts
        /// it inside the rectangle by alignment; Left keeps the original X.
        /// </summary>
        public void AddImage(Image img,Rectangle rect,HorizontalAlignment alignment) {
            if (img != null) {
                // For example, a 300 by 150 image in a rectangle 600 wide and 100 high gives w =
                // 200, so Right adds 400 to X and Center adds 200.
                int w = rect.Height * img.Width / img.Height;
                switch (alignment) {
                    case HorizontalAlignment.Right: rect.X += (rect.Width - w); break;
                    case HorizontalAlignment.Center: rect.X += (rect.Width - w) / 2; break;
                }
                rect.Width = w;
                // Into the rectangle in page units: Mono's GDI+ draws a source rectangle given in
                // pixels about three times too big and too far out with a document page unit.
                PreviewDC.DrawImage(img,rect);
            }
        }

        /// <summary>
        /// Stretches the whole image, given in source pixels, to fill rect without keeping its
        /// aspect ratio.
        /// </summary>
        public void AddImage(Image img,Rectangle rect) {
            if (img != null) {
                PreviewDC.DrawImage(img,rect,0,0,img.Width,img.Height,GraphicsUnit.Pixel);
            }
        }

        public void DrawLine(int x1,int y1,int x2,int y2) {
            throw new NotSupportedException();
        }
        /// <summary>
        /// The Graphics of the paint in progress, set in panPreview_Paint; it is null until the
        /// first paint, so the drawing members assume a paint is under way.
        /// </summary>
        Graphics PreviewDC;

        /// <summary>
        /// Draws nothing, so boxes passed by AddText or the printer do not appear in the preview.
        /// </summary>
        public void AddBox(int x,int y,int w,int h,VPBoxInfo box) {
        }

        public void TitleRect(int x,int y,int width,int height) {
            throw new NotSupportedException();
        }

        public void TotalRect(int x,int y,int width,int height) {
            throw new NotSupportedException();
        }

        public void FillRectangle(int x,int y,int width,int height,Color col) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Does nothing rather than throwing, so a caller that marks a selection still works on
        /// this surface.
        /// </summary>
        public void SelectionRect(int x,int y,int width,int height) {
        }

        public void AlternateRect(int x,int y,int width,int height) {
            throw new NotSupportedException();
        }

        public void SetDC(Graphics gr) {
            throw new NotSupportedException();
        }

        #endregion
    }
}
