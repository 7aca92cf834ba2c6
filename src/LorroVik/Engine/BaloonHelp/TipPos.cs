namespace Gartevex.LorroVik.Engine.BaloonHelp
{
    /// <summary>
    /// Where a balloon tip stands against the control it points at. none is 0, the value of an
    /// unset tip.
    /// </summary>
    public enum TipPos
    {
        none,
        left,
        top,
        right,
        bottom,
        topleft,
        topright,
        bottomleft,
        bottomright,
        center
    }
}
