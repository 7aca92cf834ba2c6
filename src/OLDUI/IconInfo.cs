using System;
using System.Runtime.InteropServices;

namespace Gartevex.OLDUI
{
    /// <summary>
    /// Field order and default packing must stay as they are, so marshalling matches the native ICONINFO
    /// layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IconInfo
    {
        /// <summary>
        /// By default, bool marshals as a 4-byte Win32 BOOL.
        /// </summary>
        public bool fIcon;
        public int xHotspot;
        public int yHotspot;
        public IntPtr hbmMask;
        public IntPtr hbmColor;
    }
}
