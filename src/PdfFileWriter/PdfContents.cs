/*
 * Collects one page's drawing operators as PDF content-stream text. Each drawing method appends
 * one operator line to the shared builder, converting positions and sizes from user units to
 * points through U. The constructor adds the object to its page's Contents list, and GetBytes
 * gives the finished text to be written out. Operators keep call order, so a colour or line width
 * set now affects only later drawing, and SaveGraphicsState and RestoreGraphicsState must be used
 * in pairs.
 */
using System;
using System.Drawing;
using System.Text;

namespace PdfFileWriter
{
    /// <summary>
    /// Drawing operators of one page, in user units from the page's bottom-left corner.
    /// </summary>
    public class PdfContents
    {
        public PdfPage Page;
        StringBuilder ops = new StringBuilder();
        double scale;

        public PdfContents(PdfPage Page)
        {
            this.Page = Page;
            // Cached once, so all later calls use the document's ScaleFactor as it is at this
            // point.
            scale = Page.Document.ScaleFactor;
            Page.Contents.Add(this);
        }

        internal byte[] GetBytes()
        {
            // Escape has already written every character above 127 as an octal escape, so this
            // text is plain ASCII when it comes from DrawText.
            return Encoding.GetEncoding(1252).GetBytes(ops.ToString());
        }

        /// <summary>
        /// Turns user units into points. With millimetres the scale is 72/25.4, so 10 becomes
        /// 28.346 after Num rounds to three decimals.
        /// </summary>
        string U(double v)
        {
            return PdfDocument.Num(v * scale);
        }

        /// <summary>
        /// PDF expects colour components between 0 and 1, so 255 gives "1" and 128 gives "0.502".
        /// Alpha is dropped.
        /// </summary>
        static string C(Color c)
        {
            return PdfDocument.Num(c.R / 255.0) + " " + PdfDocument.Num(c.G / 255.0) + " " + PdfDocument.Num(c.B / 255.0);
        }

        public void SaveGraphicsState()
        {
            ops.Append("q\n");
        }

        public void RestoreGraphicsState()
        {
            ops.Append("Q\n");
        }

        public void SetColorNonStroking(Color Color)
        {
            ops.Append(C(Color) + " rg\n");
        }

        public void SetColorStroking(Color Color)
        {
            ops.Append(C(Color) + " RG\n");
        }

        public void SetLineWidth(double Width)
        {
            ops.Append(U(Width) + " w\n");
        }

        public void SetLineCap(PdfLineCap LineCap)
        {
            ops.Append((int)LineCap + " J\n");
        }

        public void SetLineJoin(PdfLineJoin LineJoin)
        {
            ops.Append((int)LineJoin + " j\n");
        }

        /// <summary>
        /// Move to the first point, draw a line to the second and stroke it, all in one operator
        /// line.
        /// </summary>
        public void DrawLine(double X1, double Y1, double X2, double Y2)
        {
            ops.Append(U(X1) + " " + U(Y1) + " m " + U(X2) + " " + U(Y2) + " l S\n");
        }

        static string Paint(PaintOp op)
        {
            switch (op)
            {
                case PaintOp.Stroke: return "S";
                case PaintOp.CloseStroke: return "s";
                case PaintOp.Fill: return "f";
                case PaintOp.FillEor: return "f*";
                case PaintOp.FillStroke: return "B";
                case PaintOp.FillStrokeEor: return "B*";
                case PaintOp.CloseFillStroke: return "b";
                case PaintOp.CloseFillStrokeEor: return "b*";
                // The clip entries end with "n", so the path sets the clipping area without being
                // painted.
                case PaintOp.ClipPathWnr: return "W n";
                case PaintOp.ClipPathEor: return "W* n";
                case PaintOp.NoPaint: return "n";
            }
            return "";
        }

        /// <summary>
        /// (X, Y) is the bottom-left corner.
        /// </summary>
        public void DrawRectangle(double X, double Y, double Width, double Height, PaintOp PP)
        {
            ops.Append(U(X) + " " + U(Y) + " " + U(Width) + " " + U(Height) + " re " + Paint(PP) + "\n");
        }

