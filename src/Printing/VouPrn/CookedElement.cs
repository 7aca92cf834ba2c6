using Gartevex.Browsers.Printing;

namespace Gartevex.Printing.VouPrn
{
    /// <summary>
    /// One laid-out piece of a cooked surface. x is on the page, y is from the top of the surface;
    /// Draw gets the page y of that top.
    /// </summary>
    public abstract class CookedElement
    {
        /// <summary>
        /// Place and size in document units. y becomes a page y only when Draw adds yoff.
        /// </summary>
        public int x;
        public int y;
        public int w;
        public int h;

        protected CookedElement(int x, int y, int w, int h)
        {
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
        }

        /// <summary>
        /// hotspots may be null; only the hotspot element uses it.
        /// </summary>
        public abstract void Draw(IPrintSurface ps, int yoff, VPHotspotList hotspots);
    }
}
