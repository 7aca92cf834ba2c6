using System;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Per-user display settings of a column. DrCrAmt and CrDrAmt split a signed column into a
    /// debit and a credit side (in that order or the other way round).
    /// </summary>
    [Flags]
    public enum columnConfigFlags
    {
        None = 0,
        Hidden = 1,
        /// <summary>
        /// This has the same value as Hidden, so either name tests bit 1.
        /// </summary>
        hide = Hidden,
        /// <summary>
        /// DrCrAmt and CrDrAmt are separate bits.
        /// </summary>
        DrCrAmt = 2,
        CrDrAmt = 4
    }
}
