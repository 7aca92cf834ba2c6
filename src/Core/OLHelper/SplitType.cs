namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// The aSplitInfo.entryType codes as the voucher screens name them (the forms of the
    /// VouEdit namespace have an EntryType of their own): an account line, an item (sale /
    /// purchase) line and a tax line. The values are those of EntryType.
    /// </summary>
    public enum SplitType
    {
        /// <summary>
        /// These values are tied to EntryType, so a value changed there changes here too. The two
        /// enums convert by cast.
        /// </summary>
        act = EntryType.Generic,
        prt = EntryType.SP,
        tax = EntryType.Tax
    }
}
