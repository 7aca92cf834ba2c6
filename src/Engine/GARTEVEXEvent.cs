/*
 * Delegate that takes no arguments and returns nothing.
 */
namespace Gartevex.Engine
{
    public delegate void GARTEVEXEvent();
}
