/*
 * Keeps an in-memory copy of tblRole and serves it to grids and combo boxes through IObjList and
 * IGridData. CacheList must run first: it creates the three collections and loads every
 * non-deleted role into list and idlookup. visibleList, the rows the grid actually sees, stays
 * empty until EnableAll or Enable fills it from list; EnableFilteredIndices and Sort then narrow
 * and reorder it. The gc methods change list, idlookup and the database together but leave
 * visibleList as it is. Roles are never removed from the table, because gcDel only sets the
 * deleted flag. CanDelete and CanEdit protect the role named Administrator, which CreateAdmin
 * creates.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Gartevex.Core.UIProvider;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
namespace GARTEVEX.Core.ObjList {
    public class RoleList : IObjList , IGridData {
        //  ***********************************************************************
        //  *                        PUBLIC DATA MEMBERS
        //  ***********************************************************************

        // database table name = tblRole

        // columns: name(name), id(id), deleted(flag), inactive(flag), descr(descr) accessrights(para)


        // db operations
        public const string getItemSQL = "select name, id, deleted, inactive, descr, accessrights from tblRole where id='{0}'";
        /// <summary>
        /// {1} is the id, used only in the WHERE clause. The arguments therefore follow column
        /// order (name, id, deleted, inactive, descr, accessrights), the same order addSQL takes.
        /// </summary>
        private const string updateSQL = "update tblRole set name='{0}', deleted={2}, inactive={3}, descr='{4}', accessrights='{5}' where id='{1}'";
        private const string addSQL = "insert into tblRole (name, id, deleted, inactive, descr, accessrights) values ('{0}', '{1}', {2}, {3}, '{4}', '{5}')";

        // access whole list
        public const string readListSQL = "select name, id, deleted, inactive, descr, accessrights from tblRole with(nolock)";
        /// <summary>
        /// Same columns as readListSQL without the with(nolock) hint, so the default locking
        /// applies.
        /// </summary>
        public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, descr, accessrights from tblRole";


        // Mandatory: These are used for the basic manipulation functionality
        List<RoleInfo> list;                                // the buffered list (loads entire list, but not all details for each)
        /// <summary>
        /// Holds references to the same RoleInfo objects as list, so an object changed in place
        /// shows in both. The indexer, Find, GetKey, cell data, counts and Sort all work on this
        /// list.
        /// </summary>
        List<RoleInfo> visibleList;                               // filtered list of visible pointers to items in the main list
        /// <summary>
        /// Holds every object in list, keyed by id; gcGet answers from it before querying the
        /// database.
        /// </summary>
        Dictionary<System.Guid, RoleInfo> idlookup;       // mirror of the main list, but indexed by id rather that row
        /// <summary>
        /// Set by SetLlc and used only there, to build AllCols.
        /// </summary>
        List<LccDef> lcc;

        // columns - used to define how grid columns are represented, and to describe the fields in the info structure
        public static List<GridColumn> cols = new List<GridColumn>() // the core columns come first (id, name)
        {
            new GridColumn { Title = "ct_name", type = ColumnType.CT_STRING, Width = 140, StringLength = 60 },      // base: name
            new GridColumn { Title = "ct_descr", type = ColumnType.CT_STRING, Width = 140, StringLength = 120 },      // base: descr
        };
        /// <summary>
        /// Static, so it is shared by all RoleList instances. It stays null until SetLlc runs, and
        /// until then GetColumns returns just cols.
        /// </summary>
        static List<GridColumn> AllCols;

        // fldInfo - fields info to describe fields in info structure - used to build objEditor dialogs
        public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>()
        {
            new ObjFldInfo("name", "ct_name", 60, ObjFldType.str, "", false),
            new ObjFldInfo("id", "", 0, ObjFldType.id, "", false),
            new ObjFldInfo("deleted", "", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("inactive", "", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("descr", "ct_descr", 120, ObjFldType.str, "", false),
            new ObjFldInfo("accessrights", "", 0, ObjFldType.para, "", false)
        };

        //  ***********************************************************************
        //  *                        PUBLIC METHODS
        //  ***********************************************************************

        //*****************************************************************
        //              GRID ADAPTER  METHODS
        //*****************************************************************
        public List<RoleInfo> gcGetList() { return list; }
        /// <summary>
        /// Counts list, not visibleList. After filtering, this can exceed GetVisibleCount.
        /// </summary>
        public int GetListCount() { return list.Count; }
        /// <summary>
        /// Indexes list, whereas the indexer and the cell methods index visibleList. After a
        /// filter, the same row number can therefore give a different role here.
        /// </summary>
        public object GetFromListAt(int index) { return list[index]; }

        public RoleInfo this[int index] {
            // Row numbers here are grid rows, so they follow the current filter and sort.
            get { return visibleList[index]; }
        }

        public void SetLlc(List<LccDef> lcc) {
            this.lcc = lcc;
            // Combines the core cols with the columns described by lcc, through
            // GridColumn.GetAllCols.
            AllCols = GridColumn.GetAllCols(cols, lcc);
        }

        public List<GridColumn> GetColumns() {
            if (AllCols == null) return cols;
            return AllCols;
        }

        // providing tooltip - if null indicated to adapter that no 
        // such information is available
        // grid should call this when moving up and down through rows
        public string GetRowError(int row) { return null; }
        /// <summary>
        /// Roles carry no row errors or warnings, so all four tooltip methods return null.
        /// </summary>
        public string GetRowWarning(int row) { return null; }
        // providing tooltip parameters
        public object[] GetRowErrorArgs(int row) { return null; }
        public object[] GetRowWarningArgs(int row) { return null; }

        // footers
        public object GetFooterData(int row, int col) {
            // No footer values are provided for any cell.
            return null;
        }

        public object GetDefCellData(int row, int col) {
            // Column 0 is name and column 1 is descr, matching the order of cols; any other column
            // gives an empty string.
            switch (col) {
                case 0:
                    return visibleList[row].name;
                case 1:
                    return visibleList[row].descr;
            }
            return "";
        }

        public object GetCellData(int row, int col) {
            // Columns past the core ones come only from custom data. Core columns prefer a
            // non-null custom value and otherwise fall back to GetDefCellData. GetCusCellData
            // returns null, so name and descr are shown.
            if (col >= cols.Count)
                return GetCusCellData(row, col);
            object ret = GetCusCellData(row, col);
            if (ret == null) ret = GetDefCellData(row, col);
            return ret;
        }

        //***                     GET FROM DATABASE         ***
        public RoleInfo GetFromReader(DbDataReader rs, bool includeDeleted) {
            // Advances the caller's reader and skips deleted rows unless includeDeleted is set. It
            // returns the first acceptable row, or null when rows run out.
            while (rs.Read()) {
                RoleInfo info = new RoleInfo();
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.accessrights = (string)rs[5];
                if (includeDeleted || !info.deleted) return info;
            }
            return null;
        }

        /// <summary>
        /// Fills the caller's object instead of allocating one. On false, info still holds the last
        /// row read, which was a deleted one, so the result must be checked first.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, RoleInfo info, bool includeDeleted) {
            while (rs.Read()) {
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.accessrights = (string)rs[5];
                if (includeDeleted || !info.deleted) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first remaining row whatever its deleted flag, or null.
        /// </summary>
        public RoleInfo GetFromReader(DbDataReader rs) {
            while (rs.Read()) {
                RoleInfo info = new RoleInfo();
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.accessrights = (string)rs[5];
                return info;
            }
            return null;
        }


        // delivers an info item from the database by its id

        public RoleInfo GetFromDatabase(Guid id) {
            DbDataReader rs;
            RoleInfo info = null;

            // Goes straight to the database and ignores the buffers. A soft-deleted row is
            // returned with deleted set, and null is returned only when no row has the id.
            rs = DataBase.Reader(String.Format(RoleList.getItemSQL, id));
            if (rs.Read()) {
                info = new RoleInfo();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.accessrights = (string)rs[5];
            }
            rs.Close();
            return info;
        }

        //***                      SEARCH FUNCTIONS             ***
        public Guid GetIdFromDatabase(string name) {
            // Single quotes are doubled to keep the name inside the SQL literal, and only roles
            // with deleted=0 are searched.
            return DataBase.IdQuery("select id from tblRole where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        //***                         INSERT/UPDATE ROUTINES    ***
        public void UpdateDatabaseRecord(RoleInfo info) {
            // convert bool to bit 
            DataBase.NonQuery(String.Format(updateSQL,
                info.name.Replace("'", "''"),
                info.id,
                info.deleted ? 1 : 0,
                info.inactive ? 1 : 0,
                info.descr.Replace("'", "''"),
                info.accessrights.Replace("'", "''")));
        }

        public void Create() {
            // The name and descr lengths (60 and 120) match the StringLength values in cols and
            // the lengths in fldInfo. accessrights is ntext, so it has no such limit.
            DataBase.NonQuery(
                "create table tblRole (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, descr nvarchar(120) NOT NULL, accessrights ntext NOT NULL)");
        }

        //  ***********************************************************************
        //  *                         INFRASTRUCTURE METHODS
        //  ***********************************************************************

        //*****************************************************************
        //              IObjList METHODS
        //*****************************************************************

        public int Find(object id) {
            // The id must be a boxed Guid. The result is a position in visibleList, and it is -1
            // for a role that exists in list but is filtered out or hidden.
            System.Guid roleId = (System.Guid)id;

            for (int i = 0; i < visibleList.Count; i++) {
                if (visibleList[i].id == roleId) {
                    return i;
                }
            }

            return -1;
        }

        public object GetKey(int index) {
            // Returns the id of the role at that grid row.
            return visibleList[index].id;
        }

        public void CacheList() {
            // Replacing all three collections drops any earlier state. visibleList stays empty
            // until EnableAll or Enable is called.
            this.list = new List<RoleInfo>();
            this.visibleList = new List<RoleInfo>();
            this.idlookup = new Dictionary<Guid, RoleInfo>();

            // Active roles come before inactive ones (bit 0 before 1), then by name. list keeps
            // this order, and EnableAll copies it.
            DbDataReader rs = DataBase.Reader("select name, id, deleted, inactive, descr, accessrights from tblRole with(nolock) order by inactive, name");
            while (rs.Read()) {
                RoleInfo info = new RoleInfo();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.accessrights = (string)rs[5];
                // Deleted rows are skipped, so list and idlookup hold only live roles.
                if (!info.deleted) {
                    list.Add(info);
                    idlookup[info.id] = info;
                }
            }
            rs.Close();
        }

        // add the passed item to the buffer.
        private void AddToBuffers(RoleInfo info) {
            // Adds the role to list and idlookup only; visibleList is not changed.
            list.Add(info);
            idlookup[info.id] = info;
        }

        //                      GC METHODS

        // get the given object, loading it from the database if it is not buffered

        public object gcGet(System.Guid id) {
            // Looks in the buffer first, then in the database. A row read from the database is
            // buffered only if it is not deleted, but a deleted row is still returned. That is why
            // GetName and IsDeleted can see deleted roles, and why null means no row exists at
            // all.
            if (idlookup.ContainsKey(id)) return idlookup[id];

            RoleInfo info = this.GetFromDatabase(id);
            if (info != null && !info.deleted)
                AddToBuffers(info);
            return info;
        }

        public object gcGetDeep(System.Guid id) {
            // Always rereads from the database, even when the role is already buffered. It
            // replaces the buffered object at its position or appends a new one; no deleted check
            // is made here, so a deleted row read this way also enters list and idlookup.
            RoleInfo info = this.GetFromDatabase(id);

            if (info != null) {
                int index = FindIndex(info.id);
                if (index == -1) list.Add(info);
                else list[index] = info;

                idlookup[info.id] = info;
            }

            return info;
        }

        private int FindIndex(System.Guid id) {
            // Linear scan of list, not visibleList, so roles hidden from the grid are found too.
            for (int i = 0; i < list.Count; i++) {
                if (list[i].id == id) {
                    return i;
                }
            }
            return -1;
        }
        //			**				Set / Delete			**

        // set a modified item back into the list and database
        public void gcSet(object obj) {
            RoleInfo info = obj as RoleInfo;
            int pos = FindIndex(info.id);
            // A role that is not buffered is ignored entirely, and nothing is written to the
            // database.
            if (pos == -1) return;  // set called on an object that is not in the list
            idlookup[info.id] = info;
            // visibleList keeps the old object until EnableAll rebuilds it.
            list[pos] = info;
            UpdateDatabaseRecord(info);
        }

        // delete items
        public void gcDel(object obj) {
            RoleInfo info = obj as RoleInfo;
            int pos = FindIndex(info.id);
            if (pos == -1) return;  // delete called on an object that is not in the list
            // The role leaves the buffers before its flag is set. The row then stays in tblRole
            // with deleted=1, and visibleList keeps its reference until it is rebuilt.
            if (idlookup.ContainsKey(info.id)) idlookup.Remove(info.id);
            list.RemoveAt(pos);
            info.deleted = true;
            UpdateDatabaseRecord(info);
        }

        public void gcActiveInactive(bool inactive, object obj) {
            RoleInfo info = obj as RoleInfo;
            // The object is changed in place and its row rewritten, with the buffers left as they
            // are. If the object came from the buffers, they already see the new value, and
            // EnableAll(false) then hides or shows the role.
            info.inactive = inactive;
            UpdateDatabaseRecord(info);
        }

        //			**				Add				**
        public void gcAdd(object obj) {
            RoleInfo info = obj as RoleInfo;
            // Any id the caller set is replaced. The role is buffered before the insert, so gcGet
            // finds it at once.
            info.id = Guid.NewGuid();
            AddToBuffers(info);
            DataBase.NonQuery(String.Format(addSQL,
                info.name.Replace("'", "''"),
                info.id,
                info.deleted ? 1 : 0,
                info.inactive ? 1 : 0,
                info.descr.Replace("'", "''"),
                info.accessrights.Replace("'", "''")));
        }

        public void gcAdd(object obj, System.Guid id) {
            RoleInfo info = obj as RoleInfo;
            // Keeps the id supplied by the caller instead of generating one.
            info.id = id;
            AddToBuffers(info);
            DataBase.NonQuery(String.Format(addSQL,
                info.name.Replace("'", "''"),
                info.id,
                info.deleted ? 1 : 0,
                info.inactive ? 1 : 0,
                info.descr.Replace("'", "''"),
                info.accessrights.Replace("'", "''")));
        }

        //			**				AddToDatabase	**

        // external add as an exsiting object
        public void gcAddToDB(object obj) {
            RoleInfo info = obj as RoleInfo;
            // Writes only to the database and leaves the buffers untouched, so gcGet finds this
            // role only through its database fallback.
            DataBase.NonQuery(String.Format(addSQL,
                info.name.Replace("'", "''"),
                info.id,
                info.deleted ? 1 : 0,
                info.inactive ? 1 : 0,
                info.descr.Replace("'", "''"),
                info.accessrights.Replace("'", "''")));
        }

        public void EnableFilteredIndices(List<int> indices) {
            // Indices refer to the current visibleList. Example: visible [A, B, C] with indices
            // [2, 0] becomes [C, A], and a second call would narrow this new list further.
            List<RoleInfo> filteredList = new List<RoleInfo>();
            for (int j = 0; j < indices.Count; j++)
                filteredList.Add(visibleList[indices[j]]);
            visibleList = filteredList;
        }

        public void EnableAll(bool showInactive) {
            visibleList = new List<RoleInfo>();
            // showInactive copies list as it is; otherwise inactive roles are left out, keeping
            // the order of list.
            if (showInactive) {
                visibleList.AddRange(list);
            } else {
                for (int i = 0; i < list.Count; i++) {
                    if (!list[i].inactive)
                        visibleList.Add(list[i]);
                }
            }
        }

        //  ***********************************************************************
        //  *                        NOT STATIC INFRASTRUCTURE METHODS METHODS
        //  ***********************************************************************

        public Type objType { get { return typeof(RoleInfo); } }
        /// <summary>
        /// The same name is passed as "role" to the messages in CanDelete and CanEdit.
        /// </summary>
        public string ObjName { get { return "Role"; } }

        public System.Collections.IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id) {
            List<RoleInfo> fillList = new List<RoleInfo>();
            // Tries an exact, case-insensitive name match first. When that role is visible, the
            // whole visibleList is returned with id set to it; otherwise id is reset to
            // Guid.Empty.
            id = GetId(strFind);
            if (id != Guid.Empty) {
                if (Find(id) != -1)
                    return visibleList;
                else
                    id = Guid.Empty;
            }
            if (sc == null)
                sc = new ComboSearchCondition(strFind);
            // An empty condition matches everything, so all visible roles are returned.
            if (sc.IsEmpty) return visibleList;
            foreach (RoleInfo info in visibleList) {
                // Only the name is matched; descr is not searched.
                if (sc.IsMatch(info.name))
                    fillList.Add(info);
            }
            return fillList;
        }

        //*****************************************************************
        //              UTILITY METHODS
        //*****************************************************************
        public List<ObjFldInfo> FieldsInfo { get { return fldInfo; } }

        /// <summary>
        /// Counts the rows the grid can see, after filtering.
        /// </summary>
        public int GetVisibleCount() { return this.visibleList.Count; }

        /// <summary>
        /// Roles have no tag, so an empty string is always returned.
        /// </summary>
        public string GetTag(int row) { return ""; }   // reserved - do not use

        // to support active/inactive operations provide counts
        // called by grid control to support status display
        public void GetCounts(out int count, out int inactive) {
            // Both counts come from visibleList, and inactive rows are counted within count rather
            // than in addition. Example: 5 visible rows of which 2 are inactive give count 5 and
            // inactive 2.
            count = this.visibleList.Count;
            inactive = 0;
            foreach (RoleInfo info in this.visibleList) {
                if (info.inactive)
                    inactive++;
            }
        }

        // return the id from the currently visible row - (only valid
        // for direct grid access)
        public Guid GetId(int row) { return visibleList[row].id; }

        // do this because the adapter runs entirely on the ids
        // so tabs etc. do not serve any purpose
        public int GetIntId(int row) { return -1; }

        // returns an item id based on a given name - it looks up the
        // appropiate item for it in the buffered list.
        public Guid GetId(string name) {
            // Compares names case-insensitively by upper-casing both. It scans list, so hidden
            // roles are found, and the first match wins; Guid.Empty means no match.
            for (int i = 0; i < list.Count; i++) {
                if (list[i].name.ToUpper() == name.ToUpper()) {
                    return list[i].id;
                }
            }
            return Guid.Empty;
        }

        // Required for combo boxes - it returns a corresponding name for 
        // the give id - this is used so that another object only need to 
        // track the id of an object, and does not need to do extra bookkeeping
        // to track its name.
        public string GetName(Guid id) {
            // Guid.Empty gives an empty name. An id with no row in the database gives "<<ERROR>>",
            // while a deleted role still gives its name.
            if (id == Guid.Empty) return "";
            RoleInfo info = (RoleInfo)gcGet(id);
            if (info == null) return "<<ERROR>>";
            return info.name;
        }

        public bool IsDeleted(Guid id) {
            // Reports true only for a role that gcGet loaded with its deleted flag set. Empty or
            // unknown ids report false.
            if (id == Guid.Empty) return false;
            RoleInfo info = (RoleInfo)gcGet(id);
            if (info == null) return false;
            if (info.deleted) return true;
            return false;
        }

        public void Sort(int[] sortCol, bool[] isDescending) {
            // The statics must be set before List.Sort, because RoleInfo.CompareTo reads them. The
            // search condition from an earlier call to the other overload stays in RoleInfo.sc.
            RoleInfo.sortCol = sortCol;
            RoleInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending) {
            // Also sets the search condition, which column -4 uses to order by match rank.
            RoleInfo.sc = sc;
            RoleInfo.sortCol = sortCol;
            RoleInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        // edit attributes using semantics defined in CellAttrib.cs
        public int GetCellAttrib(int row, int col) {                                                                             // base attributes
            // Custom attributes are read only for columns past the core ones. A deleted row adds
            // ATR_DELETED in place of ATR_GRYTXT, and an inactive, non-deleted row adds
            // ATR_GRYTXT; the result is OR-ed with any custom bits.
            int attrib = 0;
            if (col >= cols.Count)
                attrib = GetCusCellAttrib(row, col);
            return attrib
                | (visibleList[row].deleted ? (int)CellAttrib.ATR_DELETED : visibleList[row].inactive ? (int)CellAttrib.ATR_GRYTXT : 0);   // additional
        }

        // sort custom columns
        public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending) { return 0; }

        // return custom cell attribute - read table
        private int GetCusCellAttrib(int row, int col) {
            // No custom attributes are defined, so custom columns add nothing.
            return 0;
        }

        private object GetCusCellData(int row, int col) {
            // Returns null, which GetCellData reads as having no custom value.
            return null;
        }

        public bool CanDelete(Guid id, bool ShowError) {
            RoleInfo info = (RoleInfo)gcGet(id);
            // The built-in role is recognised by its exact name. ShowError only decides whether
            // the message is shown; false is returned either way.
            if (info.name == "Administrator") {
              if (ShowError) UIProvider.ShowMessage.Invoke("e_no_del_internal", "role", "Administrator"); 
              return false;
            }
            // A non-empty string means users hold this role; it is passed into the message to name
            // them.
            string s = OLManager.Users.GetRoleUsedList(id);
            if (s != "")
            {
              if (ShowError) UIProvider.ShowMessage.Invoke("e_no_del_used", "role", info.name, "user(s)", s);
              return false;
            }
            return true;
        }

        public bool CanEdit(Guid id) {
            RoleInfo info = (RoleInfo)gcGet(id);
            // Unlike CanDelete, this always shows the message when it refuses.
            if (info.name == "Administrator") {
              UIProvider.ShowMessage.Invoke("e_no_edit_internal", "role", "Administrator");
              return false;
            }
            return true;
        }

        public void Enable(SelectionCriteria sc) {
            // Only the all type is handled; any other selection leaves visibleList unchanged.
            if (sc.type == scType.all)
                EnableAll(sc.ShowInactive);
        }

        // needed by adm
        public Guid CreateAdmin() {
            RoleInfo info = new RoleInfo();
            info.SetDefaults();
            info.name = "Administrator";
            // gcAdd replaces this id with its own new Guid, so the id returned below is the one
            // gcAdd assigned.
            info.id = Guid.NewGuid();
            gcAdd(info);
            return info.id;
        }
    }
}
