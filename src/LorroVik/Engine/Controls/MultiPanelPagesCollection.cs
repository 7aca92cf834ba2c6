using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Controls
{
    /// <summary>
    /// Child collection of acMultiPanel: the first page added becomes the selected one and later
    /// pages start hidden, so a panel never shows all its pages at once.
    /// </summary>
    internal class MultiPanelPagesCollection : Control.ControlCollection
    {
        readonly acMultiPanel owner;

        public MultiPanelPagesCollection(Control owner)
            : base(owner)
        {
            this.owner = (acMultiPanel)owner;
        }

        public override void Add(Control value)
        {
            base.Add(value);
            // Controls that are not pages are added but take no part in selection.
            if (!(value is MultiPanelPage)) return;
            if (owner.SelectedPage == null)
                owner.SelectedPage = (MultiPanelPage)value;
            else
                value.Visible = false;
        }

        public override void Remove(Control value)
        {
            // The control is removed first, so Count and this[0] already leave it out. If the
            // first remaining child is not a page, as gives null.
            base.Remove(value);
            // The removed page was showing: the first remaining page takes its place.
            if (ReferenceEquals(owner.SelectedPage, value))
                owner.SelectedPage = Count > 0 ? this[0] as MultiPanelPage : null;
        }
    }
}
