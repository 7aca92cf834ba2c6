/*
 * Draws through DCSurface onto in-memory bitmaps and, in the last test, onto a printed page, then
 * checks where the ink lands. Each test sets the Graphics to document units of 1/300 inch, so a
 * position of n units falls on pixel n × DpiX / 300. The surface's xOff and yOff are added to the
 * positions passed in. The printer test reads its output back with pdftotext, whose coordinates
 * are in points of 1/72 inch.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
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
                // AddText, AddImage and the offsets below are all in these 1/300-inch units, not
                // pixels.
                g.PageUnit = GraphicsUnit.Document;
                DCSurface ds = new DCSurface(g) { xOff = 150, yOff = 60 };
                // 100..700 x 40..240 in document units, moved by the offset: 250..850 x 100..300.
                ds.AddText("WWWW WWWW WWWW", new AqFont("Arial", 12), Color.Black, 100, 40, 600, 200, HorizontalAlignment.Left, 0, null);

                // Pixels per document unit. At 96 dpi this is 0.32, so the span from 250 to 850
                // covers about pixels 80 to 272.
                float px = g.DpiX / 300f;
                // One pixel of slack before and two after each edge leave room for rounding and
                // antialiasing.
                Rectangle inside = Rectangle.FromLTRB((int)(250 * px) - 1, (int)(100 * px) - 1, (int)(850 * px) + 2, (int)(300 * px) + 2);
                // Every dark pixel must lie inside the box. More than 50 of them shows that the
                // text was drawn at all.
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

        [Fact]
        public void AnImageFillsItsRectangleShiftedByThePageOffset()
        {
            using (Bitmap img = new Bitmap(40, 20))
            using (Bitmap bmp = new Bitmap(300, 200))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // A solid black image, so any pixel it covers is dark however it is stretched.
                using (Graphics gi = Graphics.FromImage(img))
                    gi.Clear(Color.Black);
                g.Clear(Color.White);
                g.PageUnit = GraphicsUnit.Document;
                DCSurface ds = new DCSurface(g) { xOff = 100, yOff = 50 };
                // 200..500 x 100..250 in document units, moved by the offset: 300..600 x 150..300.
                ds.AddImage(img, new Rectangle(200, 100, 300, 150));

                float px = g.DpiX / 300f;
                // The rectangle's centre, (300 + 150, 150 + 75) = (450, 225), must be covered by
                // the image.
                Assert.True(bmp.GetPixel((int)(450 * px), (int)(225 * px)).GetBrightness() < 0.5f);
                // A point past the bottom-right corner (600, 300) must stay white, so the image
                // was scaled to its rectangle and not drawn beyond it.
                Assert.True(bmp.GetPixel((int)(620 * px), (int)(320 * px)).GetBrightness() > 0.5f);
            }
        }

        // The page goes to the default printer, the PDF queue of stubs/PdfPrinter, which writes
        // it into ~/PDF: its text reads back with pdftotext, where AddText put it (72 points to
        // 300 units).
        [Fact]
        public void TextPrintedToThePdfQueueReadsBackInItsPlace()
        {
            // A random token keeps this run's text apart from anything an earlier run left in the
            // folder.
            string token = "Tok" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // One second back, so a PDF written within the same second still passes the timestamp
            // filter.
            DateTime start = DateTime.Now.AddSeconds(-1);
            PrintDocument doc = new PrintDocument();
            doc.PrintPage += (s, e) =>
            {
                // Document units again: 600 across is 2 inches, which pdftotext reports as 144
                // points, and 300 down is 72 points.
                e.Graphics.PageUnit = GraphicsUnit.Document;
                new DCSurface(e.Graphics).AddText("Total " + token, new AqFont("Arial", 12), Color.Black, 600, 300, 1200, 100, HorizontalAlignment.Left, 0, null);
            };
            doc.Print();

            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Match word = Match.Empty;
            // Polls up to 60 times, half a second apart (about 30 s), until a new PDF holds the
            // token. The sleep sits in the loop's step, so it runs after each pass.
            for (int i = 0; i < 60 && !word.Success; i++, Thread.Sleep(500))
                foreach (string pdf in Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf").Where(f => File.GetLastWriteTime(f) > start) : new string[0])
                {
                    Process p = Process.Start(new ProcessStartInfo("pdftotext", "-bbox \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
                    // Finds the word Total followed by a word that starts with the token, and
                    // captures Total's xMin and yMin from the bounding-box output.
                    Match m = Regex.Match(p.StandardOutput.ReadToEnd(), "xMin=\"([\\d.]+)\" yMin=\"([\\d.]+)\"[^>]*>Total</word>\\s*<word[^>]*>" + token);
                    p.WaitForExit();
                    if (m.Success)
                        word = m;
                }
            Assert.True(word.Success, "no PDF in " + dir + " holds " + token);
            // 600 units is 144 points; one point of slack is allowed either way.
            Assert.InRange(double.Parse(word.Groups[1].Value, CultureInfo.InvariantCulture), 143, 145);
            // The word's box starts below the line's top by the font's ascent as pdftotext reads
            // it: Arial, Liberation Sans once stubs/Fonts/setup.sh has installed it, at 74.2.
            Assert.InRange(double.Parse(word.Groups[2].Value, CultureInfo.InvariantCulture), 71, 75);
        }
    }
}
