namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// actual: a filter made of conditions on the report's own columns (the only kind the
    /// filter dialog edits).
    /// </summary>
    public enum FilterType
    {
        /// <summary>
        /// The only kind, so a filter is always conditions on columns.
        /// </summary>
        actual = 0
    }
}
