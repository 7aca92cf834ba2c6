namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Line attribute bits that reports set with LoadedBrowser.SetAttribute and list in
    /// LoadedBrInitParams.VisibleAttribs (the icons shown left of a voucher line). Bits 1 and 2
    /// of the line attribute word are the engine's own first-line and last-line marks.
    /// Cancelled is the cell attribute of cancelled or unposted vouchers shown: grey text
    /// (0x100000) and no effect on the totals (8), as LoadedBrowser.CanWriteVoucher gives it.
    /// </summary>
    public static class BrAttrIds
    {
        public const uint Locked = 8;
        public const uint Reminded = 16;
        public const uint Noted = 32;
        /// <summary>
        /// A title line: its text is the report's lineLookup entry, shown across the columns.
        /// </summary>
        public const uint HasGrouping = 0x100;
        /// <summary>
        /// The value is 0x100000 | 8. Its 8 equals Locked, but Cancelled applies to cell
        /// attributes, not line attributes.
        /// </summary>
        public const uint Cancelled = 0x00100008;
    }
}
