/*
 * Internal delegate that takes no arguments and returns nothing.
 */
namespace Gartevex.OLDUI
{
    internal delegate void SkinChanged();
}
