/*
 * Callback that takes the index of a clicked tab.
 */
namespace Gartevex.LorroVik.Engine.Panels
{
    public delegate void TabClicked(int index);
}
