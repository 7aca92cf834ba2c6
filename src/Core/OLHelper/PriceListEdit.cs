/*
 * Holds the rows of a price list editor and writes them back to storage. PrEditItemInfo keeps one
 * item's sale and purchase prices per unit, keyed by unit id, with Guid.Empty for the primary
 * unit. The constructor registers the primary unit, AddUnit registers the other units, SetPrices
 * loads stored prices, and the setters mark entries as changed. PrEditUnitIfo.Save and
 * PlEditItem.Save each turn one price pair into an insert, an update or a delete of a plDatas row.
 * PlEditItem is a per-item row without units, read one row at a time from a data reader.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.ObjList;
using System.Data.SqlServerCe;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using System.Data.Common;

namespace Gartevex.Core.OLHelper
{
    public class PrEditUnitInfo
    {
        public string unitname;
        public decimal sale;
        public decimal purc;
        public bool isChanged;
        public Guid unitId;
    }

    /// <summary>
    /// Sort order comes from the static sortCol and isDescending arrays, which all instances share,
    /// so set them before sorting.
    /// </summary>
    public class PrEditItemInfo : IComparable
    {
        public Dictionary<Guid, PrEditUnitIfo> prices;
        public ItemInfo info;

        /// <summary>
        /// These stay null until the constructor or AddUnit sees the matching default unit.
        /// </summary>
        public string defSaleUnit;//unit name
        public string defPurcUnit;//unit name

        public static int[] sortCol;
        public static bool[] isDescending;
        /// <summary>
        /// Walks up to eight sort keys and stops at the first -1. A later key is used only while
        /// the earlier keys tie. For example, sortCol {4, 0, -1} with isDescending {true, false}
        /// orders items by default sale price from high to low, then by name. The argument is cast
        /// with as, so it must be a PrEditItemInfo.
        /// </summary>
        public int CompareTo(object obj)
        {
            PrEditItemInfo pInfo = obj as PrEditItemInfo;
            int rv = 0;
            for (int i = 0; rv == 0 && i < 8; i++)
            {
                if (sortCol[i] == -1)
                    break;
                rv = CompareColumns(pInfo, sortCol[i], isDescending[i]);
            }
            return rv;
        }

        /// <summary>
        /// A descending key swaps the operands instead of negating the result. Column ids outside 0
        /// to 5 fall through both switches and compare as equal.
        /// </summary>
        private int CompareColumns(PrEditItemInfo o2, int colId, bool isDescending)
        {
            if (isDescending)
            {
                switch (colId)
                {
                    case 0://item name
                        return o2.info.name.CompareTo(info.name);
                    case 1://item class
                        return OLManager.Groups.GetName(o2.info.parent).CompareTo(OLManager.Groups.GetName(info.parent));
                    case 2://purchase price
                        decimal pp = o2.GetDefaultPurcUnitPrice();
                        return pp.CompareTo(GetDefaultPurcUnitPrice());
                    case 3://default purchase unit
                        return o2.defPurcUnit.CompareTo(defPurcUnit);
                    case 4://sale price
                        decimal sp = o2.GetDefaultSaleUnitPrice();
                        return sp.CompareTo(GetDefaultSaleUnitPrice());
                    case 5://default sale unit name
                        return o2.defSaleUnit.CompareTo(defSaleUnit);
                }

            }
            switch (colId)
            {
                case 0://item name
                    return info.name.CompareTo(o2.info.name);
                case 1://item class
                    return OLManager.Groups.GetName(info.parent).CompareTo(OLManager.Groups.GetName(o2.info.parent));
                case 2://purchase price
                    decimal pp = GetDefaultPurcUnitPrice();
                    return pp.CompareTo(o2.GetDefaultPurcUnitPrice());
                case 3://default purchase unit
                    return defPurcUnit.CompareTo(o2.defPurcUnit);
                case 4://sale price
                    return GetDefaultSaleUnitPrice().CompareTo(o2.GetDefaultSaleUnitPrice());
                case 5://default sale unit name
                    return defSaleUnit.CompareTo(o2.defSaleUnit);

            }
            return 0;
        }

        /// <summary>
        /// Registers the primary unit under Guid.Empty. A default of Guid.Empty means the primary
        /// unit, so its name is taken from prUnit here; other default names are filled in by
        /// AddUnit.
        /// </summary>
        public PrEditItemInfo(ItemInfo info)
        {
            prices = new Dictionary<Guid, PrEditUnitIfo>();
            this.info = info;
            prices[Guid.Empty] = new PrEditUnitIfo();
            if (Guid.Empty == info.defSaleUnit)
                defSaleUnit = info.prUnit;
            if (Guid.Empty == info.defPurcUnit)
                defPurcUnit = info.prUnit;
        }

        /// <summary>
        /// Call this for each extra unit before SetPrices, because SetPrices and the per-unit
        /// accessors act only on ids already in prices. Adding the same id twice resets its prices
        /// to a fresh entry.
        /// </summary>
        public void AddUnit(unitsInfo unit)
        {
            prices[unit.id] = new PrEditUnitIfo();
            if (unit.id == info.defSaleUnit)
                defSaleUnit = unit.name;
            if (unit.id == info.defPurcUnit)
                defPurcUnit = unit.name;
        }

        /// <summary>
        /// Price rows for units that are not registered are ignored. Keeping plDataId lets
        /// PrEditUnitIfo.Save update or delete this row instead of inserting a new one.
        /// </summary>
        public void SetPrices(plDataInfo info)
        {
            if (prices.ContainsKey(info.unit))
            {
                prices[info.unit].sale = info.sale;
                prices[info.unit].purc = info.purc;
                prices[info.unit].plDataId = info.id;
            }
        }
        /// <summary>
        /// Returns 0 when the default unit was never registered, so such an item sorts as price 0.
        /// </summary>
        public decimal GetDefaultSaleUnitPrice()
        {
            if (prices.ContainsKey(info.defSaleUnit))
                return prices[info.defSaleUnit].sale;
            return 0;
        }
        public decimal GetDefaultPurcUnitPrice()
        {
            if (prices.ContainsKey(info.defPurcUnit))
                return prices[info.defPurcUnit].purc;
            return 0;
        }

        /// <summary>
        /// Indexes prices directly, so the default purchase unit must already be registered. Unlike
        /// SetPurcPrice, there is no key check here.
        /// </summary>
        public void SetDefaultPurcUnitPrice(decimal price)
        {
            prices[info.defPurcUnit].purc = price;
            prices[info.defPurcUnit].isChanged = true;
            
        }
        public void SetDefaultSaleUnitPrice(decimal price)
        {
            prices[info.defSaleUnit].sale = price;
            prices[info.defSaleUnit].isChanged = true;
        }

        /// <summary>
        /// Unknown unit ids read as 0, and the setters below ignore them.
        /// </summary>
        public decimal GetSelePrice(Guid unit)
        {
            if (prices.ContainsKey(unit))
                return prices[unit].sale;
            return 0;
        }

        public decimal GetPurcPrice(Guid unit)
        {
            if (prices.ContainsKey(unit))
                return prices[unit].purc;
            return 0;
        }

        public void SetSelePrice(Guid unit, decimal amt)
        {
            if (prices.ContainsKey(unit))
            {
                prices[unit].sale = amt;
                prices[unit].isChanged = true;
            }
        }
        public void SetPurcPrice(Guid unit, decimal amt)
        {
            if (prices.ContainsKey(unit))
            {
                prices[unit].purc = amt;
                prices[unit].isChanged = true;
            }
        }
    }

    /// <summary>
    /// Prices of one unit in the editor. plDataId is the id of the stored price row, or Guid.Empty
    /// when no row exists yet.
    /// </summary>
    public class PrEditUnitIfo
    {
        public decimal sale;
        public decimal purc;
        public bool isChanged;
        public Guid plDataId;

        public PrEditUnitIfo()
        {
            isChanged = false;
        }

        /// <summary>
        /// With no stored row, a nonzero price inserts a new row. With a stored row, a nonzero
        /// price updates that row in place and two zero prices delete it. No row with both prices
        /// at 0 writes nothing. For example, clearing both prices of a unit that had a sale price
        /// of 5 removes its row.
        /// </summary>
        public void Save(Guid prListId, Guid item, Guid unit)
        {
            if (plDataId == Guid.Empty)
            {
                if (sale != 0 || purc != 0)
                {
                    plDataInfo data = new plDataInfo();
                    data.SetDefaults();
                    data.item = item;
                    data.plid = prListId;
                    data.unit = unit;
                    data.purc = purc;
                    data.sale = sale;
                    OLManager.plDatas.AddNew(data);
                }
            }
            else 
            {
                if (sale != 0 || purc != 0)
                {
                    plDataInfo data = new plDataInfo();
                    data.SetDefaults();
                    data.id = plDataId;
                    data.item = item;
                    data.plid = prListId;
                    data.unit = unit;
                    data.purc = purc;
                    data.sale = sale;
                    OLManager.plDatas.Set(data);
                }
                else
                    DataBase.NonQuery(HCSQL.DeletePriceData(plDataId));
            }
        }
    }

    /// <summary>
    /// One item's row in a price list edited without units: the item id, its parent group id, and
    /// the stored price row id with its prices.
    /// </summary>
    public class PlEditItem : IComparable
    {
        public Guid itemid;
        public Guid parentid;

        public Guid plDataId;
        public decimal sale;
        public decimal purc;
        public static int[] sortCol;
        public static bool[] isDescending;

        /// <summary>
        /// Uses the same key walk as PrEditItemInfo.CompareTo, but reads this class's own static
        /// arrays, which are separate from PrEditItemInfo's.
        /// </summary>
        public int CompareTo(object obj)
        {
            PlEditItem pInfo = obj as PlEditItem;
            int rv = 0;
            for (int i = 0; rv == 0 && i < 8; i++)
            {
                if (sortCol[i] == -1)
                    break;
                rv = CompareColumns(pInfo, sortCol[i], isDescending[i]);
            }
            return rv;
        }
        /// <summary>
        /// Item and group names are looked up through OLManager on every comparison; the row does
        /// not store them.
        /// </summary>
        private int CompareColumns(PlEditItem info, int colId, bool isDescending)
        {
            if (isDescending)
            {
                switch (colId)
                {
                    case 0://item name
                        return OLManager.Items.GetName(info.itemid).CompareTo(OLManager.Items.GetName(itemid));
                    case 1://item class
                        return OLManager.Groups.GetName(info.parentid).CompareTo(OLManager.Groups.GetName(parentid));
                    case 2://purchase price
                        return info.purc.CompareTo(purc);
                    case 3://sale price
                        return info.sale.CompareTo(sale);
                }

            }
            switch (colId)
            {
                case 0://item name
                    return OLManager.Items.GetName(itemid).CompareTo(OLManager.Items.GetName(info.itemid));
                case 1://item class
                    return OLManager.Groups.GetName(parentid).CompareTo(OLManager.Groups.GetName(info.parentid));
                case 2://purchase price
                    return purc.CompareTo(info.purc);
                case 3://sale price
                    return sale.CompareTo(info.sale);

            }
            return 0;
        }

        /// <summary>
        /// Advances the reader by one row and returns null once it is exhausted, so callers call it
        /// repeatedly until null. The expected column order is item id, parent id, price row id,
        /// sale, purchase. A DBNull price row id means the item has no stored prices, and both
        /// prices read as 0.
        /// </summary>
        public static PlEditItem Read(DbDataReader rs)
        {
            
            
            if (rs.Read())
            {
                PlEditItem item = new PlEditItem();
                item.itemid = (Guid)rs[0];
                item.parentid = (Guid)rs[1];
                if (rs[2] != DBNull.Value)
                {
                    item.plDataId = (Guid)rs[2];
                    item.sale = (decimal)rs[3];
                    item.purc = (decimal)rs[4];
                }
                else
                {
                    item.plDataId = Guid.Empty;
                    item.sale = 0;
                    item.purc = 0;
                }
                return item;
            }
            return null;

        }

        /// <summary>
        /// Makes the same insert, update or delete choice as PrEditUnitIfo.Save, but sets no unit,
        /// so the row keeps whatever unit SetDefaults gives it.
        /// </summary>
        public void Save(Guid prListId)
        {
            if (plDataId == Guid.Empty)
            {
                if (sale != 0 || purc != 0)
                {
                    plDataInfo data = new plDataInfo();
                    data.SetDefaults();
                    data.item = itemid;
                    data.plid = prListId;
                    data.purc = purc;
                    data.sale = sale;
                    OLManager.plDatas.AddNew(data);
                }
            }
            else if (sale != 0 || purc != 0)
            {
                plDataInfo data = new plDataInfo();
                data.SetDefaults();
                data.id = plDataId;
                data.item = itemid;
                data.plid = prListId;
                data.purc = purc;
                data.sale = sale;
                OLManager.plDatas.Set(data);
            }
            else
            {
                DataBase.NonQuery(HCSQL.DeletePriceData(plDataId));
            }
        }
    }
}
