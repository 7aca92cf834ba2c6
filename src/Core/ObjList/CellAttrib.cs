namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Bits a list returns from GetCellAttrib, as the grid draws them (EGCellAttributes):
    /// highlighted (bold), grey text for inactive or disabled cells, red (error) text, and the bit
    /// every list sets for deleted entries.
    /// </summary>
    public static class CellAttrib
    {
        /// <summary>
        /// These are bit flags combined with |. For example, bold red text is ATR_BOLD | ATR_REDTXT
        /// = 5.
        /// </summary>
        public const int ATR_NORMAL = 0;
        public const int ATR_BOLD = 1;
        public const int ATR_GRYTXT = 2;
        public const int ATR_REDTXT = 4;
        /// <summary>
        /// Any other bits can sit alongside this one, so a test for deleted checks the bit rather
        /// than equality.
        /// </summary>
        public const int ATR_DELETED = 8;
    }
}
