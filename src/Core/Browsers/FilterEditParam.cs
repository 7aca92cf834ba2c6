namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// One condition the filter dialog offers for a column type: how it is entered, the
    /// condition it gives, the text id of its option and the text id of its value prompt.
    /// </summary>
    public class FilterEditParam
    {
        public FilterEditType type;
        public FilterCondition condition;
        /// <summary>
        /// title and prompt1 hold text ids, not the text shown.
        /// </summary>
        public string title;
        public string prompt1;
    }
}
