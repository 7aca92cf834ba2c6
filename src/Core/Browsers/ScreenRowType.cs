namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// What a screen row of a report shows (see LoadedBrowser.GetScreenRowType).
    /// </summary>
    public enum ScreenRowType
    {
        Error = 0,
        DataRow = 1,
        /// <summary>
        /// dataLine is another name for DataRow, not a separate kind of row.
        /// </summary>
        dataLine = DataRow,
        ExpandedFoldTitle = 2,
        ColapsedFold = 3,
        ExpandedFoldTotals = 4
    }
}
