/*
 * A double-buffered panel that takes focus when clicked and turns mouse-wheel messages into
 * events: ScaleEvent while Ctrl is held, ScrollEvent otherwise. Each event receives the signed
 * wheel delta.
 */
using System;
using System.Windows.Forms;
namespace Gartevex.LorroVik.Engine.Panels
{
	class pWheelPanel : Panel
	{
		public delegate void PanelScrollEventType(int ofs);

		public delegate void PanelScaleEventType(int ofs);

		public event PanelScrollEventType ScrollEvent;
		public event PanelScaleEventType ScaleEvent;

		public pWheelPanel()
		{
			SetStyle(ControlStyles.UserPaint, true);
			DoubleBuffered = true;
			Click += new EventHandler(WheelPanel_Click);
		}

		private void WheelPanel_Click(object sender, EventArgs e)
		{
			Focus();
		}
		const int WM_MOUSEWHEEL = 0x020A;

		protected override void WndProc(ref Message msg)
		{
			if (msg.Msg == WM_MOUSEWHEEL)
			{
				// Keeps the low 32 bits of wParam before narrowing to int; the high word of those
				// bits is the wheel delta.
				int val = HiWord((int)(msg.WParam.ToInt64() & 0xffffffff));
				if ((ModifierKeys & Keys.Control) == Keys.Control)
				{
					if (ScaleEvent != null)
					{
						ScaleEvent(val);
					}
				}
				else
					if (ScrollEvent != null)
					{
						ScrollEvent(val);
					}
			}
			else
			{
				base.WndProc(ref msg);
			}

			if (msg.HWnd != Handle)
			{
				base.WndProc(ref msg);
			}
		}

		static private int HiWord(int number)
		{
			// Sign-extends the high word, so 0xFF880000 shifts to -120, while a value with a clear
			// top bit gives 0 to 65535.
			if ((number & 0x80000000) == 0x80000000) // if highest bit
				return (number >> 16);
			else
				return ((number >> 16) & 0xffff);
		}
	}
}
