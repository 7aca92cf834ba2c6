using Gartevex.Browsers.Printing;

namespace Gartevex.Printing.VouPrn
{
    /// <summary>
    /// The outline of the entity selected in the format designer.
    /// </summary>
    public class CookedSelRect : CookedElement
    {
        public CookedSelRect(int x, int y, int w, int h)
            : base(x, y, w, h)
        {
        }

        public override void Draw(IPrintSurface ps, int yoff, VPHotspotList hotspots)
        {
            // The surface decides what this looks like; the PDF surface draws nothing.
            ps.SelectionRect(x, yoff + y, w, h);
        }
    }
}
