using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.Core.Common;

namespace Gartevex.LorroVik.Engine.Controls.acTabs
{
    /// <summary>
    /// One page of an acTabControl. Its Text, looked up by aqStrID, is the caption of its tab, and
    /// ImageIndex picks the tab's image from the control's ImageList (-1 for none).
    /// </summary>
    [ToolboxItem(false)]
    public class acTabPage : Panel, ITextUpdater
    {
        string _strid;
        int _imageIndex = -1;

        public acTabPage()
        {
            // SupportsTransparentBackColor lets the page take a transparent BackColor;
            // ResizeRedraw repaints the whole page on every resize.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
        }

        [DefaultValue("none")]
        public string aqStrID
        {
            get { return _strid; }
            // Setting the id replaces Text at once; UpdateText looks the same id up again.
            set { _strid = value; Text = StrTable.GetString(_strid); }
        }

        public void UpdateText()
        {
            Text = StrTable.GetString(_strid);
        }

        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                // The caption is drawn by the tab control.
                if (Parent != null) Parent.Invalidate();
            }
        }

        [DefaultValue(-1)]
        public int ImageIndex
        {
            get { return _imageIndex; }
            // The image is drawn by the tab control, so the parent repaints.
            set { _imageIndex = value; if (Parent != null) Parent.Invalidate(); }
        }
    }
}
