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
                Control pan = new frmEditHdrFtr(hdr, "ft_edit_hdr", false).Controls.Find("panPreview", true)[0];
                pan.Size = new Size(640, 880);
                using (Bitmap bmp = new Bitmap(640, 880))
                {
                    pan.DrawToBitmap(bmp, new Rectangle(0, 0, 640, 880));
                    // The page frame's left edge runs down the panel; the text ends at the right
                    // margin (2240 of 2400 units), near the top (160 units down).
                    Assert.True(bmp.GetPixel(0, 800).GetBrightness() < 0.5f);
                    int ink = 0;
                    for (int x = 480; x < 600; x++)
                        for (int y = 30; y < 70; y++)
                            if (bmp.GetPixel(x, y).GetBrightness() < 0.5f)
                                ink++;
                    Assert.True(ink > 50);
                }
            }
        }
    }
}
