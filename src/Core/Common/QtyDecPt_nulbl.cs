namespace GARTEVEX.Core.Common
{
    /// <summary>
    /// A quantity cell that may be blank (qty null), as QtyDecPt otherwise.
    /// </summary>
    public class QtyDecPt_nulbl
    {
        public decimal? qty;
        public int dp;

        public QtyDecPt_nulbl(decimal? qty, int dp)
        {
            this.qty = qty;
            this.dp = dp;
        }
    }
}
