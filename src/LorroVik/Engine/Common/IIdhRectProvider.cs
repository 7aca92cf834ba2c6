/*
 * Internal interface whose single method, GetIDHRect, returns a Rectangle.
 */
using System.Drawing;

namespace Gartevex.LorroVik.Engine.Common
{
    interface IIdhRectProvider
    {
        Rectangle GetIDHRect();
    }
}
