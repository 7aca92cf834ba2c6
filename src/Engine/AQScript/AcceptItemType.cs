/*
 * Public enum with a single member, ai_int, whose value is zero.
 */
namespace Gartevex.Engine.AQScript
{
    public enum AcceptItemType
    {
        ai_int,
    }
}
