namespace Gartevex.LorroVik.Forms.ForceBal
{
    /// <summary>
    /// The built-in columns of the forced balance grid, in the order of ForceBalList.cols.
    /// </summary>
    public enum eCol
    {
        item,
        group,
        code,
        hsnSac,
        actualBal,
        unit,
        fbal,
        /// <summary>
        /// Reordering these values changes which column each one denotes.
        /// </summary>
        diff
    }
}
