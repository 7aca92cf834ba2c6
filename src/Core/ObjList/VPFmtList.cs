/*
 * Keeps an in-memory cache of the rows in table tblVPFmt and serves them to grids, combo searches
 * and the voucher printing path. CacheList must run first: it fills the master list with every
 * non-deleted row and builds the id dictionary. Grid and search members read a separate visible
 * list, which stays empty until EnableAll or Enable fills it from the master list, and
 * EnableFilteredIndices and Sort can then narrow or reorder it. The add, update, delete and
 * activation methods change the cached objects and write the same change to the database with
 * string-formatted SQL. PrintVouchers matches cached formats to vouchers, can create a missing
 * format, and sends each selected copy to a printer.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList {
    public class VPFmtList : IObjList, GARTEVEX.Core.Common.IGridData {
        /// <summary>
        /// Returns the master list itself, not a copy, so callers see every non-deleted cached
        /// record, inactive ones included, whatever filter the visible list has.
        /// </summary>
        public List<VPFmtInfo> gcGetList() {
            return list;
        }     
                
        public int GetListCount() {
            return list.Count;
        }

        /// <summary>
        /// Indexes the master list, while the indexer below indexes the visible list, so the same
        /// index can give different records once a filter or sort is applied.
        /// </summary>
        public object GetFromListAt(int index) {
            return list[index];
        }

        public VPFmtInfo this[int index] {
            get { return visibleList[index]; }
        }


        #region IGridData Members
        /// <summary>
        /// Kept only as SetLlc stores it; the shown members read the combined column list instead.
        /// </summary>
        private List<GARTEVEX.Core.Common.LccDef> lcc;
        /// <summary>
        /// Default grid columns: the position of each entry is the column index that GetDefCellData
        /// answers for, so adding or moving a column here means changing that switch too.
        /// </summary>
        public static List<GARTEVEX.Core.Common.GridColumn> cols = new List<GARTEVEX.Core.Common.GridColumn>() {
            new GARTEVEX.Core.Common.GridColumn() {Title = "ct_name", type = GARTEVEX.Core.Common.ColumnType.CT_STRING, Width = 140, StringLength = 60},
            new GARTEVEX.Core.Common.GridColumn() {Title = "ct_descr", type = GARTEVEX.Core.Common.ColumnType.CT_STRING, Width = 140, StringLength = 120},
            new GARTEVEX.Core.Common.GridColumn(){ Title = "ct_comments", type = GARTEVEX.Core.Common.ColumnType.CT_CHECKBOX, Width = 140, truetext = "t_space", falsetext = "ct_gst"}
        };
        /// <summary>
        /// Static, so one SetLlc call sets the columns for every instance; until it runs GetColumns
        /// falls back to the default list.
        /// </summary>
        private static List<GARTEVEX.Core.Common.GridColumn> AllCols;

        public void SetLlc(List<GARTEVEX.Core.Common.LccDef> lcc) {
            this.lcc = lcc;
            AllCols = GARTEVEX.Core.Common.GridColumn.GetAllCols(cols, lcc);
        }

        public List<GARTEVEX.Core.Common.GridColumn> GetColumns() {
            if (AllCols == null) return cols;
            return AllCols;
        }

        public string GetRowError(int row) { return null; }
        public string GetRowWarning(int row) { return null; }

        public object[] GetRowErrorArgs(int row) { return null; }
        public object[] GetRowWarningArgs(int row) { return null; }

        public object GetFooterData(int row, int col) { return null; }

        /// <summary>
        /// Column 0 gives the name, 1 the description and 2 the nonGst flag; any other index gives
        /// an empty string.
        /// </summary>
        public object GetDefCellData(int row, int col) {
            switch (col) {
                case 0: return visibleList[row].name;
                case 1: return visibleList[row].descr;
                case 2: return visibleList[row].nonGst;
            }
            return "";
        }

        /// <summary>
        /// Columns past the default list go only to the custom handler, which returns null here;
        /// for default columns a non-null custom value takes priority over the built-in one.
        /// </summary>
        public object GetCellData(int row, int col) {
            if (col >= cols.Count) return GetCusCellData(row, col);
            object obj = GetCusCellData(row, col);
            if (obj == null) obj = GetDefCellData(row, col);
            return obj;
        }
        #endregion

        #region Objlist related stuff
        /// <summary>
        /// Field order matches the column order of every select and insert statement below and the
        /// reader indexes 0 to 15, so the four must change together.
        /// </summary>
        public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>() {
            new ObjFldInfo("name", "ct_name", 60, ObjFldType.str),
            new ObjFldInfo("id", "", 0, ObjFldType.id),
            new ObjFldInfo("deleted", "", 0, ObjFldType.flag),
            new ObjFldInfo("inactive", "", 0, ObjFldType.flag),
            new ObjFldInfo("descr", "ct_descr", 120, ObjFldType.str),
			new ObjFldInfo("def", "", 0, ObjFldType.para),
			new ObjFldInfo("samplevou", "", 0, ObjFldType.guid),
			new ObjFldInfo("width", "", 0, ObjFldType.num),
			new ObjFldInfo("height", "", 0, ObjFldType.num),
			new ObjFldInfo("copies", "", 0, ObjFldType.para),
			new ObjFldInfo("askPrint", "", 0, ObjFldType.flag),
			new ObjFldInfo("defPrinter", "", 120, ObjFldType.str),
			new ObjFldInfo("appliesTo", "", 0, ObjFldType.para),
			new ObjFldInfo("isScripted", "", 0, ObjFldType.flag),
			new ObjFldInfo("szOptions", "", 0, ObjFldType.para),
			new ObjFldInfo("nonGst", "ct_comments", 0, ObjFldType.flag)
		};

        public const string getItemSQL = "select name, id, deleted, inactive, descr, def, samplevou, width, height, copies, askPrint, defPrinter, appliesTo, isScripted, szOptions, nonGst from tblVPFmt where id='{0}'";
        /// <summary>
        /// Placeholders use the same numbering as addSQL, with {1} (the id) moved into the where
        /// clause, so UpdateDatabaseRecord can pass its arguments in the same order as the insert
        /// calls.
        /// </summary>
        private const string updateSQL = "update tblVPFmt set name='{0}', deleted={2}, inactive={3}, descr='{4}', def='{5}', samplevou='{6}', width={7}, height={8}, copies='{9}', askPrint={10}, defPrinter='{11}', appliesTo='{12}', isScripted={13}, szOptions='{14}', nonGst={15} where id='{1}'";
        private const string addSQL = "insert into tblVPFmt (name, id, deleted, inactive, descr, def, samplevou, width, height, copies, askPrint, defPrinter, appliesTo, isScripted, szOptions, nonGst) values ('{0}', '{1}', {2}, {3}, '{4}', '{5}', '{6}', {7}, {8}, '{9}', {10}, '{11}', '{12}', {13}, '{14}', {15})";

        /// <summary>
        /// Reads rows until it finds one to return: with includeDeleted false a deleted row is
        /// skipped and the next row is read; returns null once the reader runs out.
        /// </summary>
        public VPFmtInfo GetFromReader(DbDataReader rs, bool includeDeleted) {
            while (rs.Read()) {
                VPFmtInfo info = new VPFmtInfo();
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.def = (string)rs[5];
                info.samplevou = (Guid)rs[6];
                info.width = (int)rs[7];
                info.height = (int)rs[8];
                info.copies = (string)rs[9];
                info.askPrint = (bool)rs[10];
                info.defPrinter = (string)rs[11];
                info.appliesTo = (string)rs[12];
                info.isScripted = (bool)rs[13];
                info.szOptions = (string)rs[14];
                info.nonGst = (bool)rs[15];
                if (!includeDeleted && info.deleted)
                    continue;
                return info;
            }
            return null;
        }

        /// <summary>
        /// Fills the caller's object rather than making a new one; when it returns false after
        /// skipping deleted rows, the object still holds the values of the last row read.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, VPFmtInfo info, bool includeDeleted) {
            while (rs.Read()) {
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.def = (string)rs[5];
                info.samplevou = (Guid)rs[6];
                info.width = (int)rs[7];
                info.height = (int)rs[8];
                info.copies = (string)rs[9];
                info.askPrint = (bool)rs[10];
                info.defPrinter = (string)rs[11];
                info.appliesTo = (string)rs[12];
                info.isScripted = (bool)rs[13];
                info.szOptions = (string)rs[14];
                info.nonGst = (bool)rs[15];
                if (!includeDeleted && info.deleted) continue;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first row whether or not it is deleted, or null when the reader has no rows.
        /// </summary>
        public VPFmtInfo GetFromReader(DbDataReader rs) {
            while (rs.Read()) {
                VPFmtInfo info = new VPFmtInfo();
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.def = (string)rs[5];
                info.samplevou = (Guid)rs[6];
                info.width = (int)rs[7];
                info.height = (int)rs[8];
                info.copies = (string)rs[9];
                info.askPrint = (bool)rs[10];
                info.defPrinter = (string)rs[11];
                info.appliesTo = (string)rs[12];
                info.isScripted = (bool)rs[13];
                info.szOptions = (string)rs[14];
                info.nonGst = (bool)rs[15];
                return info;
            }

            return null;	//**** Item Does Not exist! *****
        }

        /// <summary>
        /// Reads one row by id and returns it even when its deleted flag is set; null means no row
        /// matched. The reader is closed before returning in both cases.
        /// </summary>
        public VPFmtInfo GetFromDatabase(Guid id) {
            DbDataReader rs;
            VPFmtInfo info = null;

            rs = DataBase.Reader(String.Format(getItemSQL, id));
            if (rs.Read()) {
                info = new VPFmtInfo();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.def = (string)rs[5];
                info.samplevou = (Guid)rs[6];
                info.width = (int)rs[7];
                info.height = (int)rs[8];
                info.copies = (string)rs[9];
                info.askPrint = (bool)rs[10];
                info.defPrinter = (string)rs[11];
                info.appliesTo = (string)rs[12];
                info.isScripted = (bool)rs[13];
                info.szOptions = (string)rs[14];
                info.nonGst = (bool)rs[15];
            }
            rs.Close();
            return info;
        }

        /// <summary>
        /// Unlike GetFromDatabase, this lookup leaves out deleted rows; single quotes in the name
        /// are doubled so they stay inside the SQL string literal.
        /// </summary>
        public Guid GetIdFromDatabase(string name) {
            return DataBase.IdQuery("select id from tblVPFmt where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        public void UpdateDatabaseRecord(VPFmtInfo info) {
            // Strings get their single quotes doubled and each bool goes in as 1 or 0 to match the
            // bit columns; the id is not quoted here because the SQL text already wraps {1} in
            // quotes.
            DataBase.NonQuery(String.Format(updateSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.def.Replace("'", "''"), info.samplevou, info.width, info.height, info.copies.Replace("'", "''"), info.askPrint ? 1 : 0, info.defPrinter.Replace("'", "''"), info.appliesTo.Replace("'", "''"), info.isScripted ? 1 : 0, info.szOptions.Replace("'", "''"), info.nonGst ? 1 : 0));
        }

        public void Create() {
            // The def, copies, appliesTo and szOptions columns are ntext, so they have no length
            // limit, unlike the nvarchar name, descr and defPrinter columns.
            DataBase.NonQuery("create table tblVPFmt (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, descr nvarchar(120) NOT NULL, def ntext NOT NULL, samplevou uniqueidentifier NOT NULL, width int NOT NULL, height int NOT NULL, copies ntext NOT NULL, askPrint bit NOT NULL, defPrinter nvarchar(120) NOT NULL, appliesTo ntext NOT NULL, isScripted bit NOT NULL, szOptions ntext NOT NULL, nonGst bit NOT NULL)");
        }

        /// <summary>
        /// Searches the visible list, so the result is a visible-list index, and it is -1 for
        /// records that exist but are filtered out.
        /// </summary>
        public int Find(object id) { //Id is a guid
            Guid g = (Guid)id;
            for (int i = 0; i < visibleList.Count; i++)
                if (visibleList[i].id == g) return i;

            return -1;
        }

        public object GetKey(int index) {
            return visibleList[index].id;
        }

        /// <summary>
        /// Every non-deleted record read by CacheList or added later; the source for EnableAll and
        /// for name lookups.
        /// </summary>
        private List<VPFmtInfo> list;
        /// <summary>
        /// The filtered and sorted view that grid, indexer and search members use.
        /// </summary>
        private List<VPFmtInfo> visibleList;
        private Dictionary<Guid, VPFmtInfo> idlookup;//inited inside CacheList
        /// <summary>
        /// The nolock hint lets the read go ahead without waiting on locks held by other sessions.
        /// </summary>
        public const string readListSQL = "select name, id, deleted, inactive, descr, def, samplevou, width, height, copies, askPrint, defPrinter, appliesTo, isScripted, szOptions, nonGst from tblVPFmt with(nolock)";
        public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, descr, def, samplevou, width, height, copies, askPrint, defPrinter, appliesTo, isScripted, szOptions, nonGst from tblVPFmt";

        public void CacheList() {
            list = new List<VPFmtInfo>();
            visibleList = new List<VPFmtInfo>();
            idlookup = new Dictionary<Guid, VPFmtInfo>();
            // Sorting on the inactive bit first puts active records (0) before inactive ones (1),
            // each group in name order.
            string sql = readListSQL + " order by inactive, name";
            DbDataReader rs = DataBase.Reader(sql);
            while (rs.Read()) {
                VPFmtInfo info = new VPFmtInfo();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.def = (string)rs[5];
                info.samplevou = (Guid)rs[6];
                info.width = (int)rs[7];
                info.height = (int)rs[8];
                info.copies = (string)rs[9];
                info.askPrint = (bool)rs[10];
                info.defPrinter = (string)rs[11];
                info.appliesTo = (string)rs[12];
                info.isScripted = (bool)rs[13];
                info.szOptions = (string)rs[14];
                info.nonGst = (bool)rs[15];
                // Deleted rows are dropped from both caches, so gcGet must go to the database to
                // see them.
                if (!info.deleted) {
                    list.Add(info);
                    idlookup[info.id] = info;
                }
            }

            rs.Close();
        }

        private void AddToBuffers(VPFmtInfo info) {
            list.Add(info);
            idlookup[info.id] = info;
        }

        /// <summary>
        /// Serves from the dictionary when it can; otherwise reads the database, and caches the
        /// result only when it is not deleted. A deleted record is still returned, which IsDeleted
        /// relies on.
        /// </summary>
        public object gcGet(Guid id) {
            if (idlookup.ContainsKey(id)) return idlookup[id];
            VPFmtInfo ans = GetFromDatabase(id);
            if (ans != null && !ans.deleted) AddToBuffers(ans);
            return ans;
        }

        /// <summary>
        /// Always rereads from the database and replaces the cached copy, or appends it when
        /// absent, even when the row is deleted.
        /// </summary>
        public object gcGetDeep(Guid id) {
            VPFmtInfo ans = GetFromDatabase(id);
            if (ans != null) {
                int i = FindIndex(ans.id);
                if (i == -1) list.Add(ans);
                else list[i] = ans;
                idlookup[ans.id] = ans;
            }
            return ans;
        }

        private int FindIndex(Guid id) {
            for (int i = 0; i < list.Count; i++)
                if (list[i].id == id) return i;
            return -1;
        }

        /// <summary>
        /// Objects not already in the master list are ignored and nothing is written. The visible
        /// list is not rebuilt, so it can keep the previous object until EnableAll runs again.
        /// </summary>
        public void gcSet(object obj) {
            VPFmtInfo info = obj as VPFmtInfo;
            int i = FindIndex(info.id);
            if (i == -1) return;
            idlookup[info.id] = info;
            list[i] = info;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Deletion is a soft delete: the record leaves both caches, but the row stays in the table
        /// with its deleted flag set to 1.
        /// </summary>
        public void gcDel(object obj) {
            VPFmtInfo info = obj as VPFmtInfo;
            int i = FindIndex(info.id);
            if (i == -1) return;
            if (idlookup.ContainsKey(info.id)) idlookup.Remove(info.id);
            list.RemoveAt(i);
            info.deleted = true;
            UpdateDatabaseRecord(info);
        }


        /// <summary>
        /// Changes only the object and its row; which records are visible does not change until the
        /// visible list is rebuilt.
        /// </summary>
        public void gcActiveInactive(bool inactive, object obj) {
            VPFmtInfo info = obj as VPFmtInfo;
            info.inactive = inactive;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Assigns a fresh id before caching, so the dictionary key and the inserted row share it;
        /// the visible list is not updated.
        /// </summary>
        public void gcAdd(object obj) {
            VPFmtInfo info = obj as VPFmtInfo; info.id = Guid.NewGuid();
            AddToBuffers(info);
            DataBase.NonQuery(String.Format(addSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.def.Replace("'", "''"), info.samplevou, info.width, info.height, info.copies.Replace("'", "''"), info.askPrint ? 1 : 0, info.defPrinter.Replace("'", "''"), info.appliesTo.Replace("'", "''"), info.isScripted ? 1 : 0, info.szOptions.Replace("'", "''"), info.nonGst ? 1 : 0));
        }

        /// <summary>
        /// Uses the caller's id instead of a new one; an id already in the dictionary is
        /// overwritten there, while the master list gets a second entry.
        /// </summary>
        public void gcAdd(object obj, Guid id) {
            VPFmtInfo info = obj as VPFmtInfo;
            info.id = id;
            AddToBuffers(info);
            DataBase.NonQuery(String.Format(addSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.def.Replace("'", "''"), info.samplevou, info.width, info.height, info.copies.Replace("'", "''"), info.askPrint ? 1 : 0, info.defPrinter.Replace("'", "''"), info.appliesTo.Replace("'", "''"), info.isScripted ? 1 : 0, info.szOptions.Replace("'", "''"), info.nonGst ? 1 : 0));
        }

        /// <summary>
        /// Inserts the row with the object's current id and leaves both caches untouched.
        /// </summary>
        public void gcAddToDB(object obj) {
            VPFmtInfo info = obj as VPFmtInfo;
            DataBase.NonQuery(String.Format(addSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.def.Replace("'", "''"), info.samplevou, info.width, info.height, info.copies.Replace("'", "''"), info.askPrint ? 1 : 0, info.defPrinter.Replace("'", "''"), info.appliesTo.Replace("'", "''"), info.isScripted ? 1 : 0, info.szOptions.Replace("'", "''"), info.nonGst ? 1 : 0));
        }

        /// <summary>
        /// Indices refer to the current visible list, so repeated calls narrow step by step: a
        /// visible list of A, B, C with indices 2 and 0 becomes C, A.
        /// </summary>
        public void EnableFilteredIndices(List<int> indices) {
            List<VPFmtInfo> newVisibleList = new List<VPFmtInfo>();
            for (int i = 0; i < indices.Count; i++)
                newVisibleList.Add(visibleList[indices[i]]);
            visibleList = newVisibleList;
        }

        /// <summary>
        /// Rebuilds the view from the master list in its stored order, throwing away any earlier
        /// filter or sort.
        /// </summary>
        public void EnableAll(bool showInactive) {
            visibleList = new List<VPFmtInfo>();
            if (showInactive) visibleList.AddRange(list);
            else
                for (int i = 0; i < list.Count; i++)
                    if (!list[i].inactive) visibleList.Add(list[i]);
        }

        public Type objType { get { return typeof(VPFmtInfo); } }

        public string ObjName { get { return "VPFmt"; } }

        /// <summary>
        /// When the text exactly names a visible record, ignoring case, that id comes back in the
        /// out parameter together with the whole visible list; otherwise the id is empty and the
        /// list is filtered by name. The visible list itself is returned, not a copy, when no
        /// filtering is done.
        /// </summary>
        public System.Collections.IList FindMatchingList(GARTEVEX.Core.Common.ComboSearchCondition sc, string strFind, out Guid id) {
            List<VPFmtInfo> newlist = new List<VPFmtInfo>();

            id = GetId(strFind);
            if (id != Guid.Empty) {
                if (Find(id) != -1) return visibleList;
                id = Guid.Empty;
            }

            if (sc == null) sc = new GARTEVEX.Core.Common.ComboSearchCondition(strFind);
            if (sc.IsEmpty) return visibleList;
            foreach (VPFmtInfo info in visibleList)
                if (sc.IsMatch(info.name)) newlist.Add(info);
            return newlist;
        }

        public List<ObjFldInfo> FieldsInfo { get { return fldInfo; } }

        public int GetVisibleCount() {
            return visibleList.Count;
        }

        public string GetTag(int row) {
            return "";
        }

        /// <summary>
        /// Both counts cover only the visible list, so records filtered out are counted in neither.
        /// </summary>
        public void GetCounts(out int count, out int inactive) {
            count = visibleList.Count;
            inactive = 0;
            foreach (VPFmtInfo obj in visibleList)
                if (obj.inactive) inactive++;
        }

        public Guid GetId(int row) {
            return visibleList[row].id;
        }

        public int GetIntId(int row) {
            return -1;
        }

        /// <summary>
        /// Compares upper-cased names across the master list, inactive records included, and
        /// returns the first match or an empty Guid.
        /// </summary>
        public Guid GetId(string name) {
            for (int i = 0; i < list.Count; i++)
                if (list[i].name.ToUpper() == name.ToUpper())
                    return list[i].id;
            return Guid.Empty;
        }

        /// <summary>
        /// An empty id gives an empty string and an unknown id gives the marker
        /// "&lt;&lt;ERROR&gt;&gt;"; deleted records still give their name because gcGet returns
        /// them from the database.
        /// </summary>
        public string GetName(Guid id) {
            if (id == Guid.Empty) return "";
            VPFmtInfo info = (VPFmtInfo)gcGet(id);
            if (info == null) return "<<ERROR>>";
            return info.name;
        }

        public bool IsDeleted(Guid id) {
            if (id == Guid.Empty) return false;
            VPFmtInfo info = (VPFmtInfo)gcGet(id);
            if (info == null) return false;
            if (info.deleted) return true;
            return false;
        }

        /// <summary>
        /// List.Sort without a comparer uses VPFmtInfo's own comparison, so the settings are handed
        /// over through its static fields; this overload leaves the static search condition as the
        /// last call set it.
        /// </summary>
        public void Sort(int[] sortCol, bool[] isDescending) {
            VPFmtInfo.sortCol = sortCol;
            VPFmtInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        public void Sort(GARTEVEX.Core.Common.ComboSearchCondition sc, int[] sortCol, bool[] isDescending) {
            VPFmtInfo.sc = sc;
            VPFmtInfo.sortCol = sortCol;
            VPFmtInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        public int GetCellAttrib(int row, int col) {
            int ans = 0;
            if (col >= cols.Count) ans = GetCusCellAttrib(row, col);
            // Flag 8 is set for deleted rows and flag 2 for inactive ones; the deleted test is
            // made first, so a row that is both gets only 8. Custom attributes, which are 0 here,
            // apply only past the default columns.
            return ans | (visibleList[row].deleted ? 8 : visibleList[row].inactive ? 2 : 0);
        }

        public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending) {
            return 0;
        }
        #endregion

        public int GetCount() {
            return list.Count;
        }

        public VPFmtList() {
            // Every instance subscribes to the company-open event, and nothing shown unsubscribes
            // it.
            GARTEVEX.Core.Common.EngineEvents.OnCompanyOpen += new GARTEVEX.Core.Common.EngineStateChangeEvent(Decode);
        }

        /// <summary>
        /// Walks the master list, so the cache must already be filled when the event fires.
        /// </summary>
        private void Decode() {
            for (int i = 0; i < list.Count; i++)
                list[i].Decode();
        }

        public bool CanEdit(Guid id) {
            return true;
        }

        public bool CanDelete(Guid id, bool ShowError) {
            return true;
        }

        public void Enable(SelectionCriteria sc) {
            // Only the all-records criterion is handled; any other criterion leaves the visible
            // list as it was.
            if (sc.type == scType.all) EnableAll(sc.ShowInactive);
            return;
        }

        private int GetCusCellAttrib(int row, int col) {
            return 0;
        }

        private object GetCusCellData(int row, int col) {
            return null;
        }

        /// <summary>
        /// Gathers, for each voucher id, every cached format that applies to it and each copy
        /// allowed for this mode, lets the user confirm the list, then prints every selected copy
        /// for every voucher it applies to.
        /// </summary>
        public void PrintVouchers(HashSet<Guid> operateOn, bool isAuto)
        {
            List<SelPrnFmtInfo> finalListToPrint;
            HashSet<string> prnFmtUsed;
            HashSet<string> printers;
            VouHeaderInfo hdr;
            int i;
            Dictionary<Guid, List<VPFCopyInfo>> copynamesMap;
            GARTEVEX.Core.Common.CSVList printersToAsk;
            HashSet<string> printerFound;
            GARTEVEX.Core.OLHelper.VoucherInfo vInfo;
            Guid idLastInvalid;
            GARTEVEX.Core.Common.CSVList noVpf;
            HashSet<Guid> noVpfVous;
            bool anyFound;
            GARTEVEX.Core.OLHelper.VoucherInfo vouInfo;
            Guid t;
            // Repeats the whole scan after a new format is added, so the next pass sees the format
            // gcAdd put into the master list.
            while (true)
            {
                finalListToPrint = new List<SelPrnFmtInfo>();
                prnFmtUsed = new HashSet<string>();
                copynamesMap = new Dictionary<Guid, List<VPFCopyInfo>>();
                printerFound = new HashSet<string>();
                idLastInvalid = Guid.Empty;
                noVpf = new GARTEVEX.Core.Common.CSVList();
                noVpfVous = new HashSet<Guid>();
                printers = new HashSet<string>();
                // Installed printer names, used later to find formats whose default printer is not
                // on this machine.
                for (i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++) printers.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[i]);
                foreach (Guid opId in operateOn)
                {
                    anyFound = false;
                    hdr = OLManager.VouHeaders.Get(opId);
                    foreach (VPFmtInfo fInfo in list)
                    {
                        if (fInfo.DoesApply(hdr, -1))
                        {
                            anyFound = true;
                            // Each format's copy list is built once per pass and reused for later
                            // vouchers that match the same format.
                            if (!copynamesMap.ContainsKey(fInfo.id)) copynamesMap[fInfo.id] = fInfo.GetCopyInfoList();
                            foreach (VPFCopyInfo copyInfo in copynamesMap[fInfo.id])
                                if ((copyInfo.autoPrint && isAuto == true) || (copyInfo.manualPrint && isAuto == false)) {
                                    // The key joins the format id and the copy name as text, so a
                                    // format and copy pair is listed once even when many vouchers
                                    // match it.
                                    if (!prnFmtUsed.Contains(fInfo.id + copyInfo.name))
                                    {
                                        prnFmtUsed.Add(fInfo.id + copyInfo.name);
                                        finalListToPrint.Add(new SelPrnFmtInfo()
                                        {
                                            fmt = fInfo,
                                            printer = fInfo.defPrinter,
                                            printVou = !fInfo.inactive,
                                            copyName = copyInfo.name
                                        });
                                    }
                                }
                        }
                    }
                    if (!anyFound)
                    {
                        // Each voucher without a format is named once, while the id of the last
                        // one is kept in case it is the only one.
                        if (!noVpfVous.Contains(hdr.id))
                        {
                            vouInfo = new GARTEVEX.Core.OLHelper.VoucherInfo();
                            vouInfo.hdr = hdr;
                            vouInfo.ReadASplits();
                            noVpf.Add(vouInfo.GetDispName());
                            noVpfVous.Add(hdr.id);
                        }
                        idLastInvalid = hdr.id;
                    }
                }
                // Automatic runs never stop to add a format; vouchers without one are skipped and
                // the rest print.
                if (isAuto || noVpf.Count <= 0) break;
                // With several vouchers lacking a format, the user only gets their names and
                // nothing prints; with exactly one, the user is offered a new format for it.
                if (noVpf.Count > 1)
                {
                    Gartevex.LorroVik.Engine.Common.MsgBox.Show("e_novpf_mult", noVpf.GetListString());
                    return;
                }                
                vouInfo = GARTEVEX.Core.OLHelper.VoucherList.Read(idLastInvalid);                
                // Any answer other than 0 ends the run without printing; a cancelled or failed add
                // does too.
                if (Gartevex.LorroVik.Engine.Common.MsgBox.Show("y_add_vpf", vouInfo.GetDispName()) != 0) return;
                if (!AddNewFormat(vouInfo, out t)) return;
            }
            
            printersToAsk = new GARTEVEX.Core.Common.CSVList();
            foreach (SelPrnFmtInfo prnFmtInfo in finalListToPrint)
            {
                // Each missing printer name is listed once; printerFound stores the format's
                // default printer, which equals the entry's printer because the entry was built
                // from it.
                if (!printers.Contains(prnFmtInfo.printer) && !printerFound.Contains(prnFmtInfo.printer))
                {
                    printersToAsk.Add(prnFmtInfo.printer);
                    printerFound.Add(prnFmtInfo.fmt.defPrinter);
                }
            }

            if (finalListToPrint.Count < 1) return;
            Gartevex.LorroVik.Forms.Other.frmSelVPrnFmt frmSel;
            Gartevex.Printing.VouPrn.VoucherPrinter vPrinter;
            Gartevex.Printing.VouPrn.VouPrnFormat pageFormat;
            int nPages;
            Gartevex.Printing.Other.DCSurface pageCounter;
            System.Drawing.Graphics graBak;
            Gartevex.Printing.Other.DCSurface dcSurface;
            PrintDoc pDoc;

            // Automatic printing skips the dialog only when every printer is installed and the
            // company setting PrintVouNoAsk is on. The dialog gets the list itself, so any change
            // it makes to the entries decides what prints below.
            if (!isAuto || printersToAsk.Count>0 || !Gartevex.Core.OLHelper.CompSettingManager.settings.PrintVouNoAsk)
            {
                frmSel = new Gartevex.LorroVik.Forms.Other.frmSelVPrnFmt(finalListToPrint);
                if (frmSel.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            }
            int lastErrorCount = 0;
            foreach (Guid opId in operateOn)
            {
                vInfo = GARTEVEX.Core.OLHelper.VoucherList.Read(opId);
                // Selection is per format and copy, so each voucher is checked again and gets only
                // the entries whose format applies to it.
                foreach (SelPrnFmtInfo prnFmtInfo in finalListToPrint)
                    if (prnFmtInfo.fmt.DoesApply(vInfo.hdr, -1) && prnFmtInfo.printVou)
                    {
                        pageFormat = new Gartevex.Printing.VouPrn.VouPrnFormat(prnFmtInfo.fmt.width, prnFmtInfo.fmt.height, prnFmtInfo.fmt.def);
                        nPages = 1;
                        // The page total is found with a dry run drawn on the main form's screen
                        // graphics: nPages starts at 1 and goes up for each further page, so a
                        // voucher with three pages gives 3. That total is then given to the real
                        // printer.
                        if (pageFormat.NeedPageCounting)
                        {
                            graBak = Gartevex.Program.mainform.CreateGraphics();
                            graBak.PageUnit = System.Drawing.GraphicsUnit.Document;
                            pageCounter = new Gartevex.Printing.Other.DCSurface(graBak);
                            vPrinter = new Gartevex.Printing.VouPrn.VoucherPrinter(pageFormat, pageCounter, vInfo, "Original", null, 1);
                            while (vPrinter.PrintNextPage()) nPages++;
                            graBak.Dispose();
                        }                        
                        dcSurface = new Gartevex.Printing.Other.DCSurface(null);
                        vPrinter = new Gartevex.Printing.VouPrn.VoucherPrinter(pageFormat, dcSurface, vInfo, prnFmtInfo.copyName, null, nPages);
                        pDoc = new PrintDoc(vPrinter);
                        pDoc.SetConfig(prnFmtInfo.printer, prnFmtInfo.fmt.width, prnFmtInfo.fmt.height);
                        // A failed print is counted and the loop goes on, so one bad copy does not
                        // stop the others; the total is reported once at the end.
                        try
                        {
                            pDoc.Print();
                        }
                        catch
                        {
                            lastErrorCount++;
                        }
                    }
            }
            if (lastErrorCount > 0)
                Gartevex.LorroVik.Engine.Common.MsgBox.Show("e_noprn", lastErrorCount + " voucher copies");
        }

        /// <summary>
        /// Prints a single voucher in automatic mode, with that mode's skipping of vouchers without
        /// a format and its rules for showing the dialog.
        /// </summary>
        internal void PrintAfterAdd(GARTEVEX.Core.OLHelper.VoucherInfo vou)
        {
            PrintVouchers(new HashSet<Guid>() { vou.hdr.id }, true);
        }


        /// <summary>
        /// Builds a draft format sized to the first entry of Util.pagesizes and shows it with the
        /// voucher in the new-format dialog. Only when that dialog is not cancelled and returns OK
        /// does the format get its nonGst flag, its generated script and an id and row through
        /// gcAdd. idNew stays empty on every other path.
        /// </summary>
        public bool AddNewFormat(GARTEVEX.Core.OLHelper.VoucherInfo vInfo, out Guid idNew)
        {
            VPFmtInfo vpf = new VPFmtInfo();
            idNew = Guid.Empty;
            vpf.SetDefaults();
            vpf.id = Guid.Empty;
            vpf.width = GARTEVEX.Core.Common.Util.pagesizes[0].width;
            vpf.height = GARTEVEX.Core.Common.Util.pagesizes[0].height;
            Gartevex.Printing.VouPrn.frmNewVPFmt frm = new Gartevex.Printing.VouPrn.frmNewVPFmt(vpf, vInfo);
            if (!frm.IsCanceled && frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // nonGst is the opposite of the company's IsIndiaGST setting.
                vpf.nonGst = !Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST;
                vpf.def = Gartevex.Printing.VouPrn.VPFScriptGenerator.Generate(vpf);
                gcAdd(vpf);
                idNew = vpf.id;
                return true;
            }
            return false;
        }
    }
}