        /// <summary>
        /// Corners are quarter circles of the given radius, drawn as Bezier curves.
        /// </summary>
        public void DrawRoundedRectangle(double X, double Y, double Width, double Height, double Radius, PaintOp PP)
        {
            // Radius is capped at half the shorter side, so Width 30, Height 10 and Radius 8 give
            // r = 5. k places the Bezier control points 0.5523 of the radius from each corner end,
            // so r = 10 gives k = 5.523.
            double r = Math.Min(Radius, Math.Min(Width, Height) / 2), k = r * 0.5523;
            double x1 = X, y1 = Y, x2 = X + Width, y2 = Y + Height;
            // The path starts on the bottom edge just past the bottom-left corner and runs
            // counterclockwise through each edge and corner. The final "h" closes it before it is
            // painted.
            ops.Append(U(x1 + r) + " " + U(y1) + " m ");
            ops.Append(U(x2 - r) + " " + U(y1) + " l ");
            ops.Append(U(x2 - r + k) + " " + U(y1) + " " + U(x2) + " " + U(y1 + r - k) + " " + U(x2) + " " + U(y1 + r) + " c ");
            ops.Append(U(x2) + " " + U(y2 - r) + " l ");
            ops.Append(U(x2) + " " + U(y2 - r + k) + " " + U(x2 - r + k) + " " + U(y2) + " " + U(x2 - r) + " " + U(y2) + " c ");
            ops.Append(U(x1 + r) + " " + U(y2) + " l ");
            ops.Append(U(x1 + r - k) + " " + U(y2) + " " + U(x1) + " " + U(y2 - r + k) + " " + U(x1) + " " + U(y2 - r) + " c ");
            ops.Append(U(x1) + " " + U(y1 + r) + " l ");
            ops.Append(U(x1) + " " + U(y1 + r - k) + " " + U(x1 + r - k) + " " + U(y1) + " " + U(x1 + r) + " " + U(y1) + " c h " + Paint(PP) + "\n");
        }

        /// <summary>
        /// Text starting at (PosX, PosY) on its baseline; FontSize is in points.
        /// </summary>
        public void DrawText(PdfFont Font, double FontSize, double PosX, double PosY, string Text)
        {
            // Adding the font on first use lets CreateFile number it and list it among the page
            // resources that the "/ResourceCode" name refers to.
            if (!Page.Document.Fonts.Contains(Font))
                Page.Document.Fonts.Add(Font);
            // FontSize is not scaled because Tf takes points, while the position goes through U
            // like every other coordinate.
            ops.Append("BT /" + Font.ResourceCode + " " + PdfDocument.Num(FontSize) + " Tf " + U(PosX) + " " + U(PosY) + " Td (" + Escape(Text) + ") Tj ET\n");
        }

        /// <summary>
        /// Characters outside the WinAnsi set are written as '?'.
        /// </summary>
        internal static string Escape(string text)
        {
            StringBuilder sb = new StringBuilder();
            // The replacement fallback turns a character with no code page 1252 byte into '?',
            // which is then written as "\077".
            Encoding enc = Encoding.GetEncoding(1252, EncoderFallback.ReplacementFallback, DecoderFallback.ReplacementFallback);
            foreach (char ch in text)
            {
                // Parentheses and backslashes delimit literal strings in PDF, so each is escaped.
                // Control characters become spaces.
                if (ch == '(' || ch == ')' || ch == '\\')
                    sb.Append('\\').Append(ch);
                else if (ch < 32)
                    sb.Append(' ');
                else if (ch < 128)
                    sb.Append(ch);
                else
                {
                    byte[] b = enc.GetBytes(ch.ToString());
                    // Three-digit octal of the code page byte, so 'é' (byte 233) becomes "\351".
                    sb.Append('\\').Append(Convert.ToString(b[0], 8).PadLeft(3, '0'));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The image stretched over the rectangle whose bottom-left corner is (X, Y).
        /// </summary>
        public void DrawImage(PdfImage Image, double X, double Y, double Width, double Height)
        {
            // The cm matrix stretches the image's unit square to Width by Height and moves it to
            // (X, Y). q and Q keep that transform from reaching later operators.
            ops.Append("q " + U(Width) + " 0 0 " + U(Height) + " " + U(X) + " " + U(Y) + " cm /" + Image.ResourceCode + " Do Q\n");
        }
    }
}
