/*
 * Describes one printable band of a voucher layout: a list of text, box and image elements plus
 * height rules, font, border box and a repeat type. The parsing constructor builds it from a
 * command block; Scale resizes it; ComputeSizes places each element and reports the band height;
 * GetHeight reports the height from the elements' current bottoms; Cook turns it into a
 * CookedSurface with hotspot and selection rectangles; GetSource writes it back as text. A spring
 * surface holds no block and GetHeight gives it zero height.
 */
using System;
using System.Collections.Generic;
using Gartevex.Browsers.Printing;
using System.Drawing;
using GARTEVEX.Core.Browsers.Printing;

namespace Gartevex.Printing.VouPrn
{
    public class VPSurface
    {
        public List<VPElement> elements;
        /// <summary>
        /// -1 means no fixed height, so the height comes from the elements' bottoms.
        /// </summary>
        Int32 height;
        /// <summary>
        /// Added on top of either the fixed or the computed height.
        /// </summary>
        public Int32 extraheight;
        /// <summary>
        /// -1 means no cap on the computed height; a fixed height ignores it.
        /// </summary>
        Int32 maxheight;

        public VPSurfaceRepeat repeattype;
        public VPRepeatFilter repeatfilter;
        public List<String> exclAcc;
        public Int32 table;
        /// <summary>
        /// Set for spring surfaces, which parse nothing, cook to an empty surface flagged as a
        /// spring and report zero height.
        /// </summary>
        public Boolean isSpling;
        public AqFont font;
        Boolean isFontModified;
        public Boolean isHidden;
        public VPBoxInfo box;

        private VPSurface()
        {
            elements = new List<VPElement>();
            height = -1;
            extraheight = 0;
            maxheight = -1;
            repeattype = VPSurfaceRepeat.none;
            repeatfilter = new VPRepeatFilter();
            exclAcc = new List<String>();
            font = new AqFont("Arial", 9);
            box = new VPBoxInfo();
        }

        /// <summary>
        /// Only values that are set are scaled: the -1 markers for height and maxheight stay -1,
        /// and each element scales itself.
        /// </summary>
        internal void Scale(double ratio)
        {
            if (this.height != -1)
                this.height = (int)(this.height * ratio);
            if (extraheight > 0)
                extraheight = (int)(extraheight * ratio);
            if (maxheight != -1)
                maxheight = (int)(maxheight * ratio);
            for (int i = 0; i < elements.Count; i++)
                elements[i].Scale(ratio);
        }

