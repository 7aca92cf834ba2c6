/*
 * Draws a box at draw time, moving its surface-relative y down by the surface's page offset and
 * handing the box style to the print surface as it is.
 */
using Gartevex.Browsers.Printing;

namespace Gartevex.Printing.VouPrn
{
    public class CookedBox : CookedElement
    {
        public VPBoxInfo box;

        public CookedBox(int x, int y, int w, int h, VPBoxInfo box)
            : base(x, y, w, h)
        {
            this.box = box;
        }

        public override void Draw(IPrintSurface ps, int yoff, VPHotspotList hotspots)
        {
            ps.AddBox(x, yoff + y, w, h, box);
        }
    }
}
