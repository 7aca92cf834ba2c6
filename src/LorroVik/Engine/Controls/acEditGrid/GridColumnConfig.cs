/*
 * Holds one grid column's layout (width, display order, hidden flag, pixel offset) and reads or
 * writes it as a "colcnf" block of tagged values; PixOffset is not among the values written.
 */
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Engine.Controls.acEditGrid {
    public class GridColumnConfig {
        public int Width;
        public int PixOffset;
        public bool IsHidden;
        public int Order;

        public override string ToString() {
            // A hidden column with order 3 and offset 40 gives "X3  40".
            return (IsHidden ? "X" : "  ").ToString() + Order + "  " + PixOffset;
        }

        internal static GridColumnConfig dser(DeSerializer dsr) {
            GridColumnConfig gc = new GridColumnConfig();
            // The caller must already have consumed the colcnf Begin; this loop reads until that
            // block's End and skips unknown tags.
            while (dsr.GetNext()) {
                if (dsr.IsEnd) {
                    return gc;
                }
                else {
                    switch (dsr.Tag) {
                        case "Order": gc.Order = dsr.NumVal; break;
                        case "width": gc.Width = dsr.NumVal; break;
                        case "IsHidden": gc.IsHidden = dsr.BoolVal; break;
                    }
                }
            }
            return gc;
        }
        internal void ser(Serializer sr) {
            sr.Begin("colcnf");
            sr.Add("width", Width);
            sr.Add("Order", Order);
            sr.Add("IsHidden", IsHidden);
            sr.End();
        }
    }
}