        /// <summary>
        /// curSurface is either a position in the format's surface list or one of the negative
        /// constants such as HEADER_INDEX; it is handed to BeginSurface and to every element parsed
        /// here.
        /// </summary>
        public VPSurface(Boolean isSpling, Int32 curTable, Int32 curSurface, VPFCommandProvider cp, AqFont sFont, List<VPStyle> styles) : this()
        {
            // Font commands in the block change the object returned by GetCopy, not sFont, and
            // that object is the one passed to elements parsed here.
            this.font = sFont.GetCopy();
            this.isSpling = isSpling;
            table = curTable;
            // A spring has no block of its own, so nothing is read from the provider.
            if (isSpling == true)
                return;
            cp.BeginSurface(curSurface);

            cp.Expect("{");
            while (cp.GetCommand())
            {
                // Box keywords are tried before the switch, so they never reach the
                // unknown-command branch.
                if (this.box.ParseCommand(cp))
                    continue;

                switch (cp.cmd)
                {
                    case "}":
                        cp.EndSurface();
                        return;

                    case "hide":
                        isHidden = true;
                        break;

                    case "font":
                        font.Name = cp.arg;
                        isFontModified = true;
                        break;
                    case "fontsize":
                        font.Size = cp.GetFloatArg();
                        isFontModified = true;
                        break;
                    case "bold":
                        font.IsBold = true;
                        isFontModified = true;
                        break;
                    case "italic":
                        font.IsItalic = true;
                        isFontModified = true;
                        break;

                    case "maxheight":
                        maxheight = cp.GetIntArg();
                        break;

                    case "extraheight":
                        extraheight = cp.GetIntArg();
                        break;

                    case "height":
                        height = cp.GetIntArg();
                        break;
                    case "text":
                        // Each element receives its position in the list as its element index, the
                        // same index Cook later passes for it.
                        elements.Add(new VPText(curTable, curSurface, elements.Count, cp, this,font, styles));
                        break;
                    case "box":
                        elements.Add(new VPBox(curTable, curSurface, elements.Count, cp, this, font, styles));
                        break;
                    case "logo":
                        elements.Add(new VPImage(curTable, curSurface, elements.Count, cp, this));
                        break;
                    case "exclacc":
                        exclAcc.Add(cp.arg);
                        break;
                    case "filter":
                        repeatfilter = new VPRepeatFilter(cp);
                        break;
                    case "repeat":
                        // The accepted names match the VPSurfaceRepeat member names, which is what
                        // lets GetSource write repeattype back with its default string form.
                        switch (cp.arg)
                        {
                            case "gtritems":
                                this.repeattype = VPSurfaceRepeat.gtritems;
                                break;
                            case "accounts":
                                this.repeattype = VPSurfaceRepeat.accounts;
                                break;
                            case "accounts_dr":
                                this.repeattype = VPSurfaceRepeat.accounts_dr;
                                break;
                            case "accounts_cr":
                                this.repeattype = VPSurfaceRepeat.accounts_cr;
                                break;
                            case "items":
                                this.repeattype = VPSurfaceRepeat.items;
                                break;
                            case "taxes":
                                this.repeattype = VPSurfaceRepeat.taxes;
                                break;
                            case "sundries":
                                this.repeattype = VPSurfaceRepeat.sundries;
                                break;
                            case "distr_sundries":
                                this.repeattype = VPSurfaceRepeat.distr_sundries;
                                break;
                            case "non_distr_sundries":
                                this.repeattype = VPSurfaceRepeat.non_distr_sundries;
                                break;
                            case "taxes_and_sundries":
                                this.repeattype = VPSurfaceRepeat.taxes_and_sundries;
                                break;
                            case "all":
                                this.repeattype = VPSurfaceRepeat.all;
                                break;
                            case "all_dr":
                                this.repeattype = VPSurfaceRepeat.all_dr;
                                break;
                            case "all_cr":
                                this.repeattype = VPSurfaceRepeat.all_cr;
                                break;
                            case "taxdetails":
                                this.repeattype = VPSurfaceRepeat.taxdetails;
                                break;
                            default:
                                throw (new VPFException("Unknown repeat type '" + cp.arg + "'. Valid repeat types are accounts, items, taxes, sundries, taxdetails and all.", cp));
                        }
                        break;

                    default:
                        cp.UnknownCommand();
                        break;
                }
            }
            throw new VPFException("Unexpected end of file while parsing text", cp);

        }

        /// <summary>
        /// Uses the elements' bottoms as they are now, without placing them again. Example with no
        /// fixed height: element bottoms 12 and 48 give 48, maxheight 40 caps it to 40, and
        /// extraheight 10 makes 50; with no elements the floor of 30 applies.
        /// </summary>
        internal int GetHeight(IPrintSurface ps)
        {
            if (isSpling == true)
                return 0;

            if (height == -1)
            {

                // compute the preferred size.
                Int32 preferredHeight = 0;
                for (Int32 i = 0; i < elements.Count; i++)
                {
                    Int32 size = elements[i].GetBottom();
                    if (size > preferredHeight)
                        preferredHeight = size;
                }
                // The floor of 30 is applied before the cap, so a maxheight below 30 still wins.
                if (preferredHeight < 30) preferredHeight = 30;
                if (maxheight != -1 && preferredHeight > maxheight)
                    preferredHeight = maxheight;
                return preferredHeight + extraheight;
            }
            else
            {
                return height + extraheight;
            }
        }

