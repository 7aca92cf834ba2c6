/*
 * Base for every layout element. It holds the position and size read from the format (sx, sy, sw,
 * sh) and the position and size computed for output (cx, cy, cw, ch). Place turns the first set
 * into the second: it expands variables, then positions the element from the left margin, from
 * another element named by below or rel, or from a table column. It then works out an automatic
 * width and lets the subclass compute the height. ParseElementCommand reads the commands shared by
 * all elements and GetCommonSorce writes them back.
 */
using System;
using System.Linq;
using GARTEVEX;
using GARTEVEX.Core.Browsers.Printing;
using Gartevex.Browsers.Printing;

namespace Gartevex.Printing.VouPrn
{
    public class VPElement
    {
        /// <summary>
        /// Position and size as given in the format; sw and sh use -1 to mean automatic.
        /// </summary>
        public int sx;
        public int sy;
        public int sw;
        public int sh;

        /// <summary>
        /// Computed by Place and ComputeHeight on each layout pass; Cook draws from these values.
        /// </summary>
        public int cx;
        public int cy;
        public int cw;
        public int ch;

        /// <summary>
        /// Page flags. Parsing keeps only-first/except-first and only-last/except-last mutually
        /// exclusive.
        /// </summary>
        public bool onllyFirst;
        public bool exceptFirst;
        public bool onllyLast;
        public bool exceptLast;

        public VPSurface parent;

        protected bool isHiddenCol;

        public string id;
        public string below;
        public string rel;

        public int col;

        public void Place(VouPrnFormat fmt, int table, VPSurface vps, Engine.AQVars.VarContext context, IPrintSurface ps)
        {
            // Variables are expanded first so that ComputeHeight, called at the end, measures the
            // replaced text.
            ExpandVariables(context);
            cx = sx + fmt.leftMargine;
            cy = sy;
            if (below != null)
            {
                // Every element with a matching id is visited, so the last match wins. Its cy and
                // ch are read as they stand, so it must already have been placed in this pass for
                // them to be current.
                for (int i = 0; i < vps.elements.Count; i++)
                    if (vps.elements[i].id == below)
                    {
                        cy = vps.elements[i].GetBottom() + sy;
                        cx = vps.elements[i].cx + sx;
                    }
            }
            // rel is applied after below and overrides it, aligning to the other element's
            // top-left corner. For example, another element at (100, 200) with sx 10 and sy 5
            // gives (110, 205).
            if (rel != null)
            {
                for (int i = 0; i < vps.elements.Count; i++)
                    if (vps.elements[i].id == rel)
                    {
                        cy = vps.elements[i].cy + sy;
                        cx = vps.elements[i].cx + sx;
                    }
            }
            else if (col != -1 && table != -1 && table < fmt.tables.Count && col < fmt.tables[table].columns.Count)
            {
                cx = fmt.tables[table].columns[col].x + sx;
                isHiddenCol = fmt.tables[table].columns[col].isHidden;
            }
            cw = sw;
            if (sw == -1)
            {
                // A logo's width follows its image. Without a fixed height it is the image's
                // natural width. With a fixed height it keeps the aspect ratio, so sh 100 and a
                // 400x200 image give 200. With no image it is 250.
                if (this is VPImage)
                {
                    VPImage me = this as VPImage;
                    System.Drawing.Image img = ReportStationary.LogoStreams[me.logoId].img == null ? null : (System.Drawing.Image)ReportStationary.LogoStreams[me.logoId].img;
                    if (sh == -1)
                    {
                        if (img == null)
                            cw = 250;
                        else
                            cw = img.Width;
                    }
                    else
                    {
                        if  (img == null)
                            cw = 250;
                        else
                            cw = sh * img.Width / img.Height;
                    }
                }
                else if (col != -1 && table != -1 && table < fmt.tables.Count && col < fmt.tables[table].columns.Count)
                {
                    // Fills the column from the element's offset to the column's right edge.
                    cw = fmt.tables[table].columns[col].width - sx;
                }
                else
                {

                    // Fills to the right margin: width 2100, rightMargine 100 and cx 150 give
                    // 1850.
                    cw = fmt.width - fmt.rightMargine - cx;
                }
            }
            // The minimum width of 70 applies to explicit widths as well.
            if (cw < 70)
                cw = 70;
            ComputeHeight(ps);
        }

