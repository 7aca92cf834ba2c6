/*
 * Serves a price-list grid from an in-memory copy of the prices. The constructor builds one
 * PrEditItemInfo per visible item, with all its other units, in the item list's order. It then
 * reads the list's stored prices from the database into those entries through lookup. The grid
 * reads cells through the IGridData members, and per-unit edits come back through SetEditUnitInfo,
 * which marks only prices that changed. Save writes the marked prices and clears their marks.
 * itemlist and lookup hold the same objects, so sorting itemlist leaves lookup valid.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;

namespace Gartevex.Core.OLHelper
{
    /// <summary>
    /// The prices of one price list (Guid.Empty: the MRP prices) for every item in the item list's
    /// current order, one row per item with the purchase and sale price of its default units, and
    /// per unit through GetEditUnitInfo. Changes are kept until Save writes them.
    /// </summary>
    public class PlEditGridData : IGridData
    {
        /// <summary>
        /// The grid's row order; row indexes passed to GetCellData and GetKey refer to this list,
        /// and Sort reorders it in place.
        /// </summary>
        public List<PrEditItemInfo> itemlist;
        private Guid prListId;
        /// <summary>
        /// Maps an item id to its entry in itemlist, used to place database rows and for per-item
        /// calls.
        /// </summary>
        private Dictionary<Guid, PrEditItemInfo> lookup;

        /// <summary>
        /// The column index is the col value of GetCellData and the colId of
        /// PrEditItemInfo.CompareTo; purchase (2) and sale (4) prices are editable.
        /// </summary>
        static List<GridColumn> cols = new List<GridColumn>
        {
            new GridColumn { Title = "t_item",       type = ColumnType.CT_STRING, Width = 180, StringLength = 60 },
            new GridColumn { Title = "ct_pgrp",      type = ColumnType.CT_STRING, Width = 120, StringLength = 60 },
            new GridColumn { Title = "t_purc_price", type = ColumnType.CT_UAMT,   Width = 100, IsEditable = true },
            new GridColumn { Title = "t_unit",       type = ColumnType.CT_STRING, Width = 60,  StringLength = 30 },
            new GridColumn { Title = "t_sale_price", type = ColumnType.CT_UAMT,   Width = 100, IsEditable = true },
            new GridColumn { Title = "t_unit",       type = ColumnType.CT_STRING, Width = 60,  StringLength = 30 },
        };

        public PlEditGridData(Guid prListId)
        {
            this.prListId = prListId;
            itemlist = new List<PrEditItemInfo>();
            lookup = new Dictionary<Guid, PrEditItemInfo>();

            // Only the first GetVisibleCount items are taken. Items outside that count get no row,
            // and their database rows are skipped below.
            for (int i = 0; i < OLManager.Items.GetVisibleCount(); i++)
            {
                ItemInfo item = OLManager.Items[i];
                PrEditItemInfo pi = new PrEditItemInfo(item);
                foreach (unitsInfo u in new OtherUnits(item).list)
                    pi.AddUnit(u);
                itemlist.Add(pi);
                // If an id came twice, lookup would keep the later entry while both stayed in
                // itemlist.
                lookup[item.id] = pi;
            }

            // Columns: item id, item parent, price row id, sale, purc, unit. Items without a
            // price in this list come back once with null price columns.
            DbDataReader rs = DataBase.Reader(HCSQL.PrListEditData(prListId));
            // The finally block closes the reader even when a cast below throws.
            try
            {
                while (rs.Read())
                {
                    // The row for an item with no price in this list; that item keeps whatever its
                    // PrEditItemInfo held before the read.
                    if (rs[2] == DBNull.Value)
                        continue;
                    PrEditItemInfo pi;
                    // Rows for items that are not in itemlist are skipped.
                    if (!lookup.TryGetValue((Guid)rs[0], out pi))
                        continue;
                    plDataInfo d = new plDataInfo();
                    d.SetDefaults();
                    d.id = (Guid)rs[2];
                    d.item = (Guid)rs[0];
                    d.plid = prListId;
                    // Sale is read from column 3 and purchase from column 4, in the order the
                    // query returns them; swapping these indexes would swap the two prices.
                    d.sale = (decimal)rs[3];
                    d.purc = (decimal)rs[4];
                    // A null unit becomes Guid.Empty, the same key that GetEditUnitInfo uses for
                    // the primary unit.
                    d.unit = rs[5] == DBNull.Value ? Guid.Empty : (Guid)rs[5];
                    pi.SetPrices(d);
                }
            }
            finally
            {
                rs.Close();
            }
        }

        public PrEditItemInfo GetPricesForItem(Guid itemId)
        {
            PrEditItemInfo pi;
            // Returns null for an id that has no row.
            return lookup.TryGetValue(itemId, out pi) ? pi : null;
        }

        /// <summary>
        /// One entry per unit of the item, the primary unit (Guid.Empty) first.
        /// </summary>
        public List<PrEditUnitInfo> GetEditUnitInfo(Guid itemId)
        {
            List<PrEditUnitInfo> rv = new List<PrEditUnitInfo>();
            PrEditItemInfo pi = GetPricesForItem(itemId);
            if (pi == null)
                return rv;

            rv.Add(new PrEditUnitInfo { unitId = Guid.Empty, unitname = pi.info.prUnit,
                purc = pi.GetPurcPrice(Guid.Empty), sale = pi.GetSelePrice(Guid.Empty) });
            foreach (unitsInfo u in new OtherUnits(pi.info).list)
            {
                // Units without an entry in prices are left out, so the result can be shorter than
                // the item's unit list.
                if (!pi.prices.ContainsKey(u.id))
                    continue;
                rv.Add(new PrEditUnitInfo { unitId = u.id, unitname = u.name,
                    purc = pi.GetPurcPrice(u.id), sale = pi.GetSelePrice(u.id) });
            }
            return rv;
        }

        /// <summary>
        /// Takes back the per-unit prices; only those that differ from the held ones are marked
        /// changed.
        /// </summary>
        public void SetEditUnitInfo(Guid itemId, List<PrEditUnitInfo> units)
        {
            PrEditItemInfo pi = GetPricesForItem(itemId);
            if (pi == null)
                return;
            foreach (PrEditUnitInfo u in units)
            {
                // Comparing first means an unchanged value does not mark its price as changed, so
                // Save does not write it.
                if (pi.GetPurcPrice(u.unitId) != u.purc)
                    pi.SetPurcPrice(u.unitId, u.purc);
                if (pi.GetSelePrice(u.unitId) != u.sale)
                    pi.SetSelePrice(u.unitId, u.sale);
            }
        }

        /// <summary>
        /// Writes every changed unit price of every item.
        /// </summary>
        public void Save()
        {
            foreach (PrEditItemInfo pi in itemlist)
            {
                foreach (KeyValuePair<Guid, PrEditUnitIfo> p in pi.prices)
                {
                    // isChanged is cleared after each write, so a second Save writes nothing until
                    // new edits are made.
                    if (p.Value.isChanged)
                    {
                        p.Value.Save(prListId, pi.info.id, p.Key);
                        p.Value.isChanged = false;
                    }
                }
            }
        }

        #region IGridData
        public List<GridColumn> GetColumns()
        {
            return cols;
        }

        public void SetLlc(List<LccDef> lcc)
        {
        }

        public int GetVisibleCount()
        {
            return itemlist.Count;
        }

        public object GetKey(int index)
        {
            return itemlist[index].info.id;
        }

        public int Find(object id)
        {
            for (int i = 0; i < itemlist.Count; i++)
            {
                // The id must be a boxed Guid, as GetKey returns; the scan is linear and does not
                // use lookup.
                if (itemlist[i].info.id == (Guid)id)
                    return i;
            }
            // -1 when no row has the id.
            return -1;
        }

        public object GetCellData(int row, int col)
        {
            PrEditItemInfo pi = itemlist[row];
            switch (col)
            {
                case 0: return pi.info.name;
                case 1: return OLManager.IGroups.GetName(pi.info.parent);
                // The price in the item's default purchase unit, shown next to that unit in column
                // 3; column 4 does the same for sale with column 5.
                case 2: return pi.GetDefaultPurcUnitPrice();
                case 3: return pi.defPurcUnit;
                case 4: return pi.GetDefaultSaleUnitPrice();
                case 5: return pi.defSaleUnit;
            }
            // Any other column gives an empty string.
            return "";
        }

        public int GetCellAttrib(int row, int col)
        {
            return 0;
        }

        public object GetFooterData(int row, int col)
        {
            return null;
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

        public void Sort(int[] sortCol, bool[] isDescending)
        {
            // The sort order goes through static fields of PrEditItemInfo that its CompareTo
            // reads. They are shared by every instance, so they are set right before sorting.
            PrEditItemInfo.sortCol = sortCol;
            PrEditItemInfo.isDescending = isDescending;
            itemlist.Sort();
        }

        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            // The search condition is not used; the sort is the same as without it.
            Sort(sortCol, isDescending);
        }
        #endregion
    }
}
