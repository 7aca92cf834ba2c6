using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Gartevex.UI.other
{
    /// <summary>
    /// The colours, brushes and pens of one skin, made from definition lines
    /// "TYPE NAME ARGS": c (colour), sb (solid brush), p (pen: "WIDTH | COLOUR"), gb (vertical
    /// gradient brush: "COLOUR | POS~COLOUR | ... | COLOUR", POS in percent of the height).
    /// A colour is "[r.g.b]" or the name of a c entry, followed by ";x%N" steps that scale the red,
    /// green, blue, hue, saturation or luminosity (x = r, g, b, h, s, l) to N percent.
    /// The entries of the override set (the skin's own lines) win over those of the template,
    /// also where template entries name them, so a skin that redefines "btn" changes every
    /// entry derived from it. Names are looked up across kinds: a pen or brush may be asked for by
    /// the name of a colour and the other way round. An unknown name fills nothing and gives
    /// black for text and lines.
    /// </summary>
    public class UIColors
    {
        /// <summary>
        /// Indexed like kinds: 0 colour, 1 solid brush, 2 pen, 3 gradient.
        /// </summary>
        readonly Dictionary<string, string>[] defs = new Dictionary<string, string>[4];
        /// <summary>
        /// May be null. When set, its entries win in every lookup, also for names reached through
        /// this set's own entries.
        /// </summary>
        readonly UIColors over;
        static readonly string[] kinds = { "c", "sb", "p", "gb" };

        /// <summary>
        /// The named colours (c entries, overrides included), resolved.
        /// </summary>
        public Dictionary<string, Color> colors = new Dictionary<string, Color>();

        /// <summary>
        /// The cached brushes and pens are handed out shared and are resolved once per name. A
        /// caller that disposed one would break every later user.
        /// </summary>
        readonly Dictionary<string, Brush> brushCache = new Dictionary<string, Brush>();
        readonly Dictionary<string, Pen> penCache = new Dictionary<string, Pen>();

        public UIColors(string def, UIColors over)
        {
            this.over = over;
            for (int i = 0; i < defs.Length; i++) defs[i] = new Dictionary<string, string>();
            foreach (string raw in (def ?? "").Replace("\r", "").Split('\n'))
            {
                string l = raw.Trim();
                // Lines starting with ';' or '>' are skipped.
                if (l == "" || l[0] == ';' || l[0] == '>') continue;
                string[] w = l.Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length < 3) continue;
                int k = Array.IndexOf(kinds, w[0]);
                if (k < 0) continue;
                // A trailing "; comment" is not part of the value.
                string v = w[2];
                // Only " ;" with a space before it starts a comment, so "btn;l%80" keeps its step.
                int sc = v.IndexOf(" ;");
                if (sc >= 0) v = v.Substring(0, sc);
                // A later line with the same kind and name replaces the earlier one.
                defs[k][w[1]] = v.Trim();
            }
            // Only c names are listed, but each may resolve through any kind. Names that fail to
            // resolve are left out.
            foreach (string n in AllNames(0))
            {
                Color c;
                if (TryColor(n, 0, out c)) colors[n] = c;
            }
        }

        IEnumerable<string> AllNames(int kind)
        {
            HashSet<string> s = new HashSet<string>(defs[kind].Keys);
            if (over != null) s.UnionWith(over.defs[kind].Keys);
            return s;
        }

        string Find(int kind, string name)
        {
            string v;
            if (over != null && over.defs[kind].TryGetValue(name, out v)) return v;
            return defs[kind].TryGetValue(name, out v) ? v : null;
        }

        bool TryColor(string name, int depth, out Color c)
        {
            c = Color.Black;
            // Stops names that refer to each other (a to b to a) from recursing forever. Past 20
            // levels the lookup fails and gives black.
            if (depth > 20) return false;
            // Kinds in order: colour, solid brush, pen (its colour part), gradient (first colour).
            string v = Find(0, name) ?? Find(1, name);
            if (v == null)
            {
                v = Find(2, name);
                // A pen value without '|' is taken whole as its colour.
                if (v != null && v.IndexOf('|') >= 0) v = v.Substring(v.IndexOf('|') + 1);
            }
            if (v == null)
            {
                v = Find(3, name);
                if (v != null) v = v.Split('|')[0];
            }
            return v != null && TryEval(v.Trim(), depth + 1, out c);
        }

        /// <summary>
        /// Evaluates one colour expression.
        /// </summary>
        public bool TryEval(string expr, int depth, out Color c)
        {
            c = Color.Black;
            string[] parts = expr.Split(';');
            string b = parts[0].Trim();
            if (b.StartsWith("["))
            {
                // Each part is clamped: "[300.-5.128]" gives 255, 0, 128.
                string[] rgb = b.Trim('[', ']').Split('.');
                if (rgb.Length != 3) return false;
                int r, g, bl;
                if (!int.TryParse(rgb[0], out r) || !int.TryParse(rgb[1], out g) || !int.TryParse(rgb[2], out bl)) return false;
                c = Color.FromArgb(Clamp(r), Clamp(g), Clamp(bl));
            }
            else if (!TryColor(b, depth, out c))
                return false;
            for (int i = 1; i < parts.Length; i++)
            {
                string op = parts[i].Trim();
                // Malformed steps such as "l%" or "l80" are skipped rather than failing the
                // colour.
                if (op.Length < 3 || op[1] != '%') continue;
                double pc;
                if (!double.TryParse(op.Substring(2), NumberStyles.Float, CultureInfo.InvariantCulture, out pc)) continue;
                // Steps apply left to right. "l%80" multiplies the luminosity by 0.8.
                c = Apply(c, char.ToLower(op[0]), pc / 100.0);
            }
            return true;
        }

        static int Clamp(double v)
        {
            // Rounds first, then clamps to 0..255, so 255.6 gives 255 and -3 gives 0.
            return (int)Math.Max(0, Math.Min(255, Math.Round(v)));
        }

        /// <summary>
        /// Results are always opaque. "r%150" on [200.100.0] gives red 255, because 300 is clamped.
        /// </summary>
        static Color Apply(Color c, char op, double f)
        {
            switch (op)
            {
                case 'r': return Color.FromArgb(Clamp(c.R * f), c.G, c.B);
                case 'g': return Color.FromArgb(c.R, Clamp(c.G * f), c.B);
                case 'b': return Color.FromArgb(c.R, c.G, Clamp(c.B * f));
            }
            // GetBrightness is the HSL lightness, so FromHsl reverses these three values. An
            // unknown step letter returns the colour unchanged.
            double h = c.GetHue(), s = c.GetSaturation(), l = c.GetBrightness();
            switch (op)
            {
                // Hue wraps: "h%150" on hue 300 gives 450 % 360 = 90.
                case 'h': h = (h * f) % 360.0; break;
                // Saturation and lightness are capped at 1. "l%200" on lightness 0.6 gives white.
                case 's': s = Math.Min(1.0, s * f); break;
                case 'l': l = Math.Min(1.0, l * f); break;
                default: return c;
            }
            return FromHsl(h, s, l);
        }

        static Color FromHsl(double h, double s, double l)
        {
            // With no saturation the colour is a grey of the lightness: l = 0.5 gives 128, 128,
            // 128.
            if (s <= 0) return Color.FromArgb(Clamp(l * 255), Clamp(l * 255), Clamp(l * 255));
            double q = l < 0.5 ? l * (1 + s) : l + s - l * s;
            double p = 2 * l - q;
            double hk = h / 360.0;
            return Color.FromArgb(Clamp(Hue(p, q, hk + 1.0 / 3) * 255), Clamp(Hue(p, q, hk) * 255), Clamp(Hue(p, q, hk - 1.0 / 3) * 255));
        }

        static double Hue(double p, double q, double t)
        {
            // hk plus or minus 1/3 can leave 0..1, so t is wrapped back into it.
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            if (t < 1.0 / 6) return p + (q - p) * 6 * t;
            if (t < 0.5) return q;
            if (t < 2.0 / 3) return p + (q - p) * (2.0 / 3 - t) * 6;
            return p;
        }

        /// <summary>
        /// An unknown name or a failed expression gives black.
        /// </summary>
        public Color GetColor(string name)
        {
            Color c;
            return TryColor(name, 0, out c) ? c : Color.Black;
        }

        public SolidBrush GetSolidBrush(string name)
        {
            Brush b;
            if (!brushCache.TryGetValue(name, out b))
            {
                b = new SolidBrush(GetColor(name));
                brushCache[name] = b;
            }
            return (SolidBrush)b;
        }

        public Pen GetPen(string name)
        {
            Pen p;
            if (!penCache.TryGetValue(name, out p))
            {
                // float.TryParse leaves 0 on failure, so an unreadable or non-positive width
                // becomes 1.
                float w = 1;
                string v = Find(2, name);
                Color c = Color.Black;
                if (v != null && v.IndexOf('|') >= 0)
                {
                    float.TryParse(v.Substring(0, v.IndexOf('|')).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out w);
                    if (w <= 0) w = 1;
                    // A colour part that fails to evaluate leaves the pen black.
                    TryEval(v.Substring(v.IndexOf('|') + 1).Trim(), 1, out c);
                }
                else
                    c = GetColor(name);
                p = new Pen(c, w);
                penCache[name] = p;
            }
            return p;
        }

        /// <summary>
        /// Fills the rectangle with the named gradient (top to bottom) or solid colour.
        /// </summary>
        public void FillRect(Graphics g, Rectangle rect, string name)
        {
            // There is nothing to fill, and a zero-width rectangle cannot carry a gradient brush.
            if (rect.Width <= 0 || rect.Height <= 0) return;
            string gv = Find(3, name);
            if (gv != null)
            {
                string[] parts = gv.Split('|');
                List<Color> cols = new List<Color>();
                List<float> pos = new List<float>();
                for (int i = 0; i < parts.Length; i++)
                {
                    string p = parts[i].Trim();
                    // The first stop sits at 0 and the last at 1. Middle stops get -1, meaning not
                    // yet placed, unless they carry "POS~".
                    float at = i == 0 ? 0f : (i == parts.Length - 1 ? 1f : -1f);
                    int t = p.IndexOf('~');
                    if (t >= 0)
                    {
                        float pp;
                        // "40~" puts the stop at 0.4. A position that does not parse keeps the
                        // default above.
                        if (float.TryParse(p.Substring(0, t), NumberStyles.Float, CultureInfo.InvariantCulture, out pp)) at = pp / 100f;
                        p = p.Substring(t + 1).Trim();
                    }
                    Color c;
                    TryEval(p, 1, out c);
                    cols.Add(c);
                    pos.Add(at);
                }
                // Stops without a position are spread evenly between their neighbours.
                for (int i = 1; i < pos.Count - 1; i++)
                    if (pos[i] < 0) pos[i] = pos[i - 1] + (1f - pos[i - 1]) / (pos.Count - i);
                // A colour blend needs at least two colours, so a single stop fills solid.
                if (cols.Count == 1) { using (SolidBrush sb = new SolidBrush(cols[0])) g.FillRectangle(sb, rect); return; }
                // The brush reaches one pixel above and below the rectangle, so rounding at the
                // edges does not wrap the far colour onto the first or last row.
                using (LinearGradientBrush lb = new LinearGradientBrush(new Rectangle(rect.X, rect.Y - 1, rect.Width, rect.Height + 2), cols[0], cols[cols.Count - 1], LinearGradientMode.Vertical))
                {
                    ColorBlend cb = new ColorBlend(cols.Count);
                    cb.Colors = cols.ToArray();
                    cb.Positions = pos.ToArray();
                    lb.InterpolationColors = cb;
                    g.FillRectangle(lb, rect);
                }
                return;
            }
            Color col;
            // A name that is not a gradient fills solid if it resolves through any kind. An
            // unknown name fills nothing.
            if (TryColor(name, 0, out col))
                g.FillRectangle(GetSolidBrush(name), rect);
        }

        /// <summary>
        /// Draws the rectangle's outline with the named pen.
        /// </summary>
        public void Border(Graphics g, Rectangle rect, string name)
        {
            // DrawRectangle covers Width+1 by Height+1 pixels, so the -1 keeps the outline inside
            // rect.
            g.DrawRectangle(GetPen(name), rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
        }

        /// <summary>
        /// Draws only the left and top edges, so cells side by side share one line between them.
        /// </summary>
        public void LTBorder(Graphics g, Rectangle rect, string name)
        {
            Pen p = GetPen(name);
            // Right-1 and Bottom-1 are the last pixels inside the rectangle.
            g.DrawLine(p, rect.Left, rect.Top, rect.Right - 1, rect.Top);
            g.DrawLine(p, rect.Left, rect.Top, rect.Left, rect.Bottom - 1);
        }

        /// <summary>
        /// Draws a group box: a frame with its title cut into the top line (a plain frame when the
    /// box has no title).
        /// </summary>
        public void GroupBox(Control ctrl, Graphics g)
        {
            Font f = ctrl.Font;
            // Controls other than acGroupBox always show their title. An acGroupBox shows it only
            // when aqHasTitle is set.
            bool hasTitle = !(ctrl is Gartevex.LorroVik.Engine.Controls.acGroupBox) || ((Gartevex.LorroVik.Engine.Controls.acGroupBox)ctrl).aqHasTitle;
            Size ts = !hasTitle || string.IsNullOrEmpty(ctrl.Text) ? Size.Empty : TextRenderer.MeasureText(g, ctrl.Text, f);
            // The top line runs through the middle of the title's height.
            int top = ts.Height / 2;
            Rectangle r = new Rectangle(0, top, ctrl.Width - 1, ctrl.Height - top - 1);
            Pen p = GetPen("grp_box_border");
            // No title or empty text gives a zero width and a plain frame.
            if (ts.Width == 0)
            {
                g.DrawRectangle(p, r);
                return;
            }
            // The top line leaves a gap from x 6 to 8 plus the text width, and the title is drawn
            // at x 7 inside it.
            g.DrawLine(p, r.Left, r.Top, 6, r.Top);
            g.DrawLine(p, 8 + ts.Width, r.Top, r.Right, r.Top);
            g.DrawLine(p, r.Left, r.Top, r.Left, r.Bottom);
            g.DrawLine(p, r.Left, r.Bottom, r.Right, r.Bottom);
            g.DrawLine(p, r.Right, r.Top, r.Right, r.Bottom);
            TextRenderer.DrawText(g, ctrl.Text, f, new Point(7, 0), GetColor("grp_box_text"));
        }
    }
}