        /// <summary>
        /// Scales only the source values, truncating toward zero and keeping the -1 sentinels. The
        /// computed values change on the next Place.
        /// </summary>
        internal void Scale(double ratio)
        {
            sx = (int)(sx * ratio);
            sy = (int)(sy * ratio);
            if (sw != -1)
                sw = (int)(sw * ratio);
            if (sh != -1)
                sh = (int)(sh * ratio);
            ScaleElement(ratio);
        }

        public int GetBottom()
        {
            return cy + ch;
        }

        public VPElement()
        {
            col = -1;
            sx = 0;
            sy = 0;
            sw = -1;
            sh = -1;
            below = null;
            rel = null;
            id = null;
        }

        /// <summary>
        /// Returns true when the command is a shared one and has been applied, or false so the
        /// caller can try its own commands. An integer value that does not parse throws
        /// VPFException.
        /// </summary>
        protected bool ParseElementCommand(VPFCommandProvider cp, VPSurface vps)
        {
            switch (cp.cmd)
            {
                case "x":
                    sx = cp.GetIntArg();
                    break;
                case "y":
                    sy = cp.GetIntArg();
                    break;
                case "height":
                    sh = cp.GetIntArg();
                    break;
                case "width":
                    sw = cp.GetIntArg();
                    break;
                case "id":
                    id = cp.arg;
                    break;
                case "below":
                    below = cp.arg;
                    break;
                case "rel":
                    rel = cp.arg;
                    break;
                case "col":
                    col = cp.GetIntArg();
                    break;
                case "only-first":
                    onllyFirst = true;
                    exceptFirst = false;
                    break;
                case "except-first":
                    exceptFirst = true;
                    onllyFirst = false;
                    break;
                case "only-last":
                    onllyLast = true;
                    exceptLast = false;
                    break;
                case "except-last":
                    exceptLast = true;
                    onllyLast = false;
                    break;
                default:
                    return false;
            }
            return true;
        }


        /// <summary>
        /// Writes only values that differ from the constructor defaults, indented eight spaces with
        /// CRLF line endings. Parsing the output therefore restores the same settings.
        /// </summary>
        public string GetCommonSorce()
        {
            string str = "";
            if (sw != -1)
                str += "        width:" + sw + "\r\n";
            if (col != -1)
                str += "        col:" + col + "\r\n";
            if (sh != -1)
                str += "        height:" + sh + "\r\n";
            if (sx != 0)
                str += "        x:" + sx + "\r\n";
            if (sy != 0)
                str += "        y:" + sy + "\r\n";
            if (id != null)
                str += "        id:" + id + "\r\n";
            if (below != null)
                str += "        below:" + below + "\r\n";
            if (rel != null)
                str += "        rel:" + rel + "\r\n";
            if (onllyFirst)
                str += "        only-first\r\n";
            if (exceptFirst)
                str += "        except-first\r\n";
            if (onllyLast)
                str += "        only-last\r\n";
            if (exceptLast)
                str += "        except-last\r\n";
            return str;
        }

        public virtual void ScaleElement(double ratio)
        {
            
        }

        public virtual string GetSource(AqFont globalfont)
        {
            return "";
        }

        /// <summary>
        /// The base version leaves ch unchanged.
        /// </summary>
        public virtual void ComputeHeight(IPrintSurface ps)
        {
        }

        public virtual void Cook(CookedSurface rv, IPrintSurface ps, int yoff, VPHotspotList hotspots, bool isFirst, bool isLast, int surfaceindex, int elementindex, int tableindex, int surfaceHeight)
        {
        }

        public virtual void ExpandVariables(Engine.AQVars.VarContext context)
        {
            
        }
    }
}
