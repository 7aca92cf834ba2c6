/*
 * Describes a table in a voucher layout: column widths with optional show conditions, title and
 * total surfaces, font, horizontal offset and line options. The parsing constructor appends the
 * table's body surfaces to the format's shared surface list tagged with the table id, while titles
 * and totals stay on the table itself. ComputeColumnOffsets turns widths into x positions, which
 * change only when it runs; GetSource collects the body surfaces back from the shared list by
 * table id.
 */
using System;
using System.Collections.Generic;
using Gartevex.Browsers.Printing;
using GARTEVEX.Core.Browsers.Printing;

namespace Gartevex.Printing.VouPrn
{
    public class VPTableCol
    {
        /// <summary>
        /// Left edge of the column, written by ComputeColumnOffsets; Scale leaves it alone.
        /// </summary>
        public Int32 x;
        public Int32 width;
        public Boolean isHidden;
        /// <summary>
        /// Name of a variable the column depends on; when null, HideOptionalContent never hides the
        /// column.
        /// </summary>
        public String condition;

        

        public VPTableCol(Int32 width)
        {
            condition = null;
            this.width = width;
        }

        internal void Scale(double ratio)
        {
            width = (int)(width * ratio);
        }
    }
    
    public class VPTable
    {
        public List<VPTableCol> columns;
        public VPSurface titles;
        public VPSurface totals;
        TableType type;
        public AqFont font;
        Boolean isFontModified;
        public Int32 xOffset; // offset from the left margin
        /// <summary>
        /// Gap between adjacent visible columns; half of it sits before the first column and after
        /// the last.
        /// </summary>
        public Int32 cellmargine;
        /// <summary>
        /// Horizontal extent of the table's horizontal lines, set by ComputeColumnOffsets.
        /// </summary>
        public Int32 hrLineX1;
        public Int32 hrLineX2;
        /// <summary>
        /// Position of this table in the format's table list, used to pick its body surfaces out of
        /// the shared surface list.
        /// </summary>
        public Int32 id;
        public Boolean noHrzLines;
        public Boolean noVertLines;
        public Boolean fitwidth;

        private VPTable()
        {
            font = new AqFont("arial", 9);
            type = TableType.none;
        }



        /// <summary>
        /// totalwidth is the printable width between the margins. With fitwidth, the widths are
        /// first rescaled in place so visible columns and their gaps fill it, so a later call
        /// starts from the already fitted widths.
        /// </summary>
        public void ComputeColumnOffsets(Int32 leftMargine, Int32 totalwidth)
        {
            if (fitwidth)
            {
                Int32 reqWidth = 0;
                Int32 visCols = 0;
                for (int i = 0; i < columns.Count; i++)
                {
                    if (!columns[i].isHidden)
                    {
                        reqWidth += columns[i].width;
                        visCols++;
                    }
                }
                // One cellmargine per visible column is reserved before rescaling. Example: widths
                // 100 and 300, cellmargine 20, totalwidth 840 leave 800 to share, so the columns
                // become 200 and 600.
                totalwidth -= (visCols * cellmargine);
                for (int i = 0; i < columns.Count; i++)
                {
                    // The product is taken in double and truncated before the integer division, so
                    // each width rounds down.
                    columns[i].width = (int)((double)columns[i].width * (double)totalwidth) / reqWidth;
                }
            }

            // Continuing the example with leftMargine 50 and xOffset 0: columns start at 60 and
            // 280, x ends at 900, and the line runs from 50 to 890.
            Int32 x = xOffset + leftMargine + cellmargine / 2;
            for (int i = 0; i < columns.Count; i++)
            {
                columns[i].x = x;
                // A hidden column gets the current x but takes no width, so the next visible
                // column starts at the same place.
                if (!columns[i].isHidden)
                    x += columns[i].width + cellmargine;
            }
            hrLineX1 = leftMargine + xOffset;
            hrLineX2 = x - cellmargine / 2;
        }

