/*
 * A scrolling panel whose layout engine places visible children left to right, each stretched to
 * the client height minus its vertical margins while keeping its own width.
 */
using System.Windows.Forms.Layout;
using System.Security;
using System.Drawing;
using System.Windows.Forms;
namespace Gartevex.UI.panctrls
{
    internal class pHorzStack : Panel
    {
        public pHorzStack()
        {
            this.AutoScroll = true;
            this.DoubleBuffered = true;
        }

        public override LayoutEngine LayoutEngine
        {
            get
            {
                return layoutEngine ?? (layoutEngine = new HorizontalLayout());
            }
        }

        private HorizontalLayout layoutEngine;
    }

    internal class HorizontalLayout : LayoutEngine
    {
        public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
        {
            Control parent = container as Control;
            Rectangle parentDisplayRectangle = parent.DisplayRectangle;
            // Starting from DisplayRectangle rather than the client origin carries the scroll
            // offset into child positions.
            Point nextControlLocation = parentDisplayRectangle.Location;



            foreach (Control c in parent.Controls)
            {
                if (c.Visible)
                {
                    Padding childMargin = c.Margin;
                    nextControlLocation.Offset(childMargin.Left, c.Margin.Top);
                    c.Location = nextControlLocation;
                    
                    c.Height = parent.ClientRectangle.Height - c.Margin.Top - c.Margin.Bottom;

                    // Example: with the display origin at 0,0, margins of 3 and a width of 50, the
                    // first child sits at X 3 and the next at 3+50+3+3 = 59; Y is reset so each
                    // top margin counts from the top.
                    nextControlLocation.X += c.Width + c.Margin.Right;
                    nextControlLocation.Y = parentDisplayRectangle.Y;
                }
            }
            
            return false;
        }
    }
}
