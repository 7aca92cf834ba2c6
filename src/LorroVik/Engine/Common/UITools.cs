using System;
using System.Windows.Forms;
using System.Drawing;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Engine.Common
{
    /// <summary>
    /// Layout and lookup helpers shared by forms and panels.
    /// </summary>
    public static class UITools
    {
        /// <summary>
        /// Places ctrl between four references, each gap pixels away. A reference that contains
        /// ctrl (its parent or an outer container) stands for that container's inner edge; any
        /// other control stands for its facing edge (left: its right edge, top: its bottom edge,
        /// right: its left edge, bottom: its top edge). A null reference leaves that side free:
        /// with only one of two opposite sides given, ctrl keeps its size and is moved against the
        /// given side. The sides given are anchored, so the placing holds when the form is
        /// resized. The gap is 4 pixels unless given.
        /// </summary>
        public static void PlaceControl(Control ctrl, Control left = null, Control top = null, Control right = null, Control bottom = null, int gap = 4)
        {
            Control parent = ctrl.Parent;
            int l = ctrl.Left, t = ctrl.Top, w = ctrl.Width, h = ctrl.Height;
            int? x1 = null, y1 = null, x2 = null, y2 = null;
            if (left != null) { Rectangle r = RefRect(left, parent, out bool inner); x1 = (inner ? r.Left : r.Right) + gap; }
            if (top != null) { Rectangle r = RefRect(top, parent, out bool inner); y1 = (inner ? r.Top : r.Bottom) + gap; }
            if (right != null) { Rectangle r = RefRect(right, parent, out bool inner); x2 = (inner ? r.Right : r.Left) - gap; }
            if (bottom != null) { Rectangle r = RefRect(bottom, parent, out bool inner); y2 = (inner ? r.Bottom : r.Top) - gap; }

            if (x1.HasValue && x2.HasValue) { l = x1.Value; w = Math.Max(0, x2.Value - x1.Value); }
            else if (x1.HasValue) l = x1.Value;
            else if (x2.HasValue) l = x2.Value - w;
            if (y1.HasValue && y2.HasValue) { t = y1.Value; h = Math.Max(0, y2.Value - y1.Value); }
            else if (y1.HasValue) t = y1.Value;
            else if (y2.HasValue) t = y2.Value - h;
            ctrl.SetBounds(l, t, w, h);

            if (left != null || top != null || right != null || bottom != null)
            {
                AnchorStyles a = ctrl.Anchor;
                if (left != null || right != null)
                {
                    a &= ~(AnchorStyles.Left | AnchorStyles.Right);
                    if (left != null) a |= AnchorStyles.Left;
                    if (right != null) a |= AnchorStyles.Right;
                }
                if (top != null || bottom != null)
                {
                    a &= ~(AnchorStyles.Top | AnchorStyles.Bottom);
                    if (top != null) a |= AnchorStyles.Top;
                    if (bottom != null) a |= AnchorStyles.Bottom;
                }
                ctrl.Anchor = a;
            }
        }

        /// <summary>
        /// The reference's rectangle in the client coordinates of parent: the client area when the
        /// reference contains parent (inner = true), else its bounds.
        /// </summary>
        static Rectangle RefRect(Control rf, Control parent, out bool inner)
        {
            inner = parent != null && (rf == parent || rf.Contains(parent));
            if (inner)
            {
                Rectangle r = rf.ClientRectangle;
                Point o = Offset(parent, rf);
                r.Offset(-o.X, -o.Y);
                return r;
            }
            Rectangle b = rf.Bounds;
            if (rf.Parent != null && parent != null && rf.Parent != parent)
            {
                Point o1 = Offset(rf.Parent, null), o2 = Offset(parent, null);
                b.Offset(o1.X - o2.X, o1.Y - o2.Y);
            }
            return b;
        }

        /// <summary>
        /// Where c lies in the client coordinates of ancestor (null: of the top-level control, so
        /// that two such offsets subtract to the offset between two controls).
        /// </summary>
        static Point Offset(Control c, Control ancestor)
        {
            Point p = Point.Empty;
            while (c != null && c != ancestor)
            {
                Control par = c.Parent;
                if (par == null) break;
                p.Offset(c.Left, c.Top);
                c = par;
            }
            return p;
        }

        /// <summary>
        /// Converts points from the client coordinates of one window to those of another, as the
        /// Win32 call of that name does, through the managed controls of the two handles, so it
        /// works where user32 is missing. Returns 0 when a handle is not a control's.
        /// </summary>
        public static int MapWindowPoints(IntPtr hWndFrom, IntPtr hWndTo, ref Point pt, int cPoints)
        {
            Control from = Control.FromChildHandle(hWndFrom);
            Control to = Control.FromChildHandle(hWndTo);
            if (from == null || to == null) return 0;
            Point p = to.PointToClient(from.PointToScreen(pt));
            int dx = p.X - pt.X, dy = p.Y - pt.Y;
            pt = p;
            return (dy << 16) | (dx & 0xFFFF);
        }

        /// <summary>
        /// Finds a control, or a tool strip item, by name under parent (parent itself included),
        /// depth first. Returns null when there is none.
        /// </summary>
        public static object FindControlByName(Control parent, string name, bool matchCase)
        {
            StringComparison cmp = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            if (parent == null || name == null) return null;
            if (string.Equals(parent.Name, name, cmp)) return parent;
            if (parent is ToolStrip)
            {
                foreach (ToolStripItem it in ((ToolStrip)parent).Items)
                {
                    object o = FindItem(it, name, cmp);
                    if (o != null) return o;
                }
            }
            foreach (Control c in parent.Controls)
            {
                object o = FindControlByName(c, name, matchCase);
                if (o != null) return o;
            }
            return null;
        }

        static object FindItem(ToolStripItem it, string name, StringComparison cmp)
        {
            if (string.Equals(it.Name, name, cmp)) return it;
            if (it is ToolStripDropDownItem)
            {
                foreach (ToolStripItem sub in ((ToolStripDropDownItem)it).DropDownItems)
                {
                    object o = FindItem(sub, name, cmp);
                    if (o != null) return o;
                }
            }
            return null;
        }

        /// <summary>
        /// Controls added to a dialog after it was shown get what the dialog gave its own controls
        /// at load: texts, sizes, default values and the focus and status handlers of their
        /// fields. A panel not yet on a dialog gets them when the dialog loads.
        /// </summary>
        public static void RegisterNewControls(Control panel)
        {
            af frm = panel.FindForm() as af;
            if (frm != null)
                frm.RegisterNewControls(panel);
        }
    }
}
