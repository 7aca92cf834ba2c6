/*
 * Manages the extra units of measure of one item and edits made to them. OtherUnits loads the
 * item's unit rows from OLManager.unitss, finds units by id (Guid.Empty stands for the item's
 * primary unit) and converts quantities to the primary unit. OtherUnitsEditHelper wraps one
 * OtherUnits and records which unit ids were added or changed during an edit. On Save it inserts
 * the added units and updates the changed ones. Add, MarkChanged and Delete go through the helper
 * so that its two id sets stay in step with the list.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.Core.Common;

namespace Gartevex.Core.OLHelper
{
    public class OtherUnitsEditHelper
    {
        public OtherUnits units;
        /// <summary>
        /// Ids created by Add during this edit; Save inserts these and GetList flags them as new.
        /// </summary>
        private HashSet<Guid> newIds;
        /// <summary>
        /// Ids of units that existed before this edit and were marked changed; Save updates these.
        /// </summary>
        private HashSet<Guid> changedIds;

        public OtherUnitsEditHelper(ItemInfo item)
        {
            units = new OtherUnits(item);
            newIds = new HashSet<Guid>();
            changedIds = new HashSet<Guid>();
        }

        /// <summary>
        /// Lowers both names before comparing and skips the unit with the given id, so renaming a
        /// unit to its own name is allowed. Renaming unit A to "box" while unit B is named "Box"
        /// returns true.
        /// </summary>
        public bool IsDuplicateName(Guid id, string name)
        {
            foreach (var unitsInfo in units.list)
            {
                if (id == unitsInfo.id)
                    continue;
                if (unitsInfo.name.ToLower() == name.ToLower())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// With no units it returns the StrTable text for t_none instead of an empty string.
        /// </summary>
        public string GetCSV()
        {
            CSVList csv = new CSVList();
            foreach (unitsInfo uinfo in units.list)
            {
                csv.Add(uinfo.name);
            }
            if (csv.Count == 0)
                return StrTable.GetString("t_none");
            return csv.GetListString();

        }

        /// <summary>
        /// The new helper's constructor loads the units again, but that list is then replaced by a
        /// deep copy of this list, so edits in the copy do not touch these unit objects. The item
        /// itself is shared.
        /// </summary>
        public OtherUnitsEditHelper GetCopy()
        {
            OtherUnitsEditHelper copy = new OtherUnitsEditHelper(units.item);
            copy.units = units.GetCopy();
            foreach (var guid in newIds)
            {
                copy.newIds.Add(guid);
            }
            foreach (var guid in changedIds)
            {
                copy.changedIds.Add(guid);
            }
            return copy;
        }

        /// <summary>
        /// Builds one row per unit, keyed by unit id. Each cell's flags get bit 2 when the unit is
        /// inactive and bit 1 when the unit was added in this edit, so an inactive new unit gets 3.
        /// </summary>
        public EditGridData GetList()
        {
            EditGridData data = new EditGridData();
            data.Init(new List<GridColumn>() { new GridColumn(){Title = "t_name", Width = 70, type = ColumnType.CT_STRING},
                                               new GridColumn(){Title = "t_conv_ratio", Width = 60, type = ColumnType.CT_UQTY}});
            foreach (var item in units.list)
            {
                int flags = 0;
                if (item.inactive)
                    flags |= 2;
                if (newIds.Contains(item.id))
                    flags |= 1;
                data.BegingRow(item.id);
                data.AddCell(item.name, flags);
                data.AddCell(new QtyDecPt(item.ratio, 4), flags);
                data.EndRow();
            }
            return data;
        }

        /// <summary>
        /// Stores the caller's object itself and gives it a new id. If the item has no id yet, Save
        /// sets the correct itemId later through SetItemId.
        /// </summary>
        public void Add(unitsInfo info)
        {
            info.itemId = units.item.id;
            info.id = Guid.NewGuid();
            units.list.Add(info);
            newIds.Add(info.id);
        }

        public void MarkChanged(unitsInfo info)
        {
            // A unit added in this edit is already inserted by Save, so it is not also queued for
            // an update.
            if (!newIds.Contains(info.id))
                changedIds.Add(info.id);
        }

        public bool IsNew(unitsInfo info)
        {
            return newIds.Contains(info.id);
        }

        public bool IsInactive(Guid id)
        {
            foreach (var listInfo in units.list)
            {
                if (listInfo.id == id)
                    return listInfo.inactive;
            }
            return false;
        }

        public void Delete(unitsInfo info)
        {
            // Both the new and the changed sets are cleared, so Save never looks up a removed unit.
            newIds.Remove(info.id);
            changedIds.Remove(info.id);
            units.list.Remove(info);
        }

        /// <summary>
        /// SetItemId runs first so that each unit carries the item's current id before any row is
        /// written.
        /// </summary>
        public void Save()
        {
            units.SetItemId();
            foreach (var guid in newIds)
            {
                OLManager.unitss.AddWithExsisingId(units.Get(guid));
            }
            foreach (var guid in changedIds)
            {
                OLManager.unitss.Set(units.Get(guid));
            }
        }
    }

    //This class implements the logic for items that have multiple units and prices.
    //Items can keep "default purchase unit" and "default sale unit, which can be different.
    //When you buy or sell items, and conversion between a non-primary unit and primary unit takes place.
    public class OtherUnits
    {
        public ItemInfo item;
        public List<unitsInfo> list;

        private OtherUnits()
        {
            list = new List<unitsInfo>();
        }

        /// <summary>
        /// The primary unit comes first with id Guid.Empty, followed by the active units. An
        /// inactive unit is still listed when its id equals DefaultVal, so a value that is already
        /// selected stays available.
        /// </summary>
        public QList GetQList(Guid DefaultVal)
        {
            QList q = new QList(Guid.Empty);
            q.Add(item.prUnit, Guid.Empty);
            foreach (var lstInfo in this.list)
            {
                if (lstInfo.id == DefaultVal || !lstInfo.inactive)
                    q.Add(lstInfo.name, lstInfo.id);
            }
            return q;
        }

        public OtherUnits(Guid item) :
            this((ItemInfo)OLManager.Items.gcGet(item))
        { }
        public OtherUnits(ItemInfo item)
        {
            this.item = item;
            // A null item, or an item with an empty id, gets an empty list without a query.
            if (item == null || item.id == Guid.Empty)
                list = new List<unitsInfo>();
            else
                list = OLManager.unitss.GetList("itemId='" + item.id + "'");
        }

        public unitsInfo Get(Guid id)
        {
            foreach (var info in list)
            {
                if (info.id == id)
                    return info;
            }
            return null;
        }

        public OtherUnits GetCopy()
        {
            OtherUnits copy = new OtherUnits();
            copy.item = this.item;
            foreach (var info in this.list)
            {
                copy.list.Add(info.GetCopy());
            }
            return copy;
        }

        /// <summary>
        /// All units take the item's current id, which may have been assigned after they were
        /// added.
        /// </summary>
        public void SetItemId()
        {
            foreach (var info in list)
            {
                info.itemId = item.id;
            }
        }

        public decimal ConvertToPrimaryUnit(Guid unit, decimal qty)
        {
            unitsInfo info = Get(unit);
            // The ratio counts primary units per this unit. With a ratio of 12, a qty of 3 gives
            // 36. Guid.Empty and unknown ids find no entry here, so the qty is returned as is.
            if (info == null)
                return qty;
            return qty * info.ratio;
        }

        /// <summary>
        /// Guid.Empty gives the primary unit name from item.prUnit; an unknown id gives an empty
        /// string.
        /// </summary>
        public string GetUnitName(Guid unit)
        {
            if (unit == Guid.Empty)
                return item.prUnit;
            unitsInfo info = Get(unit);
            if (info != null)
                return info.name;
            return "";
        }

        /// <summary>
        /// Uses the same lookup as GetUnitName: puDigits for the primary unit, the unit's digits
        /// for a listed unit, and Options.qtyNumDecimalPoints for an unknown id.
        /// </summary>
        public int GetUnitDecPlaces(Guid unit)
        {
            if (unit == Guid.Empty)
                return item.puDigits;
            unitsInfo info = Get(unit);
            if (info != null)
                return info.digits;
            return Options.qtyNumDecimalPoints;
        }
    }
}
