/*
 * Parameter kinds none, cusfld and str; none is zero and the default.
 */
namespace Gartevex.Engine.AQVars
{
    public enum VarInfoParamTyoe
    {
        none,
        cusfld,
        str
    }
}
