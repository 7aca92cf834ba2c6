using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.UI.other;

namespace Gartevex.LorroVik.Engine.PanelFields
{
    /// <summary>
    /// Shows text in the program's simple markup (SML), scrolling when it is taller than the panel.
    /// The text is cut into lines at '\n'. A line may start with "[STYLE,STYLE,...]":
    ///   l      - heading line (bold, larger), the first line of a message;
    ///   li/lir - list item, with a bullet / an arrow;
    ///   center, right - alignment; overwrite - drawn over the previous line (its cells share the
    ///   row); nobackground - no row fill;
    ///   any other name is a style: a name with "hdrftr" or "hdr" is a bold row on the header colour,
    ///   "title" bold and larger, "error" red, "warning" orange, "dim" grey, "note" italic.
    /// A line whose text holds '|' is a table row: its cells get columns of equal width after a
    /// first column that takes the rest; the cells after the first are right-aligned.
    /// Lines from "&gt;table COL|COL|..." to "&gt;endtable" are rows of a table whose columns the
    /// "&gt;table" line gives: each COL's length (text and '~') sets its share of the width, and a
    /// leading '&gt;' right-aligns it. "&gt;blank" is an empty row; "&gt;&gt;" starts a line that is
    /// not cut into cells and is indented under the row before it (an entry's remark).
    /// Inside a line, "[.STYLE text]" shows the text in that style ("hl" is highlighted bold).
    /// With IsMsgParsing set, the heading and list markers are recognised (message text from the
    /// string table); without it every tag is a style.
    /// </summary>
    public class pfSML : Panel, ITextUpdater
    {
        string _strid;
        string sml = "";
        bool isMsgParsing;
        List<Row> rows = new List<Row>();
        int contentHeight;
        /// <summary>
        /// PadX and PadY are the outer margins. ColWidth caps each cell after the first in a row
        /// that is not in a table.
        /// </summary>
        const int PadX = 4, PadY = 3, ColWidth = 90;

        class Span { public string text; public string style; }
        class Table
        {
            public int[] widths;
            public bool[] right;
            public int total;

            public Table(string spec)
            {
                string[] cols = spec.Split('|');
                widths = new int[cols.Length];
                right = new bool[cols.Length];
                for (int i = 0; i < cols.Length; i++)
                {
                    right[i] = cols[i].StartsWith(">");
                    // A column never gets a width below 1, so a lone ">" or an empty COL still
                    // takes a share and total is never 0. For example, "Name~~~~|>Sum" gives
                    // widths 8 and 3 and a total of 11; the second column is right-aligned.
                    widths[i] = Math.Max(1, cols[i].Length - (right[i] ? 1 : 0));
                    total += widths[i];
                }
            }
        }
        class Row
        {
            public List<List<Span>> cells = new List<List<Span>>();
            public HashSet<string> tags = new HashSet<string>();
            public Table table;     // the columns of the table the row belongs to
            public bool detail;     // a ">>" line
            public int y, height;
            public List<string[]> wrapped;  // single-cell rows: the words of each wrapped line
        }

        public pfSML()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            AutoScroll = true;
        }

        [DefaultValue("none")]
        public string aqStrID
        {
            get { return _strid; }
            // Setting the id loads its text at once. UpdateText reloads it after a change of
            // language.
            set { _strid = value; SMLText = StrTable.GetString(_strid); }
        }

        public void UpdateText()
        {
            // Empty and "none" mean no string id, and the current text is kept.
            if (!string.IsNullOrEmpty(_strid) && _strid != "none")
                SMLText = StrTable.GetString(_strid);
        }

        [DefaultValue(false)]
        public bool IsMsgParsing
        {
            get { return isMsgParsing; }
            // Which tags are markers depends on this flag, so the text is parsed again.
            set { isMsgParsing = value; Parse(); }
        }

        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public string SMLText
        {
            get { return sml; }
            // Null is kept as an empty text.
            set { sml = value ?? ""; Parse(); }
        }

        public void Clear()
        {
            SMLText = "";
        }

        public void ScrollToBottom()
        {
            // The height must be current before the bottom is computed. Without a window handle,
            // Relayout leaves it as it was.
            Relayout();
            AutoScrollPosition = new Point(0, Math.Max(0, contentHeight - ClientSize.Height));
            Invalidate();
        }

        /// <summary>
        /// The height the text needs when shown at the given width (for sizing message boxes).
        /// </summary>
        public int GetContentHeight(int width)
        {
            using (Graphics g = CreateGraphics())
                return LayoutRows(g, width);
        }

