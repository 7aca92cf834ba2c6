using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Controls
{
    /// <summary>
    /// One page of an acMultiPanel. Only the selected page of its panel is visible; its Text names
    /// the page in the designer.
    /// </summary>
    [ToolboxItem(false)]
    public class MultiPanelPage : ContainerControl
    {
        public MultiPanelPage()
        {
            // The style must be set before a transparent colour is accepted.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            // Every page fills the whole panel and the pages stack. Visibility alone decides which
            // one shows.
            Dock = DockStyle.Fill;
            BackColor = Color.Transparent;
        }

        /// <summary>
        /// Overridden only to carry the attribute, so the page name can be edited in the property
        /// grid.
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }
    }
}
