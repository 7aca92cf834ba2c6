/*
 * Label placements Left, Top or None; Left is the default.
 */
namespace Gartevex.LorroVik.Engine.Fields
{
    public enum LabelPos { Left, Top, None }
}
