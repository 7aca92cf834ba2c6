namespace GARTEVEX.Core.Common
{
    /// <summary>
    /// A quantity cell of a grid with the number of decimal places its unit allows; the grid shows
    /// at least dp places and its in-place editor refuses more.
    /// </summary>
    public class QtyDecPt
    {
        public decimal qty;
        public int dp;

        public QtyDecPt(decimal qty, int dp)
        {
            this.qty = qty;
            this.dp = dp;
        }
    }
}
