namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Whether a report takes a date range.
    /// </summary>
    public enum DateRangeType
    {
        /// <summary>
        /// none: the report takes no dates; range: it takes one date range.
        /// </summary>
        none = 0,
        range = 1
    }
}
