namespace Gartevex.LorroVik.Engine.BaloonHelp
{
    /// <summary>
    /// Signal with no arguments and no result (next, previous and close of the help buttons).
    /// </summary>
    public delegate void aSigVoid();
}
