using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Gartevex.Browsers.Printing;
using Gartevex.Printing.VouPrn;
using Gartevex.UI.other;
using GARTEVEX.Core.Browsers.Printing;

namespace Gartevex.Printing.Other
{
    /// <summary>
    /// Print surface on a GDI+ Graphics: the preview panel, a printer page (bound per page through
    /// SetDC) or a screen Graphics used only for measuring while pages are counted. Coordinates
    /// are in the Graphics' page units (document units, 1/300 inch) and are shifted by xOff/yOff,
    /// which places a page on the preview desk.
    /// </summary>
    public class DCSurface : IPrintSurface
    {
        /// <summary>
        /// Added to every coordinate by each drawing method of this class.
        /// </summary>
        public int xOff;
        public int yOff;
        protected Graphics gr;

        public DCSurface(Graphics gr)
        {
            this.gr = gr;
        }

        /// <summary>
        /// Rebinds to the Graphics of the next printed page. With a null Graphics every drawing
        /// call does nothing.
        /// </summary>
        public void SetDC(Graphics gr)
        {
            this.gr = gr;
        }

        /// <summary>
        /// Pages of a Graphics come from outside (a PrintPage event binds each through SetDC, the
        /// preview moves xOff/yOff), so a page has nothing to open or close here.
        /// </summary>
        public virtual void BeginPage(int width, int height)
        {
        }

        public virtual void EndPage()
        {
        }

        static bool HasBox(VPBoxInfo box)
        {
            // A box with neither a border nor a fill draws nothing.
            return box != null && (box.border || box.fillColor != Color.Transparent);
        }

        /// <summary>
        /// The box is drawn round the text rectangle, borderGap outside it on every side. The
        /// text is wrapped to the width and drawn a line at a time; lines below the rectangle are
        /// cut off. (Mono's GDI+ draws DrawString text in device units whatever the page unit, so
        /// it is drawn under a scale from document units with its font sized in document units.)
        /// </summary>
        public virtual void AddText(string text, AqFont font, Color col, int x, int y, int width, int height, HorizontalAlignment alignment, int borderGap, VPBoxInfo box)
        {
            // The box is drawn before the checks below, so it appears even for empty text or a
            // rectangle with no size.
            if (HasBox(box))
                AddBox(x - borderGap, y - borderGap, width + 2 * borderGap, height + 2 * borderGap, box);
            if (gr == null || string.IsNullOrEmpty(text) || width <= 0 || height <= 0)
                return;
            Font f = UIUtils.GetGdiFont(font);
            float lineHeight = LineHeight(f);
            float top = y;
            // The state is saved so the scale below does not reach later drawing.
            GraphicsState state = gr.Save();
            gr.ScaleTransform(DeviceUnitsPerUnit, DeviceUnitsPerUnit, MatrixOrder.Append);
            // Font size in document units, e.g. 10 points gives 10 × 300 / 72 ≈ 41.67.
            using (Font df = new Font(f.FontFamily, f.SizeInPoints * 300f / 72f, f.Style, GraphicsUnit.Pixel))
            using (SolidBrush br = new SolidBrush(col))
                foreach (string line in Wrap(text, f, width))
                {
                    // Stops at the first line that starts at or below the bottom; a line starting
                    // above it may still overhang.
                    if (top >= y + height)
                        break;
                    gr.DrawString(line, df, br, x + AlignOffset(line, f, width, alignment) + xOff, top + yOff, StringFormat.GenericTypographic);
                    top += lineHeight;
                }
            gr.Restore(state);
        }

        /// <summary>
        /// Device units per document unit: pixels on a screen or bitmap, points on a printer page
        /// (Mono prints in points; a printer page's DpiX is the printer's resolution, not the screen's).
        /// </summary>
        float DeviceUnitsPerUnit
        {
            // A screen at 96 dpi gives 0.32 pixels per unit; a printer page gives 72 / 300 = 0.24
            // points per unit.
            get { return (gr.DpiX == Measurer.DpiX ? gr.DpiX : 72f) / 300f; }
        }

