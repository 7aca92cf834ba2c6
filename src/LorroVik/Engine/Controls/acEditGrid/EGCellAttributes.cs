namespace Gartevex.LorroVik.Engine.Controls.acEditGrid
{
    /// <summary>
    /// Bit flags that grid data returns from GetCellAttrib; a cell may carry several. The lists
    /// mark inactive entries 2 (grey) and deleted ones 8 (warning colour).
    /// </summary>
    public static class EGCellAttributes
    {
        /// <summary>
        /// Powers of two, so flags combine with | and are tested with &amp;. An inactive deleted
        /// entry is 2 | 8 = 10.
        /// </summary>
        public const int HIGHLIGHTED = 1;
        public const int DISABLED = 2;
        public const int ERROR = 4;
        public const int WARNING = 8;
        public const int SELECTED = 16;
    }
}
