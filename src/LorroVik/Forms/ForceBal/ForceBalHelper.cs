/*
 * Supplies the rows and columns for a grid of forced stock balances: one row per item, showing its
 * actual closing balance at a godown on a date, an optional forced balance the user enters, and
 * the difference between them. Load runs BGLoad through a progress-reporting background call.
 * BGLoad reads the forced balances already saved for that day and godown and builds one row per
 * visible item. Save sends every row back through SetForceBalance, but only after an edit has set
 * isModified. The eight default columns live in the static cols list, SetLlc appends custom-field
 * columns after them, and cfBuffer supplies those extra cells. Sorting passes its keys through
 * static fields on ForceBalEntry that CompareTo reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.LorroVik.Forms.ForceBal
{
    public class ForceBalList : IGridData
    {
        public List<ForceBalEntry> list;
        public Guid godown;
        public DateTime date;
        public bool isModified;
        /// <summary>
        /// Static, so the value is shared by every list. The setter also switches editing on or off
        /// for the forced-balance column in the shared cols list.
        /// </summary>
        public static bool CanEdit
        {
            get
            {
                return _canEdit;
            }
            set
            {
                _canEdit = value;
                cols[(int)ForceBal.eCol.fbal].IsEditable = _canEdit;
            }
        }
        static bool _canEdit;
        List<LccDef> lcc;
        /// <summary>
        /// Default columns followed by the custom ones. SetLlc rebuilds it and GetColumns returns
        /// it, so it holds whatever the last SetLlc call on any instance produced.
        /// </summary>
        static List<GridColumn> AllCols;
        public CusFldDataBuffer cfBuffer;

        /// <summary>
        /// The order must match ForceBal.eCol, because cell lookup and sorting cast column indexes
        /// to that enum. Index 6 is the forced balance, which the form edits by number.
        /// </summary>
        public static List<GridColumn> cols = new List<GridColumn>
        {
            new GridColumn { Title = "t_item", type = ColumnType.CT_STRING, Width = 140, StringLength=60},
            new GridColumn { Title = "ct_pgrp", type = ColumnType.CT_STRING, Width = 140},
            new GridColumn { Title = "ct_itemcode", type = ColumnType.CT_STRING, Width = 140, StringLength=60},
            new GridColumn { Title = "ct_hsn", type = ColumnType.CT_STRING, Width = 140, StringLength=25},
            new GridColumn { Title = "t_actual_bal", type = ColumnType.CT_SQTY, Width = 100},
            new GridColumn { Title = "t_unit", type = ColumnType.CT_STRING, Width = 20},
            new GridColumn { Title = "t_forced_bal", type = ColumnType.CT_SQTY_NULBL, Width = 100},
            new GridColumn { Title = "t_diff", type = ColumnType.CT_SQTY, Width = 100}
        };

        /// <summary>
        /// list stays null until Load runs, so Load must come before the grid asks for rows.
        /// </summary>
        public ForceBalList(Guid godown, DateTime date)
        {
            this.godown = godown;
            this.date = date;

            cfBuffer = new CusFldDataBuffer();
        }

        public int GetVisibleCount()
        {
            return list.Count;
        }

        public void SetLlc(List<LccDef> lcc)
        {
            this.lcc = lcc;
            AllCols = GridColumn.GetAllCols(cols, lcc);
        }

        public List<GridColumn> GetColumns()
        {
            return AllCols;
        }

        public string GetRowError(int row)
        {
            return null;
        }

        public object[] GetRowErrorArgs(int row)
        {
            return null;
        }

        public string GetRowWarning(int row)
        {
            return null;
        }

        public object[] GetRowWarningArgs(int row)
        {
            return null;
        }

        /// <summary>
        /// Quantities are wrapped with the item's puDigits count of decimal places. The difference
        /// is forced minus actual, and 0 when no forced balance is set: actual 12 and forced 10
        /// give -2. An unknown column returns an empty string.
        /// </summary>
        public object GetDefCellData(int row, int col)
        {
            decimal diff;

            switch ((ForceBal.eCol)col)
            {
                case ForceBal.eCol.item:
                    return list[row].item.name;
                case ForceBal.eCol.group:
                    return OLManager.IGroups.GetName(list[row].item.parent);
                case ForceBal.eCol.code:
                    return list[row].item.code;
                case ForceBal.eCol.hsnSac:
                    return list[row].item.hsnSac;
                case ForceBal.eCol.actualBal:
                    return new QtyDecPt(list[row].bal, list[row].item.puDigits);
                case ForceBal.eCol.unit:
                    return list[row].item.prUnit;
                case ForceBal.eCol.fbal:
                    return new QtyDecPt_nulbl(list[row].fbal, list[row].item.puDigits);
                case ForceBal.eCol.diff:
                    if (list[row].fbal != null)
                        diff = (decimal)list[row].fbal - list[row].bal;
                    else
                        diff = 0;
                    return new QtyDecPt(diff, list[row].item.puDigits);
            }
            return "";
        }

        /// <summary>
        /// Custom columns index lcc by their offset past the defaults. With 8 default columns, grid
        /// column 9 reads lcc[1] for the row's item. Default columns get null here.
        /// </summary>
        private object GetCusCellData(int row, int col)
        {
            if (col >= cols.Count)
                return cfBuffer.Get(list[row].item.id, lcc[col - cols.Count].id);
            return null;
        }

        /// <summary>
        /// For a default column GetCusCellData returns null, so the value always comes from
        /// GetDefCellData.
        /// </summary>
        public object GetCellData(int row, int col)
        {
            if (col >= cols.Count)
                return GetCusCellData(row, col);
            else
            {
                object v = GetCusCellData(row, col);
                if (v == null)
                    v = GetDefCellData(row, col);
                return v;
            }
        }

        public object GetFooterData(int row, int col)
        {
            return null;
        }

        public int GetCellAttrib(int row, int col)
        {
            return 0;
        }

        /// <summary>
        /// Row keys are plain list positions, so a key names a position in the list, not an item.
        /// </summary>
        public int Find(object id)
        {
            return (int)id;
        }

        public object GetKey(int index)
        {
            return index;
        }

        /// <summary>
        /// The sort keys are stored in static fields before list.Sort, because
        /// ForceBalEntry.CompareTo has no other way to receive them.
        /// </summary>
        public void Sort(int[] sortCol, bool[] isDescending)
        {
            ForceBalEntry.sortCol = sortCol;
            ForceBalEntry.isDescending = isDescending;
            list.Sort();
        }

        /// <summary>
        /// The search condition is ignored and only the sort is applied.
        /// </summary>
        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            Sort(sortCol, isDescending);
        }

        /// <summary>
        /// The sender is the progress dialog and the argument is the list Load created, which is
        /// filled in place.
        /// </summary>
        void BGLoad(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            AqProgress pd = (AqProgress)sender;
            List<ForceBalEntry> HL = (List<ForceBalEntry>)e.Argument;

            List<frcBalInfo> l = OLManager.frcBals.GetList(HCSQL.GetForcedBalForDayAndGodown(godown, date));
            Dictionary<Guid, frcBalInfo> d = new Dictionary<Guid, frcBalInfo>();
            // Saved forced balances are indexed by item id. If one item has several records, the
            // last one read wins.
            foreach (frcBalInfo f in l)
            {
                d[f.item] = f;
            }

            OLManager.Items.EnableAll(true);

            int i;
            pd.BeginStep(OLManager.Items.GetCount());
            for (i = 0; i < OLManager.Items.GetVisibleCount(); i++)
            {
                ForceBalEntry h = new ForceBalEntry();
                h.item = OLManager.Items[i];
                // When a forced balance is saved for the item, its ftran is subtracted from the
                // closing balance. A closing balance of 15 with ftran 5 shows 10. The saved record
                // is kept in oldBalInfo to pass back on save.
                h.bal = OLManager.Items.GetClosingBalanceAbs(h.item.id, godown, date);

                if (d.ContainsKey(h.item.id))
                {
                    h.fbal = d[h.item.id].fbal;
                    h.oldBalInfo = d[h.item.id];
                    h.bal -= h.oldBalInfo.ftran;
                }
                else
                {
                    h.fbal = null;
                    h.oldBalInfo = null;
                }

                HL.Add(h);

                pd.DoneOneMore();
            }
        }

        /// <summary>
        /// A fresh list is handed to the background loader, and the modified flag is cleared
        /// afterwards.
        /// </summary>
        internal void Load()
        {
            list = new List<ForceBalEntry>();
            eng.BGProc("Loading Data", new string[] { "Loading Data" }, list, BGLoad, false);
            isModified = false;
        }

        /// <summary>
        /// Every row is written, including rows with no forced balance, together with the record
        /// that was loaded for it.
        /// </summary>
        void BGSave(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            AqProgress pd = (AqProgress)sender;
            List<ForceBalEntry> l = (List<ForceBalEntry>)e.Argument;

            pd.BeginStep(l.Count);


            foreach (ForceBalEntry h in l)
            {

                OLManager.Items.SetForceBalance(h.item.id, godown, date, h.fbal, h.oldBalInfo);

                pd.DoneOneMore();

            }
        }

        /// <summary>
        /// Nothing is written unless an edit set isModified.
        /// </summary>
        internal void Save()
        {
            if (!isModified)
                return;
            eng.BGProc("Saving Data", new string[] { "Saving Data" }, list, BGSave, false);
        }
    }

    public class ForceBalEntry: IComparable
    {
        public ItemInfo item;
        public decimal bal;
        public decimal? fbal;
        public frcBalInfo oldBalInfo;

        /// <summary>
        /// Shared by every entry. CompareTo reads at most 8 keys and stops at the first -1, so each
        /// array needs a -1 or at least 8 entries.
        /// </summary>
        public static int[] sortCol;
        public static bool[] isDescending;

        /// <summary>
        /// Keys are tried in order until one differs. With sortCol {1, 0, -1}, rows are ordered by
        /// group name and rows in the same group by item name.
        /// </summary>
        public int CompareTo(object obj) //IComparable implementation
        {
            ForceBalEntry x = obj as ForceBalEntry;
            int ret = 0;

            for (int i = 0; ret == 0 && i < 8; i++)
            {
                if (sortCol[i] == -1)
                    break;
                ret = CompareColumns(x, sortCol[i], isDescending[i]);
            }
            return ret;
        }

        /// <summary>
        /// colId here is the grid column index as in ForceBal.eCol. Any other id returns 0.
        /// </summary>
        private int CompareColumns(ForceBalEntry info, int colId, bool isDescending)
        {


            // Differences are recomputed on each comparison, and null when no forced balance is
            // set.
            decimal? diff, diff2;

            if (this.fbal != null)
                diff = this.fbal - this.bal;
            else
                diff = null;

            if (info.fbal != null)
                diff2 = info.fbal - info.bal;
            else
                diff2 = null;

            //reverse compare
            if (isDescending)
            {
                switch (colId)
                {
                    case (int)ForceBal.eCol.item:
                        return info.item.name.CompareTo(item.name);
                    case (int)ForceBal.eCol.group:
                        return string.Compare(OLManager.IGroups.GetName(info.item.parent), OLManager.IGroups.GetName(item.parent));
                    case (int)ForceBal.eCol.code:
                        return string.Compare(info.item.code, item.code);
                    case (int)ForceBal.eCol.hsnSac:
                        return string.Compare(info.item.hsnSac, item.hsnSac);
                    case (int)ForceBal.eCol.actualBal:
                        return info.bal.CompareTo(bal);
                    case (int)ForceBal.eCol.unit:
                        return info.item.prUnit.CompareTo(item.prUnit);
                    case (int)ForceBal.eCol.fbal:
                        if (info.fbal == null && fbal == null)
                            return 0;
                        if (info.fbal != null && fbal != null)
                            return ((decimal)info.fbal).CompareTo((decimal)fbal);
                        if (fbal == null)
                            return 1;
                        return -1;
                    case (int)ForceBal.eCol.diff:
                        if (diff2 == null && diff == null)
                            return 0;
                        if (diff2 != null && diff != null)
                            return ((decimal)diff2).CompareTo((decimal)diff);
                        if (diff == null)
                            return 1;
                        return -1;
                }
            }
            //normal compare
            switch (colId)
            {
                case (int)ForceBal.eCol.item:
                    return this.item.name.CompareTo(info.item.name);
                case (int)ForceBal.eCol.group:
                    return string.Compare(OLManager.IGroups.GetName(this.item.parent), OLManager.IGroups.GetName(info.item.parent));
                case (int)ForceBal.eCol.code:
                    return string.Compare(this.item.code, info.item.code);
                case (int)ForceBal.eCol.hsnSac:
                    return string.Compare(this.item.hsnSac, info.item.hsnSac);
                case (int)ForceBal.eCol.actualBal:
                    return this.bal.CompareTo(info.bal);
                case (int)ForceBal.eCol.unit:
                    return this.item.prUnit.CompareTo(info.item.prUnit);
                case (int)ForceBal.eCol.fbal:
                    if (info.fbal == null && fbal == null)
                        return 0;
                    if (info.fbal != null && fbal != null)
                        return ((decimal)fbal).CompareTo((decimal)info.fbal);
                    if (fbal == null)
                        return -1;
                    return 1;
                case (int)ForceBal.eCol.diff:
                    if (diff2 == null && diff == null)
                        return 0;
                    if (diff2 != null && diff != null)
                        return ((decimal)diff).CompareTo((decimal)diff2);
                    if (diff == null)
                        return -1;
                    return 1;

            }
            // Any other column id compares equal, so the next key decides.
            return 0;
        }
    }
}
