namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// Condition an item line must meet for a follow-up voucher to pull it (VouDef.CanPullItem).
    /// </summary>
    public enum TragetVouCondition
    {
        /// <summary>
        /// none is 0, the value a new TargetVouInfo.cond holds until it is set.
        /// </summary>
        none,
        Invoiced,
        notInvoiced,
        Delivered,
        notDelivered,
        DeleveredNotReturnedDC,
        InvoicedNotReturnInvoiced
    }
}
