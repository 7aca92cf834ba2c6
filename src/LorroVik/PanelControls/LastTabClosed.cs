/*
 * Delegate that takes no arguments and returns nothing.
 */
namespace Gartevex.LorroVik.PanelControls
{
    public delegate void LastTabClosed();
}
