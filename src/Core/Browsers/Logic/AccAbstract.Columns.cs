namespace Gartevex.Core.Browsers.Logic
{
    static partial class AccAbstract
    {
        /// <summary>
        /// Cell indexes of the columns, in the order of the layout.
        /// </summary>
        enum cols_main
        {
            /// <summary>
            /// Members are cell indexes by position, so their order must follow the layout.
            /// </summary>
            Account,
            Debit,
            Credit
        }
    }
}