        static List<Span> ParseSpans(string s, string rowStyle)
        {
            List<Span> l = new List<Span>();
            int i = 0;
            while (i < s.Length)
            {
                int b = s.IndexOf("[.", i, StringComparison.Ordinal);
                int e = b < 0 ? -1 : s.IndexOf(']', b);
                // An unclosed "[." leaves the rest of the line as plain text, brackets included.
                if (b < 0 || e < 0)
                {
                    l.Add(new Span { text = s.Substring(i), style = rowStyle });
                    break;
                }
                if (b > i) l.Add(new Span { text = s.Substring(i, b - i), style = rowStyle });
                string inner = s.Substring(b + 2, e - b - 2);
                int sp = inner.IndexOf(' ');
                // "[.hl Total]" gives the style "hl" with the text "Total". "[.hl]" gives an empty
                // span in that style.
                l.Add(new Span { text = sp < 0 ? "" : inner.Substring(sp + 1), style = sp < 0 ? inner : inner.Substring(0, sp) });
                // Inline tags do not nest; the first ']' closes the tag.
                i = e + 1;
            }
            return l;
        }

        void Parse()
        {
            rows.Clear();
            Table table = null;
            foreach (string raw in sml.Replace("\r", "").Split('\n'))
            {
                Row r = new Row();
                string line = raw;
                if (line.StartsWith(">table"))
                {
                    // A bare ">table" gives one column.
                    table = new Table(line.Substring(6).TrimStart(' '));
                    continue;
                }
                if (line == ">endtable")
                {
                    table = null;
                    continue;
                }
                // ">blank" and ">>" rows never belong to the table, so they span the full width
                // and wrap.
                if (line == ">blank")
                    line = "";
                else if (line.StartsWith(">>"))
                {
                    line = line.Substring(2);
                    r.detail = true;
                }
                else
                    r.table = table;
                if (line.StartsWith("[") && !line.StartsWith("[.") && line.IndexOf(']') > 0)
                {
                    foreach (string t in line.Substring(1, line.IndexOf(']') - 1).Split(','))
                        if (t.Trim() != "") r.tags.Add(t.Trim());
                    line = line.Substring(line.IndexOf(']') + 1);
                }
                string style = "";
                // Marker tags never become the row style.
                foreach (string t in r.tags)
                    if (!IsMarker(t)) style = t;
                // A remark line is not cut at '|', so it may hold that character.
                foreach (string cell in r.detail ? new string[] { line } : line.Split('|'))
                    r.cells.Add(ParseSpans(cell, style));
                rows.Add(r);
            }
            // A trailing newline makes no empty last row.
            if (rows.Count > 1 && sml.EndsWith("\n")) rows.RemoveAt(rows.Count - 1);
            Relayout();
            Invalidate();
        }

        bool IsMarker(string t)
        {
            if (t == "center" || t == "right" || t == "overwrite" || t == "nobackground") return true;
            return isMsgParsing && (t == "l" || t == "li" || t == "lir");
        }

        Font FontOf(string style, bool heading)
        {
            FontStyle fs = FontStyle.Regular;
            float size = Font.Size;
            string s = style ?? "";
            // Styles match as substrings, so "hdrftr" also counts as "hdr".
            if (heading || s.Contains("title")) { fs |= FontStyle.Bold; size *= 1.2f; }
            if (s.Contains("hdr") || s == "hl" || s.Contains("name")) fs |= FontStyle.Bold;
            if (s.Contains("note")) fs |= FontStyle.Italic;
            // Each call creates a new Font, which the caller must dispose.
            return new Font(Font.FontFamily, size, fs);
        }

        Color ColorOf(string style)
        {
            string s = style ?? "";
            // The first matching test wins, so an "error" style that also holds "dim" is red.
            if (s.Contains("error") || s.Contains("err")) return Color.Red;
            if (s.Contains("warning")) return Color.DarkOrange;
            if (s.Contains("dim")) return Color.Gray;
            if (s == "hl") return Color.Blue;
            if (s.Contains("hdr")) return UIUtils.aqcols.GetColor("list_hdrftr_text");
            return ForeColor;
        }

        void Relayout()
        {
            // Without a handle there is nothing to measure with. OnHandleCreated and the first
            // paint lay the rows out later.
            if (!IsHandleCreated) return;
            using (Graphics g = CreateGraphics())
                contentHeight = LayoutRows(g, ClientSize.Width);
            // A height of 0 when the text fits turns the vertical scroll bar off.
            AutoScrollMinSize = new Size(0, contentHeight > ClientSize.Height ? contentHeight : 0);
        }

