/*
 * Opens Barcode Definition (frmBarCodeDef) in a new company, lets it lay out, and draws its
 * panPreview control into a bitmap of the panel's own size. A pixel two in from the top-right
 * corner must be exactly DarkGreen. Colours are compared as ARGB values, so a named and an unnamed
 * colour of the same value match.
 */
using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Forms.BarCode;
using Xunit;

namespace Gartevex.Tests.Printing
{
    [Collection("Database")]
    public class PagePreviewTests
    {
        [Fact]
        public void BarcodeStickerPreviewIsDrawnAcrossThePanel()
        {
            using (TestEngine.NewCompany("Stickers"))
            using (frmBarCodeDef frm = new frmBarCodeDef())
            {
                frm.Show();
                Application.DoEvents();
                Control pan = frm.Controls.Find("panPreview", true)[0];
                using (Bitmap bmp = new Bitmap(pan.Width, pan.Height))
                {
                    pan.DrawToBitmap(bmp, new Rectangle(Point.Empty, pan.Size));
                    // The green desk round the page reaches the panel's right edge.
                    Assert.Equal(Color.DarkGreen.ToArgb(), bmp.GetPixel(pan.Width - 2, 2).ToArgb());
                }
            }
        }
    }
}
