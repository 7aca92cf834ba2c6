using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Controls
{
    /// <summary>
    /// Tree view of the tree field, double-buffered so that expanding and checking nodes does not
    /// flicker.
    /// </summary>
    public class acTreeView : TreeView
    {
        public acTreeView()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
