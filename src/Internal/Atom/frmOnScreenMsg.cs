/*
 * Provides a topmost overlay form whose magenta background is its transparency key, so only its
 * labels and the red outlines drawn on it are visible. Callers set Message to show or hide a
 * banner and set a subtitle line. They also add screen rectangles to outline and clear them all
 * again. The newest rectangle blinks on the 500 ms timer for a few seconds, then stays solid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Gartevex.Internal.Atom
{
    public partial class frmOnScreenMsg : Form
    {
        /// <summary>
        /// Rectangles are stored in client coordinates; the last entry is the one that blinks.
        /// </summary>
        List<Rectangle> rects;
        Pen pHl;
        int tmrCount;

        public frmOnScreenMsg()
        {
            InitializeComponent();
            rects = new List<Rectangle>();
            pHl = new Pen(Color.Red, 3);
        }

        private void frmOnScreenMsg_Load(object sender, EventArgs e)
        {
            // Uses frmSlide's SetWindowPos wrapper to keep this form above others without moving
            // or resizing it; the fixed location and size are then applied.
            frmSlide.SetWindowPos(this.Handle, frmSlide.HWND_TOPMOST, 0, 0, 0, 0, frmSlide.SWP_NOMOVE | frmSlide.SWP_NOSIZE);
            this.Location = new Point(10, 10);
            this.Size = new Size(1024, 768);
            this.WindowState = FormWindowState.Normal;
        }

        public string Message
        {
            // An empty string hides the label and clears its text. Any other value, including null
            // since it is not equal to "", is shown.
            set
            {
                //show the message
                if (value == "")
                {
                    lblMsg.Visible = false;
                    lblMsg.Text = "";
                }
                else
                {
                    this.lblMsg.Text = value;
                    lblMsg.Visible = true;
                }
            }
        }

        private void frmOnScreenMsg_Paint(object sender, PaintEventArgs e)
        {
            for (int i = 0; i < rects.Count; i++)
            {
                Rectangle rc = rects[i];
                // The last rectangle is drawn while the timer is off or tmrCount is even, so it
                // flashes on and off. Once the timer stops it is drawn on every paint.
                if (i + 1 == rects.Count)
                {
                    //its a blinking rect
                    if (tmrBlink.Enabled == false || tmrCount % 2 == 0)
                    {
                        e.Graphics.DrawRectangle(pHl, rc);
                    }
                }
                else
                {
                    e.Graphics.DrawRectangle(pHl, rc);
                }
            }
        }

        internal void AddHighlightRectagle(Rectangle rc)
        {
            // Input is in screen coordinates; converting here lets Paint draw directly on this
            // form.
            rects.Add(this.RectangleToClient(rc));
            // Resetting the count restarts the blink for the new rectangle. Earlier rectangles are
            // no longer last, so they become solid.
            tmrCount = 0;
            this.Invalidate();
            tmrBlink.Enabled = true;
        }

        internal void ClearHighlight()
        {
            tmrBlink.Enabled = false;
            rects.Clear();
            this.Invalidate();
        }

        private void tmrBlink_Tick(object sender, EventArgs e)
        {
            tmrCount++;
            this.Invalidate();
            // The timer stops on the 11th tick, about 5.5 s at 500 ms. The Invalidate above still
            // repaints, and with the timer disabled the rectangle is drawn solid.
            if (tmrCount > 10)
            {
                tmrBlink.Enabled = false;
            }
        }

        /// <summary>
        /// The subtitle uses its own label, independent of Message.
        /// </summary>
        internal void SetFastModeSubtitle(string szText)
        {
            lblSubTitle.Text = szText;
        }
    }
}
