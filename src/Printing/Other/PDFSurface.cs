/*
 * Records print-surface calls as PDF page content instead of GDI+ drawing. BeginPage adds a
 * PdfPage and a PdfContents, each drawing override turns top-down document coordinates into PDF's
 * bottom-up ones through Y, and EndPage drops the contents. Any call made outside a
 * BeginPage/EndPage pair draws nothing. Wrapping and line heights still come from the base class's
 * screen measurer, while horizontal placement uses the PDF font's widths. The overrides never draw
 * on the base Graphics and never apply xOff/yOff.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.Printing.VouPrn;
using Gartevex.UI.other;
using GARTEVEX.Core.Browsers.Printing;
using PdfFileWriter;

namespace Gartevex.Printing.Other
{
    /// <summary>
    /// Print surface that records the pages into a PDF document, saved by SavePDF. Text is
    /// measured and wrapped as on the preview, in document units (1/300 inch); baseFont is used
    /// for text that comes without a font.
    /// </summary>
    public class PDFSurface : DCSurface
    {
        /// <summary>
        /// Points per document unit.
        /// </summary>
        const double Scale = 72.0 / 300.0;

        PdfDocument document;
        PdfContents contents;
        Font baseFont;
        /// <summary>
        /// Made on the first text that comes without a font, then reused for all later such text.
        /// </summary>
        PdfFont basePdfFont;
        /// <summary>
        /// Y flips against this value, so BeginPage must set it before anything is drawn.
        /// </summary>
        int pageHeight;
        /// <summary>
        /// Keyed by the Image reference, so the same Image drawn again, on any page, reuses one
        /// PdfImage.
        /// </summary>
        Dictionary<Image, PdfImage> images = new Dictionary<Image, PdfImage>();

        public PDFSurface(Graphics gr, Font baseFont)
            : base(gr)
        {
            this.baseFont = baseFont;
            // 2550 by 3300 document units is 8.5 by 11 inches at 300 units per inch; Scale turns
            // units into points.
            document = new PdfDocument(2550, 3300, Scale);
            UIUtils.StartPDFDoc(document);
        }

        public override void BeginPage(int width, int height)
        {
            pageHeight = height;
            // The PdfContents made on the new page receives every drawing call until EndPage.
            contents = new PdfContents(new PdfPage(document, width, height));
        }

        public override void EndPage()
        {
            // With contents null, every drawing override returns at once.
            contents = null;
        }

        /// <summary>
        /// Page y (down from the top) to PDF y (up from the bottom).
        /// </summary>
        double Y(double y)
        {
            return pageHeight - y;
        }

        Font GdiFont(AqFont font)
        {
            return font == null ? baseFont : UIUtils.GetGdiFont(font);
        }

        public override int GetTextHeight(string text, int width, AqFont font)
        {
            // Measured with baseFont, the font AddText falls back to, so the height matches what
            // is drawn.
            if (font == null)
                return (int)Math.Ceiling(Wrap(text, baseFont, width).Count * LineHeight(baseFont));
            return base.GetTextHeight(text, width, font);
        }

        public override void AddText(string text, AqFont font, Color col, int x, int y, int width, int height, HorizontalAlignment alignment, int borderGap, VPBoxInfo box)
        {
            if (box != null && (box.border || box.fillColor != Color.Transparent))
                AddBox(x - borderGap, y - borderGap, width + 2 * borderGap, height + 2 * borderGap, box);
            if (contents == null || string.IsNullOrEmpty(text) || width <= 0 || height <= 0)
                return;
            Font f = GdiFont(font);
            if (font == null && basePdfFont == null)
                basePdfFont = new PdfFont(document, baseFont.Name, FontStyle.Regular, false);
            PdfFont pf = font == null ? basePdfFont : UIUtils.GetPDFFont(font);
            float lineHeight = LineHeight(f);
            // Ascent in document units: point size times 300/72 gives the em, scaled by cell
            // ascent over em height. A 10 pt font is about 41.7 units per em; with an ascent of
            // 0.9 em, the baseline sits 37.5 units below the line top.
            float ascent = f.SizeInPoints * 300f / 72f * f.FontFamily.GetCellAscent(f.Style) / f.FontFamily.GetEmHeight(f.Style);
            // PDF paints text with the non-stroking colour, so setting it once covers every line.
            contents.SetColorNonStroking(col);
            float top = y;
            foreach (string line in Wrap(text, f, width))
            {
                // Lines below the rectangle are cut off, as on the screen.
                if (top >= y + height)
                    break;
                // Placed by the PDF font's own widths, so right and centred text meets its edge.
                double lw = pf.TextWidth(f.SizeInPoints, line);
                // For a width of 600 and a line width of 200, centred text starts at x + 200 and
                // right-aligned text at x + 400.
                double lx = alignment == HorizontalAlignment.Left ? x : (alignment == HorizontalAlignment.Right ? x + width - lw : x + (width - lw) / 2);
                // Blank lines still take their height but write no text.
                if (line.Trim().Length > 0)
                    contents.DrawText(pf, f.SizeInPoints, lx, Y(top + ascent), line);
                top += lineHeight;
            }
        }

        public override void AddBox(int x, int y, int w, int h, VPBoxInfo box)
        {
            if (contents == null || box == null)
                return;
            // Colours and line width are set inside a saved state, so they are gone once the box
            // is drawn.
            contents.SaveGraphicsState();
            bool fill = box.fillColor != Color.Transparent;
            if (fill)
                contents.SetColorNonStroking(box.fillColor);
            contents.SetColorStroking(box.borderColor);
            contents.SetLineWidth(box.thickness);
            // A PDF rectangle is placed by its lower-left corner, so its bottom edge y + h is
            // flipped. Rounded boxes are painted in one operation, and the per-side border flags
            // apply only to square boxes.
            if (box.radious > 0)
                contents.DrawRoundedRectangle(x, Y(y + h), w, h, box.radious, fill ? (box.border ? PaintOp.FillStroke : PaintOp.Fill) : PaintOp.Stroke);
            else
            {
                if (fill)
                    contents.DrawRectangle(x, Y(y + h), w, h, PaintOp.Fill);
                if (box.border)
                {
                    if (box.l_border) contents.DrawLine(x, Y(y), x, Y(y + h));
                    if (box.t_border) contents.DrawLine(x, Y(y), x + w, Y(y));
                    if (box.r_border) contents.DrawLine(x + w, Y(y), x + w, Y(y + h));
                    if (box.b_border) contents.DrawLine(x, Y(y + h), x + w, Y(y + h));
                }
            }
            contents.RestoreGraphicsState();
        }

        public override void AddImage(Image img, Rectangle rect)
        {
            if (contents == null || img == null)
                return;
            PdfImage pi;
            // A PdfImage is added to the document only the first time an Image is drawn.
            if (!images.TryGetValue(img, out pi))
                images[img] = pi = new PdfImage(document, img);
            // rect.Bottom is the lower edge counted down from the top; once flipped, it is the PDF
            // lower-left y.
            contents.DrawImage(pi, rect.X, Y(rect.Bottom), rect.Width, rect.Height);
        }

        public override void DrawLine(int x1, int y1, int x2, int y2)
        {
            if (contents == null)
                return;
            // The width is set outside any saved state, so it stays in force for later strokes
            // until something changes it.
            contents.SetLineWidth(1);
            contents.DrawLine(x1, Y(y1), x2, Y(y2));
        }

        protected override void FillRect(int x, int y, int width, int height, Color col)
        {
            if (contents == null)
                return;
            contents.SaveGraphicsState();
            contents.SetColorNonStroking(col);
            // The saved state keeps this fill colour from carrying over to later text, which also
            // paints with the non-stroking colour.
            contents.DrawRectangle(x, Y(y + height), width, height, PaintOp.Fill);
            contents.RestoreGraphicsState();
        }

        /// <summary>
        /// The designer's selection is never part of a saved document.
        /// </summary>
        public override void SelectionRect(int x, int y, int width, int height)
        {
        }

        /// <summary>
        /// Asks where to save the document and writes it there.
        /// </summary>
        public void SavePDF()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "PDF files (*.pdf)|*.pdf";
                dlg.DefaultExt = "pdf";
                // Cancelling writes nothing.
                if (dlg.ShowDialog() == DialogResult.OK)
                    SavePDF(dlg.FileName);
            }
        }

        public void SavePDF(string fileName)
        {
            document.CreateFile(fileName);
        }
    }
}
