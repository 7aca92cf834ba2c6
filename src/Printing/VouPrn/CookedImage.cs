/*
 * Holds a logo with its rectangle and alignment; at draw time it moves the rectangle from
 * surface-relative y to page y and hands both the rectangle and the alignment to the print
 * surface.
 */
using System.Drawing;
using System.Windows.Forms;
using Gartevex.Browsers.Printing;

namespace Gartevex.Printing.VouPrn
{
    /// <summary>
    /// A logo; a missing image draws nothing.
    /// </summary>
    public class CookedImage : CookedElement
    {
        public Image img;
        public HorizontalAlignment alignment;

        public CookedImage(int x, int y, int w, int h, Image img, HorizontalAlignment alignment)
            : base(x, y, w, h)
        {
            this.img = img;
            this.alignment = alignment;
        }

        public override void Draw(IPrintSurface ps, int yoff, VPHotspotList hotspots)
        {
            // The null check means a missing image never reaches the surface at all.
            if (img != null)
                ps.AddImage(img, new Rectangle(x, yoff + y, w, h), alignment);
        }
    }
}
