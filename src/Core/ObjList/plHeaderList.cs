/*
 * Keeps an in-memory cache of price-list header rows from tblplHeader, serves them to grids and
 * combo lookups, and writes edits back to the table; it also reads and writes item prices stored
 * against those lists. CacheList fills list and idlookup with every non-deleted row, while
 * visibleList, which grid rows, Find and Sort use, stays empty until EnableAll or Enable rebuilds
 * it from list. gcAdd, gcSet and gcDel change list and idlookup first and then run the matching
 * SQL, and gcGet falls back to a database read on a cache miss. Price setters try an UPDATE
 * through HCSQL and add a new row through OLManager only when no row changed. plHeaderInfo holds
 * one row and sorts by static settings that Sort assigns just before sorting visibleList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    public class plHeaderList : IObjList, IGridData
    {
        /// <summary>
        /// {0} takes the id. The select's column order is what the rs[0]..rs[6] casts in
        /// GetFromReader, GetFromDatabase and CacheList rely on, so reordering columns here breaks
        /// those casts.
        /// </summary>
        public const string getItemSQL = @"select name, id, deleted, inactive, descr, isDefList, noLearn from tblplHeader where id='{0}'";
        /// <summary>
        /// The placeholders are numbered so that name is {0} and id is {1}, matching the argument
        /// order in UpdateDatabaseRecord. Flags arrive as unquoted 1 or 0, and the caller doubles
        /// single quotes in the strings.
        /// </summary>
        private const string updateSQL = @"update tblplHeader set name='{0}', deleted={2}, inactive={3}, descr='{4}', isDefList={5}, noLearn={6} where id='{1}'";
        /// <summary>
        /// Uses the same argument order as updateSQL, so every insert call site passes name, id,
        /// deleted, inactive, descr, isDefList, noLearn in that order.
        /// </summary>
        private const string addSQL = @"insert into tblplHeader (name, id, deleted, inactive, descr, isDefList, noLearn) values ('{0}', '{1}', {2}, {3}, '{4}', {5}, {6})";
        /// <summary>
        /// CacheList appends its own order by clause to this text. readListSQLDefLockOpt below is
        /// the same select without the nolock hint.
        /// </summary>
        public const string readListSQL = @"select name, id, deleted, inactive, descr, isDefList, noLearn from tblplHeader with(nolock)";
        public const string readListSQLDefLockOpt = @"select name, id, deleted, inactive, descr, isDefList, noLearn from tblplHeader";

        #region Buffers
        //================  buffers  ================
        private List<plHeaderInfo> list;                //all objects not deleted, read from database and kept cached
        /// <summary>
        /// Grid row numbers, Find, GetKey and the indexer all refer to positions in this list. It
        /// holds the same object references as list, so a field change through one is seen through
        /// the other.
        /// </summary>
        private List<plHeaderInfo> visibleList;         //list of objects in this list that is visible, is a subset of list
        /// <summary>
        /// Kept in step with list by AddToBuffers, gcSet, gcDel and gcGetDeep. CacheList uses
        /// indexer assignment, so a duplicate id overwrites the earlier entry instead of throwing.
        /// </summary>
        private Dictionary<Guid, plHeaderInfo> idlookup;        //buffer for faster lookup by id
        /// <summary>
        /// Set only by SetLlc.
        /// </summary>
        List<LccDef> lcc;
        //==========
        public static List<GridColumn> cols = new List<GridColumn>() {
            new GridColumn() {Title = "ct_name", type = ColumnType.CT_STRING, Width = 140, StringLength = 60},
            new GridColumn() {Title = "ct_descr", type = ColumnType.CT_STRING, Width = 140, StringLength = 120}
            
        };
        /// <summary>
        /// Static, so it is shared by every instance. It stays null until SetLlc runs, and until
        /// then GetColumns returns the base cols.
        /// </summary>
        private static List<GridColumn> AllCols;

        /// <summary>
        /// One entry per table column, in the same order as the SQL selects. The lengths 60 and 120
        /// match the nvarchar sizes used in Create.
        /// </summary>
        public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>() {
            new ObjFldInfo("name", "ct_name", 60, ObjFldType.str, "", false),
            new ObjFldInfo("id", "", 0, ObjFldType.id, "", false),
            new ObjFldInfo("deleted", "", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("inactive", "", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("descr", "ct_descr", 120, ObjFldType.str, "", false),
            new ObjFldInfo("isDefList", "", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("noLearn", "", 0, ObjFldType.flag, "", false)
        };
        public static Guid defaultPrListId = new Guid("EBE77FA0-2733-4885-916D-AC1AD684E64B");
        /// <summary>
        /// Price list id under which SetSaleMRP and SetPurcMRP store MRP values, and under which
        /// those MRP rows are inserted.
        /// </summary>
        public static Guid MRPPrListId = new Guid("bc115c09-512f-44c8-9083-e59cffef277a");
        #endregion

        #region List Access Functions
        //================  list access functions  ==================
        public List<plHeaderInfo> gcGetList() { return list; }
        /// <summary>
        /// Counts list, meaning all cached non-deleted rows; the grid's row count comes from
        /// GetVisibleCount instead.
        /// </summary>
        public int GetListCount() { return list.Count; }
        public Object GetFromListAt(int index) { return list[index]; }
        /// <summary>
        /// Indexes visibleList, while GetFromListAt indexes list, so the same index can give
        /// different rows once filtering or sorting has run.
        /// </summary>
        public plHeaderInfo this[int index] { get { return visibleList[index]; } }
        #endregion

        #region IGridData
        /// <summary>
        /// Builds AllCols from the base cols plus lcc through GridColumn.GetAllCols. Because
        /// AllCols is static, the result changes GetColumns for every instance.
        /// </summary>
        public void SetLlc(List<LccDef> lcc)
        {
            this.lcc = lcc;
            AllCols = GridColumn.GetAllCols(cols, lcc);
        }
        /// <summary>
        /// Returns the merged columns once SetLlc has run, and the base cols before that.
        /// </summary>
        public List<GridColumn> GetColumns() {
            if (AllCols == null) {
                return cols;
            }
            else {
                return AllCols;
            }
        }
        public string GetRowError(int row) { return null; }
        public string GetRowWarning(int row) { return null; }
        public object[] GetRowErrorArgs(int row) { return null; }
        public object[] GetRowWarningArgs(int row) { return null; } 
        public object GetFooterData(int row, int col) { return null; }
        /// <summary>
        /// Column 0 maps to name and column 1 to descr; any other column gives an empty string
        /// rather than null.
        /// </summary>
        public object GetDefCellData(int row, int col) {
            switch (col) {
                case 0:
                    return visibleList[row].name;
                case 1:
                    return visibleList[row].descr;

                default:
                    return "";

            }
        }
        /// <summary>
        /// Columns past cols.Count are custom and come only from GetCusCellData. For base columns,
        /// a non-null custom value overrides the default. GetCusCellData here returns null, so base
        /// columns show defaults and custom columns show null.
        /// </summary>
        public object GetCellData(int row, int col) {
            if (col >= cols.Count) {
                return GetCusCellData(row, col);
            }
            object val = GetCusCellData(row, col);
            if (val == null) {
                val = GetDefCellData(row, col);
            }
            return val;
        }
        #endregion

        #region database
        //=====================  database functions  =====================
        public plHeaderInfo GetFromReader(DbDataReader rs, bool includeDeleted) {
            // Reads forward, skipping deleted rows unless includeDeleted is set. It returns the
            // first accepted row as a new object, or null when the reader runs out. The reader is
            // left open after the returned row, so repeated calls walk the rest of the result set.
            while (rs.Read()) {
                plHeaderInfo info = new plHeaderInfo();
                info.SetDefaults();
                info.name = (string) rs[0];
                info.id = (Guid) rs[1];
                info.deleted = (bool) rs[2];
                info.inactive = (bool) rs[3];
                info.descr = (string) rs[4];
            info.isDefList = (bool)rs[5];
            info.noLearn = (bool)rs[6];

                if (includeDeleted || !info.deleted) {
                    return info;
                }
            }
            return null;
        }
        /// <summary>
        /// Fills the caller's object instead of allocating one, and returns true for an accepted
        /// row. Fields are assigned before the deleted check, so after false, info may hold the
        /// values of the last skipped deleted row.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, plHeaderInfo info, bool includeDeleted) {
            while (rs.Read()) {
                info.SetDefaults();
                info.name = (string) rs[0];
                info.id = (Guid) rs[1];
                info.deleted = (bool) rs[2];
                info.inactive = (bool) rs[3];
                info.descr = (string) rs[4];
            info.isDefList = (bool) rs[5];
            info.noLearn = (bool) rs[6];

                if (includeDeleted || !info.deleted) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Applies no deleted filter and returns the next row as it is, or null when the reader has
        /// no rows left.
        /// </summary>
        public plHeaderInfo GetFromReader(DbDataReader rs) {
            while (rs.Read()) {
                plHeaderInfo info = new plHeaderInfo();
                info.SetDefaults();
                info.name = (string) rs[0];
                info.id = (Guid) rs[1];
                info.deleted = (bool) rs[2];
                info.inactive = (bool) rs[3];
                info.descr = (string) rs[4];
            info.isDefList = (bool) rs[5];
            info.noLearn = (bool) rs[6];

                return info;         
            }

            return null;
        }
        /// <summary>
        /// Returns the row even when it is flagged deleted, and returns null when no row matches.
        /// SetDefaults is not called, but every field is assigned from the row. The reader is
        /// closed before returning.
        /// </summary>
        public plHeaderInfo GetFromDatabase(Guid id) {
            DbDataReader rs;
            plHeaderInfo info = null;
            rs = DataBase.Reader(string.Format(getItemSQL, id));
            if (rs.Read()) {
                info = new plHeaderInfo();
                info.name = (string) rs[0];
                info.id = (Guid) rs[1];
                info.deleted = (bool) rs[2];
                info.inactive = (bool) rs[3];
                info.descr = (string) rs[4];
            info.isDefList = (bool) rs[5];
            info.noLearn = (bool) rs[6];
            }
            rs.Close();
            return info;
        }
        /// <summary>
        /// Matches the name as the database collation compares it and excludes deleted rows; single
        /// quotes are doubled before the name is embedded.
        /// </summary>
        public Guid GetIdFromDatabase(string name) {
            return DataBase.IdQuery("select id from tblplHeader where name='" + name.Replace("'", "''") + "' and deleted=0");
        }
        /// <summary>
        /// Writes every column of the row keyed by id. The affected-row count is not checked, so an
        /// id with no row changes nothing.
        /// </summary>
        public void UpdateDatabaseRecord(plHeaderInfo info) {
            DataBase.NonQuery(string.Format(updateSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.isDefList ? 1 : 0, info.noLearn ? 1 : 0));
        }

        /// <summary>
        /// The column sizes match the lengths in fldInfo and the StringLength values in cols.
        /// </summary>
        public void Create() {
            DataBase.NonQuery(@"create table tblplHeader (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, descr nvarchar(120) NOT NULL, isDefList bit NOT NULL, noLearn bit NOT NULL)" );
        }
        #endregion

        #region IObjList Methods
        //=============  IObjList Methods  ===========
        public int Find(Object id) {
            // Linear search of visibleList that returns the visible row index, or -1. A non-Guid
            // argument makes the unboxing cast throw InvalidCastException.
            Guid sid = (Guid) id;
            for (int i = 0; i < visibleList.Count; i++) {
                if (visibleList[i].id == sid) {
                    return i;
                }
            }
            return -1;
        }
        public Object GetKey(int index) { return visibleList[index].id; }
        /// <summary>
        /// Replaces all three buffers. Rows arrive with active ones first, because bit 0 sorts
        /// before 1, and then by name. visibleList is left empty until EnableAll or Enable runs.
        /// </summary>
        public void CacheList() {
            list = new List<plHeaderInfo>();
            visibleList = new List<plHeaderInfo>();
            idlookup = new Dictionary<Guid, plHeaderInfo>();
            DbDataReader rs = DataBase.Reader(readListSQL + @" order by inactive, name");

            while (rs.Read()) {
                plHeaderInfo info = new plHeaderInfo();
                info.name = (string) rs[0];
                info.id = (Guid) rs[1];
                info.deleted = (bool) rs[2];
                info.inactive = (bool) rs[3];
                info.descr = (string) rs[4];
            info.isDefList = (bool) rs[5];
            info.noLearn = (bool) rs[6];

                // Deleted rows never enter the cache, so gcGet on such an id always goes to the
                // database.
                if (info.deleted) {
                    continue;
                }
                
                list.Add(info);
                idlookup[info.id] = info;

            }
            rs.Close();
        }
        /// <summary>
        /// Does not touch visibleList, so an added row only appears in the grid after EnableAll or
        /// Enable rebuilds it.
        /// </summary>
        private void AddToBuffers(plHeaderInfo info) {
            list.Add(info);
            idlookup[info.id] = info;
        }
        /// <summary>
        /// On a cache hit, returns the cached object. Otherwise it reads the database and caches
        /// the row only if it is not deleted. A deleted row is still returned, and null means no
        /// such id exists.
        /// </summary>
        public Object gcGet(Guid id) {
            if (idlookup.ContainsKey(id)) {
                return idlookup[id];
            }
            plHeaderInfo info = GetFromDatabase(id);
            if (info != null && (!info.deleted)) {
                AddToBuffers(info);
            }

            return info;
        }
        /// <summary>
        /// Always rereads the database and refreshes the cache entry, replacing it in place in list
        /// when the id is already present. There is no deleted check here, so a deleted row read
        /// this way does enter list and idlookup. visibleList may still hold the old instance.
        /// </summary>
        public object gcGetDeep(Guid id) {
            plHeaderInfo info = GetFromDatabase(id);
            if (info != null) {
                int index = FindIndex(info.id);
                if (index == -1) {
                    list.Add(info);
                }
                else {
                    list[index] = info;
                }
                idlookup[info.id] = info;
            }

            return info;

        }
        /// <summary>
        /// Searches list, not visibleList, so it finds hidden and inactive rows too.
        /// </summary>
        private int FindIndex(Guid id) {
            for (int i = 0; i < list.Count; i++) {
                if (list[i].id == id) {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Acts only on ids already in list. An unknown id returns without any database write. The
        /// new object replaces the old one in list and idlookup, but visibleList keeps the old
        /// reference until it is rebuilt.
        /// </summary>
        public void gcSet(Object obj) {
            plHeaderInfo info = obj as plHeaderInfo;
            int index = FindIndex(info.id);
            if (index == -1) {
                return;
            }

            idlookup[info.id] = info;
            list[index] = info;
            UpdateDatabaseRecord(info);
        }
        /// <summary>
        /// Soft delete: drops the row from list and idlookup, sets deleted and writes the row back.
        /// visibleList is left as it was. An id not in list returns without writing anything.
        /// </summary>
        public void gcDel(Object obj) {
            plHeaderInfo info = obj as plHeaderInfo;
            int index = FindIndex(info.id);
            if (index == -1) {
                return;
            }
            
            if (idlookup.ContainsKey(info.id)) {
                idlookup.Remove(info.id);
            }
            list.RemoveAt(index);
            info.deleted = true;
            UpdateDatabaseRecord(info);
        }
        /// <summary>
        /// Changes the passed object directly and writes it out without checking the cache. The
        /// in-memory view only matches when the caller passes the cached instance.
        /// </summary>
        public void gcActiveInactive(bool inactive, Object obj) {
            plHeaderInfo info = obj as plHeaderInfo;
            info.inactive = inactive;
            UpdateDatabaseRecord(info);
        }
        /// <summary>
        /// Assigns a fresh Guid, so any id already on the object is overwritten. The row goes into
        /// the buffers before the INSERT is run.
        /// </summary>
        public void gcAdd(Object obj) {
            plHeaderInfo info = obj as plHeaderInfo;
            info.id = Guid.NewGuid();
            AddToBuffers(info);
            DataBase.NonQuery(string.Format(addSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.isDefList ? 1 : 0, info.noLearn ? 1 : 0));
        }
        /// <summary>
        /// Keeps the caller's id, as CreateDefaultPriceList does with defaultPrListId. If that id
        /// is already cached, idlookup is overwritten while list gains a second entry.
        /// </summary>
        public void gcAdd(Object obj, Guid id) {
            plHeaderInfo info = obj as plHeaderInfo;
            info.id = id;
            AddToBuffers(info);
            DataBase.NonQuery(string.Format(addSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.isDefList ? 1 : 0, info.noLearn ? 1 : 0));
        }
        /// <summary>
        /// Inserts the row with its existing id and leaves the in-memory buffers untouched.
        /// </summary>
        public void gcAddToDB(Object obj) {
            plHeaderInfo info = obj as plHeaderInfo;
            DataBase.NonQuery(string.Format(addSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.isDefList ? 1 : 0, info.noLearn ? 1 : 0));
        }
        /// <summary>
        /// The indices refer to current visibleList positions, so each call narrows the previous
        /// visible set. For example, visible [A,B,C] with indices [2,0] becomes [C,A]. An
        /// out-of-range index throws.
        /// </summary>
        public void EnableFilteredIndices(List<int> indices) {
            int i;
            List<plHeaderInfo> newlist = new List<plHeaderInfo>();
            for (i = 0; i < indices.Count; i++) {
                newlist.Add(visibleList[indices[i]]);
            }
            visibleList = newlist;
        }
        /// <summary>
        /// Rebuilds visibleList from list in list order: CacheList order first, followed by rows
        /// added later. When showInactive is false, inactive rows are left out.
        /// </summary>
        public void EnableAll(bool showInactive) {
            visibleList = new List<plHeaderInfo>();
            if (showInactive) {
                visibleList.AddRange(list);
            }
            else {
                for (int i = 0; i < list.Count; i++) {
                    if (!list[i].inactive) {
                        visibleList.Add(list[i]);
                    }
                }
            }
        }
        public Type objType { get { return typeof(plHeaderInfo); } }
        public string ObjName { get { return "plHeader"; } }
        /// <summary>
        /// If strFind names a row in list (case-insensitive) and that row is visible, it returns
        /// all of visibleList with id set to that row. A name that exists but is filtered out
        /// resets id to Guid.Empty and falls through to the search. A null sc is built from
        /// strFind. An empty condition returns visibleList itself rather than a copy.
        /// </summary>
        public System.Collections.IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id) {
            List<plHeaderInfo> retlist;
            retlist = new List<plHeaderInfo>();
            id = GetId(strFind);
            if (id != Guid.Empty) {
                if (Find(id) != -1) {
                    return visibleList;
                }
                id = Guid.Empty;
            }

            if (sc == null) {
                sc = new ComboSearchCondition(strFind);
            }
            if (sc.IsEmpty) {
                return visibleList;
            }

            foreach (plHeaderInfo info in visibleList) {
                if (sc.IsMatch(info.name)) {
                    retlist.Add(info);
                }
            }

            return retlist;
        }
        public List<ObjFldInfo> FieldsInfo { get { return fldInfo; } }
        public int GetVisibleCount() {
            return visibleList.Count;
        }
        public string GetTag(int row) { return ""; }
        /// <summary>
        /// Both counts cover visibleList only, so inactive counts just the visible rows that are
        /// inactive.
        /// </summary>
        public void GetCounts(out int count, out int inactive) {
            count = this.visibleList.Count;
            inactive = 0;
            foreach (plHeaderInfo info in visibleList) {
                if (info.inactive) {
                    inactive++;
                }
            }
        }
        public Guid GetId(int row) {
            return visibleList[row].id;
        }
        public int GetIntId(int row) { return -1; }
        /// <summary>
        /// Case-insensitive comparison through ToUpper over list, including inactive rows; the
        /// first match wins and Guid.Empty means none. A null name throws.
        /// </summary>
        public Guid GetId(string name) {
            for (int i = 0; i < list.Count; i++) {
                if (list[i].name.ToUpper() == name.ToUpper()) {
                    return list[i].id;
                }
            }
            return Guid.Empty;
        }
        /// <summary>
        /// Guid.Empty yields an empty string and an unknown id yields "&lt;&lt;ERROR&gt;&gt;". A
        /// deleted row still yields its name, because gcGet returns deleted rows read from the
        /// database.
        /// </summary>
        public string GetName(Guid id) {
            if (id == Guid.Empty) {
                return "";
            }
            plHeaderInfo info = (plHeaderInfo) gcGet(id);
            if (info == null) {
                return "<<ERROR>>";
            }
            return info.name;
        }
        /// <summary>
        /// True only when the database row exists and carries the deleted flag; an unknown id gives
        /// false.
        /// </summary>
        public bool IsDeleted(Guid id) {
            if (id == Guid.Empty) {
                return false;
            }
            plHeaderInfo info = (plHeaderInfo) gcGet(id);
            if (info == null) {
                return false;
            }
            else if (info.deleted) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Assigns the static sort settings and then sorts visibleList. plHeaderInfo.sc keeps
        /// whatever the last three-argument Sort set. List.Sort is not stable, so rows that compare
        /// equal may change order.
        /// </summary>
        public void Sort(int[] sortCol, bool[] isDescending) {
            plHeaderInfo.sortCol = sortCol;
            plHeaderInfo.isDescending = isDescending;
            visibleList.Sort();
        }
        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending) {
            plHeaderInfo.sc = sc;
            plHeaderInfo.sortCol = sortCol;
            plHeaderInfo.isDescending = isDescending;
            visibleList.Sort();
        }
        /// <summary>
        /// Deleted gives 8 and takes precedence over inactive, which gives 2. For custom columns,
        /// the result is ORed with GetCusCellAttrib, which returns 0 here.
        /// </summary>
        public int GetCellAttrib(int row, int col) {
            int val = 0;
            if (col >= cols.Count) {
                val = GetCusCellAttrib(row, col);
            }
            return val | (visibleList[row].deleted ? 8 : 
                          visibleList[row].inactive ? 2 : 0);
        }
        public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending) {
            return 0;
        }
        public int GetCount() { return list.Count; }
        private int GetCusCellAttrib(int row, int col) { return 0; }
        private Object GetCusCellData(int row, int col) { return null; }
        /// <summary>
        /// Reports false for every id.
        /// </summary>
        public bool CanDelete(Guid id, bool ShowError) {
            return false;
        }
        public bool CanEdit(Guid id) {
            return true;
        }
        /// <summary>
        /// Only scType.all is handled; any other type leaves visibleList unchanged.
        /// </summary>
        public void Enable(SelectionCriteria sc) {
            switch (sc.type) {
                case scType.all:
                    EnableAll(sc.ShowInactive);
                    break;
            }
        }
        #endregion

        #region price list specifics
        /// <summary>
        /// Adds through OLManager.plHeaders rather than this instance, so the row lands in that
        /// shared list's buffers with the fixed defaultPrListId.
        /// </summary>
        public void CreateDefaultPriceList() {
            plHeaderInfo pr = new plHeaderInfo();
            pr.SetDefaults();
            pr.name = "Default Price List";
            pr.descr = "Default price list";
            pr.isDefList = true;
            OLManager.plHeaders.gcAdd(pr, defaultPrListId);
        }
        /// <summary>
        /// Guid.Empty also counts as the default list.
        /// </summary>
        public static bool IsDefaultPriceList(Guid id) {
            return id == Guid.Empty || id == defaultPrListId;
        }
        /// <summary>
        /// Queries the default list with unit Guid.Empty; the isNull flag is discarded.
        /// </summary>
        public decimal GetDefaultSalePrices(Guid item) {
            bool isNull;
            return DataBase.DecimalQuery(HCSQL.GetSalePrice(defaultPrListId, item, Guid.Empty), out isNull);
        }
        public decimal GetDefaultPurchasePrices(Guid item) {
            bool isNull;
            return DataBase.DecimalQuery(HCSQL.GetPurchasePrice(defaultPrListId, item, Guid.Empty), out isNull);
        }
        public void GetDefaultPrices(Guid item, out decimal sale, out decimal purchase) {
            bool isNull;
            sale = DataBase.DecimalQuery(HCSQL.GetSalePrice(defaultPrListId, item, Guid.Empty), out isNull);
            purchase = DataBase.DecimalQuery(HCSQL.GetPurchasePrice(defaultPrListId, item, Guid.Empty), out isNull);
        }
        /// <summary>
        /// A null argument leaves that price untouched. Values are written for unit Guid.Empty on
        /// the default list through the update-then-insert setters.
        /// </summary>
        public void SetDefaultPrices(Guid item, decimal? sale, decimal? purchase) {
            if (sale.HasValue)
                SetSellPrice(item, Guid.Empty, plHeaderList.defaultPrListId, sale.Value);
            if (purchase.HasValue)
                SetPurchasePrice(item, Guid.Empty, plHeaderList.defaultPrListId, purchase.Value);
        }
        /// <summary>
        /// A price equal to zero by the eq helper gives an empty string; anything else is formatted
        /// with aAmt. Because isNull is ignored, a missing price is shown as whatever DecimalQuery
        /// returns for it.
        /// </summary>
        public string GetDefaultPrice(Guid item) {
            bool isNull;
            decimal price = DataBase.DecimalQuery(HCSQL.GetSalePrice(defaultPrListId, item, Guid.Empty), out isNull);
            if (price.eq(0)) {
                return "";
            }
            else {
                return price.aAmt();
            }
        }
        /// <summary>
        /// The return value is the isNull flag, so true means no price was found, not that the call
        /// succeeded.
        /// </summary>
        public bool GetSalePrice(Guid item, Guid unit, Guid prListid, out decimal rate) {
            bool isNull;
            rate = DataBase.DecimalQuery(HCSQL.GetSalePrice(prListid, item, unit), out isNull);
            return isNull;
        }
        public bool GetPurchasePrice(Guid item, Guid unit, Guid prListid, out decimal rate) {
            bool isNull;
            rate = DataBase.DecimalQuery(HCSQL.GetPurchasePrice(prListid, item, unit), out isNull);
            return isNull;
        }

        /// <summary>
        /// defPrlist is queried only when prListid is neither the default id nor Guid.Empty;
        /// otherwise it is 0. Without a last-sale row for this party, lastPrice stays 0 and the
        /// date stays DataBase.MinDate.
        /// </summary>
        public void GetSalePrice(Guid item, Guid unit, Guid party, Guid prListid, out decimal prlist, out decimal defPrlist, out decimal lastPrice, out DateTime lastPriceDate) {
            bool isNull;
            if (IsDefaultPriceList(prListid)) {
                prlist = DataBase.DecimalQuery(HCSQL.GetSalePrice(prListid, item, unit), out isNull);
                defPrlist = 0;
            }
            else {
                prlist = DataBase.DecimalQuery(HCSQL.GetSalePrice(prListid, item, unit), out isNull);
                defPrlist = DataBase.DecimalQuery(HCSQL.GetSalePrice(defaultPrListId, item, unit), out isNull);
            }
            lastPrice = 0;
            lastPriceDate = DataBase.MinDate;
            // Only the first row is read: column 0 is the price and column 1 is its date.
            using (DbDataReader rs = DataBase.Reader(HCSQL.GetLastSalePrice(item, unit, party))) {
                if (rs.Read()) {
                    lastPrice = (decimal) rs[0];
                    lastPriceDate = (DateTime) rs[1];
                }
            }
        }
        public decimal GetSaleMRP(Guid item, Guid unit) {
            bool isnull = false;
            return DataBase.DecimalQuery(HCSQL.GetSaleMRP(item, unit), out isnull);
        }
        public decimal GetPurcMRP(Guid item, Guid unit) {
            bool isnull = false;
            return DataBase.DecimalQuery(HCSQL.GetPurcMRP(item, unit), out isnull);
        }

        /// <summary>
        /// Tries an UPDATE on the MRP list first. When no row changed, it inserts a plDataInfo with
        /// only the sale value set and the other fields at their defaults.
        /// </summary>
        public void SetSaleMRP(Guid item, Guid unit, decimal mrp) {
            if (DataBase.NonQuery(HCSQL.UpdateSalePrice(item, unit, MRPPrListId, mrp)) == 0) {
                plDataInfo pdinfo = new plDataInfo();
                pdinfo.SetDefaults();
                pdinfo.plid = MRPPrListId;
                pdinfo.item = item;
                pdinfo.sale = mrp;
                pdinfo.unit = unit;
                OLManager.plDatas.AddNew(pdinfo);
            }
        }

        /// <summary>
        /// Purchase counterpart of SetSaleMRP; the inserted row carries only purc.
        /// </summary>
        public void SetPurcMRP(Guid item, Guid unit, decimal mrp) {
            if (DataBase.NonQuery(HCSQL.UpdatePurchasePrice(item, unit, MRPPrListId, mrp)) == 0) {
                plDataInfo pdinfo = new plDataInfo();
                pdinfo.SetDefaults();
                pdinfo.plid = MRPPrListId;
                pdinfo.item = item;
                pdinfo.purc = mrp;
                pdinfo.unit = unit;
                OLManager.plDatas.AddNew(pdinfo);
            }
        }
        /// <summary>
        /// Mirror of the sale overload, with the purchase queries and the last-purchase lookup.
        /// </summary>
        public void GetPurchasePrice(Guid item, Guid unit, Guid party, Guid prListid, out decimal prlist, out decimal defPrlist, out decimal lastPrice, out DateTime lastPriceDate) {
            bool isNull;
            if (IsDefaultPriceList(prListid)) {
                prlist = DataBase.DecimalQuery(HCSQL.GetPurchasePrice(prListid, item, unit), out isNull);
                defPrlist = 0;
            }
            else {
                prlist = DataBase.DecimalQuery(HCSQL.GetPurchasePrice(prListid, item, unit), out isNull);
                defPrlist = DataBase.DecimalQuery(HCSQL.GetPurchasePrice(defaultPrListId, item, unit), out isNull);
            }
            lastPrice = 0;
            lastPriceDate = DataBase.MinDate;
            using (DbDataReader rs = DataBase.Reader(HCSQL.GetLastPurchasePrice(item, unit, party))) {
                if (rs.Read()) {
                    lastPrice = (decimal) rs[0];
                    lastPriceDate = (DateTime) rs[1];
                }
            }
        }
        /// <summary>
        /// The argument order differs from the four-argument overload above: prListid comes first
        /// here, and the isNull flag is dropped.
        /// </summary>
        public decimal GetPurchasePrice(Guid prListid, Guid item, Guid unit) {
            bool isNull;
            return DataBase.DecimalQuery(HCSQL.GetPurchasePrice(prListid, item, unit), out isNull);
        }
        public void UpdatePriceListAfterAddVoucher(VoucherInfo vou) {
            // Only sale and purchase vouchers are handled. The party is the account on the first
            // split, and it must resolve through OLManager.Accounts for anything to happen.
            if (VouDef.def[vou.hdr.type].kind == VouKind.sale || VouDef.def[vou.hdr.type].kind == VouKind.purc) {
                if (vou.aSplit[0].aSplit.acc != Guid.Empty) {
                    AccountInfo acinfo = (AccountInfo) OLManager.Accounts.gcGet(vou.aSplit[0].aSplit.acc);
                    if (acinfo != null) {
                        for (int i = 0; i < vou.aSplit.Count; i++) {
                            // Only item lines that do not come from a source voucher are
                            // processed.
                            if (vou.aSplit[i].aSplit.item != Guid.Empty && vou.aSplit[i].aSplit.srcVou == Guid.Empty) {
                                // A nonzero rate with a party price list updates that list unless
                                // the list has noLearn set, and it always records the party's last
                                // price. For example, a sale line at rate 12 for an account whose
                                // list has noLearn false sets the list price and the last sale
                                // price to 12.
                                if (!vou.aSplit[i].aSplit.rate.eq(0) && acinfo.prList != Guid.Empty) {
                                    if (VouDef.def[vou.hdr.type].kind == VouKind.sale) {
                                        // The gcGet result is used directly, so the account's
                                        // prList must exist in the table.
                                        if (!((plHeaderInfo) gcGet(acinfo.prList)).noLearn) {
                                            SetSellPrice(vou.aSplit[i].aSplit.item, vou.aSplit[i].aSplit.unit, acinfo.prList, vou.aSplit[i].aSplit.rate);
                                        }
                                        SetLastSellPrice(vou.aSplit[i].aSplit.item, vou.aSplit[i].aSplit.unit, acinfo.id, vou.aSplit[i].aSplit.rate, vou.hdr.date);
                                    }
                                    else {
                                        if (!((plHeaderInfo) gcGet(acinfo.prList)).noLearn) {
                                            SetPurchasePrice(vou.aSplit[i].aSplit.item, vou.aSplit[i].aSplit.unit, acinfo.prList, vou.aSplit[i].aSplit.rate);
                                        }
                                        SetLastPurchasePrice(vou.aSplit[i].aSplit.item, vou.aSplit[i].aSplit.unit, acinfo.id, vou.aSplit[i].aSplit.rate, vou.hdr.date);
                                    }
                                }
                                // The MRP is stored whenever it is nonzero, independent of whether
                                // the account has a price list.
                                if (!vou.aSplit[i].aSplit.mrp.eq(0)) {
                                    if (VouDef.def[vou.hdr.type].kind == VouKind.sale) {
                                        SetSaleMRP(vou.aSplit[i].aSplit.item, vou.aSplit[i].aSplit.unit, vou.aSplit[i].aSplit.mrp);
                                    }
                                    else {
                                        SetPurcMRP(vou.aSplit[i].aSplit.item, vou.aSplit[i].aSplit.unit, vou.aSplit[i].aSplit.mrp);
                                    }                                    
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Relies on NonQuery returning the affected-row count. Zero rows means no price row exists
        /// yet, so a new plDataInfo carrying only the sale rate is added through OLManager.plDatas.
        /// </summary>
        private void SetSellPrice(Guid item, Guid unit, Guid prListId, decimal rate) {
            if (DataBase.NonQuery(HCSQL.UpdateSalePrice(item, unit, prListId, rate)) == 0) {
                plDataInfo pdinfo = new plDataInfo();
                pdinfo.SetDefaults();
                pdinfo.plid = prListId;
                pdinfo.item = item;
                pdinfo.sale = rate;
                pdinfo.unit = unit;
                OLManager.plDatas.AddNew(pdinfo);
            }
        }
        /// <summary>
        /// Purchase counterpart of SetSellPrice; the new row carries only purc.
        /// </summary>
        private void SetPurchasePrice(Guid item, Guid unit, Guid prListId, decimal rate) {
            if (DataBase.NonQuery(HCSQL.UpdatePurchasePrice(item, unit, prListId, rate)) == 0) {
                plDataInfo pdinfo = new plDataInfo();
                pdinfo.SetDefaults();
                pdinfo.plid = prListId;
                pdinfo.item = item;
                pdinfo.purc = rate;
                pdinfo.unit = unit;
                OLManager.plDatas.AddNew(pdinfo);
            }
        }
        /// <summary>
        /// An existing row is overwritten only when the voucher date is on or after the stored
        /// date, so a back-dated voucher keeps the newer last price, while an equal date does
        /// overwrite. With no row, a new lastPriceInfo is added through OLManager.lastPrices.
        /// </summary>
        private void SetLastSellPrice(Guid item, Guid unit, Guid party, decimal rate, DateTime date) {
            bool haveData = false;
            DateTime lastdate = DataBase.MinDate;
            using (DbDataReader rs = DataBase.Reader(HCSQL.GetLastSalePrice(item, unit, party))) {
                if (rs.Read()) {
                    lastdate = (DateTime) rs[1];
                    haveData = true;
                }
            }
            if (haveData) {
                if (date >= lastdate) {
                    DataBase.NonQuery(HCSQL.UpdateLastSalePrice(item, unit, party, rate, date));
                }
            }
            else {
                lastPriceInfo linfo = new lastPriceInfo();
                linfo.SetDefaults();
                linfo.party = party;
                linfo.item = item;
                linfo.sale = rate;
                linfo.saledate = date;
                OLManager.lastPrices.AddNew(linfo);
            }
        }
        /// <summary>
        /// Purchase counterpart of SetLastSellPrice, with the same date rule. The new row also
        /// records the unit.
        /// </summary>
        private void SetLastPurchasePrice(Guid item, Guid unit, Guid party, decimal rate, DateTime date) {
            bool haveData = false;
            DateTime lastdate = DataBase.MinDate;
            using ( DbDataReader rs = DataBase.Reader(HCSQL.GetLastPurchasePrice(item, unit, party)) ) {
                if (rs.Read()) {
                    lastdate = (DateTime)rs[1];
                    haveData = true;
                }
            }
            if (haveData) {
                if (date >= lastdate) {
                    DataBase.NonQuery(HCSQL.UpdateLastPurchasePrice(item, unit, party, rate, date));
                }
            }
            else {
                lastPriceInfo linfo = new lastPriceInfo();
                linfo.SetDefaults();
                linfo.party = party;
                linfo.item = item;
                linfo.purc = rate;
                linfo.unit = unit;
                linfo.purcdate = date;
                OLManager.lastPrices.AddNew(linfo);
            }
        }
        #endregion
    }

    /// <summary>
    /// Holds one tblplHeader row. Its static sortCol, isDescending and sc are shared by all
    /// instances and drive CompareTo.
    /// </summary>
    public class plHeaderInfo : IComparable {
        /// <summary>
        /// CompareTo reads up to 8 entries and stops at the first -1, so a shorter array needs a -1
        /// terminator or the read goes out of range. isDescending is indexed in parallel with it.
        /// </summary>
        public static int[] sortCol;
        public static bool[] isDescending;

        public static ComboSearchCondition sc;
        public string name;
        public Guid id;
        public bool deleted;
        public bool inactive;
        public string descr;
        public bool isDefList;
        public bool noLearn;

        #region default IComparable
        /// <summary>
        /// Compares column by column until one differs. For example, sortCol {-2, 0, -1} orders by
        /// inactive and then by name.
        /// </summary>
        public int CompareTo(object obj) {
            int val, i;
            plHeaderInfo item = obj as plHeaderInfo;
            val = 0;
            for (i = 0; val == 0 && i < 8; i++) {
                if (sortCol[i] == -1) {
                    break;
                }
                val = CompareColumns(item, sortCol[i], isDescending[i]);
            }
            return val;
        }
        /// <summary>
        /// Ids at or past cols.Count go to CompareCustomColumns, which returns 0 here. -4 ranks by
        /// the search condition, -2 by inactive, 0 by name and 1 by descr. Descending swaps the
        /// operands instead of negating the result. Unlisted ids compare as equal.
        /// </summary>
        private int CompareColumns(plHeaderInfo info, int colId, bool isDescending) {
            if (colId >= plHeaderList.cols.Count) {
                return OLManager.plHeaders.CompareCustomColumns(this.id, info.id, colId - plHeaderList.cols.Count, isDescending);
            }
            int intres;
            if (isDescending) {
                switch (colId) {
                    case -4:
                        if (sc == null || sc.IsEmpty) {
                            return 0;
                        }
                        intres = sc.GetRank(info.name);
                        // The other row's rank is compared against this row's rank, which reverses
                        // the order for descending.
                        return intres.CompareTo(sc.GetRank(this.name));
                    case -2:
                        return info.inactive.CompareTo(this.inactive);
                    case 0:
                        return info.name.CompareTo(this.name);
                    case 1:
                        return info.descr.CompareTo(this.descr);
                }
            }
            else {
                switch (colId) {
                    case -4:
                        if (sc == null || sc.IsEmpty) {
                            return 0;
                        }
                        return sc.GetRank(this.name).CompareTo(sc.GetRank(info.name));
                    case -2:
                        return this.inactive.CompareTo(info.inactive);
                    case 0:
                        return this.name.CompareTo(info.name);
                    case 1:
                        return this.descr.CompareTo(info.descr);
                }
            }
            return 0;
        }
        public override string ToString() {
            return name;
        }
        /// <summary>
        /// Sets empty strings rather than null, which the Replace calls used when building the SQL
        /// need.
        /// </summary>
        public void SetDefaults() {
            this.name = "";
            this.id = Guid.Empty;
            this.deleted = false;
            this.inactive = false;
            this.descr = "";
            isDefList = false;
            noLearn = false;
        }

        /// <summary>
        /// Returns a separate instance, so edits to the copy leave the cached object untouched
        /// until the copy is passed to gcSet.
        /// </summary>
        public plHeaderInfo GetCopy() {
            plHeaderInfo copy = new plHeaderInfo();
            copy.SetDefaults();
            copy.name = name;
            copy.id = id;
            copy.deleted = deleted;
            copy.inactive = inactive;
            copy.descr = descr;
            copy.isDefList = isDefList;
            copy.noLearn = noLearn;
            return copy;
        }
        #endregion

    }
}
