using System.Drawing;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Fields
{
    /// <summary>
    /// Borderless top-most window that shows a drop-down list under a search field. It never takes
    /// the focus, so typing stays in the field's text box, and Close only hides it, so the same
    /// window is shown again on the next search.
    /// </summary>
    public class PopupWindow : Form
    {
        readonly Control content;

        public PopupWindow(Control content)
        {
            this.content = content;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            ControlBox = false;
            MinimumSize = new Size(1, 1);
            // The content's own size sets the window size before the content is docked to fill it.
            ClientSize = content.Size;
            content.Dock = DockStyle.Fill;
            Controls.Add(content);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Clicks on the window do not activate it either. ShowWithoutActivation only
                // covers showing it.
                cp.ExStyle |= 0x08000000;   // WS_EX_NOACTIVATE
                return cp;
            }
        }

        /// <summary>
        /// Mono's Form gives itself the focus when shown, whatever ShowWithoutActivation says: the
        /// focus goes straight back to the control that lost it, so the keys typed next are kept.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // WParam of WM_SETFOCUS is the window that lost the focus. When that is no control of
            // this program, the message gets the default handling.
            Control from = m.Msg == 0x0007 ? Control.FromHandle(m.WParam) : null;   // WM_SETFOCUS
            if (from != null)
                from.Focus();
            else
                base.WndProc(ref m);
        }

        /// <summary>
        /// Shows the list with its top left corner at the given screen point.
        /// </summary>
        public void Show(Point screenLocation)
        {
            Location = screenLocation;
            // A popup already showing is only moved, so a new search does not show it again.
            if (!Visible)
                Show();
        }

        public new void Close()
        {
            // The window and its content are kept for the next Show.
            Hide();
        }
    }
}
