/*
 * Holds a whole voucher print format and converts it between the text command language and an
 * object tree. The constructor taking a string parses the text through a VPFCommandProvider into
 * margins, a base font, styles, special surfaces such as header and footer, and a sequence of
 * top-level surfaces and tables; afterwards it computes column positions and decides whether page
 * counting is needed. GetSource walks the same tree to rebuild the text, Scale resizes it, and
 * HideOptionalContent hides conditional columns and recomputes positions. VPBoxInfo holds border
 * and fill settings used by styles and surfaces and parses its own commands.
 */
using System.Collections.Generic;
using System;
using System.Drawing;
using Gartevex.Browsers.Printing;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers.Printing;

namespace Gartevex.Printing.VouPrn
{
    public class VPBoxInfo
    {
        /// <summary>
        /// Set by either border command; the four side flags and radious only matter for output
        /// when it is true.
        /// </summary>
        public Boolean border;

        public Boolean l_border;
        public Boolean t_border;
        public Boolean r_border;
        public Boolean b_border;
        /// <summary>
        /// Nonzero selects the rounded form in GetSource, which then ignores the side flags.
        /// </summary>
        public Int32 radious;
        public Color borderColor;
        public Color fillColor;
        public Int32 thickness;
        public VPBoxInfo()
        {
            border = false;
            l_border = t_border = r_border = b_border = false;
            radious = 0;
            thickness = 1;
            borderColor = Color.Black;
            fillColor = Color.Transparent;
        }

        /// <summary>
        /// Example: a border on the left, top and right but not the bottom gives "border:y,y,y,n";
        /// all four sides give a bare "border".
        /// </summary>
        public String GetSource(String indent)
        {
            String src = "";

            if (border == true)
            {
                if (radious == 0)
                {
                    if (l_border && t_border && r_border && b_border)
                        src += indent + "border\r\n";
                    else
                    {
                        src += indent + "border:";
                        src += (l_border == true ? "y" : "n") + ",";
                        src += (t_border == true ? "y" : "n") + ",";
                        src += (r_border == true ? "y" : "n") + ",";
                        src += (b_border == true ? "y" : "n");
                        src += "\r\n";
                    }
                }
                else
                {
                    src += indent + "round-border:" + radious + "\r\n";
                }
            }
            if (fillColor != Color.Transparent)
                src += indent + "backcolor:" + Util.ColorToStr(fillColor) + "\r\n";

            if (thickness != 1)
                src += indent + "border-thickness:" + thickness + "\r\n";

            if (borderColor != Color.Black)
                src += indent + "border-color:" + Util.ColorToStr(borderColor) + "\r\n";

            return src;
        }

        /// <summary>
        /// Returns true when the current command is one of the box keywords and has been consumed,
        /// so callers skip their own switch; any other command is left untouched and false is
        /// returned.
        /// </summary>
        public Boolean ParseCommand(VPFCommandProvider cp)
        {
            switch (cp.cmd)
            {
                case "backcolor":
                    fillColor = Util.StrToColor(cp.arg);
                    break;
                case "border":
                    {
                        border = true;
                        l_border = t_border = r_border = b_border = true;

                        // Sides are listed in the order left, top, right, bottom; only 'n' or 'N'
                        // turns a side off, anything else or a missing entry leaves it on, and
                        // entries past the fourth are ignored. Example: "y,n" removes only the
                        // top.
                        String[] args = cp.arg.Split(',');

                        for (int i = 0; i < 4 && i < args.Length; i++)
                        {
                            if (args[i] == "N" || args[i] == "n")
                                switch (i)
                                {
                                    case 0:
                                        l_border = false;
                                        break;
                                    case 1:
                                        t_border = false;
                                        break;
                                    case 2:
                                        r_border = false;
                                        break;
                                    case 3:
                                        b_border = false;
                                        break;
                                }
                        }
                    }
                    break;
                case "round-border":
                    border = true;
                    // A rounded border always has all four sides.
                    l_border = t_border = r_border = b_border = true;
                    radious = cp.GetIntArg(5);
                    break;
                case "border-thickness":
                    thickness = cp.GetIntArg();
                    break;
                case "border-color":
                    borderColor = Util.StrToColor(cp.arg);
                    break;
                default:
                     return false;
            }
            return true;
        }

    }

    public class VouPrnFormat
    {
        public Int32 width;
        public Int32 height;
        public Int32 leftMargine;
        public Int32 topMargine;
        public Int32 rightMargine;
        public Int32 bottomMargine;

        public VPSurface contHeader;
        public VPSurface header;
        public VPSurface footer;
        public VPSurface prePage;
        public VPSurface postPage;
        public List<VPSurface> surfaces;
        public List<VPStyle> styles;
        public AqFont font;
        public List<VPTable> tables;

        /// <summary>
        /// Top-level surfaces and tables in the order they appeared, mixed as objects, so GetSource
        /// can write them back in that order; body surfaces of tables are reached through their
        /// table instead.
        /// </summary>
        public List<Object> tblsurSeq;

