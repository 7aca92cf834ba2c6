/*
 * Callback given a parameter name and its ParameterArgs; returns nothing.
 */
namespace Gartevex.Engine.ExpEval
{
    public delegate void EvaluateParameterHandler(string name, ParameterArgs args);
}
