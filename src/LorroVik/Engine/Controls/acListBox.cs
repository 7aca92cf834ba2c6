/*
 * Plain list box with a flat single-line border whose height is not snapped to whole rows.
 */
using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Controls
{
    class acListBox : ListBox
    {
        public acListBox()
        {
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            IntegralHeight = false;
        }
    }
}
