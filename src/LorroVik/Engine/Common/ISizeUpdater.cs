/*
 * Internal interface with one parameterless method, UpdateSize.
 */
namespace Gartevex.LorroVik.Engine.Common
{
    interface ISizeUpdater
    {
        void UpdateSize();
    }
}
