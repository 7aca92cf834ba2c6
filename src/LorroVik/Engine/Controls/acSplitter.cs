/*
 * Split container that paints its own splitter bar, keeps the bar at least 3 pixels thick, and
 * exposes the splitter position as fraction text through Config. Painting fills the bar with the
 * color named spliter_back and draws three small grip dots across its middle. The Config getter
 * divides SplitterDistance by the client width or height. The setter multiplies a parsed fraction
 * back to pixels, so a value read and written back matches up to integer truncation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Gartevex.UI.other;

namespace Gartevex.LorroVik.Engine.Controls
{
    class acSplitter : SplitContainer
    {
        public acSplitter()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
               ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.Opaque, false);
            BackColor = Color.Transparent;
        }

        [Description("Determines the thickness of the splitter.")]
        [DefaultValue(typeof(int), "3")]
        public virtual new int SplitterWidth
        {
            get { return base.SplitterWidth; }
            set
            {
                // Values below 3 are raised to 3, so setting 1 gives a 3-pixel bar.
                if (value < 3)
                    value = 3;
                base.SplitterWidth = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Point[] pt = new Point[3];
            Rectangle rect;

            // In horizontal orientation the bar spans the width at y = SplitterDistance, with dots
            // at its center and 10 pixels to each side. For example, width 200, distance 50 and
            // bar 3 give dots at (100,51), (90,51) and (110,51).
            if (this.Orientation == Orientation.Horizontal)
            {
                pt[0] = new Point(this.Width / 2, this.SplitterDistance + this.SplitterWidth / 2);
                pt[1] = new Point(pt[0].X - 10, pt[0].Y);
                pt[2] = new Point(pt[0].X + 10, pt[0].Y);

                rect = new Rectangle(0, this.SplitterDistance, this.Width, this.SplitterWidth);
            }
            else
            {
                pt[0] = new Point(this.SplitterDistance + this.SplitterWidth / 2, this.Height / 2);
                pt[1] = new Point(pt[0].X, pt[0].Y- 10);
                pt[2] = new Point(pt[0].X, pt[0].Y + 10);

                rect = new Rectangle(this.SplitterDistance, 0, this.SplitterWidth, this.Height);
            }

            UIUtils.aqcols.FillRect(e.Graphics, rect, "spliter_back");

            foreach (Point point in pt)
            {
                Point pot = point;
                // Each dot is a dark 3x3 ellipse at the point shifted by (-2,-2), overlaid one
                // pixel lower-right by a light one to give a raised look.
                pot.Offset(-2, -2);
                e.Graphics.FillEllipse(SystemBrushes.ControlDark, new Rectangle(pot, new Size(3, 3)));
                pot.Offset(1, 1);
                e.Graphics.FillEllipse(SystemBrushes.ControlLight, new Rectangle(pot, new Size(3, 3)));
            }
        }

        public string Config
        {
            set
            {
                int dist;
                double percent;
                // Text that is null or not a number leaves the splitter where it is. Parsing uses
                // the current culture, as does the getter's ToString.
                if (value != null && Double.TryParse(value, out percent))
                {
                    try
                    {
                        if (Orientation == Orientation.Vertical)
                            dist = (int)(percent * this.ClientSize.Width);
                        else
                            dist = (int)(percent * this.ClientSize.Height);	//scale to full width or height depending on direction

                        // For example, 0.25 with a client width of 400 gives 100. Any exception
                        // thrown while assigning the distance is swallowed, leaving the old
                        // position.
                        SplitterDistance = dist;
                    }
                    catch (Exception) { }
                }
            }
            
            get
            {
                double percent;
                if (Orientation == Orientation.Vertical) //scale width by a percentage
                    percent = (double)SplitterDistance / (double)this.ClientSize.Width;
                else  //scale heigth by same percentage
                    percent = (double)SplitterDistance / (double)this.ClientSize.Height;

                // A zero client size yields Infinity or NaN text rather than an exception, because
                // this is floating-point division.
                return percent.ToString();
            }
        }
    }
}
