/*
 * A panel that stacks its visible children vertically, stretches each one to the panel width, and
 * scrolls when they overflow. GetPrefferedHeight reports the height the stack needs.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Windows.Forms.Layout;
using System.Drawing;

namespace Gartevex.LorroVik.Engine.Panels
{
	class pVertStack : Panel
	{
		VerticalLayout layoutEngine;

		public pVertStack()
			: base()
		{
			AutoScroll = true;
			DoubleBuffered = true;
		}

		public override LayoutEngine LayoutEngine
		{
			get
			{
				if (layoutEngine == null)
				{
					layoutEngine = new VerticalLayout();
				}
				return layoutEngine;
			}
		}

		public int GetPrefferedHeight()
		{
			int height = 0;

			foreach (Control lCtrl in Controls)
			{
				if (lCtrl.Visible)
				{
					// Returns the lowest visible child's bottom plus its bottom margin, or 0 when
					// no child is visible.
					if (lCtrl.Bottom + lCtrl.Margin.Bottom > height)
						height = lCtrl.Bottom + lCtrl.Margin.Bottom;
				}
			}

			return height;
		}
	}

	class VerticalLayout : LayoutEngine
	{
		public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
		{
			Control parent = container as Control;
			Rectangle displayRect = parent.DisplayRectangle;
			Point loc = displayRect.Location;

			foreach (Control ctrl in parent.Controls)
			{
				if (ctrl.Visible)
				{
					Padding padding = ctrl.Margin;
					loc.Offset(padding.Left, ctrl.Margin.Top);
					ctrl.Location = loc;

					ctrl.Width = parent.ClientRectangle.Width - ctrl.Margin.Left - ctrl.Margin.Right;

					// X is reset for each control so left margins do not add up, and Y moves past
					// the control and its bottom margin. Example: with top and bottom margins of 3
					// and heights of 20, the first control is placed at Y 3 and the second at Y
					// 29.
					loc.X = displayRect.X;
					loc.Y = loc.Y + (ctrl.Height + ctrl.Margin.Bottom);
				}
			}

			return false;
		}
	}
}
