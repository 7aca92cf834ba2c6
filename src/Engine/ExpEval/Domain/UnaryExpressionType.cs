/*
 * Unary operators: logical not, negation and bitwise not; Not is the default.
 */
namespace Gartevex.Engine.ExpEval.Domain
{
    public enum UnaryExpressionType
    {
        Not,
        Negate,
        BitwiseNot
    }
}
