/*
 * Binary operators for the expression evaluator; Unknown comes last, so a default value is And,
 * not Unknown.
 */
namespace Gartevex.Engine.ExpEval.Domain
{
    public enum BinaryExpressionType
    {
        And,
        Or,
        NotEqual,
        LesserOrEqual,
        GreaterOrEqual,
        Lesser,
        Greater,
        Equal,
        Minus,
        Plus,
        Modulo,
        Div,
        Times,
        BitwiseOr,
        BitwiseAnd,
        BitwiseXOr,
        LeftShift,
        RightShift,
        Unknown
    }
}