        internal static float AlignOffset(string line, Font f, int width, HorizontalAlignment alignment)
        {
            if (alignment == HorizontalAlignment.Left)
                return 0;
            float lw = MeasureWidth(line, f);
            // Centred, a 400-unit line in a width of 600 shifts by 100. A line wider than the
            // width gets a negative shift and starts left of x.
            return alignment == HorizontalAlignment.Right ? width - lw : (width - lw) / 2;
        }

        /// <summary>
        /// Breaks the text into lines no wider than width, at spaces where it can; a word wider
        /// than the line stands alone on its line.
        /// </summary>
        internal static List<string> Wrap(string text, Font f, float width)
        {
            List<string> lines = new List<string>();
            // Carriage returns are removed so CRLF and LF break alike. Empty text gives one empty
            // line.
            foreach (string para in text.Replace("\r", "").Split('\n'))
            {
                string line = "";
                foreach (string word in para.Split(' '))
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    // The first word of a line is always taken, whatever its width.
                    if (line.Length > 0 && MeasureWidth(candidate, f) > width)
                    {
                        lines.Add(line);
                        line = word;
                    }
                    else
                        line = candidate;
                }
                lines.Add(line);
            }
            return lines;
        }

        public virtual void AddBox(int x, int y, int w, int h, VPBoxInfo box)
        {
            if (gr == null || box == null)
                return;
            x += xOff;
            y += yOff;
            // With a radius the whole outline is drawn; the per-side border flags apply only to
            // square boxes.
            if (box.radious > 0)
            {
                using (GraphicsPath path = RoundRect(x, y, w, h, box.radious))
                {
                    // Filled before the border, so the fill never covers it.
                    if (box.fillColor != Color.Transparent)
                        using (SolidBrush br = new SolidBrush(box.fillColor))
                            gr.FillPath(br, path);
                    if (box.border)
                        using (Pen pen = new Pen(box.borderColor, box.thickness))
                            gr.DrawPath(pen, path);
                }
                return;
            }
            if (box.fillColor != Color.Transparent)
                using (SolidBrush br = new SolidBrush(box.fillColor))
                    gr.FillRectangle(br, x, y, w, h);
            if (box.border)
                using (Pen pen = new Pen(box.borderColor, box.thickness))
                {
                    if (box.l_border) gr.DrawLine(pen, x, y, x, y + h);
                    if (box.t_border) gr.DrawLine(pen, x, y, x + w, y);
                    if (box.r_border) gr.DrawLine(pen, x + w, y, x + w, y + h);
                    if (box.b_border) gr.DrawLine(pen, x, y + h, x + w, y + h);
                }
        }

