using System;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Panels
{
    /// <summary>
    /// Button column that takes the width of its widest visible control (plus a gap on the left)
    /// and keeps its right edge where it is, so the list beside it widens when the buttons get
    /// narrower. Its controls are aligned to its right edge.
    /// </summary>
    public class pAutoWidthRightAline : Panel
    {
        const int LeftGap = 5;
        /// <summary>
        /// Guards against re-entry: SetBounds and moving the children raise layout again, and
        /// without this flag OnLayout would recurse.
        /// </summary>
        bool inLayout;

        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (!inLayout)
            {
                inLayout = true;
                try
                {
                    int w = 0;
                    foreach (Control c in Controls)
                        if (c.Visible || !Visible) w = Math.Max(w, c.Width);
                    // With no counted child the width is left as it is.
                    if (w > 0 && Width != w + LeftGap)
                    {
                        // The right edge stays put. For example, Right 500 and widest child 100
                        // give Left 395 and Width 105.
                        int right = Right;
                        SetBounds(right - (w + LeftGap), Top, w + LeftGap, Height);
                    }
                    foreach (Control c in Controls)
                        c.Left = Width - c.Width;
                }
                finally
                {
                    inLayout = false;
                }
            }
            base.OnLayout(levent);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // A child's size or visibility change alters the widest width, so the panel lays
            // itself out again.
            e.Control.SizeChanged += ChildChanged;
            e.Control.VisibleChanged += ChildChanged;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            e.Control.SizeChanged -= ChildChanged;
            e.Control.VisibleChanged -= ChildChanged;
            base.OnControlRemoved(e);
        }

        void ChildChanged(object sender, EventArgs e)
        {
            PerformLayout();
        }
    }
}
