/*
 * Bit flags for where the mouse is in a grid; anywhere is 0xffff, so it contains every other flag.
 */
using System;

namespace Gartevex.LorroVik.Engine.Controls.acEditGrid
{
    [Flags]
    public enum MousePos
    {
        noWhere = 1,
        inCell = 2,
        onVerticalBorder = 4,
        header = 8,
        ErrorCol = 16,
        cusArea = 32,
        anywhere=0xffff
    }
}
