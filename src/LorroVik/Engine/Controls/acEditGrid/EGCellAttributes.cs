namespace Gartevex.LorroVik.Engine.Controls.acEditGrid
{
    /// <summary>
    /// Bit flags that grid data returns from GetCellAttrib; a cell may carry several.
    /// </summary>
    public static class EGCellAttributes
    {
        public const int HIGHLIGHTED = 1;
        public const int DISABLED = 2;
        public const int ERROR = 4;
        public const int WARNING = 8;
        public const int SELECTED = 16;
    }
}
