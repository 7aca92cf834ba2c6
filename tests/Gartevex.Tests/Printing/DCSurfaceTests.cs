using System.Drawing;
using System.Windows.Forms;
using Gartevex.Printing.Other;
using GARTEVEX.Core.Browsers.Printing;
using Xunit;

namespace Gartevex.Tests.Printing
{
    [Collection("Printing")]
    public class DCSurfaceTests
    {
        [Fact]
        public void TextIsDrawnInsideItsRectangleShiftedByThePageOffset()
        {
            using (Bitmap bmp = new Bitmap(400, 200))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.PageUnit = GraphicsUnit.Document;
                DCSurface ds = new DCSurface(g) { xOff = 150, yOff = 60 };
                // 100..700 x 40..240 in document units, moved by the offset: 250..850 x 100..300.
                ds.AddText("WWWW WWWW WWWW", new AqFont("Arial", 12), Color.Black, 100, 40, 600, 200, HorizontalAlignment.Left, 0, null);

                float px = g.DpiX / 300f;
                Rectangle inside = Rectangle.FromLTRB((int)(250 * px) - 1, (int)(100 * px) - 1, (int)(850 * px) + 2, (int)(300 * px) + 2);
                int dark = 0;
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0; y < bmp.Height; y++)
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.5f)
                        {
                            Assert.True(inside.Contains(x, y), "ink at " + x + "," + y);
                            dark++;
                        }
                Assert.True(dark > 50);
            }
        }
    }
}
