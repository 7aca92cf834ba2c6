/*
 * Lets the user split an item's opening quantity and value across godowns in an editable grid. On
 * load the form builds an itemOpbalData with one ItemOpListEntry per visible godown, seeded from
 * the incoming list. The grid reads cells through the IGridData methods and pushes edits back
 * through grid_aqSetData. ReadData then rebuilds the caller's list from the rows. Sorting relies
 * on static fields of ItemOpListEntry being set before List.Sort runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.ObjInfo {
    public partial class frmItemOpGodownSplit : af {
        /// <summary>
        /// The caller's list is read once on load to seed the rows and refilled in place by
        /// ReadData, so the caller sees the result through the same reference.
        /// </summary>
        List<ItemOpAmtQtyInfo> opBalInfoList;
        itemOpbalData data;
        int dp;

        public frmItemOpGodownSplit(List<ItemOpAmtQtyInfo> opBalInfoList, int dp) {
            this.opBalInfoList = opBalInfoList;
            this.dp = dp;
            InitializeComponent();
        }

        private void frmItemOpGodownSplit_Load(object sender, EventArgs e) {
            data = new itemOpbalData(opBalInfoList, dp);
            grid.Init(data, null);
        }

        /// <summary>
        /// Column 1 arrives wrapped as QtyDecPt, the type GetCellData hands out for it, so only its
        /// qty is stored; column 2 arrives as a plain Decimal. Column 0 is not editable and is
        /// ignored, and every value is accepted.
        /// </summary>
        private bool grid_aqSetData(int row, int col, object val) {
            switch (col) {
                case 1: data.list[row].opbal = ((QtyDecPt)val).qty; break;
                case 2: data.list[row].opval = (Decimal)val; break;
            }
            return true;
        }

        protected override bool CanCancel() {
            return (MsgBox.Show("y_cancel") == Gartevex.Core.UIProvider.MessageResponce.yes);
        }

        public override void ReadData() {
            data.Read(opBalInfoList);
        }
        /// <summary>
        /// Defers entirely to the grid's own check on its pending edits.
        /// </summary>
        public override bool PrepareToReadDate() {
            return grid.CanAccept();
        }

    }

    class itemOpbalData : IGridData {
        public List<ItemOpListEntry> list;
        int dp;

        public itemOpbalData(List<ItemOpAmtQtyInfo> opBalInfoList, int dp) {
            this.dp = dp;
            list = new List<ItemOpListEntry>();
            // Called before GetVisibleCount, so the loop counts godowns in the state EnableAll
            // sets.
            OLManager.Godowns.EnableAll(true);
            for (int i = 0; i < OLManager.Godowns.GetVisibleCount(); i++) {

                ItemOpListEntry entry = new ItemOpListEntry();
                entry.godown = OLManager.Godowns.GetId(i);
                entry.opbal = new Decimal(0);
                entry.opval = new Decimal(0);
                // Linear scan for this godown; if it appears more than once the last match wins,
                // and a godown with no match keeps zero for both.
                for (int j = 0; j < opBalInfoList.Count; j++) {
                    if (opBalInfoList[j].godown == entry.godown) {
                        entry.opbal = opBalInfoList[j].opbal;
                        entry.opval = opBalInfoList[j].opval;
                    }
                }
                list.Add(entry);
            }
        }

        #region IGridData Members

        public int GetVisibleCount() {
            return list.Count;
        }

        /// <summary>
        /// Column order must match the indexes used in GetCellData, grid_aqSetData and
        /// CompareColumns: 0 name, 1 quantity, 2 amount.
        /// </summary>
        public List<GridColumn> GetColumns() {
            List<GridColumn> cols = new List<GridColumn>();
            cols.Add(new GridColumn() { Title = "t_godown", type = ColumnType.CT_STRING, Width = 140, StringLength = 60 });
            cols.Add(new GridColumn() { Title = "ct_opbal", type = ColumnType.CT_SQTY, Width = 100, IsEditable = true });
            cols.Add(new GridColumn() { Title = "ct_opval", type = ColumnType.CT_SAMT, Width = 100, IsEditable = true });
            return cols;
        }

        public void SetLlc(List<LccDef> lcc) {

        }

        public String GetRowError(int row) {
            return null;
        }

        public object[] GetRowErrorArgs(int row) {
            return null;
        }

        public String GetRowWarning(int row) {
            return null;
        }

        public object[] GetRowWarningArgs(int row) {
            return null;
        }

        public object GetCellData(int row, int col) {
            switch (col) {
                case 0: return OLManager.Godowns.GetName(list[row].godown);
                case 1: return new QtyDecPt(list[row].opbal, dp);
                case 2: return list[row].opval;
                default: return "";
            }
        }

        public object GetFooterData(int row, int col) {
            return null;
        }

        public int GetCellAttrib(int row, int col) {
            return 0;
        }

        /// <summary>
        /// Keys are row positions: GetKey returns the index and Find casts it back, so after a sort
        /// a key points to whatever row now sits there.
        /// </summary>
        public int Find(object id) {
            return (int)id;
        }

        public object GetKey(int index) {
            return index;
        }

        /// <summary>
        /// CompareTo reads these static fields, so they must be assigned before list.Sort; being
        /// static, they are shared by every instance.
        /// </summary>
        public void Sort(int[] sortCol, bool[] isDescending) {
            ItemOpListEntry.sortCol = sortCol;
            ItemOpListEntry.isDescending = isDescending;
            list.Sort();
        }

        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending) {
            Sort(sortCol, isDescending);
        }

        #endregion

        /// <summary>
        /// Clears the caller's list, then adds only rows whose quantity or value is non-zero:
        /// quantity 0 with value 5 is kept, both 0 is dropped.
        /// </summary>
        internal void Read(List<ItemOpAmtQtyInfo> opBalInfoList) {
            opBalInfoList.Clear();
            foreach (ItemOpListEntry entry in list) {
                if (entry.opbal.ne(0) || entry.opval.ne(0)) {
                    ItemOpAmtQtyInfo info = new ItemOpAmtQtyInfo();
                    info.godown = entry.godown;
                    info.opbal = entry.opbal;
                    info.opval = entry.opval;
                    opBalInfoList.Add(info);
                }
            }
        }
    }

    class ItemOpListEntry : IComparable {
        public Guid godown;
        public Decimal opbal;
        public Decimal opval;

        public static int[] sortCol;
        public static bool[] isDescending;

        public int CompareTo(object obj) {
            ItemOpListEntry info1 = obj as ItemOpListEntry;
            int res = 0;
            // Applies up to 8 keys, moving on only while rows tie, and stops at a -1 key. With
            // sortCol {1, 0, -1}, rows compare by quantity, then by godown name.
            for (int i = 0; res == 0 && i < 8; i++) {
                int col = sortCol[i];
                if (col == -1) {
                    break;
                }
                res = CompareColumns(info1, sortCol[i], isDescending[i]);
            }
            return res;
        }

        int CompareColumns(ItemOpListEntry info, int colId, bool isDescending) {
            // Descending swaps the operands; an unknown column falls through to the ascending
            // switch and yields 0.
            if (isDescending) {
                switch (colId) {
                    case 0: return OLManager.Godowns.GetName(info.godown).CompareTo(OLManager.Godowns.GetName(godown));
                    case 1: return info.opbal.CompareTo(opbal);
                    case 2: return info.opval.CompareTo(opval);
                }
            }
            switch (colId) {
                case 0: return OLManager.Godowns.GetName(godown).CompareTo(OLManager.Godowns.GetName(info.godown));
                case 1: return opbal.CompareTo(info.opbal);
                case 2: return opval.CompareTo(info.opval);
            }
            return 0;
        }
    }

}
