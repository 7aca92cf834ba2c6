/*
 * Implements IPrintSurface for printer tests by recording each text and box as an Item with its
 * page and rectangle; every other drawing call does nothing. BeginPage numbers pages from 1, so
 * anything drawn before the first BeginPage carries page 0. Text returns the first recorded text
 * item whose text matches exactly, or null.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.Browsers.Printing;
using Gartevex.Printing.VouPrn;
using GARTEVEX.Core.Browsers.Printing;

namespace Gartevex.Tests.Printing
{
    /// <summary>
    /// A print surface that records what is drawn on it, page by page; every line of text is 40
    /// units high.
    /// </summary>
    class RecordingSurface : IPrintSurface
    {
        public class Item { public string kind, text; public int page, x, y, w, h; }
        public List<Item> items = new List<Item>();
        int page;

        public Item Text(string text) { return items.Find(i => i.kind == "text" && i.text == text); }

        public void BeginPage(int width, int height) { page++; }
        public void EndPage() { }
        public void AddText(string text, AqFont font, Color col, int x, int y, int width, int height, HorizontalAlignment alignment, int borderGap, VPBoxInfo box)
        {
            items.Add(new Item { kind = "text", text = text, page = page, x = x, y = y, w = width, h = height });
        }
        public void AddBox(int x, int y, int w, int h, VPBoxInfo box)
        {
            items.Add(new Item { kind = "box", page = page, x = x, y = y, w = w, h = h });
        }
        /// <summary>
        /// Height depends only on the count of lines: "a\nb" is 80 whatever the width or font, so
        /// test layouts move in whole 40-unit steps.
        /// </summary>
        public int GetTextHeight(string text, int width, AqFont font) { return 40 * text.Split('\n').Length; }
        public void AddImage(Image img, Rectangle rect) { }
        public void AddImage(Image img, Rectangle rect, HorizontalAlignment alignment) { }
        public void DrawLine(int x1, int y1, int x2, int y2) { }
        public void TitleRect(int x, int y, int width, int height) { }
        public void TotalRect(int x, int y, int width, int height) { }
        public void SelectionRect(int x, int y, int width, int height) { }
        public void AlternateRect(int x, int y, int width, int height) { }
        public void SetDC(Graphics gr) { }
    }
}
