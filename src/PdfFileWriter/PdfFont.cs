using System.Drawing;

namespace PdfFileWriter
{
    /// <summary>
    /// A font of the document. It stands for one of the standard PDF fonts, picked by the family
    /// name: Courier for fixed-pitch families, Helvetica (whose widths Arial shares) for the rest,
    /// with their bold and oblique faces. Every reader has them, so nothing is embedded and the
    /// embed flag is kept only as asked. Text is written in WinAnsi encoding.
    /// </summary>
    public class PdfFont
    {
        public PdfDocument Document;
        public string FontFamilyName;
        public FontStyle FontStyle;
        public bool EmbeddedFont;
        internal string BaseFont;
        internal bool IsSymbolic;
        internal string ResourceCode;
        internal int ObjectNumber;
        /// <summary>
        /// Resource names are unique across documents, since a font can be drawn with on a
        /// document other than the one it was made for (it is then added to that one).
        /// </summary>
        static int fontCount;

        public PdfFont(PdfDocument Document, string FontFamilyName, FontStyle FontStyle, bool EmbeddedFont)
        {
            this.Document = Document;
            this.FontFamilyName = FontFamilyName;
            this.FontStyle = FontStyle;
            this.EmbeddedFont = EmbeddedFont;
            BaseFont = StandardFont(FontFamilyName, FontStyle, out IsSymbolic);
            // The font adds itself to the document. Resource codes run F1, F2 and so on, counting
            // across every document in the process.
            Document.Fonts.Add(this);
            ResourceCode = "F" + (++fontCount);
        }

        /// <summary>
        /// Helvetica's advance widths of the characters 32 to 126, in thousandths of the size.
        /// </summary>
        static readonly short[] helveticaWidths = {
            278, 278, 355, 556, 556, 889, 667, 191, 333, 333, 389, 584, 278, 333, 278, 278,
            556, 556, 556, 556, 556, 556, 556, 556, 556, 556, 278, 278, 584, 584, 584, 556,
            1015, 667, 667, 722, 722, 667, 611, 778, 722, 278, 500, 667, 556, 833, 722, 778,
            667, 778, 722, 667, 611, 722, 667, 944, 667, 667, 611, 278, 278, 278, 469, 556,
            333, 556, 556, 500, 556, 556, 278, 556, 556, 222, 222, 500, 222, 833, 556, 556,
            556, 556, 333, 500, 278, 556, 500, 722, 500, 500, 500, 334, 260, 334, 584 };

        /// <summary>
        /// Width of the text in user units when drawn at FontSize points. Characters outside
        /// 32..126 are counted at the width of a digit.
        /// </summary>
        public double TextWidth(double FontSize, string Text)
        {
            double w = 0;
            foreach (char ch in Text)
            {
                // Courier is fixed-pitch at 600 per character, e.g. "ABC" at 10 points is 18
                // points, or 6.35 user units in millimetres.
                if (BaseFont.StartsWith("Courier"))
                    w += 600;
                else
                    w += ch >= 32 && ch <= 126 ? helveticaWidths[ch - 32] : 556;
            }
            // Thousandths of the size give points, and dividing by ScaleFactor gives user units.
            return w * FontSize / 1000.0 / Document.ScaleFactor;
        }

        internal static string StandardFont(string family, FontStyle style, out bool symbolic)
        {
            // The family is matched by lower-case substring, and a null family comes out as
            // Helvetica. Symbol is checked first, so it wins over the others.
            string f = (family ?? "").ToLowerInvariant();
            bool bold = (style & FontStyle.Bold) != 0, italic = (style & FontStyle.Italic) != 0;
            symbolic = false;
            if (f.Contains("symbol"))
            {
                symbolic = true;
                return "Symbol";
            }
            if (f.Contains("courier") || f.Contains("mono") || f.Contains("consol"))
                return "Courier" + (bold ? (italic ? "-BoldOblique" : "-Bold") : (italic ? "-Oblique" : ""));
            return "Helvetica" + (bold ? (italic ? "-BoldOblique" : "-Bold") : (italic ? "-Oblique" : ""));
        }
    }
}
