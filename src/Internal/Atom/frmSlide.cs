using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gartevex.Internal.Atom
{
    /// <summary>
    /// Window placement for the slide windows, in the form of the Windows SetWindowPos call, done
    /// through the window's own Form so that it works on every platform.
    /// </summary>
    public static class frmSlide
    {
        public static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
        public static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);
        public const uint SWP_NOSIZE = 0x0001;
        public const uint SWP_NOMOVE = 0x0002;

        public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
        {
            // Only handles of this process's Forms are moved; any other handle returns false and
            // changes nothing.
            Form f = Control.FromHandle(hWnd) as Form;
            if (f == null)
                return false;
            // Any other insert-after value leaves TopMost as it is.
            if (hWndInsertAfter == HWND_TOPMOST)
                f.TopMost = true;
            else if (hWndInsertAfter == HWND_NOTOPMOST)
                f.TopMost = false;
            // Flag bits other than NOMOVE and NOSIZE are ignored.
            if ((uFlags & SWP_NOMOVE) == 0)
                f.Location = new Point(X, Y);
            if ((uFlags & SWP_NOSIZE) == 0)
                f.Size = new Size(cx, cy);
            return true;
        }
    }
}