        /// <summary>
        /// Negative surface indexes for the special surfaces keep them apart from positions in
        /// surfaces, which start at 0.
        /// </summary>
        public const Int32 HEADER_INDEX = -2;
        public const Int32 FOOTER_INDEX = -3;
        public const Int32 TITLE_INDEX = -4;
        public const Int32 TOTAL_INDEX = -5;
        public const Int32 CONT_HEADER_INDEX = -6;
        public const Int32 PRE_PAGE_INDEX = -7;
        public const Int32 POST_PAGE_INDEX = -8;
        /// <summary>
        /// Set during parsing when the header, footer or any entry in surfaces uses the page count
        /// variable.
        /// </summary>
        public Boolean NeedPageCounting;

        /// <summary>
        /// Writes only what differs from parentFont, comparing names without regard to case.
        /// </summary>
        public static String GetFontSource(AqFont font, AqFont parentFont, String indent)
        {
            String src = "";

            if (font.Name.ToLower() != parentFont.Name.ToLower())
                src += indent + "font:" + font.Name + "\r\n";
            if (font.Size != parentFont.Size)
                src += indent + "fontsize:" + font.Size + "\r\n";
            if (font.IsBold != parentFont.IsBold)
                src += indent + "bold\r\n";
            if (font.IsItalic != parentFont.IsItalic)
                src += indent + "italic\r\n";
            return src;
        }
        /// <summary>
        /// Writes the name and size unconditionally, for blocks that have no parent font to compare
        /// with.
        /// </summary>
        public static String GetFontSource(AqFont font, String indent)
        {
            String src = "";
            src += indent + "font:" + font.Name + "\r\n";
            src += indent + "fontsize:" + font.Size + "\r\n";
            if (font.IsBold)
                src += indent + "bold\r\n";
            if (font.IsItalic)
                src += indent + "italic\r\n";
            return src;

        }

        public VouPrnFormat(Int32 width, Int32 height)
        {
            this.width = width;
            this.height = height;
            surfaces = new List<VPSurface>();
            styles = new List<VPStyle>();
            tables = new List<VPTable>();
            font = new AqFont("Arial", 9);
            tblsurSeq = new List<object>();
        }
        private int curTable = -1;
        /// <summary>
        /// Top-level commands have no enclosing braces, so the loop runs until the provider has no
        /// more commands. Each nested block is parsed by the constructor of the object it creates,
        /// which reads up to its own closing brace.
        /// </summary>
        void Parse(VPFCommandProvider cp)
        {
            while (cp.GetCommand())
            {
                switch (cp.cmd)
                {
                    case "left-margin":
                        leftMargine = cp.GetIntArg();
                        break;
                    case "top-margin":
                        topMargine = cp.GetIntArg();
                        break;
                    case "bottom-margin":
                        bottomMargine = cp.GetIntArg();
                        break;
                    case "right-margin":
                        rightMargine = cp.GetIntArg();
                        break;

                    case "header":
                        // Special surfaces belong to no table, hence -1; a second block of the
                        // same kind replaces the first.
                        header = new VPSurface(false, -1, HEADER_INDEX, cp, font, styles);
                        break;
                    case "pre-page":
                        prePage = new VPSurface(false, -1, PRE_PAGE_INDEX, cp, font, styles);
                        break;
                    case "post-page":
                        postPage = new VPSurface(false, -1, POST_PAGE_INDEX, cp, font, styles);
                        break;
                    case "contheader":
                    case "cont-header":
                        contHeader = new VPSurface(false, -1, CONT_HEADER_INDEX, cp, font, styles);
                        break;
                    case "footer":
                        footer = new VPSurface(false, -1, FOOTER_INDEX, cp, font, styles);
                        break;
                    case "surface":
                        surfaces.Add(new VPSurface(false, -1, surfaces.Count, cp, font, styles));
                        // surfaces.Count is read before Add, so the new surface's index equals its
                        // position in the list.
                        tblsurSeq.Add(surfaces[surfaces.Count - 1]);
                        break;

                    case "style":
                        styles.Add(new VPStyle(cp));
                        break;

                    case "spring":
                        surfaces.Add(new VPSurface(true, -1, surfaces.Count, cp, font, styles));
                        tblsurSeq.Add(surfaces[surfaces.Count - 1]);
                        break;
                    case "table":
                        // The table adds its body surfaces to surfaces itself; only the table goes
                        // into tblsurSeq.
                        tables.Add(new VPTable(surfaces, tables.Count, cp, font, styles));
                        tblsurSeq.Add(tables[tables.Count-1]);
                        break;
                    case "font":
                        font.Name = cp.arg;
                        break;
                    case "fontsize":
                        font.Size = cp.GetFloatArg();
                        break;
                    default:
                        cp.UnknownCommand();
                        break;
                }
            }
            // Column offsets are computed only now that all margins are known, against the width
            // between the left and right margins. Example: width 850 with margins 50 and 50 gives
            // 750.
            for (int i = 0; i < tables.Count; i++)
                tables[i].ComputeColumnOffsets(leftMargine, width - leftMargine - rightMargine);

            // contHeader, prePage, postPage and table titles and totals are not part of this
            // check.
            if (header != null && header.HasPageCountVar())
                NeedPageCounting = true;
            if (footer != null && footer.HasPageCountVar())
                NeedPageCounting = true;
            for(int i=0;i<surfaces.Count;i++)
            {
                if (surfaces[i].HasPageCountVar())
                {
                    NeedPageCounting = true;
                    break;
                }
            }
            
        }

        
        /// <summary>
        /// lineIds is read from the provider after Parse has finished with it.
        /// </summary>
        public VouPrnFormat(Int32 width, Int32 height, String str) : this (width,height)
        {
            NeedPageCounting = false;
            VPFCommandProvider cp = new VPFCommandProvider(str);
            Parse(cp);
            lineIds = cp.lineIds;
        }

