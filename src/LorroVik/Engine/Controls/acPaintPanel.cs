/*
 * Panel painted entirely by CtrlPaint.panel using the chosen aqFillType. It is double buffered,
 * redraws on resize and starts with a transparent back color.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using Gartevex.Core.Common;
using Gartevex.UI.other;

namespace Gartevex.LorroVik.Engine.Controls
{
    public class acPaintPanel : Panel
    {
        
        [DefaultValue(typeof(PanelFillType), "none")]
        public PanelFillType aqFillType { get; set; }

        public acPaintPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
               ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.Opaque, false);
            BackColor = Color.Transparent;

        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base panel paint is not called, so the whole look comes from this call.
            CtrlPaint.panel(this, e.Graphics, aqFillType);
        }

    }
}
