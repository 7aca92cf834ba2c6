/*
 * Keeps a list of rectangular hit areas, each tied to a surface, element and table index, and
 * answers which one a point falls in. SetOrigin sets an offset that Add adds to each new
 * rectangle's position, so the origin must be set before the matching Add calls. WhereAmI first
 * checks the move corner and right-edge grip of the selected element, then falls back to a plain
 * hit test. Both hit tests scan from the last added rectangle back, so later ones win where
 * rectangles overlap, and all edges count as inside.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.Printing.VouPrn
{
    public class VPHotspot
    {
        public int surface_index;
        public int element_index;
        public int table_index;
        public int x;
        public int y;
        public int width;
        public int height;
    }

    public class VPHotspotList
    {
        /// <summary>
        /// Added to x and y only when Add runs; a later SetOrigin does not move hotspots already in
        /// the list.
        /// </summary>
        public int xoffset;
        public int yoffset;

        List<VPHotspot> list;
        public VPHotspotList()
        {
            list = new List<VPHotspot>();
        }

        public void SetOrigin(int xoffset, int yoffset)
        {
            this.xoffset = xoffset;
            this.yoffset = yoffset;
        }
        /// <summary>
        /// Empties the list but leaves the origin and the selected indices as they are.
        /// </summary>
        internal void Clear()
        {
            list.Clear();
        }
        public void Add(int surface_index, int element_index, int table_index, int x, int y, int width, int height)
        {
            VPHotspot h = new VPHotspot();
            h.surface_index = surface_index;
            h.element_index = element_index;
            h.table_index = table_index;
            h.x = x + xoffset;
            h.y = y + yoffset;
            h.width = width;
            h.height = height;
            list.Add(h);
        }
        /// <summary>
        /// A selected_element of -1 turns off the move and width checks in WhereAmI; the table is
        /// not used in those checks.
        /// </summary>
        public int selected_surface = -1;
        public int selected_element = -1;
        public int selected_table = -1;
        public VPrnMousePos WhereAmI(int x, int y, out int surface, out int element, out int table)
        {
            surface = -1;
            element = -1;
            table = -1;
            int i;

            // A grip on the selected element takes priority over any plain hit, even one on a
            // rectangle added later.
            if (this.selected_element != -1)
            {
                for (i = list.Count - 1; i >= 0; i--)
                {
                    if (list[i].surface_index == this.selected_surface
                        && list[i].element_index == this.selected_element)
                    {
                        // The move handle is a 21 by 21 pixel square at the top-left corner, since
                        // both bounds are inclusive.
                        if (x >= list[i].x && x <= list[i].x + 20
                            && y >= list[i].y && y <= list[i].y + 20)
                            return VPrnMousePos.selected_move;
                        // No y test here, so a point in the 5-pixel band around the right edge
                        // counts at any height: with x 100 and width 50, x from 148 to 152 returns
                        // selected_width.
                        if (x >= list[i].x + list[i].width - 2 && x <= list[i].x + list[i].width + 2)
                            return VPrnMousePos.selected_width;
                    }
                }
            }

            // The out values stay -1 unless a rectangle is hit.
            for (i = list.Count - 1; i >= 0; i--)
            {
                if (x >= list[i].x && x <= list[i].x + list[i].width
                    && y >= list[i].y && y <= list[i].y + list[i].height)
                {
                    surface = list[i].surface_index;
                    element = list[i].element_index;
                    table = list[i].table_index;
                    return VPrnMousePos.hotspot;
                }
            }
            return VPrnMousePos.none;
        }

        /// <summary>
        /// Same hit test as the second part of WhereAmI, without the selection grips.
        /// </summary>
        internal bool GetSurfaceAt(int x, int y, out int surface, out int element, out int table)
        {
            surface = -1;
            element = -1;
            table = -1;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (x >= list[i].x && x <= list[i].x + list[i].width
                    && y >= list[i].y && y <= list[i].y + list[i].height)
                {
                    surface = list[i].surface_index;
                    element = list[i].element_index;
                    table = list[i].table_index;
                    return true;
                }
            }
            return false;
        }
    }
}
