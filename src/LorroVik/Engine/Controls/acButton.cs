/*
 * Paints the button itself from a few flags. The mouse handlers set mouseOver and mouseDown and
 * repaint, and State folds them with Enabled into one of four states. OnPaint turns that state
 * into a skin key, from which it takes the fill, the border pens and the text colour. The image
 * and the text go into a content box inset from the border, and the text moves aside from an image
 * on its left or right. The hot key badge is drawn last, over everything else.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Gartevex.LorroVik.Engine.Common;
using Gartevex.Core.Common;
using Gartevex.UI.other;

namespace Gartevex.LorroVik.Engine.Controls
{
    /// <summary>
    /// Push button drawn with the skin's btn_* colours (btn_n normal, btn_m mouse over, btn_p
    /// pressed, btn_d disabled). Text comes from the string table by aqStrID. A flat button
    /// (aqIsFlat) shows only its image and text until the mouse is over it. A hot key set by the
    /// dialog shows as a badge in the top left corner while ShowHotKey is on.
    /// </summary>
    public class acButton : Button, ITextUpdater
    {
        string _strid;
        bool _isFlat;
        /// <summary>
        /// Text of the hot key badge, given by SetHotKey; OnPaint draws the badge only when this is
        /// non-empty and hkVisible is set.
        /// </summary>
        string hk;
        bool hkVisible;
        bool mouseOver;
        /// <summary>
        /// Cleared on mouse up and on leaving, so a press dragged off the button and back in does
        /// not look pressed again until a new left press.
        /// </summary>
        bool mouseDown;

        public acButton()
        {
            // UserPaint hands all drawing to OnPaint, and SupportsTransparentBackColor is what
            // lets the constructor set a transparent BackColor.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // Opaque is cleared so the background behind the button is painted too, which the
            // transparent corners and the flat look depend on.
            SetStyle(ControlStyles.Opaque, false);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            BackColor = Color.Transparent;
        }

        [DefaultValue("none")]
        public string aqStrID
        {
            get { return _strid; }
            // Setting the id reloads Text at once; UpdateText repeats the lookup with the stored
            // id, for example after the string table changes.
            set { _strid = value; Text = StrTable.GetString(_strid); }
        }

        public void UpdateText()
        {
            Text = StrTable.GetString(_strid);
        }

        [DefaultValue(false)]
        public bool aqIsFlat
        {
            get { return _isFlat; }
            set { _isFlat = value; Invalidate(); }
        }

        public void SetHotKey(string hk)
        {
            this.hk = hk;
            Invalidate();
        }

        /// <summary>
        /// Does nothing visible until SetHotKey has given a key.
        /// </summary>
        public void ShowHotKey()
        {
            hkVisible = true;
            Invalidate();
        }

        public void HideHotKey()
        {
            hkVisible = false;
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            mouseOver = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouseOver = false;
            mouseDown = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Only the left button gives the pressed look; other buttons still reach the base
            // handler.
            if (mevent.Button == MouseButtons.Left)
            {
                mouseDown = true;
                Invalidate();
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Any button release ends the pressed look.
            mouseDown = false;
            Invalidate();
            base.OnMouseUp(mevent);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }

        BtnState State
        {
            get
            {
                // Disabled wins over every mouse state; pressed needs the mouse both down and over
                // the button.
                if (!Enabled) return BtnState.disabled;
                if (mouseDown && mouseOver) return BtnState.pressed;
                if (mouseOver) return BtnState.mouseover;
                return BtnState.normal;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The parent shows through first, since the button is transparent where it draws
            // nothing (rounded corners, a flat button at rest).
            InvokePaintBackground(this, e);
            BtnState st = State;
            // One key per state; the suffixes _border, _lt, _rb and _text are appended to it below
            // to pick that state's pens and text colour.
            string k = st == BtnState.disabled ? "btn_d" : st == BtnState.pressed ? "btn_p" : st == BtnState.mouseover ? "btn_m" : "btn_n";
            // One pixel smaller than the control, so r.Right and r.Bottom are the last column and
            // row that can be drawn.
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            // A flat button at rest, or a disabled flat one, skips the body and border entirely.
            if (!_isFlat || st == BtnState.mouseover || st == BtnState.pressed)
            {
                UIUtils.aqcols.FillRect(g, new Rectangle(1, 1, Width - 2, Height - 2), k);
                // Outer border with cut corners, then the inner left-top and right-bottom lines.
                Pen pb = UIUtils.aqcols.GetPen(k + "_border");
                // Example for a 20 by 10 button: r is 19 by 9, the top line runs from x 1 to 18,
                // the sides from y 1 to 8, and the four corner pixels keep the background.
                g.DrawLine(pb, 1, 0, r.Right - 1, 0);
                g.DrawLine(pb, 1, r.Bottom, r.Right - 1, r.Bottom);
                g.DrawLine(pb, 0, 1, 0, r.Bottom - 1);
                g.DrawLine(pb, r.Right, 1, r.Right, r.Bottom - 1);
                Pen plt = UIUtils.aqcols.GetPen(k + "_lt");
                Pen prb = UIUtils.aqcols.GetPen(k + "_rb");
                g.DrawLine(plt, 1, 1, r.Right - 1, 1);
                g.DrawLine(plt, 1, 1, 1, r.Bottom - 1);
                // The right-bottom lines start at 2 so they leave the ends of the left-top lines,
                // which already cover column 1 and row 1.
                g.DrawLine(prb, 2, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                g.DrawLine(prb, r.Right - 1, 2, r.Right - 1, r.Bottom - 1);
            }

            // Inset 3 pixels at the sides and 2 at top and bottom, inside the two border lines.
            Rectangle content = new Rectangle(3, 2, Width - 6, Height - 4);
            // A one-pixel shift while pressed makes the image and text look pushed in.
            if (st == BtnState.pressed) content.Offset(1, 1);
            Rectangle textRect = content;
            if (Image != null)
            {
                // The image is placed by ImageAlign at its natural size, without scaling.
                Rectangle ir = AlignRect(content, Image.Size, ImageAlign);
                if (Enabled)
                    g.DrawImage(Image, ir.X, ir.Y, Image.Width, Image.Height);
                else
                    ControlPaint.DrawImageDisabled(g, Image, ir.X, ir.Y, Color.Transparent);
                // Text keeps clear of an image placed on its left or right side.
                if (!string.IsNullOrEmpty(Text) && Text != StrTable.GetString(null))
                {
                    if (IsLeft(ImageAlign) && !IsLeft(TextAlign))
                    {
                        // Example: with content from x 3 and a 16-wide image on the left, ir.Right
                        // is 19, so the text starts at 21 and runs to content.Right.
                        textRect.X = ir.Right + 2;
                        textRect.Width = content.Right - textRect.X;
                    }
                    else if (IsRight(ImageAlign) && !IsRight(TextAlign))
                    {
                        // An image on the right ends the text box 2 pixels before the image.
                        textRect.Width = ir.Left - 2 - textRect.X;
                    }
                }
            }
            // "<NULL>" is the text of a null string id: such a button shows only its image.
            if (!string.IsNullOrEmpty(Text) && Text != StrTable.GetString(null))
            {
                // Alignment flags come from TextAlign; WordBreak lets long text wrap inside
                // textRect.
                TextFormatFlags tf = TextFlags(TextAlign) | TextFormatFlags.WordBreak;
                if (AutoEllipsis) tf |= TextFormatFlags.EndEllipsis;
                if (!ShowKeyboardCues) tf |= TextFormatFlags.HidePrefix;
                // Only a flat button at rest uses ForeColor; every other state, disabled included,
                // takes the colour of the state key's _text entry.
                Color tc = st == BtnState.disabled ? UIUtils.aqcols.GetColor(k + "_text") : (_isFlat && st == BtnState.normal ? ForeColor : UIUtils.aqcols.GetColor(k + "_text"));
                TextRenderer.DrawText(g, Text, Font, textRect, tc, tf);
            }
            // Flat buttons never show a focus rectangle.
            if (Focused && ShowFocusCues && !_isFlat)
            {
                ControlPaint.DrawFocusRectangle(g, new Rectangle(3, 3, Width - 6, Height - 6));
            }
            if (hkVisible && !string.IsNullOrEmpty(hk))
            {
                // The badge uses the button's font family at 7 points, bold; the font is made for
                // each paint and disposed right after.
                using (Font f = new Font(Font.FontFamily, 7f, FontStyle.Bold))
                {
                    Size sz = TextRenderer.MeasureText(g, hk, f, Size.Empty, TextFormatFlags.NoPadding);
                    // The badge sits in the top left corner, 2 pixels wider than the measured key
                    // text.
                    Rectangle hr = new Rectangle(0, 0, sz.Width + 2, sz.Height);
                    g.FillRectangle(UIUtils.aqcols.GetSolidBrush("hkey_bg"), hr);
                    TextRenderer.DrawText(g, hk, f, hr, UIUtils.aqcols.GetColor("hkey_text"), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
                }
            }
        }

        static bool IsLeft(ContentAlignment a)
        {
            return a == ContentAlignment.TopLeft || a == ContentAlignment.MiddleLeft || a == ContentAlignment.BottomLeft;
        }

        static bool IsRight(ContentAlignment a)
        {
            return a == ContentAlignment.TopRight || a == ContentAlignment.MiddleRight || a == ContentAlignment.BottomRight;
        }

        static Rectangle AlignRect(Rectangle r, Size s, ContentAlignment a)
        {
            // Left edge, right edge or centred. Centring rounds down: a 16-wide image in a 30-wide
            // box is offset 7.
            int x = IsLeft(a) ? r.X : IsRight(a) ? r.Right - s.Width : r.X + (r.Width - s.Width) / 2;
            int y;
            // Top, bottom or, for the Middle values, vertically centred with the same rounding.
            if (a == ContentAlignment.TopLeft || a == ContentAlignment.TopCenter || a == ContentAlignment.TopRight) y = r.Y;
            else if (a == ContentAlignment.BottomLeft || a == ContentAlignment.BottomCenter || a == ContentAlignment.BottomRight) y = r.Bottom - s.Height;
            else y = r.Y + (r.Height - s.Height) / 2;
            return new Rectangle(x, y, s.Width, s.Height);
        }

        static TextFormatFlags TextFlags(ContentAlignment a)
        {
            // The same mapping as AlignRect, given as TextRenderer flags.
            TextFormatFlags f = IsLeft(a) ? TextFormatFlags.Left : IsRight(a) ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter;
            if (a == ContentAlignment.TopLeft || a == ContentAlignment.TopCenter || a == ContentAlignment.TopRight) f |= TextFormatFlags.Top;
            else if (a == ContentAlignment.BottomLeft || a == ContentAlignment.BottomCenter || a == ContentAlignment.BottomRight) f |= TextFormatFlags.Bottom;
            else f |= TextFormatFlags.VerticalCenter;
            return f;
        }
    }
}
