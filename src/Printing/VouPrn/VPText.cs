/*
 * Prints a block of text, which may span several lines and contain variables, inside an optional
 * bordered box. The text is parsed with '|' standing for a line break, and variables are expanded
 * at the start of VPElement.Place. ComputeHeight measures the result on the print surface. Cook
 * emits it with either the element's own font, colour, gap, padding and box, or those of a named
 * style. Page flags can blank the text on first or last pages while keeping its space.
 * ignoreifblank lets empty text take no height.
 */
using System;
using System.Collections.Generic;
using GARTEVEX;
using GARTEVEX.Core;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers.Printing;
using System.Windows.Forms;
using Gartevex.Browsers.Printing;

namespace Gartevex.Printing.VouPrn
{
    public class VPText : VPElement
    {
        public string text;
        /// <summary>
        /// Filled by ExpandVariables; ComputeHeight and Cook use this rather than text.
        /// </summary>
        public string varReplacedText;
        public System.Drawing.Color color;
        public AqFont font;
        private bool isFontModified;

        public HorizontalAlignment alinment;
        public int bordergap;
        public VPBoxInfo box;
        public int padding;

        private bool ignoreifblank;

        public VPStyle style;

        /// <summary>
        /// Default gap; GetSource writes bordergap only when the value differs from it.
        /// </summary>
        static int defaultBorderGap = 5;

        public VPText()
        {
            text = "";
            color = System.Drawing.Color.Black;
            font = new AqFont("arial", 9);
            alinment = HorizontalAlignment.Left;
            ignoreifblank = false;
            bordergap = defaultBorderGap;
            padding = 0;
            style = null;
            box = new VPBoxInfo();
        }

        /// <summary>
        /// Font size, gap and padding scale with the layout; x, y, width and height are handled by
        /// VPElement.Scale.
        /// </summary>
        public override void ScaleElement(double ratio)
        {
            font.Size *= (float)ratio;
            bordergap = (int)(bordergap * ratio);
            padding = (int)(padding * ratio);
        }

        public override string GetSource(AqFont parentFont)
        {
            string str = "    text\r\n    {\r\n";
            str += GetCommonSorce();
            // Line breaks are stored as '|' so the text fits on one source line.
            str += "        text:" + text.Replace('\n', '|') + "\r\n";
            str += VouPrnFormat.GetFontSource(font, parentFont, "        ");
            str += box.GetSource("        ");
            if (ignoreifblank)
                str += "        ignoreifblank\r\n";
            if (style != null)
                str += "        style:" + style.id + "\r\n";
            if (bordergap != defaultBorderGap)
                str += "        bordergap:" + bordergap + "\r\n";
            if (padding != 0)
                str += "        padding:" + padding + "\r\n";
            if (alinment != HorizontalAlignment.Left)
                str += "        align:" + (alinment == HorizontalAlignment.Right ? "right" : "center") + "\r\n";
            if (color != System.Drawing.Color.Black)
                str += "        color:" + Util.ColorToStr(color) + "\r\n";
            str += "    }\r\n";
            return str;
        }

        public override void ExpandVariables(Engine.AQVars.VarContext context)
        {
            varReplacedText = context.ReplaceVaiables(text);
        }

        public override void ComputeHeight(IPrintSurface ps)
        {
            if (this.isHiddenCol)
            {
                ch = 0;
                return;
            }
            if (sh == -1)
            {
                if (ignoreifblank)
                {
                    // With ignoreifblank, text that is empty or only whitespace after expansion
                    // takes no height. Cook then draws nothing, and elements placed below it move
                    // up.
                    if (varReplacedText == null || varReplacedText.Trim() == "")
                    {
                        ch = 0;
                        return;
                    }
                }
                // Padding applies on both sides: with padding 4 and cw 200, the text is measured
                // 192 wide and 8 is added to its height. Empty text is measured as one space so it
                // still takes a line.
                int pad = (style == null ? padding : style.padding) * 2;
                ch = ps.GetTextHeight(string.IsNullOrEmpty(varReplacedText)?" ": varReplacedText, cw - pad, style == null ? font : style.font) + pad;
            }
            else
                ch = sh;
        }

