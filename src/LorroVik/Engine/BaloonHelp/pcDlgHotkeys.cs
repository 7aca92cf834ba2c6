/*
 * A panel that covers its parent's client area and shows a snapshot of the parent's other visible
 * child controls under a translucent grey wash, giving a dimmed view of the dialog. The
 * constructor adds it to the parent and brings it to the front. Each paint first copies the
 * sibling controls into this panel's surface, then fills the mask over them.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using Gartevex.LorroVik.Engine.BaloonHelp;


namespace Gartevex.LorroVik.Engine.BaloonHelp
{
    internal class pcDlgHotkeys : Panel
    {
        Control parent;
        /// <summary>
        /// Alpha 111 of 255, so the copied controls show through dimly.
        /// </summary>
        SolidBrush MaskBrush = new SolidBrush(Color.FromArgb(111, 128, 128, 128));

        public pcDlgHotkeys(Control parent)
        {
            this.parent = parent;
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer, true);
            this.Parent = parent;

            this.BackColor = Color.Transparent;
            this.Location = new Point(0, 0);
            this.Size = parent.ClientSize;
            // Anchored on all sides so it keeps covering the parent when the parent is resized.
            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            parent.SuspendLayout();
            parent.Controls.Add(this);
            parent.ResumeLayout();
            this.BringToFront();
        }

        void PaintSemiTransparantLayer(Graphics g)
        {
            g.FillRectangle(MaskBrush, ClientRectangle);
        }

        void PaintControls(Graphics g)
        {
            // BringToFront places this panel at index 0, so the loop stops before reaching it.
            // Going from the highest index down draws controls from back to front, so front
            // controls overlap the ones behind them.
            for (int index = Parent.Controls.Count - 1; index > 0; --index)
            {
                Control c = Parent.Controls[index];
                if (c.Visible == false || c.Width == 0 || c.Height == 0)
                {
                    continue;
                }
                using (Bitmap b = new Bitmap(c.Width, c.Height, g))
                {
                    c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
                    // The sibling's offset from this panel; the panel sits at 0,0, so this equals
                    // the sibling's location.
                    float dx = c.Left - Left;
                    float dy = c.Top - Top;
                    g.TranslateTransform(dx, dy);
                    g.DrawImageUnscaled(b, new Point(0, 0));
                    g.TranslateTransform(-dx, -dy); // reset
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            PaintControls(e.Graphics);
            PaintSemiTransparantLayer(e.Graphics);
        }
    }
}
