/*
 * Keeps the tax calculations from tblTaxCalc in memory for combos and grids. list holds every
 * non-deleted record and idlookup maps ids to the same objects. visibleList is the filtered,
 * sorted subset that grid rows and searches index into. CacheList rebuilds all three collections
 * and has to run before the cache is used. The gc methods change the cache and then write the row,
 * and gcGet falls back to the database for ids that are not cached. Single quotes in text values
 * are doubled before the values are formatted into SQL.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Tax calculations, cached in memory (OLManager.Open) with their lines decoded.
    /// </summary>
    public class TaxCalcList : IObjList, IGridData
    {
        public const string readListSQL = "select name, id, deleted, inactive, descr, spType, calc from tblTaxCalc";
        /// <summary>
        /// Placeholders follow the argument order shared with addSQL, which is why id is {1} in the
        /// where clause.
        /// </summary>
        private const string updateSQL = "update tblTaxCalc set name='{0}', deleted={2}, inactive={3}, descr='{4}', spType='{5}', calc='{6}' where id='{1}'";
        private const string addSQL = "insert into tblTaxCalc (name, id, deleted, inactive, descr, spType, calc) values ('{0}', '{1}', {2}, {3}, '{4}', '{5}', '{6}')";

        /// <summary>
        /// list and idlookup hold the same objects. visibleList is a subset rebuilt by Enable and
        /// EnableAll, and grid row numbers refer to it only.
        /// </summary>
        List<TaxCalcInfo> list = new List<TaxCalcInfo>();
        List<TaxCalcInfo> visibleList = new List<TaxCalcInfo>();
        Dictionary<Guid, TaxCalcInfo> idlookup = new Dictionary<Guid, TaxCalcInfo>();
        List<LccDef> lcc;

        /// <summary>
        /// Column indexes 0 name, 1 type and 2 descr are the same ones GetCellData and
        /// TaxCalcInfo.CompareColumns switch on. The StringLength values 60 and 120 match the
        /// nvarchar sizes in Create.
        /// </summary>
        public static List<GridColumn> cols = new List<GridColumn> {
new GridColumn() {Title = "ct_name", type = ColumnType.CT_STRING, Width = 140, StringLength = 60},
new GridColumn() {Title = "ct_type", type = ColumnType.CT_STRING, Width = 140},
new GridColumn() {Title = "ct_descr", type = ColumnType.CT_STRING, Width = 140, StringLength = 120},
        };
        private static List<GridColumn> AllCols;

        /// <summary>
        /// SetDefaults runs first so the record has a taxCalc object, and Decode runs last, so each
        /// record read comes back with taxCalc built from calc.
        /// </summary>
        static TaxCalcInfo Read(DbDataReader rs)
        {
            TaxCalcInfo rec = new TaxCalcInfo();
            rec.SetDefaults();
            rec.name = (string)rs[0];
            rec.id = (Guid)rs[1];
            rec.deleted = (bool)rs[2];
            rec.inactive = (bool)rs[3];
            rec.descr = (string)rs[4];
            rec.spType = (Guid)rs[5];
            rec.calc = (string)rs[6];
            rec.Decode();
            return rec;
        }

        TaxCalcInfo GetFromDatabase(Guid id)
        {
            TaxCalcInfo rec = null;
            // Deleted rows are read as well, and callers check the flag.
            DbDataReader rs = DataBase.Reader(readListSQL + " where id='" + id + "'");
            if (rs.Read())
                rec = Read(rs);
            rs.Close();
            return rec;
        }

        void UpdateDatabaseRecord(TaxCalcInfo info)
        {
            // Only name, descr and calc get their quotes doubled, so O'Neil is written as O''Neil.
            // Flags become 1 or 0, and ids are formatted as they are.
            DataBase.NonQuery(String.Format(updateSQL, info.name.Replace("'", "''"), info.id, ((info.deleted) ? (1) : (0)), ((info.inactive) ? (1) : (0)), info.descr.Replace("'", "''"), info.spType, info.calc.Replace("'", "''")));
        }

        public void Create()
        {
            DataBase.NonQuery("create table tblTaxCalc (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, descr nvarchar(120) NOT NULL, spType uniqueidentifier NOT NULL, calc ntext NOT NULL)");
        }

        /// <summary>
        /// A new company gets an empty "No Tax" calculation for each default sale / purchase type,
        /// so goods without tax can be given one.
        /// </summary>
        public void CreateDefault()
        {
            // Sale comes first, then purchase. Code turns the empty taxCalc into calc text before
            // gcAdd stores the record.
            foreach (bool isPurc in new bool[] { false, true })
            {
                TaxCalcInfo info = new TaxCalcInfo();
                info.SetDefaults();
                info.name = isPurc ? "No Tax (Purchase)" : "No Tax (Sale)";
                info.spType = spTypeList.GetDefaultId(isPurc);
                info.Code();
                gcAdd(info);
            }
        }

        public void CacheList()
        {
            // New collections replace the old ones, so references callers held to the old lists
            // stop following the cache. The query orders active records before inactive ones, then
            // by name, and deleted rows are skipped. The method ends by making every record
            // visible, including inactive ones.
            list = new List<TaxCalcInfo>();
            visibleList = new List<TaxCalcInfo>();
            idlookup = new Dictionary<Guid, TaxCalcInfo>();
            DbDataReader rs = DataBase.Reader(readListSQL + " order by inactive, name");
            while (rs.Read())
            {
                TaxCalcInfo rec = Read(rs);
                if (!rec.deleted)
                {
                    list.Add(rec);
                    idlookup[rec.id] = rec;
                }
            }
            rs.Close();
            EnableAll(true);
        }

        /// <summary>
        /// This counts every cached record, not only the visible ones.
        /// </summary>
        public int GetCount()
        {
            return list.Count;
        }

        /// <summary>
        /// True once any voucher line uses the calculation; its lines may then not change.
        /// </summary>
        public bool IsUsed(Guid id)
        {
            // An empty id counts as unused without a query. Otherwise the calculation is used when
            // the HCSQL split count is above zero.
            if (id == Guid.Empty)
                return false;
            return DataBase.IntQuery(HCSQL.GetSplitCountForTaxCalc(id)) > 0;
        }

        #region IObjList

        public Type objType
        {
            get { return typeof(TaxCalcInfo); }
        }

        public string ObjName
        {
            get { return "TaxCalc"; }
        }

        public object gcGet(Guid id)
        {
            // Records are loaded on demand. A record read from the database joins list and
            // idlookup but not visibleList, so it shows in the grid only after the next Enable. A
            // deleted record is still returned but not cached, and null means there is no row.
            if (idlookup.ContainsKey(id))
                return idlookup[id];
            TaxCalcInfo info = GetFromDatabase(id);
            if (info != null && !info.deleted)
            {
                list.Add(info);
                idlookup[info.id] = info;
            }
            return info;
        }

        public object gcGetDeep(Guid id)
        {
            // The row is always re-read, and the new object replaces the cached one in place or is
            // appended. The deleted flag is not checked here, and visibleList is not touched.
            TaxCalcInfo info = GetFromDatabase(id);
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
            TaxCalcInfo info = obj as TaxCalcInfo;
            // Only an id already in list is saved; an unknown id is ignored and nothing is
            // written. visibleList is left as it is.
            int index = list.FindIndex(x => x.id == info.id);
            if (index == -1)
                return;
            list[index] = info;
            idlookup[info.id] = info;
            UpdateDatabaseRecord(info);
        }

        public void gcDel(object obj)
        {
            // The delete is a soft delete: the record leaves all three collections, is flagged
            // deleted and its row is updated. visibleList.Remove matches by reference.
            TaxCalcInfo info = obj as TaxCalcInfo;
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
            // visibleList is not re-filtered, so a record just made inactive stays visible until
            // the next Enable.
            TaxCalcInfo info = obj as TaxCalcInfo;
            info.inactive = inactive;
            UpdateDatabaseRecord(info);
        }

        public void gcAdd(object obj)
        {
            TaxCalcInfo info = obj as TaxCalcInfo;
            // Any id already on the object is replaced. The record joins list and idlookup but not
            // visibleList.
            info.id = Guid.NewGuid();
            list.Add(info);
            idlookup[info.id] = info;
            DataBase.NonQuery(String.Format(addSQL, info.name.Replace("'", "''"), info.id, ((info.deleted) ? (1) : (0)), ((info.inactive) ? (1) : (0)), info.descr.Replace("'", "''"), info.spType, info.calc.Replace("'", "''")));
        }

        public bool CanDelete(Guid id, bool ShowError)
        {
            // A calculation used by any voucher line cannot be deleted. The message shows the name
            // through GetName.
            if (IsUsed(id))
            {
                if (ShowError)
                    Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_no_del_voucount", new object[] { "tax calculation", GetName(id) });
                return false;
            }
            return true;
        }

        public bool CanEdit(Guid id)
        {
            return true;
        }

        public void Enable(SelectionCriteria sc)
        {
            // tax_calc_saletype keeps records of exactly sc.saletype, and spType keeps those whose
            // type matches sc.isPurc. Every other type shows everything, and ShowInactive decides
            // on inactive records in all three cases.
            if (sc.type == scType.tax_calc_saletype)
            {
                visibleList = list.FindAll(x => x.spType == sc.saletype && (sc.ShowInactive || !x.inactive));
                return;
            }
            if (sc.type == scType.spType)
            {
                visibleList = list.FindAll(x => OLManager.spTypes.IsPurc(x.spType) == sc.isPurc && (sc.ShowInactive || !x.inactive));
                return;
            }
            EnableAll(sc.ShowInactive);
        }

        public void EnableAll(bool showInactive)
        {
            visibleList = list.FindAll(x => showInactive || !x.inactive);
        }

        public System.Collections.IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id)
        {
            // If strFind is the name of a record that is visible, the whole visible list comes
            // back with id set. If the name matches a record that is not visible, id is reset and
            // the text search goes on. An empty condition returns the whole visible list.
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
            inactive = visibleList.FindAll(x => x.inactive).Count;
        }

        public Guid GetId(string name)
        {
            // The match ignores case because both sides are upper-cased. It searches every cached
            // record, not only visible ones, and takes the first in list order.
            TaxCalcInfo info = list.Find(x => x.name.ToUpper() == name.ToUpper());
            return info == null ? Guid.Empty : info.id;
        }

        public Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tblTaxCalc where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        public string GetName(Guid id)
        {
            // An empty id gives "" and an unknown id gives "<<ERROR>>". This may query the
            // database through gcGet, and a deleted record still gives its name.
            if (id == Guid.Empty)
                return "";
            TaxCalcInfo info = (TaxCalcInfo)gcGet(id);
            if (info == null)
                return "<<ERROR>>";
            return info.name;
        }

        public bool IsDeleted(Guid id)
        {
            if (id == Guid.Empty)
                return false;
            // Returns true when gcGet returns a record flagged deleted, such as one soft-deleted
            // by gcDel, which gcGet then re-reads from the database.
            TaxCalcInfo info = (TaxCalcInfo)gcGet(id);
            return info != null && info.deleted;
        }

        #endregion IObjList

        #region IGridData

        public void SetLlc(List<LccDef> lcc)
        {
            this.lcc = lcc;
            // AllCols is static, so it is shared by all instances. GetColumns uses the base cols
            // until SetLlc has run.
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
            // The key must be a Guid or the cast throws. The result is an index into visibleList,
            // or -1.
            Guid u = (Guid)id;
            return visibleList.FindIndex(x => x.id == u);
        }

        public object GetCellData(int row, int col)
        {
            switch (col)
            {
                case 0: return visibleList[row].name;
                case 1: return OLManager.spTypes.GetName(visibleList[row].spType);
                case 2: return visibleList[row].descr;
            }
            return "";
        }

        public int GetCellAttrib(int row, int col)
        {
            // A deleted row takes the deleted attribute even when it is also inactive.
            return visibleList[row].deleted ? CellAttrib.ATR_DELETED : visibleList[row].inactive ? CellAttrib.ATR_GRYTXT : CellAttrib.ATR_NORMAL;
        }

        public object GetFooterData(int row, int col) { return null; }
        public string GetRowError(int row) { return null; }
        public object[] GetRowErrorArgs(int row) { return null; }
        public string GetRowWarning(int row) { return null; }
        public object[] GetRowWarningArgs(int row) { return null; }

        public void Sort(int[] sortCol, bool[] isDescending)
        {
            // This sets the static fields of TaxCalcInfo and sorts only visibleList. List.Sort is
            // unstable, so rows that compare equal may change order.
            TaxCalcInfo.sortCol = sortCol;
            TaxCalcInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        /// <summary>
        /// Sorts with a search condition, for the best-match (search rank) sort column.
        /// </summary>
        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            // sc stays in the static field afterwards, so later sorts without a condition still
            // rank by it until it is replaced.
            TaxCalcInfo.sc = sc;
            Sort(sortCol, isDescending);
        }

        #endregion IGridData
    }
}