        /// <summary>
        /// Places the rows from the top and returns the total height.
        /// </summary>
        int LayoutRows(Graphics g, int width)
        {
            int y = PadY;
            Row prev = null;
            foreach (Row r in rows)
            {
                bool heading = isMsgParsing && r.tags.Contains("l");
                int h;
                // Only a single cell outside a table wraps. Cells and table rows are one line
                // high, plus 2 pixels for the cell inset.
                if (r.cells.Count == 1 && r.table == null)
                {
                    int indent = Indent(r);
                    r.wrapped = Wrap(g, r.cells[0], width - 2 * PadX - indent, heading);
                    // An empty line still takes one line of height.
                    h = Math.Max(1, r.wrapped.Count) * LineHeight(g, r.cells[0], heading);
                }
                else
                {
                    r.wrapped = null;
                    h = LineHeight(g, r.cells[0], heading) + 2;
                }
                // An overwrite row takes the position of the last row that was not an overwrite
                // row. It neither advances y nor becomes prev, so several of them in a row share
                // that row. Its wrapped lines are still computed for painting.
                if (r.tags.Contains("overwrite") && prev != null)
                {
                    r.y = prev.y;
                    r.height = prev.height;
                    continue;
                }
                r.y = y;
                r.height = h;
                // The extra 6 pixels under a heading hold the rule drawn 2 pixels below it.
                y += h + (heading ? 6 : 0);
                prev = r;
            }
            // For example, two plain rows of 15 pixels give 3 + 15 + 15 + 3 = 36.
            return y + PadY;
        }

        bool IsListItem(Row r)
        {
            return isMsgParsing && (r.tags.Contains("li") || r.tags.Contains("lir"));
        }

        int Indent(Row r)
        {
            return IsListItem(r) || r.detail ? 14 : 0;
        }

        int LineHeight(Graphics g, List<Span> spans, bool heading)
        {
            int h = 0;
            foreach (Span s in spans)
                using (Font f = FontOf(s.style, heading))
                    h = Math.Max(h, f.Height);
            // An empty cell has no spans, so the control's font sets its height.
            return h == 0 ? Font.Height : h;
        }

        /// <summary>
        /// Word wrap of one cell: each result line lists "style\u0001word" tokens.
        /// </summary>
        List<string[]> Wrap(Graphics g, List<Span> spans, int width, bool heading)
        {
            List<string[]> lines = new List<string[]>();
            List<string> cur = new List<string>();
            int x = 0;
            foreach (Span s in spans)
            {
                using (Font f = FontOf(s.style, heading))
                {
                    int sp = SpaceWidth(g, f);
                    string[] words = s.text.Split(' ');
                    for (int i = 0; i < words.Length; i++)
                    {
                        // A word keeps the space after it, except the last of its span.
                        string w = words[i] + (i < words.Length - 1 ? " " : "");
                        // Only an empty last word is skipped. A doubled space keeps its second
                        // space as a token of its own.
                        if (w == "") continue;
                        int ww = WordWidth(g, w, f, sp);
                        // A word wider than the whole width still takes a line of its own. It is
                        // never split, and no line is ever empty.
                        if (x > 0 && x + ww > width)
                        {
                            lines.Add(cur.ToArray());
                            cur.Clear();
                            x = 0;
                        }
                        // Each word keeps its style so painting can remeasure it with the same
                        // font.
                        cur.Add(s.style + "\u0001" + w);
                        x += ww;
                    }
                }
            }
            if (cur.Count > 0) lines.Add(cur.ToArray());
            return lines;
        }

        const TextFormatFlags MeasureFlags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;

        /// <summary>
        /// Text measuring leaves out trailing blanks, so the width of a blank is measured between
        /// two letters.
        /// </summary>
        static int SpaceWidth(Graphics g, Font f)
        {
            return TextRenderer.MeasureText(g, "x x", f, Size.Empty, MeasureFlags).Width - TextRenderer.MeasureText(g, "xx", f, Size.Empty, MeasureFlags).Width;
        }

