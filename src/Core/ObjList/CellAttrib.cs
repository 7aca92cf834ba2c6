namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Bits a list returns from GetCellAttrib: grey (dim) text for inactive or disabled cells,
    /// highlight, and red (error) text, which also marks deleted entries.
    /// </summary>
    public static class CellAttrib
    {
        public const int ATR_NORMAL = 0;
        public const int ATR_GRYTXT = 2;
        public const int ATR_BOLD = 4;
        public const int ATR_REDTXT = 8;
        public const int ATR_DELETED = ATR_REDTXT;
    }
}
