using System;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Fixed properties of a report column, set by the report that defines it. Bold, Internal
    /// and HiddenIfEmpty are also written as cell attributes (Outstanding Sale/Purchase Bills),
    /// so they carry the cell bits the engine reads: 2 is drawn bold and 8 is left out of the
    /// totals.
    /// </summary>
    [Flags]
    public enum columnFlags
    {
        None = 0,
        /// <summary>The cell holds the id of the line (drill-in, preview, checkboxes).</summary>
        HasId = 1,
        /// <summary>Cell attribute: drawn in the bold font.</summary>
        Bold = 2,
        /// <summary>Not summed in the totals row.</summary>
        NoTotals = 4,
        /// <summary>Kept in the data but never shown or offered; as a cell attribute, the cell
        /// is left out of the totals.</summary>
        Internal = 8,
        External = 16,
        AmtNegative = 32,
        HiddenIfEmpty = 64,
        Negate = 128
    }
}
