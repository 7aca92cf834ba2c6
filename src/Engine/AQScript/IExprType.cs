/*
 * Internal integer expression node kinds: constant, call, variable, unary and binary.
 */
namespace Gartevex.Engine.AQScript
{
    enum IExprType
    {
        ie_AQSIntExprConst,
        ie_AQSIntExprCall,
        ie_AQSIntExprVar,
        ie_AQSIntExprUnr,
        ie_AQSIntExprBin,
    }
}
