/*
 * Combo box that differs from the standard one only by flat styling.
 */
using System.Windows.Forms;
namespace Gartevex.LorroVik.Engine.Controls
{

    public class acComboBox : ComboBox
    {
        public acComboBox()
        {
            FlatStyle = FlatStyle.Flat;
        }
    }
}
