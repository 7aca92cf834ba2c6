/*
 * Callback that takes a vidInfo and returns nothing.
 */
using Gartevex.Engine;

namespace Gartevex.LorroVik.Forms.Other
{
    public delegate void dClicked(vidInfo info);

}
