using System;

namespace Gartevex.Engine.AQScript
{
    /// <summary>
    /// A fault in a script's text, with the line and position the tokenizer had reached.
    /// </summary>
    internal class AQSCompileError : Exception
    {
        public int line;
        public int position;

        public AQSCompileError(AQSTokanizer tz, string message)
            : base("Line " + tz.curline + ": " + message)
        {
            // Line and position are read when the error is made, so raise it before the tokenizer
            // moves on.
            this.line = tz.curline;
            this.position = tz.tokPosition;
        }
    }
}
