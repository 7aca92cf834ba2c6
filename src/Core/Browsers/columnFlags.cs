using System;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Fixed properties of a report column, set by the report that defines it.
    /// </summary>
    [Flags]
    public enum columnFlags
    {
        None = 0,
        /// <summary>The cell holds the id of the line (drill-in, preview, checkboxes).</summary>
        HasId = 1,
        /// <summary>Kept in the data but never shown or offered.</summary>
        Internal = 2,
        /// <summary>Not summed in the totals row.</summary>
        NoTotals = 4,
        Negate = 8,
        External = 16,
        AmtNegative = 32,
        HiddenIfEmpty = 64,
        Bold = 128
    }
}
