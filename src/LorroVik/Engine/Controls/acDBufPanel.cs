/*
 * Panel with double-buffered, user-painted drawing and a transparent background. It also exposes
 * an aqFillType setting that defaults to none, which this class never reads itself.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
namespace Gartevex.LorroVik.Engine.Controls
{
    internal class acDBufPanel : Panel
    {
        [DefaultValue(PanelFillType.none)]
        public PanelFillType aqFillType { get; set; }
        public acDBufPanel()
        {
            SetStyle(ControlStyles.UserPaint | 
                     ControlStyles.ResizeRedraw | 
                     ControlStyles.SupportsTransparentBackColor |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.DoubleBuffer,
                     true);
            // Opaque must be off, or the transparent back color would not show the parent through.
            SetStyle(ControlStyles.Opaque,false); 
            this.BackColor = Color.Transparent;
        }
    }
}
