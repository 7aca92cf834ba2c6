/*
 * Four tokenizer states, space, str, var and stresc; space is zero and the default.
 */
namespace Gartevex.Engine.AQScript
{
    public enum TokanizerState
    {
        space,
        str,
        var,
        stresc
    }
}
