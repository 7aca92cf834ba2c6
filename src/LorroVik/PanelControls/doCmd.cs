/*
 * Callback that takes a command string.
 */
namespace Gartevex.LorroVik.PanelControls
{
    public delegate void doCmd(string cmd);
}
