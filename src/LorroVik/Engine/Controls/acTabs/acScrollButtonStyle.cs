/*
 * Scroll button display modes Always, Auto or Never; Always is the default.
 */
namespace Gartevex.LorroVik.Engine.Controls.acTabs
{
    public enum acScrollButtonStyle
    {
        Always,
        Auto,
        Never
    }
}
