/*
 * Interface whose SetCallbacks takes three FocusChanged delegates: got focus, lost focus and
 * status changed.
 */
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.LorroVik.Engine.Common
{
    interface IDynamicControlCreator
    {
        void SetCallbacks(FocusChanged FldGotFocus, FocusChanged FldLostFocus, FocusChanged StatusChanged);
    }
}
