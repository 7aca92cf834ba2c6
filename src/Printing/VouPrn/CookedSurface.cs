using System.Collections.Generic;
using Gartevex.Browsers.Printing;

namespace Gartevex.Printing.VouPrn
{
    /// <summary>
    /// A surface laid out for one printing: its height and the cooked elements in drawing order.
    /// A spring has no elements; the printer stretches it over the room left on the page.
    /// </summary>
    public class CookedSurface
    {
        public VPSurface surface;
        public int tableindex;
        public TableBorders borders;
        public int height;
        /// <summary>
        /// Set during cooking. The printer then sets height to the room the spring takes.
        /// </summary>
        public bool isSpring;
        public List<CookedElement> elements;

        public CookedSurface(VPSurface surface, int tableindex, TableBorders borders)
        {
            this.surface = surface;
            this.tableindex = tableindex;
            this.borders = borders;
            elements = new List<CookedElement>();
        }

        public void Add(CookedElement e)
        {
            elements.Add(e);
        }

        /// <summary>
        /// The surface's own box (border, back colour) spans x1..x2 under the elements.
        /// </summary>
        public void Draw(IPrintSurface ps, int x1, int x2, int yoff, VPHotspotList hotspots)
        {
            // A spring draws nothing; its height only moves down the rows after it.
            if (isSpring)
                return;
            VPBoxInfo box = surface == null ? null : surface.box;
            if (box != null && (box.border || box.fillColor != System.Drawing.Color.Transparent))
                ps.AddBox(x1, yoff, x2 - x1, height, box);
            for (int i = 0; i < elements.Count; i++)
                elements[i].Draw(ps, yoff, hotspots);
        }
    }
}
