namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// A shown column: its index in LoadedBrowser.cols and its left edge in pixels.
    /// </summary>
    public class visibleCol
    {
        public int index;
        /// <summary>
        /// The offset is in screen pixels, the same unit as colConfig.pixWidth.
        /// </summary>
        public int pixOfs;
    }
}
