/*
 * Holds the brushes, pens, colours and sizes for drawing the browser grid and the main form,
 * created once on first use of the class and shared through static fields.
 */
using System.Drawing;

namespace Gartevex.UI.other
{
    public static class UIParams
    {
        /// <summary>
        /// Alpha 150 of 255 leaves the yellow partly transparent, so content under the highlight
        /// still shows through.
        /// </summary>
        public static Brush BrowserSearchHighlight = new SolidBrush(Color.FromArgb(150, Color.Yellow));
        public static int BrowserIndent = 15;

        public static Color BroserPaperColor = Color.LightGray;

        public static Brush BrowserCellEven = new SolidBrush(Color.FromArgb(240, 240, 240));
        public static Brush BrowserCellOdd = new SolidBrush(Color.FromArgb(221, 232, 234));
        public static Brush BrowserCellText = Brushes.Black;
        public static Brush BrowserLineHighlight = new SolidBrush(Color.FromArgb(215, 250, 250));
        public static Brush BrowserCellHighlight = new SolidBrush(Color.FromArgb(136, 221, 221));

        public static Brush BroserFoldTitle = new SolidBrush(Color.FromArgb(166, 194, 195));
        public static Brush BroserFoldTotal = new SolidBrush(Color.FromArgb(166, 194, 212));
        public static Brush BroserFoldText = Brushes.Black;
        public static Brush BroserFoldDimText = Brushes.LightGreen;

        public static Pen BroserOutline = new Pen(Color.CornflowerBlue, 2);

        /// <summary>
        /// Static initializers run in textual order, so BroserPaperColor is already set here;
        /// changing it later does not update this pen or brush.
        /// </summary>
        public static Pen BroserPaperColorPen = new Pen(BroserPaperColor);
        public static Brush BroserPaperColorBrush = new SolidBrush(BroserPaperColor);

        public static int MainFormHeight;
        public static int MainFormWidth;
    }
}
