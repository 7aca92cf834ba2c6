namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Kind of a line of the balance sheet or profit and loss statement.
    /// </summary>
    public enum BSPLEntryType
    {
        /// <summary>
        /// group is 0, the default of an unset line kind.
        /// </summary>
        group,
        blank,
        opbaldiff,
        openingstock,
        closingstock,
        grossprofitcarriedover,
        grosslosscarriedover,
        grossprofitbroughtforward,
        grosslossbroughtforward,
        netproft,
        netloss,
        prev_profit,
        prev_loss,
        made_profit,
        made_loss,
        unadj_profit,
        unadj_loss,
        adj_profit,
        adj_loss
    }
}
