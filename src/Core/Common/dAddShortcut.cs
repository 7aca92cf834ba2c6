/*
 * Delegate that takes a QSearchItem and returns a bool.
 */
namespace Gartevex.Core.Common
{
    public delegate bool dAddShortcut(QSearchItem cmd);
}