        /// <summary>
        /// Writes sections in a fixed order: margins, base font, styles, pre-page, post-page,
        /// header, cont-header, then tables and surfaces in parsed order, and footer last; nested
        /// blocks list their fonts as differences from the base font.
        /// </summary>
        public String GetSource()
        {
            String src = "";
            src += "left-margin:" + leftMargine + "\r\n";
            src += "top-margin:" + topMargine + "\r\n";
            src += "bottom-margin:" + bottomMargine + "\r\n";
            src += "right-margin:" + rightMargine + "\r\n";

            src += "\r\n";
            src += "font:" + font.Name + "\r\n";
            src += "fontsize:" + font.Size + "\r\n";
            src += "\r\n";

            for (int i = 0; i < styles.Count; i++)
                src += styles[i].GetSource();

            if (prePage != null)
                src += prePage.GetSource("pre-page", font);
             if (postPage != null)
                src += postPage.GetSource("post-page", font);
            if (header != null)
                src += header.GetSource("header", font);
             if (contHeader != null)
                src += contHeader.GetSource("cont-header", font);

            // tblsurSeq, not surfaces, drives this loop so that table body surfaces are written
            // only inside their table.
            for (int i = 0; i < tblsurSeq.Count; i++)
            {
                if (tblsurSeq[i] is VPTable)
                    src += ((VPTable)tblsurSeq[i]).GetSource(surfaces, font);
                else if (tblsurSeq[i] is VPSurface)
                    src += ((VPSurface)tblsurSeq[i]).GetSource("surface", font);
            }

            if (footer != null)
                src += footer.GetSource("footer", font);
            return src;
        }

        /// <summary>
        /// Scaled values are truncated toward zero. Column offsets are not recomputed.
        /// </summary>
        internal void Scale(double ratio)
        {
            // Page width and height are left as they are; only margins and contents are scaled.
            leftMargine = (int)(leftMargine * ratio);
            topMargine = (int)(topMargine * ratio);
            rightMargine = (int)(rightMargine * ratio);
            bottomMargine = (int)(bottomMargine * ratio);
            if (header != null)
                header.Scale(ratio);
            if (footer != null)
                footer.Scale(ratio);
            if (contHeader != null)
                contHeader.Scale(ratio);
            if (prePage != null)
                prePage.Scale(ratio);
            if (postPage != null)
                postPage.Scale(ratio);
            for (int i = 0; i < styles.Count; i++)
                styles[i].Scale(ratio);
            for (int i = 0; i < surfaces.Count; i++)
                surfaces[i].Scale(ratio);
            for (int i = 0; i < tables.Count; i++)
                tables[i].Scale(ratio);
        }
        /// <summary>
        /// Filled from the provider after parsing; GetFirstLineForSelectedEntity treats each
        /// position as a line and its table, surface and element fields as the entity that line
        /// belongs to.
        /// </summary>
        public List<ElementId> lineIds;
        /// <summary>
        /// Returns the position of the first entry matching the selected table, surface and
        /// element, or 0 when nothing matches, so the caller lands on the first line.
        /// </summary>
        internal int GetFirstLineForSelectedEntity(VPHotspotList hotspots)
        {
            for (int i = 0; i < lineIds.Count; i++)
            {
                if (hotspots.selected_table == lineIds[i].table &&
                    hotspots.selected_surface == lineIds[i].surface &&
                    hotspots.selected_element == lineIds[i].element)
                    return i;
            }
            return 0;
        }

        /// <summary>
        /// A column with a non-empty condition is hidden when vars lacks that key or maps it to an
        /// empty string; columns are never unhidden here. Example: condition "showqty" with vars
        /// {"showqty": ""} hides the column.
        /// </summary>
        internal void HideOptionalContent(Dictionary<String, String> vars)
        {
            foreach (VPTable t in tables)
            {
                for (int j = 0; j < t.columns.Count; j++)
                {
                    if (!String.IsNullOrEmpty(t.columns[j].condition))
                        if (!vars.ContainsKey(t.columns[j].condition) || vars[t.columns[j].condition] == "")
                            t.columns[j].isHidden = true;
                }
            }

            // Positions are recomputed so the hidden columns take no horizontal space.
            for (int i = 0; i < tables.Count; i++)
                tables[i].ComputeColumnOffsets(leftMargine, width - leftMargine - rightMargine);
        }
    }
}
