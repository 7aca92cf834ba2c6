using System.Collections.Generic;

namespace Gartevex.Engine.AQScript
{
    /// <summary>
    /// The arguments of a call, in order.
    /// </summary>
    internal class AQSCallParams
    {
        /// <summary>
        /// Starts empty, so a call with no arguments needs no list of its own.
        /// </summary>
        public List<AQSIntExpr> prms = new List<AQSIntExpr>();
    }
}
