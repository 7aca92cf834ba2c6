using Gartevex.Browsers.Printing;

namespace Gartevex.Printing.VouPrn
{
    /// <summary>
    /// Draws nothing; it registers the rectangle with the designer's hotspot list, when there is
    /// one, so a click can find the surface, element and table.
    /// </summary>
    public class CookedHotsptRect : CookedElement
    {
        /// <summary>
        /// Indexes as the designer uses them; tableindex is -1 for a row outside any table.
        /// </summary>
        public int surfaceindex;
        public int elementindex;
        public int tableindex;

        public CookedHotsptRect(int x, int y, int w, int h, int surfaceindex, int elementindex, int tableindex)
            : base(x, y, w, h)
        {
            this.surfaceindex = surfaceindex;
            this.elementindex = elementindex;
            this.tableindex = tableindex;
        }

        public override void Draw(IPrintSurface ps, int yoff, VPHotspotList hotspots)
        {
            // With no hotspot list this element leaves no trace at all.
            if (hotspots != null)
                hotspots.Add(surfaceindex, elementindex, tableindex, x, yoff + y, w, h);
        }
    }
}
