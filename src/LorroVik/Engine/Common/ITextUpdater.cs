/*
 * Internal interface with one parameterless method, UpdateText.
 */
namespace Gartevex.LorroVik.Engine.Common
{
    interface ITextUpdater
    {
        void UpdateText();
    }
}
