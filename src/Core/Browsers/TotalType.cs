namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// How a column is summed. The TT_ names are the ones the fold code uses for the same kinds:
    /// integer counts, unsigned sums (amount and quantity) and signed sums kept as debit and credit.
    /// </summary>
    public enum TotalType
    {
        none = 0,
        integer = 1,
        uamt = 2,
        uqty = 3,
        samt = 4,
        sqty = 5,
        /// <summary>
        /// The TT_ names are aliases, so TT_INT == integer and so on; either name can be used in a
        /// switch, but not both.
        /// </summary>
        TT_INT = integer,
        TT_MONEY = uamt,
        TT_TXBL = uqty,
        TT_DRCR = samt,
        TT_DRCR_REV = sqty
    }
}
