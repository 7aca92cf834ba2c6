/*
 * Integer operators; none is zero, followed by arithmetic, unary minus, and pre and post increment
 * and decrement.
 */
namespace Gartevex.Engine.AQScript
{
    enum IntOperators 
    {
        none,
        add,
        sub,
        mod,
        div,
        mul,
        uminus,
        preincr,
        postincr,
        predecr,
        postdecr,
    }
}
