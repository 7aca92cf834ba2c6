/*
 * Panel that paints itself as a group box through a shared drawing helper and takes its caption
 * from the string table by ID, refreshing it when asked through ITextUpdater.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Gartevex.UI.other;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.LorroVik.Engine.Controls
{
    class acGroupBox : Panel,ITextUpdater
    {
        string _strid;
        bool _hasTitle = true;

        public acGroupBox()
            : base() {
            // UserPaint, AllPaintingInWmPaint and double buffering put all drawing in OnPaint
            // without flicker; SupportsTransparentBackColor must be set before the Transparent
            // back colour below is accepted.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.Opaque, false);
            this.BackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e) {
            // Base painting is not called, so the helper draws the whole control.
            UIUtils.aqcols.GroupBox(this, e.Graphics);
        }
        [System.ComponentModel.DefaultValue("none")]
        public string aqStrID {
            get { return _strid; }
            set { _strid = value; Text= StrTable.GetString(_strid); }
        }

        public void UpdateText() {
            Text = StrTable.GetString(_strid);
        }
        [System.ComponentModel.DefaultValue(true)]
        public bool aqHasTitle {
            get { return _hasTitle; }
            set { _hasTitle = value; }
        }
    }
}
