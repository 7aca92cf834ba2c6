/*
 * Interface whose Resolve takes a variable name and a root VarContext and returns another
 * IVarContext.
 */
namespace Gartevex.Engine.AQVars
{
    public interface IVarContext
    {
        IVarContext Resolve(string var, VarContext rootContext);
    }
}