        static int WordWidth(Graphics g, string w, Font f, int spaceWidth)
        {
            string t = w.TrimEnd(' ');
            int n = t.Length == 0 ? 0 : TextRenderer.MeasureText(g, t, f, Size.Empty, MeasureFlags).Width;
            // For example, "word  " is the width of "word" plus two blank widths.
            return n + (w.Length - t.Length) * spaceWidth;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Relayout();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Relayout();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Relayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // A height of 0 means the rows were never laid out, because every laid-out row is at
            // least one line high.
            if (rows.Count > 0 && rows[0].height == 0) contentHeight = LayoutRows(g, ClientSize.Width);
            int oy = AutoScrollPosition.Y;
            int width = ClientSize.Width - 2 * PadX;
            foreach (Row r in rows)
            {
                bool heading = isMsgParsing && r.tags.Contains("l");
                // The first span of the first cell gives the style that decides the header fill.
                string style = r.cells[0].Count > 0 ? r.cells[0][0].style : "";
                Rectangle rr = new Rectangle(0, r.y + oy, ClientSize.Width, r.height);
                if (!rr.IntersectsWith(e.ClipRectangle)) continue;
                if (!r.tags.Contains("nobackground") && (style ?? "").Contains("hdr"))
                    UIUtils.aqcols.FillRect(g, rr, "list_hdrftr");
                TextFormatFlags tf = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoClipping;
                if (r.wrapped != null)
                {
                    int indent = Indent(r);
                    int y = rr.Y;
                    int lh = LineHeight(g, r.cells[0], heading);
                    if (IsListItem(r))
                        TextRenderer.DrawText(g, r.tags.Contains("lir") ? "\u00BB" : "\u2022", Font, new Point(PadX + 2, y), ForeColor, tf);
                    foreach (string[] line in r.wrapped)
                    {
                        int lw = 0;
                        foreach (string tok in line)
                        {
                            string[] p = tok.Split('\u0001');
                            using (Font f = FontOf(p[0], heading))
                                lw += WordWidth(g, p[1], f, SpaceWidth(g, f));
                        }
                        int x = PadX + indent;
                        // Centred and right-aligned lines ignore the indent.
                        if (r.tags.Contains("center")) x = PadX + (width - lw) / 2;
                        else if (r.tags.Contains("right")) x = PadX + width - lw;
                        foreach (string tok in line)
                        {
                            string[] p = tok.Split('\u0001');
                            using (Font f = FontOf(p[0], heading))
                            {
                                // Trailing blanks are not drawn, but x still advances past them.
                                TextRenderer.DrawText(g, p[1].TrimEnd(' '), f, new Point(x, y), ColorOf(p[0]), tf);
                                x += WordWidth(g, p[1], f, SpaceWidth(g, f));
                            }
                        }
                        y += lh;
                    }
                    if (heading)
                        g.DrawLine(UIUtils.aqcols.GetPen("grp_box_border"), PadX, y + 2, PadX + width, y + 2);
                }
                else
                {
                    int n = r.cells.Count;
                    // For example, a width of 300 and 3 cells give cw = 90 and firstW = 120. The
                    // cells start at PadX, PadX+120 and PadX+210, each drawn 4 pixels narrower.
                    int cw = Math.Min(ColWidth, width / n);
                    int firstW = width - cw * (n - 1);
                    int before = 0;     // in a table, the widths of the columns before c
                    for (int c = 0; c < n; c++)
                    {
                        Rectangle cr;
                        bool right = c > 0;
                        if (r.table != null)
                        {
                            // Cells beyond the table's columns are dropped. Missing cells leave
                            // their columns empty.
                            if (c >= r.table.widths.Length) break;
                            // Each column's left edge comes from the widths summed before it, so
                            // rounding does not add up across the row.
                            cr = new Rectangle(PadX + width * before / r.table.total, rr.Y + 1, width * r.table.widths[c] / r.table.total - 4, r.height - 2);
                            before += r.table.widths[c];
                            right = r.table.right[c];
                        }
                        else
                            cr = c == 0 ? new Rectangle(PadX, rr.Y + 1, firstW - 4, r.height - 2)
                                        : new Rectangle(PadX + firstW + (c - 1) * cw, rr.Y + 1, cw - 4, r.height - 2);
                        string text = "";
                        string cs = style;
                        // A cell is drawn as one string in the style of its last span.
                        foreach (Span s in r.cells[c]) { text += s.text; cs = s.style; }
                        using (Font f = FontOf(cs, heading))
                            TextRenderer.DrawText(g, text, f, cr, ColorOf(cs),
                                (right ? TextFormatFlags.Right : TextFormatFlags.Left) | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.NoClipping);
                    }
                }
            }
        }
    }
}
