namespace Gartevex.Engine
{
    /// <summary>
    /// NoColumns is first (0), which is why an unset field takes that behaviour.
    /// </summary>
    public enum EmptyLineBehavior
    {
        /// <summary>
        /// Does not return empty lines. Default.
        /// </summary>
        NoColumns,
        /// <summary>
        /// Returns a line with one EMPTY column set.
        /// </summary>
        EmptyColumn,
        /// <summary>
        /// Ignores empty lines.
        /// </summary>
        Ignore,
        /// <summary>
        /// Interrupts parsing.
        /// </summary>
        EndOfFile
    }
}
