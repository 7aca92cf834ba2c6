/*
 * Opens the header/footer editor (frmEditHdrFtr) on a new company and draws its panPreview control
 * into a bitmap to check what the preview paints. The first two tests draw the panel off screen at
 * 640 by 880 pixels, then test single pixels or count dark ones in a window. The footer test
 * passes ft_edit_ftr and true to the constructor, where the header tests pass ft_edit_hdr and
 * false. It shows the form and checks how the preview panel sits inside its ScrollPanal view.
 */
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Browsers.Printing;
using Gartevex.LorroVik.Forms.Browser.Printing;
using Xunit;

namespace Gartevex.Tests.Printing
{
    [Collection("Database")]
    public class HdrFtrPreviewTests
    {
        [Fact]
        public void PreviewShowsThePageFrameAndARightAlignedHeaderText()
        {
            using (TestEngine.NewCompany("Preview"))
            {
                HeaderFooter hdr = new HeaderFooter();
                hdr.right.Add(new HdrFtrItem() { text = "WWWW" });
                // Only the preview panel is used. At 640 pixels wide, the 2400-unit page comes out
                // at about 0.27 pixel a unit.
                Control pan = new frmEditHdrFtr(hdr, "ft_edit_hdr", false).Controls.Find("panPreview", true)[0];
                pan.Size = new Size(640, 880);
                using (Bitmap bmp = new Bitmap(640, 880))
                {
                    pan.DrawToBitmap(bmp, new Rectangle(0, 0, 640, 880));
                    // The page frame's left edge runs down the panel; the text ends at the right
                    // margin (2240 of 2400 units), near the top (160 units down).
                    Assert.True(bmp.GetPixel(0, 800).GetBrightness() < 0.5f);
                    // 2240 units is about 597 pixels and 160 units about 43, so the window from x
                    // 480 to 600 and y 30 to 70 covers the end of the right-aligned text. More
                    // than 50 dark pixels there shows it was drawn.
                    int ink = 0;
                    for (int x = 480; x < 600; x++)
                        for (int y = 30; y < 70; y++)
                            if (bmp.GetPixel(x, y).GetBrightness() < 0.5f)
                                ink++;
                    Assert.True(ink > 50);
                }
            }
        }

        [Fact]
        public void PreviewDrawsALogoInItsPlaceAtItsSize()
        {
            using (TestEngine.NewCompany("Preview"))
            {
                HeaderFooter hdr = new HeaderFooter();
                // logoHeight 200 with a 200×100 image gives the 400 by 200 units below, since the
                // width follows the image's 2:1 shape.
                hdr.left.Add(new HdrFtrItem() { isLogo = true, logoIndex = 0, logoHeight = 200 });
                // The shared logo slot is swapped for a black bitmap and the old image is put back
                // after drawing, so later tests see their own logo.
                object old = ReportStationary.LogoStreams[0].img;
                using (Bitmap logo = new Bitmap(200, 100))
                using (Bitmap bmp = new Bitmap(640, 880))
                {
                    using (Graphics g = Graphics.FromImage(logo))
                        g.Clear(Color.Black);
                    ReportStationary.LogoStreams[0].img = logo;
                    Control pan = new frmEditHdrFtr(hdr, "ft_edit_hdr", false).Controls.Find("panPreview", true)[0];
                    pan.Size = new Size(640, 880);
                    pan.DrawToBitmap(bmp, new Rectangle(0, 0, 640, 880));
                    ReportStationary.LogoStreams[0].img = old;
                    // 400 by 200 units at (160, 160), 0.27 pixels a unit: pixels 43 to 149 across
                    // and 43 to 96 down.
                    Assert.True(bmp.GetPixel(100, 70).GetBrightness() < 0.5f);
                    // (200, 150) lies right of pixel 149 and below 96, so it is outside the logo.
                    Assert.True(bmp.GetPixel(200, 150).GetBrightness() > 0.5f);
                }
            }
        }

        [Fact]
        public void FooterPreviewOpensScrolledToThePageBottom()
        {
            using (TestEngine.NewCompany("Preview"))
            using (frmEditHdrFtr frm = new frmEditHdrFtr(new HeaderFooter(), "ft_edit_ftr", true))
            {
                // Shown and pumped once, so the form lays out and scrolls before positions are
                // read.
                frm.Show();
                Application.DoEvents();
                Control view = frm.Controls.Find("ScrollPanal", true)[0];
                Control pan = frm.Controls.Find("panPreview", true)[0];
                // The page's bottom edge is at the bottom of the view (above a scroll bar).
                Assert.InRange(pan.Bottom, view.ClientSize.Height - 30, view.ClientSize.Height);
            }
        }
    }
}
