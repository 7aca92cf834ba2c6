/*
 * Delegate that takes no arguments and returns nothing.
 */
namespace Gartevex.LorroVik.Engine.Fields
{
    public delegate void ValueChanged();
}
