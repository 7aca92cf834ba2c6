using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Controls
{
    /// <summary>
    /// Text box of the fields and in-place editors; borderless by default, since the field
    /// around it draws the frame.
    /// </summary>
    public class acTextBox : TextBox
    {
        public acTextBox()
        {
            // AqObjSearch sets FixedSingle after construction to get a frame back.
            BorderStyle = BorderStyle.None;
        }
    }
}