        /// <summary>
        /// yoffset, the first/last flags and the indexes are passed through to each element;
        /// hotspots may be null, in which case no selection rectangle is added.
        /// </summary>
        internal CookedSurface Cook(Int32 yoffset, Int32 width, Int32 height, IPrintSurface ps, VPHotspotList hotspots, Boolean isFirst, Boolean isLast,
            Int32 surfaceindex, Int32 tableindex, VouPrnFormat fmt)
        {

            CookedSurface result = new CookedSurface(this, tableindex, TableBorders.none);
            result.height = height;

            // The height stored on the result comes from GetHeight, while the hotspot and
            // selection rectangles below use the height argument.
            result.height = GetHeight(ps);

            if (isSpling)
            {
                result.isSpring = true;
                return result;
            }
            else
                result.Add(new CookedHotsptRect(0, 0, width, height, surfaceindex, -1, tableindex));

            for (Int32 i = 0; i < elements.Count; i++)
            {
                elements[i].Cook(result, ps, yoffset, hotspots, isFirst, isLast, surfaceindex, i, tableindex,height);
            }
            // The selection outline is added after the elements, so it is last in the result's
            // list.
            if (hotspots != null && hotspots.selected_surface == surfaceindex && hotspots.selected_element == -1 && hotspots.selected_table == tableindex)
                result.Add(new CookedSelRect(0, 0, width, height));

            return result;
        }

        /// <summary>
        /// Emits only settings that differ from the defaults of the private constructor, and the
        /// font only where it differs from parentFont; elements are written with this surface's
        /// font as their parent so they too list only their differences.
        /// </summary>
        public String GetSource(String tag, AqFont parentFont)
        {
            // A spring is written as a bare keyword, matching the block-less spring the parser
            // builds.
            if (isSpling == true)
                return "spring\r\n";

            String src = "\r\n" + tag + "\r\n";
            src += "{\r\n";

            if (height != -1)
                src += "    height:" + height + "\r\n";
            if (extraheight > 0)
                src += "    extraheight:" + extraheight + "\r\n";
            if (maxheight != -1)
                src += "    maxheight:" + maxheight + "\r\n";
            if (isHidden)
                src += "    hide\r\n";

            if (repeatfilter != null)
                src += repeatfilter.GetSource("    ");

            if (repeattype != VPSurfaceRepeat.none)
                src += "    repeat:" + repeattype + "\r\n";

            for (Int32 i = 0; i < exclAcc.Count; i++)
                src += "    exclacc:" + exclAcc[i] + "\r\n";

            src += box.GetSource("    ");

            src += VouPrnFormat.GetFontSource(font,parentFont, "    ");


            for (Int32 i = 0; i < elements.Count; i++)
                src += elements[i].GetSource(font);

            src += "}\r\n";

            return src;

        }

        /// <summary>
        /// Unlike GetHeight, each element is placed first, there is no maxheight cap and springs
        /// are not treated specially; the floor of 30 comes from the starting value. Example:
        /// bottoms 20 and 25 with no fixed height and extraheight 5 give 35.
        /// </summary>
        internal Int32 ComputeSizes(IPrintSurface ps, Gartevex.Engine.AQVars.VarContext context, VouPrnFormat fmt)
        {
            // compute the preferred size.
            Int32 preferredHeight = 30;
            for (Int32 i = 0; i < elements.Count; i++)
            {
                elements[i].Place(fmt, table, this, context, ps);

                Int32 size = elements[i].GetBottom();
                if (size > preferredHeight)
                    preferredHeight = size;
            }
            return (height == -1 ? preferredHeight : height) + extraheight;
        }

        /// <summary>
        /// Only text elements are asked; boxes and images are skipped.
        /// </summary>
        internal Boolean HasPageCountVar()
        {
            foreach (VPElement e in elements)
                if (e is VPText && ((VPText)e).HasPageCountVar())
                    return true;
            return false;
        }
    }
}
