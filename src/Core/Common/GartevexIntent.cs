/*
 * A static hook that passes a shortcut request to whatever handler is assigned to onAddShortcut;
 * with no handler, the call does nothing.
 */
using Gartevex.Core.Common;

namespace Gartevex.Core.Common
{
    public static class GartevexIntent
    {
        public static dAddShortcut onAddShortcut;
        public static void AddShortcut(QSearchItem cmd)
        {
            if (onAddShortcut != null)
                onAddShortcut(cmd);
        }
    }
}