        /// <summary>
        /// Body surfaces are added to the shared list with surfaces.Count as their index and
        /// curTable as their table, so surface indexes are global across tables and top-level
        /// surfaces.
        /// </summary>
        public VPTable(List<VPSurface> surfaces, Int32 curTable, VPFCommandProvider cp, AqFont sFont, List<VPStyle> styles) : this()
        {
            this.columns = new List<VPTableCol>();
            this.font = sFont.GetCopy();
            this.id = curTable;
            xOffset = 0;
            cellmargine = 20;
            this.noHrzLines = false;
            this.noVertLines = false;
            this.fitwidth = false;
            titles = null;
            totals = null;

            cp.BeginTable(curTable);
            cp.Expect("{");
            while (cp.GetCommand())
            {
                switch (cp.cmd)
                {
                    case "type":
                        // Only hsntax is recognised, case-insensitively; any other value leaves
                        // the type unchanged.
                        switch (cp.arg.ToLower())
                        {
                            case "hsntax":
                                type = TableType.hsntax;
                                break;
                        }
                        break;
                    case "fitwidth":
                        this.fitwidth = true;
                        break;
                    case "surface":
                        surfaces.Add(new VPSurface(false, curTable, surfaces.Count, cp, font, styles));
                        break;
                    case "spring":
                        surfaces.Add(new VPSurface(true, curTable, surfaces.Count, cp, font, styles));
                        break;
                    case "x":
                        xOffset = cp.GetIntArg();
                        break;
                    case "}":
                        cp.EndTable();
                        return;

                    case "font":
                        font.Name = cp.arg;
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
                    case "fontsize":
                        font.Size = cp.GetFloatArg();
                        isFontModified = true;
                        break;
                    case "cols":
                        {
                            // Entries are separated by '|' and each is a width optionally followed
                            // by '?' and a condition. Example: "100|200?showqty|abc" gives widths
                            // 100 and 200, the second conditional on showqty, and drops abc
                            // because it is not an integer.
                            String[] cltxt = cp.arg.Split('|');
                            for (int i = 0; i < cltxt.Length; i++)
                            {
                                int pos;
                                string[] strSpits = cltxt[i].Trim().Split('?');
                                string colCondition;
                                string mask;
                                if (strSpits.Length > 1)
                                {
                                    mask = strSpits[0].Trim();
                                    colCondition = strSpits[1].Trim();
                                }
                                else
                                {
                                    mask = cltxt[i].Trim();
                                    colCondition = null;
                                }
                                if (int.TryParse(mask, out pos))
                                {
                                    columns.Add(new VPTableCol(pos));
                                    // An empty condition after '?' is stored as null, the same as
                                    // having none.
                                    if (colCondition != null)
                                        columns[columns.Count - 1].condition = (colCondition.Trim() == "") ? null : colCondition;
                                }
                                
                            }
                        }
                        break;
                    case "titles":
                        // Titles and totals use fixed negative indexes rather than a position in
                        // the surface list.
                        titles = new VPSurface(false, curTable, VouPrnFormat.TITLE_INDEX, cp, font, styles);
                        break;
                    case "totals":
                        totals = new VPSurface(false, curTable, VouPrnFormat.TOTAL_INDEX, cp, font, styles);
                        break;
                    case "nohrzlines":
                        noHrzLines = true;
                        break;
                    case "novertlines":
                        noVertLines = true;
                        break;
                    default:
                        cp.UnknownCommand();
                        break;
                }
            }
            throw new VPFException("Unexpected end of file while parsing table", cp);
        }

        /// <summary>
        /// Body surfaces live in the format's surface list and are scaled there; cellmargine and
        /// column x positions are not touched here.
        /// </summary>
        internal void Scale(double ratio)
        {
            xOffset = (int)(xOffset * ratio);
            if (titles != null)
                titles.Scale(ratio);
            if (totals != null)
                totals.Scale(ratio);
            for (int i = 0; i < columns.Count; i++)
                columns[i].Scale(ratio);
        }
        /// <summary>
        /// Output order is font differences, type, cols, flags, titles, the body surfaces belonging
        /// to this table in list order, then totals; cols is written in the same width?condition
        /// form the parser reads.
        /// </summary>
        internal String GetSource(List<VPSurface> surfaces,AqFont parentFont)
        {
            String src = "\r\ntable\r\n";
            src += "{\r\n";
            src += VouPrnFormat.GetFontSource(font,parentFont, "    ");
            switch (type)
            {
                case TableType.hsntax:
                    src += "    type:hsntax\r\n";
                    break;
            }
            src += "    cols:";
            int i;
            for (i = 0; i < columns.Count; i++)
            {
                if (i != 0)
                    src += "|";
                src += columns[i].width;
                if (columns[i].condition != null && columns[i].condition.Trim() != "")
                    src += "?" + columns[i].condition.Trim();
            }
            src += "\r\n";
            if (this.fitwidth)
                src += "    fitwidth\r\n";
            if (xOffset != 0)
                src += "    x:" + xOffset + "\r\n";
            if (this.noHrzLines)
                src += "    noHrzLines\r\n";
            if (this.noVertLines)
                src += "    noVertLines\r\n";
            if (titles != null)
                src += titles.GetSource("titles", font);
            for (i = 0; i < surfaces.Count; i++)
                if (surfaces[i].table == id)
                    src += surfaces[i].GetSource("surface", font);
            if (totals != null)
                src += totals.GetSource("totals", font);


            src += "}\r\n";


            return src;
        }
    }
}
