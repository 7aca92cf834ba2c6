namespace Gartevex.Core.Browsers.Logic
{
    static partial class AccMonthlySummary
    {
        /// <summary>
        /// Cell indexes of the columns, in the order of the layout.
        /// </summary>
        enum cols_main
        {
            /// <summary>
            /// Members are cell indexes by position; reordering them shifts every cell read.
            /// </summary>
            Date,
            opBal,
            Debit,
            Credit,
            clBal
        }
    }
}
