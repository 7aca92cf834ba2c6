/*
 * Borderless flat button that draws a system glyph instead of its text. The glyph is a close
 * caption button or a left or right scroll arrow, chosen by aqImgType and sized to the client
 * rectangle.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Gartevex.LorroVik.Engine.Controls
{
    class acSysImg : Button
    {
        public acSysImg()
        {
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.Opaque, false);
            FlatAppearance.BorderSize = 0;
            FlatStyle = FlatStyle.Flat;
            BackColor = Color.Transparent;
        }

        [DefaultValue(SysImageType.close)]
        public SysImageType aqImgType { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting is skipped, so Text and images are never drawn. Close uses the normal
            // state and the arrows the flat state. Any other aqImgType value leaves the button
            // blank.
            switch (this.aqImgType)
            {
                case SysImageType.close:
                    ControlPaint.DrawCaptionButton(e.Graphics, ClientRectangle, CaptionButton.Close, ButtonState.Normal);
                    break;
                case SysImageType.leftarrow:
                    ControlPaint.DrawScrollButton(e.Graphics, ClientRectangle, ScrollButton.Left, ButtonState.Flat);
                    break;
                case SysImageType.rightarrow:
                    ControlPaint.DrawScrollButton(e.Graphics, ClientRectangle, ScrollButton.Right, ButtonState.Flat);
                    break;
            }
        }


    }
}
