namespace Gartevex.Core.Browsers.Logic
{
    static partial class purcRequ
    {
        /// <summary>
        /// Cell indexes of the columns, in the order of the layout: item details, opening,
        /// inward, outward, the six pending quantities, closing, minimum and maximum quantity,
        /// shortfall and surplus.
        /// </summary>
        enum cols_items
        {
            /// <summary>
            /// Members are cell indexes by position; inserting one shifts every later index,
            /// including the pending, closing, minimum and maximum quantities.
            /// </summary>
            id,
            group,
            code,
            isInactive,
            invoiceSACCode,
            category,
            Opening,
            Inward,
            Outward,
            PendingIn,
            PendingOut,
            NotDeliveredFromSale,
            NotReceivedInPurchase,
            NotDeliveredFromSaleReturn,
            NotReceivedInPurchaseReturn,
            SQty,
            minQty,
            maxQty,
            ShortFall,
            Surplus
        }
    }
}