        public override void Cook(CookedSurface rv, IPrintSurface ps, int yoff, VPHotspotList hotspots, bool isFirst, bool isLast, int surfaceindex, int elementindex, int tableindex, int surfaceHeight)
        {
            if (ch == 0 || isHiddenCol)
                return;
            int hei = ch;
            // Clipped to the surface as in VPBox; nothing is added when the top is at or past the
            // surface bottom.
            if (cy + hei > surfaceHeight)
                hei = surfaceHeight - cy;
            if (hei > 0)
            {
                rv.Add(new CookedHotsptRect(cx, cy, cw, hei, surfaceindex, elementindex, tableindex));
                // On pages the flags exclude, an empty text cell with no gap or padding is drawn
                // in the same space. The box and hotspot are kept.
                if (exceptLast && isLast ||
                    exceptFirst && isFirst ||
                    onllyFirst && !isFirst ||
                    onllyLast && !isLast
                    )
                {
                    if (this.style == null)
                        rv.Add(new CookedText(cx, cy, cw, hei, "", this.font, this.color, this.alinment, 0, 0, this.box));
                    else
                        rv.Add(new CookedText(cx, cy, cw, hei, "", this.style.font, this.style.color, this.alinment, 0, 0, this.style.box));
                }
                else
                {
                    // Alignment always comes from the element, even when a style supplies the
                    // other settings.
                    if (this.style == null)
                        rv.Add(new CookedText(cx, cy, cw, hei, varReplacedText, this.font, this.color, this.alinment, this.bordergap, this.padding, this.box));
                    else
                        rv.Add(new CookedText(cx, cy, cw, hei, varReplacedText, this.style.font, this.style.color, this.alinment, this.style.bordergap, this.style.padding, this.style.box));
                }
                if (hotspots != null && hotspots.selected_surface == surfaceindex && hotspots.selected_element == elementindex && hotspots.selected_table == tableindex)
                    rv.Add(new CookedSelRect(cx, cy, cw, hei));
            }
        }

        private VPStyle FindStyle(string id, List<VPStyle> styles)
        {
            // Returns the first style whose id matches, or null; a null style means the element's
            // own settings are used.
            foreach (VPStyle style in styles)
                if (style.id == id)
                    return style;
            return null;
        }

        public VPText(int curTable, int curSurface, int curElement, VPFCommandProvider cp, VPSurface vps, AqFont sFont, List<VPStyle> styles)
            : this()
        {
            parent = vps;
            // The font starts from the surface font's GetCopy, and the font commands below change
            // that object.
            font = sFont.GetCopy();
            cp.BeginElement(curElement);
            cp.Expect("{");
            while (cp.GetCommand())
            {
                // Common element commands are tried first, then box commands.
                if (!ParseElementCommand(cp, vps) && !box.ParseCommand(cp))
                    switch (cp.cmd)
                    {
                        case "}":
                            cp.EndElement();
                            return;
                        case "color":
                            color = Util.StrToColor(cp.arg);
                            break;
                        case "style":
                            style = FindStyle(cp.arg, styles);
                            break;
                        case "text":
                            // An empty value becomes a single space.
                            text = cp.arg.Replace('|', '\n');
                            if (text == "")
                                text = " ";
                            break;
                        case "ignoreifblank":
                            ignoreifblank = true;
                            break;
                        case "bordergap":
                            bordergap = cp.GetIntArg();
                            break;
                        case "padding":
                            padding = cp.GetIntArg();
                            break;
                        case "align":
                            // Alignment names are matched exactly, without trimming.
                            switch (cp.arg)
                            {
                                case "left":
                                    alinment = HorizontalAlignment.Left;
                                    break;
                                case "right":
                                    alinment = HorizontalAlignment.Right;
                                    break;
                                case "center":
                                    alinment = HorizontalAlignment.Center;
                                    break;
                                default:
                                    throw new VPFException("Unknown alignment '" + cp.arg + "'. Valid alignments are left, right and center.", cp);
                            }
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
                        default:
                            cp.UnknownCommand();
                            break;
                    }
            }
            throw new VPFException("Unexpected end of file while parsing text", cp);
        }

        /// <summary>
        /// Looks for {PGCOUNT} in the unexpanded text, ignoring case.
        /// </summary>
        internal bool HasPageCountVar()
        {
            return !(text.ToUpper().IndexOf("{PGCOUNT}") == -1);
        }
    }
}
