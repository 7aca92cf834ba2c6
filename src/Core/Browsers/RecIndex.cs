namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// One record in the sort buffer: its first line and its number of lines.
    /// </summary>
    public struct RecIndex
    {
        public int index;
        public int count;
    }
}
