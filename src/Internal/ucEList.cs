/*
 * Shows rows from an IGridData source in a virtual-mode ListView: assigning DataSource builds the
 * headers and row count, then the list requests each row through list_RetrieveVirtualItem, which
 * formats cells with GetCellString by column type. Columns fetched at assignment stay in cols for
 * every row, so DataSource must be set first.
 */
using System;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using Gartevex.Internal;
using GARTEVEX.Core.ObjList;

namespace Gartevex.Internal
{
    public partial class ucEList : UserControl
    {
        IGridData _datasource = null;
        public IGridData DataSource
        {
            set
            {
                _datasource = value;
                DataSourceChanged();
            }
        }
        /// <summary>
        /// Rebuilds the headers from scratch on each assignment; titles are string-table keys
        /// resolved through StrTable.GetString, and VirtualListSize comes from the source's visible
        /// count.
        /// </summary>
        private void DataSourceChanged()
        {
            cols = _datasource.GetColumns();
            this.list.Columns.Clear();
            ColumnHeader col;
            foreach (GridColumn gcol in cols)
            {
                col = new ColumnHeader();
                col.Text = Gartevex.Core.Common.StrTable.GetString(gcol.Title);
                this.list.Columns.Add(col);
            }
            this.list.VirtualListSize = _datasource.GetVisibleCount();
        }
        public ucEList()
        {
            InitializeComponent();
        }
        private void list_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void list_DrawItem(object sender, DrawListViewItemEventArgs e)
        {

        }
        private string GetCellString(GridColumn col, object val)
        {
            // Null cells become empty for every column type, before any cast is tried.
            if (val == null) return "";
            switch (col.type)
            {
                case ColumnType.CT_ACCOUNT: return OLManager.Accounts.GetName((Guid)val);
                case ColumnType.CT_GROUP: return OLManager.Groups.GetName((Guid)val);
                case ColumnType.CT_ITEM: return OLManager.Items.GetName((Guid)val);
                // Falls back to the t_no or t_yes keys when the column sets no false or true text;
                // either key goes through the string table.
                case ColumnType.CT_CHECKBOX: string t; if (!(bool)val) t = col.falsetext ?? "t_no"; else t = col.truetext ?? "t_yes";
                    return Gartevex.Core.Common.StrTable.GetString(t);
                case ColumnType.CT_STRING: return (string)val;
                // Month is 1-based while Months is indexed from zero, so month 3 reads Months[2].
                case ColumnType.CT_MONTH_END: return "End of " + Util.Months[((DateTime)val).Month - 1] + " " + ((DateTime)val).Year;
                // With ShowZeroValues off, a zero shows as an empty cell; the same rule holds for
                // the amount, rate and non-nullable quantity columns.
                case ColumnType.CT_INT: if (!col.ShowZeroValues && (int)val == 0) return ""; return ((int)val).ToString();
                case ColumnType.CT_SAMT: if (!col.ShowZeroValues && (decimal)val == 0) return ""; return ((decimal)val).sAmt();
                case ColumnType.CT_UAMT: if (!col.ShowZeroValues && (decimal)val == 0) return ""; return ((decimal)val).uAmt();
                case ColumnType.CT_RATE: if (!col.ShowZeroValues && (decimal)val == 0) return ""; return ((decimal)val).ToStrTrim();
                // Prints with the larger of ValueDP's places and the stored dp, so 3 against a
                // stored 2 prints 3 places; null prints empty and zero is never hidden.
                case ColumnType.CT_SQTY_NULBL: if (((QtyDecPt_nulbl)val).qty != null) { var dp = ((QtyDecPt_nulbl)val).qty.Value.ValueDP(); return ((QtyDecPt_nulbl)val).qty.Value.sQty(dp > ((QtyDecPt_nulbl)val).dp ? dp : ((QtyDecPt_nulbl)val).dp); } return "";
                case ColumnType.CT_SQTY: if (!col.ShowZeroValues && ((QtyDecPt)val).qty == 0) return ""; { var dp = ((QtyDecPt)val).qty.ValueDP(); return ((QtyDecPt)val).qty.sQty(dp > ((QtyDecPt)val).dp ? dp : ((QtyDecPt)val).dp); }
                case ColumnType.CT_UQTY: if (!col.ShowZeroValues && ((QtyDecPt)val).qty == 0) return ""; { var dp = ((QtyDecPt)val).qty.ValueDP(); return ((QtyDecPt)val).qty.uQty(dp > ((QtyDecPt)val).dp ? dp : ((QtyDecPt)val).dp); }
                case ColumnType.CT_DATE: if ((DateTime)val == GARTEVEX.Core.Database.DataBase.MinDate) return ""; return ((DateTime)val).DateToStringDisp();
                case ColumnType.CT_DATETIME: if ((DateTime)val == GARTEVEX.Core.Database.DataBase.MinDate) return ""; return ((DateTime)val).DateTimeToStringDisp();
                case ColumnType.CT_TIME: if ((DateTime)val == GARTEVEX.Core.Database.DataBase.MinDate) return ""; return ((DateTime)val).ToString("hh:mm tt");
                case ColumnType.CT_DURATION: return ((TimeSpan)val).TimespanToStringDisp();
            }
            return "";
        }
        System.Collections.Generic.List<GridColumn> cols = null;
        /// <summary>
        /// Builds row e.ItemIndex: cell 0 becomes the item text and columns 1 onward are added as
        /// subitems in column order.
        /// </summary>
        private void list_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            e.Item = new ListViewItem(GetCellString(cols[0], _datasource.GetCellData(e.ItemIndex, 0)));
            for (int j = 1; j < cols.Count; j++)
            {
                e.Item.SubItems.Add(GetCellString(cols[j], _datasource.GetCellData(e.ItemIndex, j)));
            }
        }
    }
}