        internal static GraphicsPath RoundRect(int x, int y, int w, int h, int r)
        {
            // The corner diameter is capped at the shorter side and kept at least 1, so no arc has
            // zero size. e.g. r 20 in a 100 by 30 box gives 30.
            int d = Math.Max(1, Math.Min(2 * r, Math.Min(w, h)));
            GraphicsPath path = new GraphicsPath();
            path.AddArc(x, y, d, d, 180, 90);
            path.AddArc(x + w - d, y, d, d, 270, 90);
            path.AddArc(x + w - d, y + h - d, d, d, 0, 90);
            path.AddArc(x, y + h - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Text is measured on a screen-resolution bitmap in pixels and converted to document
        /// units: Mono's GDI+ measures in pixels whatever the page unit of the Graphics, while it
        /// draws in that unit, so the surface's own Graphics can't be trusted for measuring.
        /// </summary>
        static Graphics measurer;

        static Graphics Measurer
        {
            get
            {
                if (measurer == null)
                    measurer = Graphics.FromImage(new Bitmap(1, 1));
                return measurer;
            }
        }

        internal static float UnitsPerPixel
        {
            // e.g. at 96 dpi one pixel is 3.125 document units.
            get { return 300f / Measurer.DpiX; }
        }

        internal static float MeasureWidth(string text, Font f)
        {
            if (text.Length == 0)
                return 0;
            // GenericTypographic leaves out GDI+'s default padding and matches the format AddText
            // draws with, so measured and drawn widths agree.
            return Measurer.MeasureString(text, f, PointF.Empty, StringFormat.GenericTypographic).Width * UnitsPerPixel;
        }

        internal static float LineHeight(Font f)
        {
            return f.GetHeight(Measurer) * UnitsPerPixel;
        }

        /// <summary>
        /// Height the text takes when wrapped to width (as AddText wraps it), in document units,
        /// rounded up.
        /// </summary>
        public virtual int GetTextHeight(string text, int width, AqFont font)
        {
            Font f = UIUtils.GetGdiFont(font);
            // e.g. 3 lines of 41.2 units give 123.6, returned as 124.
            return (int)Math.Ceiling(Wrap(text, f, width).Count * LineHeight(f));
        }

        /// <summary>
        /// Stretched over the whole rectangle.
        /// </summary>
        public virtual void AddImage(Image img, Rectangle rect)
        {
            if (gr == null || img == null)
                return;
            // Rectangle is a struct, so the caller's rectangle is not shifted.
            rect.Offset(xOff, yOff);
            gr.DrawImage(img, rect);
        }

        /// <summary>
        /// Scaled to the rectangle's height, keeping its aspect, and placed by the alignment.
        /// </summary>
        public virtual void AddImage(Image img, Rectangle rect, HorizontalAlignment alignment)
        {
            if (img == null)
                return;
            AddImage(img, AlignImage(img, rect, alignment));
        }

        internal static Rectangle AlignImage(Image img, Rectangle rect, HorizontalAlignment alignment)
        {
            // Integer arithmetic, e.g. a 200 by 100 image in a rectangle 50 high gets width 100.
            // Left alignment keeps X.
            int w = rect.Height * img.Width / img.Height;
            switch (alignment)
            {
                case HorizontalAlignment.Right: rect.X += rect.Width - w; break;
                case HorizontalAlignment.Center: rect.X += (rect.Width - w) / 2; break;
            }
            rect.Width = w;
            return rect;
        }

        public virtual void DrawLine(int x1, int y1, int x2, int y2)
        {
            if (gr == null)
                return;
            // Always drawn with the stock black pen.
            gr.DrawLine(Pens.Black, x1 + xOff, y1 + yOff, x2 + xOff, y2 + yOff);
        }

        protected virtual void FillRect(int x, int y, int width, int height, Color col)
        {
            if (gr == null)
                return;
            using (SolidBrush br = new SolidBrush(col))
                gr.FillRectangle(br, x + xOff, y + yOff, width, height);
        }

        public void TitleRect(int x, int y, int width, int height)
        {
            FillRect(x, y, width, height, Color.FromArgb(220, 220, 220));
        }

        public void TotalRect(int x, int y, int width, int height)
        {
            FillRect(x, y, width, height, Color.FromArgb(235, 235, 235));
        }

        public void AlternateRect(int x, int y, int width, int height)
        {
            FillRect(x, y, width, height, Color.FromArgb(245, 245, 245));
        }

        /// <summary>
        /// A translucent blue frame, seen only on the designer's preview.
        /// </summary>
        public virtual void SelectionRect(int x, int y, int width, int height)
        {
            if (gr == null)
                return;
            // The fill has an alpha of 40 out of 255.
            using (SolidBrush br = new SolidBrush(Color.FromArgb(40, 0, 0, 255)))
                gr.FillRectangle(br, x + xOff, y + yOff, width, height);
            using (Pen pen = new Pen(Color.Blue, 3))
                gr.DrawRectangle(pen, x + xOff, y + yOff, width, height);
        }
    }
}
