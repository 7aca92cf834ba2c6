namespace GARTEVEX.Core.Common
{
    /// <summary>
    /// The length of each period a DateLoop steps through. The DLM_ names are the same modes.
    /// </summary>
    public enum DateLoopMode
    {
        day,
        month,
        /// <summary>
        /// These are the same values as day and month, so either name compares equal.
        /// </summary>
        DLM_DAY = day,
        DLM_MONTH = month
    }
}
