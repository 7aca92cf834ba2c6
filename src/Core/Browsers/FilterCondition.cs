namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// The kinds of condition a report filter sets on a column (see ColumnCondition.IsMet):
    /// on text, on amounts or quantities, on dates, on the groups an account or group is
    /// under, and on voucher types. In the range kinds gt/ge and lt/le tell whether each bound
    /// is left out or included.
    /// </summary>
    public enum FilterCondition
    {
        none = 0,
        str_contains,
        str_notcontains,
        str_begins,
        str_ends,
        str_eq,
        blank,
        notblank,
        amt_eq,
        amt_gt,
        amt_ge,
        amt_lt,
        amt_le,
        /// <summary>
        /// In amt_gtlt, a value must be above valAmt1 and below valAmt2; amt_gele includes both
        /// bounds.
        /// </summary>
        amt_gtlt,
        amt_gtle,
        amt_gelt,
        amt_gele,
        date_eq,
        date_gt,
        date_ge,
        date_lt,
        date_le,
        date_gtlt,
        date_gtle,
        date_gelt,
        date_gele,
        /// <summary>
        /// grplist and voutype compare with grpSet and intSet, not with the amount or date fields.
        /// </summary>
        grplist,
        voutype
    }
}
