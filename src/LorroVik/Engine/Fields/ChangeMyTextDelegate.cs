/*
 * Callback that takes a Windows Forms Control and a text string.
 */
using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Fields
{
    public delegate void ChangeMyTextDelegate(Control ctrl, string text);
}
