/*
 * Form styles; vButtons is zero and so the default, ahead of none.
 */
namespace Gartevex.LorroVik.Engine.Forms
{
    public enum formstryle
    {
        vButtons,
        none,
        nostatus,
        hButtons,
    }
}
