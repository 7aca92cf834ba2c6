/*
 * Draws a rectangular box in a voucher print layout. The box is read from a brace-delimited block,
 * and GetSource writes it back in the same form. After VPElement.Place sets cx, cy and cw and
 * calls ComputeHeight, Cook clips the box to the surface height. It then adds a hotspot, the box
 * and, when the element is selected, a selection rectangle. A style that was found during parsing
 * replaces the element's own box settings when drawing.
 */
using System.Collections.Generic;
using GARTEVEX;
using GARTEVEX.Core;
using GARTEVEX.Core.Browsers.Printing;
using System.Windows.Forms;
using Gartevex.Browsers.Printing;

namespace Gartevex.Printing.VouPrn
{
    public class VPBox : VPElement
    {
        public VPBoxInfo box;
        public VPStyle style;
        public VPBox()
        {
            style = null;
            // The border starts switched on. Box commands in the block are then applied to this
            // same object by box.ParseCommand.
            box = new VPBoxInfo();
            box.border = true;
        }
        /// <summary>
        /// Nothing to do here: VPElement.Scale already scales x, y, width and height, and the box
        /// has no other sizes.
        /// </summary>
        public override void ScaleElement(double ratio)
        {
        }
        public override string GetSource(AqFont parentFont)
        {
            string str = "    box\r\n    {\r\n";
            str += GetCommonSorce();
            str += box.GetSource("        ");
            // A style name that matched nothing while parsing left style null, so no style line is
            // written back.
            if (style != null )
                str += "        style:" + style.id + "\r\n";
            str += "    }\r\n";
            return str;
        }
        public override void ComputeHeight(IPrintSurface ps)
        {
            // An unset height (-1) falls back to a fixed 300.
            if (sh == -1)
                ch = 300;
            else
                ch = sh;
        }
        public override void Cook(CookedSurface rv, IPrintSurface ps, int yoff, VPHotspotList hotspots, bool isFirst, bool isLast, int surfaceindex, int elementindex, int tableindex, int surfaceHeight)
        {
            if (ch == 0 || isHiddenCol)
                return;
            int hei = ch;
            // Clip to the surface: with cy 900, ch 300 and surfaceHeight 1000 the box is drawn 100
            // high. When cy is at or past surfaceHeight, hei is not positive and nothing is added.
            if (cy + hei > surfaceHeight)
                hei = surfaceHeight - cy;
            if (hei > 0)
            {
                rv.Add(new CookedHotsptRect(cx, cy, cw, hei, surfaceindex, elementindex, tableindex));
                if (this.style == null)
                    rv.Add(new CookedBox(cx, cy, cw, hei, this.box));
                else
                    rv.Add(new CookedBox(cx, cy, cw, hei, this.style.box));
                if (hotspots != null && hotspots.selected_surface == surfaceindex && hotspots.selected_element == elementindex && hotspots.selected_table == tableindex)
                    rv.Add(new CookedSelRect(cx, cy, cw, hei));
            }
        }
        /// <summary>
        /// Returns the first style whose id matches, or null when none does.
        /// </summary>
        private VPStyle FindStyle(string id, List<VPStyle> styles)
        {
            foreach (VPStyle style in styles)
                if (style.id == id)
                    return style;
            return null;
        }
        public VPBox(int curTable, int curSurface, int curElement, VPFCommandProvider cp, VPSurface vps, AqFont sFont, List<VPStyle> styles)
            : this()
        {
            parent = vps;
            cp.BeginElement(curElement);
            cp.Expect("{");
            while (cp.GetCommand())
            {
                // Common element commands are tried first, then box commands. Only commands that
                // neither of them handles reach the switch.
                if (!ParseElementCommand(cp, vps) && !box.ParseCommand(cp))
                    switch (cp.cmd)
                    {
                        case "}":
                            cp.EndElement();
                            return;
                        case "style":
                            style = FindStyle(cp.arg, styles);
                            break;
                        default:
                            cp.UnknownCommand();
                            break;
                    }
            }
            throw new VPFException("Unexpected end of file while parsing text", cp);
        }

    }
}
