/*
 * Internal interface with one parameterless method, ArrangeControls.
 */
namespace Gartevex.LorroVik.Engine.Common
{
    interface IControlArranger
    {
        void ArrangeControls();
    }
}
