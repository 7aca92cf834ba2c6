/*
 * Draws a logo chosen by number from ReportStationary.LogoStreams, keeping the picture's aspect
 * ratio. VPElement.Place sets the width, ComputeHeight looks up the image and derives the height,
 * and Cook emits a hotspot, the image and an optional selection rectangle. Instances come only
 * from the parsing constructor, which accepts the shared element commands and logo.
 */
using System;
using System.Windows.Forms;
using GARTEVEX;
using GARTEVEX.Core.Browsers.Printing;
using Gartevex.Browsers.Printing;

namespace Gartevex.Printing.VouPrn
{
    public class VPImage : VPElement
    {
        public int logoId;
        /// <summary>
        /// Set by ComputeHeight and drawn by Cook.
        /// </summary>
        private System.Drawing.Image img;

        private VPImage()
        {
            logoId = 0;
        }

        public override string GetSource(AqFont globalfont)
        {
            string str = "    logo\r\n    {\r\n";
            str += GetCommonSorce();
            str += "        logo:" + logoId + "\r\n";
            str += "    }\r\n";
            return str;
        }

        public override void ComputeHeight(IPrintSurface ps)
        {
            if (isHiddenCol)
            {
                ch = 0;
                return;
            }
            // Only logo numbers below 6 are looked up; any other number leaves no image.
            if (logoId < 6)
                img = ReportStationary.LogoStreams[logoId].img == null ? null : (System.Drawing.Image)ReportStationary.LogoStreams[logoId].img;
            else
                img = null;
            if (sh == -1)
            {
                // Without a fixed height, cw 300 with a 400x200 image gives 150. With no image the
                // logo is square.
                if (img == null)
                    ch = cw;
                else
                    ch = (cw * img.Height / img.Width);
            }
            else
                ch = sh;
        }

        public override void Cook(CookedSurface rv, IPrintSurface ps, int yoff, VPHotspotList hotspots, bool isFirst, bool isLast, int surfaceindex, int elementindex, int tableindex, int surfaceHeight)
        {
            if (ch == 0 || isHiddenCol)
                return;
            // Unlike boxes and text, the image is not clipped to the surface height.
            rv.Add(new CookedHotsptRect(cx, cy, cw, ch, surfaceindex, elementindex, tableindex));
            rv.Add(new CookedImage(cx, cy, cw, ch, img, HorizontalAlignment.Left));
            if (hotspots != null && hotspots.selected_surface == surfaceindex && hotspots.selected_element == elementindex && hotspots.selected_table == tableindex)
                rv.Add(new CookedSelRect(cx, cy, cw, ch));
        }

        public VPImage(int curTable, int curSurface, int curElement, VPFCommandProvider cp, VPSurface vps)
            : this()
        {
            parent = vps;
            cp.BeginElement(curElement);
            cp.Expect("{");
            while (cp.GetCommand())
            {
                if (!ParseElementCommand(cp, vps))
                    switch (cp.cmd)
                    {
                        case "}":
                            cp.EndElement();
                            return;
                        case "logo":
                            logoId = cp.GetIntArg();
                            break;
                        default:
                            cp.UnknownCommand();
                            break;
                    }
            }
            throw new Exception("Unexpected end of file while parsing text");
        }
    }
}
