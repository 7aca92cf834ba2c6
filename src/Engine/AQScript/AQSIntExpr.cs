namespace Gartevex.Engine.AQScript
{
    /// <summary>
    /// An integer expression of a statement; type tells which kind of expression it is.
    /// </summary>
    internal class AQSIntExpr
    {
        /// <summary>
        /// The kind of expression; this class holds nothing else.
        /// </summary>
        public IExprType type;
    }
}
