using System;

namespace Gartevex.Engine.ExpEval {
    /// <summary>
    /// Specifies evaluation options.
    /// </summary>
    [Flags]
    public enum EvaluateOptions {
        /// <summary>
        /// No options.
        /// </summary>
        None = 1,
        /// <summary>
        /// String comparisons will not be case-sensitive.
        /// </summary>
        IgnoreCase = 2,
        /// <summary>
        /// Expressions will not be cached.
        /// </summary>
        NoCache = 4,
        /// <summary>
        /// Enumerates items in aggregate parameters.
        /// </summary>
        IterateParameters = 8,
        /// <summary>
        /// Forces what would normally be floor decimal values to the next 
        /// greater value. For example -3.5 would evaluate to -4.
        /// </summary>
        RoundAwayFromZero = 16
    }
}
