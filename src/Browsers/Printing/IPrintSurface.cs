/*
 * Declares what a print surface must provide: BeginPage and EndPage, placing text, boxes, images
 * and lines at integer coordinates, measuring text height for a width and font, four named
 * rectangle kinds, and setting the Graphics object through SetDC.
 */
using System.Drawing;
using GARTEVEX.Core.Browsers.Printing;
using Gartevex.Printing.VouPrn;

namespace Gartevex.Browsers.Printing
{
    public interface IPrintSurface
    {
        void BeginPage(int width, int height);
        void EndPage();
        void AddText(string text, AqFont font, Color col, int x, int y, int width, int height, System.Windows.Forms.HorizontalAlignment alignment, int borderGap, VPBoxInfo box);
        void AddBox(int x, int y, int w, int h, VPBoxInfo box);
        int GetTextHeight(string text, int width, AqFont font);
        void AddImage(Image img, Rectangle rect);
        /// <summary>
        /// Same as the two-argument AddImage, with an added horizontal alignment inside the
        /// rectangle.
        /// </summary>
        void AddImage(Image img, Rectangle rect, System.Windows.Forms.HorizontalAlignment alignment);

        void DrawLine(int x1, int y1, int x2, int y2);

        void TitleRect(int x, int y, int width, int height);
        void TotalRect(int x, int y, int width, int height);
        void SelectionRect(int x, int y, int width, int height);
        void AlternateRect(int x, int y, int width, int height);

        void SetDC(Graphics gr);
    }
}
