/*
 * Draws a strip of slanted tabs on a scrollable inner panel and reports clicks through the
 * TabClicked event. RecomputePositions lays the tabs out left to right, each overlapping the
 * previous one by 9 pixels, and moves xOff so the selected tab stays in view. Painting and
 * hit-testing both use GetTabPoints with that offset. Clicks and the arrow buttons only raise
 * TabClicked; curTab changes through Select, RemoveAt or the public field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Gartevex.LorroVik.Engine.Panels
{
	[ToolboxItem(false)]
	public partial class pTabStrip : UserControl
	{
		private List<tabButton> tabs;
		public int curTab;
		private int margin;
		Font boldFont;

		int xOff;

		public pTabStrip()
		{
			tabs = new List<tabButton>();
			margin = 9;
			// Titles are measured in this bold font but drawn in the regular Font, so each tab is
			// wide enough for bold text.
			boldFont = new Font(Font, Font.Style | FontStyle.Bold);

			InitializeComponent();
			xOff = 0;
			RecomputePositions();
		}

		public int Count
		{
			get { return tabs.Count; }
		}

		/// <summary>
		/// Returns the four corners of a tab, wider at the top than at the bottom: a 9-pixel slant
		/// on each side around margin, title width and margin, all shifted left by xOff.
		/// </summary>
		private Point[] GetTabPoints(int tab)
		{
			Point[] points = new Point[4];
			int height = ClientSize.Height;

			points[0] = new Point(tabs[tab].xPos - xOff, 0);
			points[1] = new Point(tabs[tab].xPos + 9 - xOff, height - 1);
			points[2] = new Point(tabs[tab].xPos + 9 + margin + tabs[tab].width + margin - xOff, height - 1);
			points[3] = new Point(tabs[tab].xPos + 9 + margin + tabs[tab].width + margin + 9 - xOff, 0);

			return points;
		}

		protected Region GetTabRegion(int tab)
		{
			GraphicsPath g = new GraphicsPath();
			g.AddLines(GetTabPoints(tab));
			Region val = new Region(g);
			g.Dispose();

			return val;
		}

		protected void DrawTab(Graphics g, int index)
		{
			int height = ClientSize.Height;
			Point[] points = GetTabPoints(index);
			
			g.FillPolygon(index == curTab ? Brushes.LightSkyBlue : Brushes.PowderBlue, points);

			g.DrawLine(index == curTab ? Pens.White : SystemPens.Control, points[0].X + 1, points[0].Y, points[1].X + 1, points[1].Y);

			GraphicsPath gp = new GraphicsPath();
			gp.AddLines(points);
			g.DrawPath(Pens.Black, gp);

			RectangleF rect = new RectangleF(
				tabs[index].xPos - xOff,
				0,
				9 + margin + tabs[index].width + margin + 9, 
				height);

			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;

			g.DrawString(tabs[index].title, Font, Brushes.Black, rect, format);
		}

		private void panTabs_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.FillRectangle(Brushes.Lavender, ClientRectangle);

			if (tabs.Count == 0) return;

			// Unselected tabs are drawn from last to first, so a lower-index tab covers the
			// overlapping edge of the tab after it. The selected tab is drawn last, over all of
			// them, and GetClickedTab follows the same stacking.
			for (int i = tabs.Count - 1; i >= 0; i--)
			{
				if (i != curTab) DrawTab(e.Graphics, i);
			}
			DrawTab(e.Graphics, curTab);

		}

		private void RecomputePositions()
		{
			int pos; 
			SizeF size;
			int i;

			Graphics g = Graphics.FromHwnd(Handle);

			pos = 0;

			for (i = 0; i < tabs.Count; i++)
			{
				tabs[i].xPos = pos;

				size = g.MeasureString(tabs[i].title, boldFont);
				tabs[i].width = (int)size.Width;

				margin = ClientRectangle.Height / 8;

				// Example: on an 18-pixel-high strip margin is 2, so a title 40 pixels wide spans
				// 9 + 2 + 40 + 2 + 9 = 62, and the next tab starts 9 pixels back, at 53.
				pos += 9 + margin + tabs[i].width + margin + 9;
				pos = pos - 9;
			}

			// Scrolls only when curTab is a valid index. It shifts right when the tab's end passes
			// the visible width, then shifts left so the tab's start is never before xOff.
			if (curTab >= 0 && curTab < tabs.Count)
			{
				if (tabs[curTab].xPos + tabs[curTab].width > xOff + panTabs.ClientSize.Width + 18 + margin)
				{
					xOff = tabs[curTab].xPos + tabs[curTab].width - panTabs.ClientSize.Width + 18 + margin;
				}

				if (tabs[curTab].xPos < xOff)
				{
					xOff = tabs[curTab].xPos;
				}
			}
			panTabs.Invalidate();
		}

		/// <summary>
		/// Returns the index of the tab under the point, or -1 if none. Tabs are tested from last
		/// to first. When a non-selected tab is hit and the tab to its left also contains the
		/// point, the left tab wins, since it is drawn on top.
		/// </summary>
		protected int GetClickedTab(Point point)
		{
			for (int i = tabs.Count - 1; i >= 0; i--)
			{
				Region region = GetTabRegion(i);

				if (region.IsVisible(point))
				{
					if (i == curTab)
					{
						region.Dispose();
						return i;
					}
								
					if (i > 0)
					{
						Region left = GetTabRegion(i - 1);
						if (left.IsVisible(point))
						{
							left.Dispose();
							return i - 1;
						}
						else
						{
							left.Dispose();
						}
					}

					region.Dispose();
					return i;
				}
				region.Dispose();
			}
			return -1;
		}

		#region add/remove

		/// <summary>
		/// The shown title gets the current count appended, so Add("Sheet") with two existing tabs
		/// shows "Sheet2".
		/// </summary>
		public void Add(string title)
		{
			tabs.Add(new tabButton(title + tabs.Count.ToString()));
			RecomputePositions();
		}

		public void RemoveAt(int index)
		{
			tabs.RemoveAt(index);
			// Keeps curTab in range by moving it to the new last tab, or to 0 when the list
			// becomes empty.
			if (curTab >= tabs.Count) curTab = Math.Max(0, tabs.Count - 1);
			RecomputePositions();
		}

		public void Select(int curTab)
		{
			this.curTab = curTab;
			RecomputePositions();
		}

		/// <summary>
		/// Requests the lower index, wrapping from 0 to the last tab; SelectPrevTab does the
		/// opposite. Both only raise TabClicked.
		/// </summary>
		public void SelectNextTab()
		{
			if (tabs.Count > 0)
			{
				if (curTab > 0)
				{
					TabClicked(curTab - 1);
				}
				else
				{
					TabClicked(tabs.Count - 1);
				}
			}
		}

		public void SelectPrevTab()
		{
			if (tabs.Count > 0)
			{
				if (curTab + 1 < tabs.Count)
				{
					TabClicked(curTab + 1);
				}
				else
				{
					TabClicked(0);
				}
			}
		}

		public void SetButtonText(int index, string title)
		{
			tabs[index].title = title + index.ToString();
			RecomputePositions();
		}

		#endregion


		#region events

		public event TabClicked TabClicked;

		#endregion

		#region events handler

		private void panTabs_MouseDown(object sender, MouseEventArgs e)
		{
			int newTab = GetClickedTab(new Point(e.X, e.Y));

			// Raises TabClicked only when a tab other than the selected one is hit; clicks on
			// empty space are ignored.
			if (newTab != curTab && newTab >= 0) TabClicked(newTab);
		}
		#endregion

		private void cmdPrev_Click(object sender, EventArgs e)
		{
			if (curTab > 0) TabClicked(curTab - 1);
		}

		private void cmdNext_Click(object sender, EventArgs e)
		{
			if (curTab + 1 < tabs.Count) TabClicked(curTab + 1);
		}
	}

	public class tabButton
	{
		public string title;
		public int xPos;
		public int width;

		public tabButton(string title)
		{
			this.title = title;
		}
	}

}
