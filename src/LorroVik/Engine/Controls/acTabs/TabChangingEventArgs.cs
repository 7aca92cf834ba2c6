using System.ComponentModel;

namespace Gartevex.LorroVik.Engine.Controls.acTabs
{
    /// <summary>
    /// Raised before another tab is selected; setting Cancel keeps the current tab.
    /// </summary>
    public class TabChangingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// NewIndex -1 with a null NewTab means no tab will be selected.
        /// </summary>
        public int NewIndex { get; private set; }
        public acTabPage NewTab { get; private set; }

        public TabChangingEventArgs(int newIndex, acTabPage newTab)
        {
            NewIndex = newIndex;
            NewTab = newTab;
        }
    }
}
