namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// What the filter dialog asks for a condition: nothing, a text, an amount, two amounts, a
    /// date, two dates, a set of groups or a set of voucher types.
    /// </summary>
    public enum FilterEditType
    {
        none = 0,
        singlestr,
        singleamt,
        /// <summary>
        /// Range types ask for two values, the lower and the upper bound.
        /// </summary>
        amtrange,
        singledate,
        daterange,
        grplist,
        voutype
    }
}
