/*
 * Callback given a function name and its FunctionArgs; returns nothing.
 */
namespace Gartevex.Engine.ExpEval
{
    public delegate void EvaluateFunctionHandler(string name, FunctionArgs args);
}
