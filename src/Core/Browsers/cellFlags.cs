using System;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Cell attribute bits as the report panel draws them: bold text (2), no effect on the
    /// totals (8), header colours as on a totals row (0x10), italic text (0x20). Reminder,
    /// Remarks and Deleted are also the line attribute bits of reminder, note and locked
    /// vouchers (BrAttrIds).
    /// </summary>
    [Flags]
    public enum cellFlags : uint
    {
        BoldFont = 2,
        Deleted = 8,
        Reminder = 16,
        Remarks = 32,
        /// <summary>
        /// Totals and SubTotals have the same bits as Reminder and Remarks, so a cell that carries
        /// one of them also carries the other.
        /// </summary>
        Totals = 0x10,
        SubTotals = 0x20,
        /// <summary>
        /// 0x12 is Totals together with BoldFont.
        /// </summary>
        TotalsHighlight = 0x12
    }
}
