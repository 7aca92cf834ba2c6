/*
 * Internal bit flags for mouse position in a panel, one bit each from 1 to 1024; anywhere is
 * 0xffff, so it covers them all.
 */
using System;

namespace Gartevex.LorroVik.PanelControls
{
    [Flags]
    enum MousePos
    { 
        noWhere = 1, 
        inCell = 2,
        onVerticalBorder = 4, 
        inTitle = 8, 
        foldTitle = 16, 
        foldTotals = 32, 
        delFilterButton = 64, 
        checkbox = 128, 
        attrib = 256,
        checkboxmenu = 512,
        gstAttrib = 1024,
        anywhere=0xffff
    }
}
