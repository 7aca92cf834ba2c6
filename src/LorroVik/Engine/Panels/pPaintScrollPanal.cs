using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Panels
{
    /// <summary>
    /// Keeps the scroll position when a child control gets focus.
    /// </summary>
    class pPaintScrollPanal : Panel
    {
        protected override System.Drawing.Point ScrollToControl(Control activeControl)
        {
            // Returning the current location prevents the panel from
            // scrolling to the active control when the panel loses and regains focus
            return this.DisplayRectangle.Location;
        }
    }
}
