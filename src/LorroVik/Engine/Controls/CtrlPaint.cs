using System.Drawing;
using System.Windows.Forms;
using Gartevex.UI.other;

namespace Gartevex.LorroVik.Engine.Controls
{
    /// <summary>
    /// Shared painting of the owner-drawn panels, in the colours of the current skin.
    /// </summary>
    internal static class CtrlPaint
    {
        /// <summary>
        /// Fills the panel with the skin entry of its fill type (dlg_back, dlg_ctrls, dlg_btn,
        /// dlg_ttl_back). With none, the parent shows through.
        /// </summary>
        public static void panel(Control ctrl, Graphics g, PanelFillType type)
        {
            // Each case fills the whole client area with one skin colour, found by its key name.
            // Any fill type not listed draws nothing.
            switch (type)
            {
                case PanelFillType.dlgback:
                    UIUtils.aqcols.FillRect(g, ctrl.ClientRectangle, "dlg_back");
                    break;
                case PanelFillType.dlgctrls:
                    UIUtils.aqcols.FillRect(g, ctrl.ClientRectangle, "dlg_ctrls");
                    break;
                case PanelFillType.dlgbtn:
                    UIUtils.aqcols.FillRect(g, ctrl.ClientRectangle, "dlg_btn");
                    break;
                case PanelFillType.dlgTitle:
                    UIUtils.aqcols.FillRect(g, ctrl.ClientRectangle, "dlg_ttl_back");
                    break;
            }
        }
    }
}
