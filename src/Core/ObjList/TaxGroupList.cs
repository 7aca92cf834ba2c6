/*
 * Keeps tax groups from tblTaxGroup in memory and writes every change straight back to that table.
 * CacheList loads the non-deleted rows into list and idlookup, and EnableAll derives visibleList
 * from list. The grid, combo search and sort methods work only on visibleList, while name and id
 * lookups use list and idlookup. The add, set and delete methods update the cache first and then
 * the database. The links from a group to a calculation per sale or purchase type live in
 * OLManager.TaxGroupEntrys and are read and written through it.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Tax groups, cached in memory (OLManager.Open).
    /// </summary>
    public class TaxGroupList : IObjList, IGridData
    {
        public const string readListSQL = "select name, id, deleted, inactive, descr from tblTaxGroup";
        /// <summary>
        /// Placeholder {1} is the id in the where clause, so the arguments keep the same order as
        /// readListSQL's columns: name, id, deleted, inactive, descr.
        /// </summary>
        private const string updateSQL = "update tblTaxGroup set name='{0}', deleted={2}, inactive={3}, descr='{4}' where id='{1}'";
        private const string addSQL = "insert into tblTaxGroup (name, id, deleted, inactive, descr) values ('{0}', '{1}', {2}, {3}, '{4}')";

        /// <summary>
        /// Holds every non-deleted group loaded so far; idlookup maps the same objects by id and
        /// must be kept in step with it.
        /// </summary>
        List<TaxGroupInfo> list = new List<TaxGroupInfo>();
        /// <summary>
        /// Subset of list shown in grids and combos; it is rebuilt only by EnableAll, so records
        /// added or replaced later stay out of it until the next EnableAll.
        /// </summary>
        List<TaxGroupInfo> visibleList = new List<TaxGroupInfo>();
        Dictionary<Guid, TaxGroupInfo> idlookup = new Dictionary<Guid, TaxGroupInfo>();
        List<LccDef> lcc;

        public static List<GridColumn> cols = new List<GridColumn> {
new GridColumn() {Title = "ct_name", type = ColumnType.CT_STRING, Width = 140, StringLength = 60},
new GridColumn() {Title = "ct_descr", type = ColumnType.CT_STRING, Width = 140, StringLength = 120},
        };
        /// <summary>
        /// Static, so one SetLlc call sets the columns for every instance; until then GetColumns
        /// falls back to cols.
        /// </summary>
        private static List<GridColumn> AllCols;

        /// <summary>
        /// Reads columns by position, so the order must match readListSQL.
        /// </summary>
        static TaxGroupInfo Read(DbDataReader rs)
        {
            TaxGroupInfo rec = new TaxGroupInfo();
            rec.SetDefaults();
            rec.name = (string)rs[0];
            rec.id = (Guid)rs[1];
            rec.deleted = (bool)rs[2];
            rec.inactive = (bool)rs[3];
            rec.descr = (string)rs[4];
            return rec;
        }

        TaxGroupInfo GetFromDatabase(Guid id)
        {
            TaxGroupInfo rec = null;
            // Appends a where clause to the shared select, so deleted rows come back too; callers
            // check deleted themselves.
            DbDataReader rs = DataBase.Reader(readListSQL + " where id='" + id + "'");
            if (rs.Read())
                rec = Read(rs);
            rs.Close();
            return rec;
        }

        void UpdateDatabaseRecord(TaxGroupInfo info)
        {
            // Bools go in as 1 or 0 for the bit columns, and single quotes in text are doubled.
            DataBase.NonQuery(String.Format(updateSQL, info.name.Replace("'", "''"), info.id, ((info.deleted) ? (1) : (0)), ((info.inactive) ? (1) : (0)), info.descr.Replace("'", "''")));
        }

        public void Create()
        {
            DataBase.NonQuery("create table tblTaxGroup (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, descr nvarchar(120) NOT NULL)");
        }

        public void CacheList()
        {
            list = new List<TaxGroupInfo>();
            visibleList = new List<TaxGroupInfo>();
            idlookup = new Dictionary<Guid, TaxGroupInfo>();
            // Because of this order, active groups come first (bit 0 sorts before 1), then by
            // name; visibleList keeps this order because FindAll preserves it.
            DbDataReader rs = DataBase.Reader(readListSQL + " order by inactive, name");
            while (rs.Read())
            {
                TaxGroupInfo rec = Read(rs);
                if (!rec.deleted)
                {
                    list.Add(rec);
                    idlookup[rec.id] = rec;
                }
            }
            rs.Close();
            // After a reload inactive groups are shown, whatever filter was in force before.
            EnableAll(true);
        }

        /// <summary>
        /// The calculation the group applies for a sale / purchase type; empty if none.
        /// </summary>
        public Guid GetCalcId(Guid taxGroup, Guid spType)
        {
            if (taxGroup == Guid.Empty)
                return Guid.Empty;
            // Only the first entry GetList returns is used; if a group has several entries for one
            // type, the others are ignored.
            foreach (TaxGroupEntryInfo e in OLManager.TaxGroupEntrys.GetList("taxGroup='" + taxGroup + "' and spType='" + spType + "'"))
                return e.taxcalc;
            return Guid.Empty;
        }

        /// <summary>
        /// Stores the group's calculation for each sale type given one.
        /// </summary>
        public void AddEntries(Guid taxGroup, List<Gartevex.LorroVik.Forms.ObjInfo.TaxGroupEntry> entries)
        {
            foreach (Gartevex.LorroVik.Forms.ObjInfo.TaxGroupEntry e in entries)
            {
                // Entries with no calculation store no row, which GetCalcId also reports as
                // Guid.Empty.
                if (e.taxCalc == Guid.Empty)
                    continue;
                TaxGroupEntryInfo info = new TaxGroupEntryInfo();
                info.SetDefaults();
                info.taxGroup = taxGroup;
                info.spType = e.spType.id;
                info.taxcalc = e.taxCalc;
                OLManager.TaxGroupEntrys.AddNew(info);
            }
        }

        public void DeleteEntries(Guid taxGroup)
        {
            DataBase.NonQuery(HCSQL.DeleteTaxGropupEntries(taxGroup));
        }

        #region IObjList

        public Type objType
        {
            get { return typeof(TaxGroupInfo); }
        }

        public string ObjName
        {
            get { return "TaxGroup"; }
        }

        public object gcGet(Guid id)
        {
            // A cache miss falls back to the database; a deleted row is returned but not cached,
            // so each later call for that id queries again.
            if (idlookup.ContainsKey(id))
                return idlookup[id];
            TaxGroupInfo info = GetFromDatabase(id);
            if (info != null && !info.deleted)
            {
                list.Add(info);
                idlookup[info.id] = info;
            }
            return info;
        }

        public object gcGetDeep(Guid id)
        {
            // Unlike gcGet, this always re-reads and does not check deleted. It replaces the
            // cached copy in place, so its position in list is kept, while visibleList keeps the
            // old object until EnableAll.
            TaxGroupInfo info = GetFromDatabase(id);
            if (info != null)
            {
                int index = list.FindIndex(x => x.id == id);
                if (index == -1)
                    list.Add(info);
                else
                    list[index] = info;
                idlookup[info.id] = info;
            }
            return info;
        }

        public void gcSet(object obj)
        {
            TaxGroupInfo info = obj as TaxGroupInfo;
            // Only records already in list are saved; for any other id nothing is written to the
            // database.
            int index = list.FindIndex(x => x.id == info.id);
            if (index == -1)
                return;
            list[index] = info;
            idlookup[info.id] = info;
            UpdateDatabaseRecord(info);
        }

        public void gcDel(object obj)
        {
            TaxGroupInfo info = obj as TaxGroupInfo;
            // A soft delete: the row stays in the table with deleted set, and the record leaves
            // all three collections; ids not in list are ignored.
            int index = list.FindIndex(x => x.id == info.id);
            if (index == -1)
                return;
            idlookup.Remove(info.id);
            list.RemoveAt(index);
            visibleList.Remove(info);
            info.deleted = true;
            UpdateDatabaseRecord(info);
        }

        public void gcActiveInactive(bool inactive, object obj)
        {
            // Changes only the object and its row; visibleList is not refiltered until the next
            // EnableAll.
            TaxGroupInfo info = obj as TaxGroupInfo;
            info.inactive = inactive;
            UpdateDatabaseRecord(info);
        }

        public void gcAdd(object obj)
        {
            TaxGroupInfo info = obj as TaxGroupInfo;
            // Any id already on the object is replaced; the new record joins list and idlookup but
            // not visibleList.
            info.id = Guid.NewGuid();
            list.Add(info);
            idlookup[info.id] = info;
            DataBase.NonQuery(String.Format(addSQL, info.name.Replace("'", "''"), info.id, ((info.deleted) ? (1) : (0)), ((info.inactive) ? (1) : (0)), info.descr.Replace("'", "''")));
        }

        /// <summary>
        /// A group that an item or account is taxed by cannot go.
        /// </summary>
        public bool CanDelete(Guid id, bool ShowError)
        {
            // A group is in use if any tax category's calculation list has an entry pointing to
            // it; the first one found stops the search.
            foreach (TaxCatInfo cat in OLManager.TaxCats.IdHash.Values)
            {
                if (cat.calclist.calclist.Exists(e => e.taxgrp != null && e.taxgrp.id == id))
                {
                    if (ShowError)
                        Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_no_del_voucount", new object[] { "tax group", GetName(id) });
                    return false;
                }
            }
            return true;
        }

        public bool CanEdit(Guid id)
        {
            return true;
        }

        public void Enable(SelectionCriteria sc)
        {
            EnableAll(sc.ShowInactive);
        }

        public void EnableAll(bool showInactive)
        {
            // With showInactive every cached group is visible, otherwise only those not inactive.
            visibleList = list.FindAll(x => showInactive || !x.inactive);
        }

        public System.Collections.IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id)
        {
            // An exact name match that is visible returns the whole visible list with id set. For
            // example, typing "gst" for a visible group "GST" sets its id. A match that is hidden
            // because it is inactive clears id and falls through to the condition filter.
            id = GetId(strFind);
            if (id != Guid.Empty)
            {
                if (Find(id) != -1)
                    return visibleList;
                id = Guid.Empty;
            }
            if (sc == null)
                sc = new ComboSearchCondition(strFind);
            if (sc.IsEmpty)
                return visibleList;
            return visibleList.FindAll(x => sc.IsMatch(x.name));
        }

        public void GetCounts(out int count, out int inactive)
        {
            count = visibleList.Count;
            // Counts only visible groups, so inactive is 0 while inactive ones are hidden.
            inactive = visibleList.FindAll(x => x.inactive).Count;
        }

        public Guid GetId(string name)
        {
            // Case-insensitive, takes the first match in list order, and includes inactive groups.
            TaxGroupInfo info = list.Find(x => x.name.ToUpper() == name.ToUpper());
            return info == null ? Guid.Empty : info.id;
        }

        public Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tblTaxGroup where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        public string GetName(Guid id)
        {
            if (id == Guid.Empty)
                return "";
            TaxGroupInfo info = (TaxGroupInfo)gcGet(id);
            // A non-empty id with no row gives this marker rather than an empty name.
            if (info == null)
                return "<<ERROR>>";
            return info.name;
        }

        public bool IsDeleted(Guid id)
        {
            if (id == Guid.Empty)
                return false;
            TaxGroupInfo info = (TaxGroupInfo)gcGet(id);
            // Cached groups are never deleted, so this is true only when the database row has
            // deleted set.
            return info != null && info.deleted;
        }

        #endregion IObjList

        #region IGridData

        public void SetLlc(List<LccDef> lcc)
        {
            this.lcc = lcc;
            AllCols = GridColumn.GetAllCols(cols, lcc);
        }

        public List<GridColumn> GetColumns()
        {
            return AllCols ?? cols;
        }

        public int GetVisibleCount()
        {
            return visibleList.Count;
        }

        public object GetKey(int index)
        {
            return visibleList[index].id;
        }

        public int Find(object id)
        {
            Guid u = (Guid)id;
            // Returns -1 when the id is not visible, even if it is cached.
            return visibleList.FindIndex(x => x.id == u);
        }

        public object GetCellData(int row, int col)
        {
            switch (col)
            {
                case 0: return visibleList[row].name;
                case 1: return visibleList[row].descr;
            }
            // Any column other than 0 and 1 shows an empty string.
            return "";
        }

        public int GetCellAttrib(int row, int col)
        {
            // Deleted takes precedence over inactive.
            return visibleList[row].deleted ? CellAttrib.ATR_DELETED : visibleList[row].inactive ? CellAttrib.ATR_GRYTXT : CellAttrib.ATR_NORMAL;
        }

        public object GetFooterData(int row, int col) { return null; }
        public string GetRowError(int row) { return null; }
        public object[] GetRowErrorArgs(int row) { return null; }
        public string GetRowWarning(int row) { return null; }
        public object[] GetRowWarningArgs(int row) { return null; }

        public void Sort(int[] sortCol, bool[] isDescending)
        {
            // List.Sort() uses TaxGroupInfo's default comparer, so the columns and directions are
            // handed over through its static fields first; they stay set for any later sort of any
            // list.
            TaxGroupInfo.sortCol = sortCol;
            TaxGroupInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        /// <summary>
        /// Sorts with a search condition, for the best-match (search rank) sort column.
        /// </summary>
        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            // The condition also stays in the static field for later sorts that pass none.
            TaxGroupInfo.sc = sc;
            Sort(sortCol, isDescending);
        }

        #endregion IGridData
    }
}
