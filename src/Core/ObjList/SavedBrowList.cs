/*
 * Keeps an in-memory cache of saved browser records from the tblSavedBrow table and serves them to
 * grids, combo searches, menus and access checks. CacheList must run first: it fills the master
 * list and the id dictionary with every non-deleted row, ordered by inactive flag and then name.
 * The Enable methods copy a subset into visibleList, and every row-indexed grid method reads that
 * list. Additions, edits and deletes go through the gc methods, which adjust the cached list and
 * dictionary where needed and then run an insert or update built from format strings. Every reader
 * maps the same thirty columns by position, so the select lists, the table layout and fldInfo must
 * keep one order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.Common;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Both the object-list and grid-data contracts are served from the same three collections, so
    /// one instance's visible subset drives both the grid and the combo search.
    /// </summary>
    public class SavedBrowList : IObjList, IGridData
    {
        #region Quick Access Methods

        /// <summary>
        /// Returns the master list field itself rather than a copy, so callers that change it
        /// change the cache; it is null until CacheList has run.
        /// </summary>
        public List<SavedBrowInfo> gcGetList()
        {
            return list;
        }

        /// <summary>
        /// Counts the master list, which holds all cached non-deleted records and any added since,
        /// not the rows currently visible.
        /// </summary>
        public int GetListCount()
        {
            return list.Count;
        }

        /// <summary>
        /// Indexes the master list, whereas the indexer below indexes visibleList, so the same
        /// index can give different records once a filter is applied.
        /// </summary>
        public object GetFromListAt(int index)
        {
            return list[index];
        }

        /// <summary>
        /// Reads from visibleList, so positions follow the last Enable, filter or Sort call.
        /// </summary>
        public SavedBrowInfo this[int index]
        {
            get
            {
                return visibleList[index];
            }
        }

        #endregion

        #region IGridData interfaces

        /// <summary>
        /// Extra column definitions handed in by the caller; they are merged with the built-in
        /// columns in SetLlc.
        /// </summary>
        List<LccDef> lcc;
        /// <summary>
        /// Stores the definitions and rebuilds allCols from them and the five static columns;
        /// allCols is static, so the result is shared by every instance of this list.
        /// </summary>
        public void SetLlc(List<LccDef> lcc)
        {
            this.lcc = lcc;
            allCols = GridColumn.GetAllCols(cols, lcc);
        }

        /// <summary>
        /// Until SetLlc has run, only the five built-in columns are reported.
        /// </summary>
        public List<GridColumn> GetColumns()
        {
            if (allCols == null)
                return cols;
            else
                return allCols;
        }

        /// <summary>
        /// Saved browser rows never carry errors, warnings or their arguments, so these four
        /// methods return null for any row.
        /// </summary>
        public string GetRowError(int row)
        {
            return null;
        }

        public string GetRowWarning(int row)
        {
            return null;
        }

        public object[] GetRowErrorArgs(int row)
        {
            return null;
        }

        public object[] GetRowWarningArgs(int row)
        {
            return null;
        }

        /// <summary>
        /// No footer row is produced for any column.
        /// </summary>
        public object GetFooterData(int row, int col)
        {
            return null;
        }

        /// <summary>
        /// Column numbers follow the C_ constants; column 2 turns the creator id into a display
        /// name through the user object list, and column 3 returns the raw boolean for the checkbox
        /// column. Any other column number gives an empty string.
        /// </summary>
        public object GetDefCellData(int row, int col)
        {
            switch (col)
            {
                case 0: return visibleList[row].name;
                case 1: return visibleList[row].category;
                case 2: return OLManager.GetObjList("user").GetName(visibleList[row].createdby);
                case 3: return visibleList[row].ispublic;
                case 4: return visibleList[row].basedOn;
            }
            return "";
        }

        /// <summary>
        /// Columns past the five built-ins go only to the custom handler; built-in columns ask the
        /// custom handler first and fall back to the defaults when it returns null. Because
        /// GetCusCellData returns null, built-in cells come from GetDefCellData and extra columns
        /// yield null.
        /// </summary>
        public object GetCellData(int row, int col)
        {
            if (col >= cols.Count)
                return GetCusCellData(row, col);

            object data = GetCusCellData(row, col);
            if (data == null)
                data = GetDefCellData(row, col);
            return data;
        }

        #endregion

        /// <summary>
        /// Returns the current visibleList reference; Enable, EnableAll and the filter methods
        /// replace it with a new list, so a reference held across those calls goes stale.
        /// </summary>
        public List<SavedBrowInfo> GetVisibleList()
        {
            return visibleList;
        }

        // Sort column ids: the grid's columns in order, and the hidden ones OLManager names.
        public const int C_BESTMATCH = OLManager.search_rank;
        public const int C_ACTIVE = OLManager.hidden_col_inactive;
        /// <summary>
        /// These five values match the order of cols and the cases in GetDefCellData, so reordering
        /// one requires reordering the others.
        /// </summary>
        public const int C_NAME = 0;
        public const int C_CATEGORY = 1;
        public const int C_CREATEDBY = 2;
        public const int C_PUBLIC = 3;
        public const int C_BASEDON = 4;

        /// <summary>
        /// StringLength values match the nvarchar sizes in Create: name 60, category 25, basedOn
        /// 500.
        /// </summary>
        public static List<GridColumn> cols = new List<GridColumn>
        {
            new GridColumn() {Title="ct_name",
                    type=ColumnType.CT_STRING, Width=140, StringLength=60},
            new GridColumn() {Title="ct_category",
                    type=ColumnType.CT_STRING, Width=140, StringLength=25},
            new GridColumn() {Title="ct_created_by",
                    type=ColumnType.CT_STRING, Width=140},
            new GridColumn() {Title="ct_public",
                    type=ColumnType.CT_CHECKBOX, Width=140},
            new GridColumn() {Title="ct_base_report",
                    type=ColumnType.CT_STRING, Width=140, StringLength=500}

        };
        /// <summary>
        /// Null until SetLlc runs; static, so one instance's call changes the columns reported by
        /// all instances.
        /// </summary>
        private static List<GridColumn> allCols;

        /// <summary>
        /// One entry per stored field in the same order as the reader indexes 0 to 29; objid
        /// entries name the object list the id points into, so createdby refers to the user list.
        /// </summary>
        public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>
        {
            new ObjFldInfo("name", "ct_name", 60, ObjFldType.str),
            new ObjFldInfo("id", "", 0, ObjFldType.id),
            new ObjFldInfo("deleted", "", 0, ObjFldType.flag),
            new ObjFldInfo("inactive", "", 0, ObjFldType.flag),
            new ObjFldInfo("category", "ct_category", 25, ObjFldType.str),
            new ObjFldInfo("version", "", 0, ObjFldType.num),
            new ObjFldInfo("createdby", "ct_created_by", 0, ObjFldType.objid, "user"),
            new ObjFldInfo("ispublic", "ct_public", 0, ObjFldType.flag),
            new ObjFldInfo("brId", "", 50, ObjFldType.str),
            new ObjFldInfo("mode", "", 50, ObjFldType.str),
            new ObjFldInfo("accId", "", 0, ObjFldType.objid, "account"),
            new ObjFldInfo("grpId", "", 0, ObjFldType.objid, "group"),
            new ObjFldInfo("itemId", "", 0, ObjFldType.objid, "item"),
            new ObjFldInfo("itemGrpId", "", 0, ObjFldType.objid, "igroup"),
            new ObjFldInfo("godownId", "", 0, ObjFldType.objid, "godown"),
            new ObjFldInfo("spTypeId", "", 0, ObjFldType.objid, "spType"),
            new ObjFldInfo("csId", "", 0, ObjFldType.objid, "csDef"),
            new ObjFldInfo("csGrpId", "", 0, ObjFldType.objid, "csgroup"),
            new ObjFldInfo("prListId", "", 0, ObjFldType.objid, "plHeader"),
            new ObjFldInfo("drfrom", "", 0, ObjFldType.date),
            new ObjFldInfo("drto", "", 0, ObjFldType.date),
            new ObjFldInfo("config", "", 0, ObjFldType.para),
            new ObjFldInfo("optvals", "", 0, ObjFldType.para),
            new ObjFldInfo("filter", "", 0, ObjFldType.para),
            new ObjFldInfo("cusfld", "", 0, ObjFldType.para),
            new ObjFldInfo("compcols", "", 0, ObjFldType.para),
            new ObjFldInfo("sortopt", "", 0, ObjFldType.para),
            new ObjFldInfo("grpDet", "", 0, ObjFldType.para),
            new ObjFldInfo("userinput", "", 0, ObjFldType.para),
            new ObjFldInfo("basedOn", "ct_base_report", 500, ObjFldType.str)
        };

        /// <summary>
        /// Advances the reader until it reaches a row it may return, skipping deleted rows unless
        /// includeDeleted is true, and returns null when the reader runs out. The reader is not
        /// closed, so a later call continues from the next row.
        /// </summary>
        public SavedBrowInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
                SavedBrowInfo info = new SavedBrowInfo();
                // Defaults are set first so any field not assigned below still holds a valid
                // value.
                info.SetDefaults();

                info.name = (String)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (Boolean)rs[2];
                info.inactive = (Boolean)rs[3];
                info.category = (String)rs[4];
                info.version = (Int32)rs[5];
                info.createdby = (Guid)rs[6];
                info.ispublic = (Boolean)rs[7];
                info.brId = (String)rs[8];
                info.mode = (String)rs[9];
                info.accId = (Guid)rs[10];
                info.grpId = (Guid)rs[11];
                info.itemId = (Guid)rs[12];
                info.itemGrpId = (Guid)rs[13];
                info.godownId = (Guid)rs[14];
                info.spTypeId = (Guid)rs[15];
                info.csId = (Guid)rs[16];
                info.csGrpId = (Guid)rs[17];
                info.prListId = (Guid)rs[18];
                info.drfrom = (DateTime)rs[19];
                info.drto = (DateTime)rs[20];
                info.config = (String)rs[21];
                info.optvals = (String)rs[22];
                info.filter = (String)rs[23];
                info.cusfld = (String)rs[24];
                info.compcols = (String)rs[25];
                info.sortopt = (String)rs[26];
                info.grpDet = (String)rs[27];
                info.userinput = (String)rs[28];
                info.basedOn = (String)rs[29];

                // With includeDeleted false, a deleted row is dropped and the loop reads the next
                // one.
                if (includeDeleted || !info.deleted)
                    return info;
            }
            return null;
        }

        /// <summary>
        /// Fills the caller's object instead of allocating one and reports success as a bool. A
        /// skipped deleted row has already overwritten the object's fields, so on false it holds
        /// the last row read; if the reader had no rows, the object is left untouched.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, SavedBrowInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                info.SetDefaults();

                info.name = (String)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (Boolean)rs[2];
                info.inactive = (Boolean)rs[3];
                info.category = (String)rs[4];
                info.version = (Int32)rs[5];
                info.createdby = (Guid)rs[6];
                info.ispublic = (Boolean)rs[7];
                info.brId = (String)rs[8];
                info.mode = (String)rs[9];
                info.accId = (Guid)rs[10];
                info.grpId = (Guid)rs[11];
                info.itemId = (Guid)rs[12];
                info.itemGrpId = (Guid)rs[13];
                info.godownId = (Guid)rs[14];
                info.spTypeId = (Guid)rs[15];
                info.csId = (Guid)rs[16];
                info.csGrpId = (Guid)rs[17];
                info.prListId = (Guid)rs[18];
                info.drfrom = (DateTime)rs[19];
                info.drto = (DateTime)rs[20];
                info.config = (String)rs[21];
                info.optvals = (String)rs[22];
                info.filter = (String)rs[23];
                info.cusfld = (String)rs[24];
                info.compcols = (String)rs[25];
                info.sortopt = (String)rs[26];
                info.grpDet = (String)rs[27];
                info.userinput = (String)rs[28];
                info.basedOn = (String)rs[29];

                if (includeDeleted || !info.deleted)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the next row whatever its deleted flag, or null when the reader has no more
        /// rows.
        /// </summary>
        public SavedBrowInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                SavedBrowInfo info = new SavedBrowInfo();
                info.SetDefaults();

                info.name = (String)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (Boolean)rs[2];
                info.inactive = (Boolean)rs[3];
                info.category = (String)rs[4];
                info.version = (Int32)rs[5];
                info.createdby = (Guid)rs[6];
                info.ispublic = (Boolean)rs[7];
                info.brId = (String)rs[8];
                info.mode = (String)rs[9];
                info.accId = (Guid)rs[10];
                info.grpId = (Guid)rs[11];
                info.itemId = (Guid)rs[12];
                info.itemGrpId = (Guid)rs[13];
                info.godownId = (Guid)rs[14];
                info.spTypeId = (Guid)rs[15];
                info.csId = (Guid)rs[16];
                info.csGrpId = (Guid)rs[17];
                info.prListId = (Guid)rs[18];
                info.drfrom = (DateTime)rs[19];
                info.drto = (DateTime)rs[20];
                info.config = (String)rs[21];
                info.optvals = (String)rs[22];
                info.filter = (String)rs[23];
                info.cusfld = (String)rs[24];
                info.compcols = (String)rs[25];
                info.sortopt = (String)rs[26];
                info.grpDet = (String)rs[27];
                info.userinput = (String)rs[28];
                info.basedOn = (String)rs[29];

                return info;

            }
            return null;
        }
        /// <summary>
        /// Reads at most one row for the given id and closes the reader before returning. Unlike
        /// GetFromReader it neither calls SetDefaults nor filters deleted rows, so callers such as
        /// gcGet must check the deleted flag themselves; it returns null when no row matches.
        /// </summary>
        public SavedBrowInfo GetFromDatabase(Guid id)
        {
            SavedBrowInfo item = null;

            // The Guid is formatted into the quoted id placeholder of getItemSQL.
            DbDataReader rs = DataBase.Reader(String.Format(getItemSQL, id));
            if (rs.Read())
            {
                item = new SavedBrowInfo();

                item.name = (String)rs[0];
                item.id = (Guid)rs[1];
                item.deleted = (Boolean)rs[2];
                item.inactive = (Boolean)rs[3];
                item.category = (String)rs[4];
                item.version = (Int32)rs[5];
                item.createdby = (Guid)rs[6];
                item.ispublic = (Boolean)rs[7];
                item.brId = (String)rs[8];
                item.mode = (String)rs[9];
                item.accId = (Guid)rs[10];
                item.grpId = (Guid)rs[11];
                item.itemId = (Guid)rs[12];
                item.itemGrpId = (Guid)rs[13];
                item.godownId = (Guid)rs[14];
                item.spTypeId = (Guid)rs[15];
                item.csId = (Guid)rs[16];
                item.csGrpId = (Guid)rs[17];
                item.prListId = (Guid)rs[18];
                item.drfrom = (DateTime)rs[19];
                item.drto = (DateTime)rs[20];
                item.config = (String)rs[21];
                item.optvals = (String)rs[22];
                item.filter = (String)rs[23];
                item.cusfld = (String)rs[24];
                item.compcols = (String)rs[25];
                item.sortopt = (String)rs[26];
                item.grpDet = (String)rs[27];
                item.userinput = (String)rs[28];
                item.basedOn = (String)rs[29];
            }
            rs.Close();

            return item;
        }

        /// <summary>
        /// Single quotes in the name are doubled so the name stays inside the SQL literal; for
        /// example Bob's list becomes 'Bob''s list'. Deleted rows are excluded, so a deleted record
        /// with the same name is not found.
        /// </summary>
        public Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery(
                "select id from tblSavedBrow where name='" +
                name.Replace("'","''") + "' and deleted=0"
                );
        }

        /// <summary>
        /// Argument positions match the numbered placeholders in updateSQL, with {1}, the id, used
        /// only in the where clause. Booleans become 1 or 0, and dates are written as yyyyMMdd, so
        /// any time of day is dropped. Every string field is passed through Replace, so none of
        /// them may be null.
        /// </summary>
        public void UpdateDatabaseRecord(SavedBrowInfo info)
        {
            DataBase.NonQuery(String.Format(updateSQL,

        info.name.Replace("'","''"), info.id, info.deleted?1:0, info.inactive?1:0, info.category.Replace("'","''"), info.version, info.createdby, info.ispublic?1:0, info.brId.Replace("'","''"), info.mode.Replace("'","''"), info.accId, info.grpId, info.itemId, info.itemGrpId, info.godownId, info.spTypeId, info.csId, info.csGrpId, info.prListId, info.drfrom.ToString("yyyyMMdd"), info.drto.ToString("yyyyMMdd"), info.config.Replace("'","''"), info.optvals.Replace("'","''"), info.filter.Replace("'","''"), info.cusfld.Replace("'","''"), info.compcols.Replace("'","''"), info.sortopt.Replace("'","''"), info.grpDet.Replace("'","''"), info.userinput.Replace("'","''"), info.basedOn.Replace("'","''")));
        }

        #region DATABASE CREATION METHODS

        /// <summary>
        /// All thirty columns are NOT NULL, so every insert must supply each value; their order
        /// matches the reader indexes and the select lists below.
        /// </summary>
        public void Create()
        {
            DataBase.NonQuery("create table tblSavedBrow (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, category nvarchar(25) NOT NULL, version int NOT NULL, createdby uniqueidentifier NOT NULL, ispublic bit NOT NULL, brId nvarchar(50) NOT NULL, mode nvarchar(50) NOT NULL, accId uniqueidentifier NOT NULL, grpId uniqueidentifier NOT NULL, itemId uniqueidentifier NOT NULL, itemGrpId uniqueidentifier NOT NULL, godownId uniqueidentifier NOT NULL, spTypeId uniqueidentifier NOT NULL, csId uniqueidentifier NOT NULL, csGrpId uniqueidentifier NOT NULL, prListId uniqueidentifier NOT NULL, drfrom datetime NOT NULL, drto datetime NOT NULL, config ntext NOT NULL, optvals ntext NOT NULL, filter ntext NOT NULL, cusfld ntext NOT NULL, compcols ntext NOT NULL, sortopt ntext NOT NULL, grpDet ntext NOT NULL, userinput ntext NOT NULL, basedOn nvarchar(500) NOT NULL)");
        }
        #endregion

        #region MANAGE OUR RECORD LIST (IN MEMORY COPY)
        /// <summary>
        /// Linear search of visibleList for the id, returning its position or -1 when the record is
        /// not currently visible; the argument must be a boxed Guid or the unboxing cast throws.
        /// </summary>
        public int Find(object id)
        {
            Guid pId = (Guid)id;
            for (int i = 0; i < visibleList.Count; i++)
            {
                if (visibleList[i].id == pId)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns the id of the visible row at that position as a boxed Guid, the same kind of
        /// value Find expects.
        /// </summary>
        public object GetKey(int index)
        {
            return visibleList[index].id;
        }

        /// <summary>
        /// Master cache of non-deleted records loaded by CacheList plus those added later; gcDel
        /// removes entries and gcGetDeep can add or replace them.
        /// </summary>
        List<SavedBrowInfo> list;
        /// <summary>
        /// The subset shown to grids and searches; it is always a separate list object from list,
        /// so sorting it leaves the master order alone.
        /// </summary>
        List<SavedBrowInfo> visibleList;
        /// <summary>
        /// Id-keyed view of the same records as list, kept in step by AddToBuffers, gcSet, gcDel
        /// and gcGetDeep.
        /// </summary>
        Dictionary<Guid, SavedBrowInfo> idlookup;

        /// <summary>
        /// Discards and rebuilds all three collections, leaving visibleList empty until one of the
        /// Enable methods runs.
        /// </summary>
        public void CacheList()
        {
            list = new List<SavedBrowInfo>();
            visibleList = new List<SavedBrowInfo>();
            idlookup = new Dictionary<Guid, SavedBrowInfo>();

            // Ordering by inactive then name puts active records first, each group sorted by name.
            DbDataReader rs = DataBase.Reader(readListSQL + " order by inactive, name");
            while (rs.Read())
            {
                SavedBrowInfo info = new SavedBrowInfo();

                info.name = (String)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (Boolean)rs[2];
                info.inactive = (Boolean)rs[3];
                info.category = (String)rs[4];
                info.version = (Int32)rs[5];
                info.createdby = (Guid)rs[6];
                info.ispublic = (Boolean)rs[7];
                info.brId = (String)rs[8];
                info.mode = (String)rs[9];
                info.accId = (Guid)rs[10];
                info.grpId = (Guid)rs[11];
                info.itemId = (Guid)rs[12];
                info.itemGrpId = (Guid)rs[13];
                info.godownId = (Guid)rs[14];
                info.spTypeId = (Guid)rs[15];
                info.csId = (Guid)rs[16];
                info.csGrpId = (Guid)rs[17];
                info.prListId = (Guid)rs[18];
                info.drfrom = (DateTime)rs[19];
                info.drto = (DateTime)rs[20];
                info.config = (String)rs[21];
                info.optvals = (String)rs[22];
                info.filter = (String)rs[23];
                info.cusfld = (String)rs[24];
                info.compcols = (String)rs[25];
                info.sortopt = (String)rs[26];
                info.grpDet = (String)rs[27];
                info.userinput = (String)rs[28];
                info.basedOn = (String)rs[29];

                // Deleted rows are read but kept out of both buffers.
                if (!info.deleted)
                {
                    list.Add(info);
                    idlookup[info.id] = info;
                }

            }
            rs.Close();
        }

        /// <summary>
        /// Appends without checking for an existing entry with the same id in list, while the
        /// dictionary indexer overwrites; visibleList is not touched.
        /// </summary>
        private void AddToBuffers(SavedBrowInfo info)
        {
            list.Add(info);
            idlookup[info.id] = info;
        }

        /// <summary>
        /// Serves from the dictionary when possible; on a miss it loads the row, caches it only
        /// when it is not deleted, yet still returns a deleted record so that IsDeleted can see its
        /// flag. Returns null when the id has no row.
        /// </summary>
        public object gcGet(Guid id)
        {
            if (idlookup.ContainsKey(id))
                return idlookup[id];

            SavedBrowInfo item = GetFromDatabase(id);
            if (item != null && !item.deleted)
                AddToBuffers(item);
            return item;
        }

        /// <summary>
        /// Always rereads the row, then replaces the cached object at its position in list or
        /// appends it, and updates the dictionary; whatever the database returns, deleted or not,
        /// is stored. visibleList keeps any older object it already held.
        /// </summary>
        public object gcGetDeep(Guid id)
        {
            SavedBrowInfo item = GetFromDatabase(id);
            if (item != null)
            {
                int i = FindIndex(item.id);
                if (i == -1)
                    list.Add(item);
                else
                    list[i] = item;

                idlookup[item.id] = item;
            }

            return item;
        }

        /// <summary>
        /// Searches the master list, unlike Find, which searches only the visible rows.
        /// </summary>
        private int FindIndex(Guid id)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].id == id)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Objects whose id is not in the master list are ignored and nothing is written. Otherwise
        /// both buffers take the given object before the full record is written back.
        /// </summary>
        public void gcSet(object obj)
        {
            SavedBrowInfo info = obj as SavedBrowInfo;
            int i = FindIndex(info.id);
            if (i == -1)
                return;

            idlookup[info.id] = info;
            list[i] = info;

            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Soft delete: the record leaves both buffers, its deleted flag is set and the whole row
        /// is rewritten, so the row stays in the table. visibleList is not updated, so the caller
        /// must re-enable to hide it.
        /// </summary>
        public void gcDel(object obj)
        {
            SavedBrowInfo info = obj as SavedBrowInfo;

            int i = FindIndex(info.id);
            if (i == -1)
                return;

            if (idlookup.ContainsKey(info.id))
                idlookup.Remove(info.id);

            list.RemoveAt(i);
            info.deleted = true;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// No cache lookup is done; the passed object is changed and written, so the cache reflects
        /// it only when it is the cached instance.
        /// </summary>
        public void gcActiveInactive(bool inactive, object obj)
        {
            SavedBrowInfo info = obj as SavedBrowInfo;
            info.inactive = inactive;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// A fresh id is assigned before buffering so the dictionary key and the inserted row
        /// agree; visibleList is not updated.
        /// </summary>
        public void gcAdd(object obj)
        {
            SavedBrowInfo info = obj as SavedBrowInfo;
            info.id = Guid.NewGuid();
            AddToBuffers(info);

            DataBase.NonQuery(String.Format(addSQL,

        info.name.Replace("'","''"), info.id, info.deleted?1:0, info.inactive?1:0, info.category.Replace("'","''"), info.version, info.createdby, info.ispublic?1:0, info.brId.Replace("'","''"), info.mode.Replace("'","''"), info.accId, info.grpId, info.itemId, info.itemGrpId, info.godownId, info.spTypeId, info.csId, info.csGrpId, info.prListId, info.drfrom.ToString("yyyyMMdd"), info.drto.ToString("yyyyMMdd"), info.config.Replace("'","''"), info.optvals.Replace("'","''"), info.filter.Replace("'","''"), info.cusfld.Replace("'","''"), info.compcols.Replace("'","''"), info.sortopt.Replace("'","''"), info.grpDet.Replace("'","''"), info.userinput.Replace("'","''"), info.basedOn.Replace("'","''")));


        }

        /// <summary>
        /// Uses the caller's id without checking whether a record with that id is already cached or
        /// stored.
        /// </summary>
        public void gcAdd(object obj, Guid id)
        {
            SavedBrowInfo info = obj as SavedBrowInfo;
            info.id = id;
            AddToBuffers(info);

            DataBase.NonQuery(String.Format(addSQL,

        info.name.Replace("'","''"), info.id, info.deleted?1:0, info.inactive?1:0, info.category.Replace("'","''"), info.version, info.createdby, info.ispublic?1:0, info.brId.Replace("'","''"), info.mode.Replace("'","''"), info.accId, info.grpId, info.itemId, info.itemGrpId, info.godownId, info.spTypeId, info.csId, info.csGrpId, info.prListId, info.drfrom.ToString("yyyyMMdd"), info.drto.ToString("yyyyMMdd"), info.config.Replace("'","''"), info.optvals.Replace("'","''"), info.filter.Replace("'","''"), info.cusfld.Replace("'","''"), info.compcols.Replace("'","''"), info.sortopt.Replace("'","''"), info.grpDet.Replace("'","''"), info.userinput.Replace("'","''"), info.basedOn.Replace("'","''")));
        }

        /// <summary>
        /// Inserts the record with its existing id and leaves all in-memory collections unchanged.
        /// </summary>
        public void gcAddToDB(object obj)
        {
            SavedBrowInfo info = obj as SavedBrowInfo;
            DataBase.NonQuery(String.Format(addSQL,

        info.name.Replace("'","''"), info.id, info.deleted?1:0, info.inactive?1:0, info.category.Replace("'","''"), info.version, info.createdby, info.ispublic?1:0, info.brId.Replace("'","''"), info.mode.Replace("'","''"), info.accId, info.grpId, info.itemId, info.itemGrpId, info.godownId, info.spTypeId, info.csId, info.csGrpId, info.prListId, info.drfrom.ToString("yyyyMMdd"), info.drto.ToString("yyyyMMdd"), info.config.Replace("'","''"), info.optvals.Replace("'","''"), info.filter.Replace("'","''"), info.cusfld.Replace("'","''"), info.compcols.Replace("'","''"), info.sortopt.Replace("'","''"), info.grpDet.Replace("'","''"), info.userinput.Replace("'","''"), info.basedOn.Replace("'","''")));
        }

        /// <summary>
        /// Indices refer to positions in the current visibleList, so filters compose; for example
        /// indices [2, 0] applied to visible [A, B, C] give [C, A]. An index outside the list
        /// throws.
        /// </summary>
        public void EnableFilteredIndices(List<int> indices)
        {
            List<SavedBrowInfo> list2 = new List<SavedBrowInfo>();

            for (int i = 0; i < indices.Count; i++)
            {
                list2.Add(visibleList[indices[i]]);
            }
            visibleList = list2;
        }

        /// <summary>
        /// Rebuilds the visible rows from the master list; with showInactive false, inactive
        /// records are left out.
        /// </summary>
        public void EnableAll(bool showInactive)
        {
            visibleList = new List<SavedBrowInfo>();

            if (showInactive)
            {
                visibleList.AddRange(list);
            }
            else
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (!list[i].inactive)
                        visibleList.Add(list[i]);
                }
            }
        }
        #endregion

        #region INTERFACE IMPLEMENTATIONS
        public Type objType { get { return typeof(SavedBrowInfo); } }

        public string ObjName { get { return "SavedBrow"; } }

        /// <summary>
        /// First tries an exact, case-insensitive name match; if that record is visible, the whole
        /// visibleList is returned with id set so the caller can select it. Otherwise id is reset
        /// to Guid.Empty and names are matched against the search condition. An empty condition
        /// also returns the visibleList itself, while a match returns a new list.
        /// </summary>
        public IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id)
        {
            List<SavedBrowInfo> matchList = new List<SavedBrowInfo>();

            id = GetId(strFind);
            if (id != Guid.Empty)
            {
                if (Find(id) != -1)
                    return visibleList;
                // if the object is not visible, then clear the id
                // and continue scanning
                id = Guid.Empty;
            }

            // Without a supplied condition, one is built from the typed text.
            if (sc == null)
                sc = new ComboSearchCondition(strFind);

            if (sc.IsEmpty)
                return visibleList;

            foreach (SavedBrowInfo item in visibleList)
            {
                if (sc.IsMatch(item.name))
                    matchList.Add(item);
            }

            return matchList;
        }

        public List<ObjFldInfo> FieldsInfo { get { return fldInfo; } }

        public int GetVisibleCount()
        {
            return visibleList.Count;
        }

        /// <summary>
        /// No row carries a tag, so an empty string is returned for every row.
        /// </summary>
        public string GetTag(int row)
        {
            return "";
        }

        /// <summary>
        /// count includes inactive rows, which are also counted separately; for example five
        /// visible rows of which two are inactive give count 5 and inactive 2.
        /// </summary>
        public void GetCounts(out int count, out int inactive)
        {
            count = visibleList.Count;
            inactive = 0;
            foreach (SavedBrowInfo info in visibleList)
            {
                if (info.inactive)
                    ++inactive;
            }
        }

        public Guid GetId(int row)
        {
            return visibleList[row].id;
        }

        /// <summary>
        /// Records are keyed by Guid only, so -1 is returned for every row.
        /// </summary>
        public int GetIntId(int row)
        {
            return -1;
        }

        /// <summary>
        /// Compares the upper-cased forms, so the match ignores case, and returns the first match
        /// in master-list order; Guid.Empty means no cached record has that name.
        /// </summary>
        public Guid GetId(string name)
        {
            for (int i = 0; i < list.Count; i ++)
            {
                if (list[i].name.ToUpper() == name.ToUpper())
                    return list[i].id;
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Guid.Empty gives an empty string and an unknown id gives the marker text; a deleted
        /// record still yields its name because gcGet returns deleted rows too.
        /// </summary>
        public string GetName(Guid id)
        {
            if (id == Guid.Empty)
                return "";

            SavedBrowInfo info = (SavedBrowInfo)gcGet(id);
            if (info == null)
                return "<<ERROR>>";
            return info.name;
        }

        /// <summary>
        /// True only when a row exists and carries the deleted flag; an empty or unknown id counts
        /// as not deleted.
        /// </summary>
        public bool IsDeleted(Guid id)
        {
            if (id == Guid.Empty)
                return false;
            SavedBrowInfo info = (SavedBrowInfo)gcGet(id);
            if (info == null)
                return false;

            if (info.deleted)
                return true;

            return false;
        }

        /// <summary>
        /// The sort keys live in static fields of SavedBrowInfo that its comparison reads, so they
        /// are set immediately before sorting and are shared by every list. Only visibleList is
        /// reordered, in place.
        /// </summary>
        public void Sort(int[] sortCol, bool[] isDescending)
        {
            SavedBrowInfo.sortCol = sortCol;
            SavedBrowInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        /// <summary>
        /// Also sets the static search condition; the other overload leaves whatever condition an
        /// earlier call stored.
        /// </summary>
        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            SavedBrowInfo.sc = sc;
            SavedBrowInfo.sortCol = sortCol;
            SavedBrowInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        #endregion

        #region Dynamic cell attribtes
        /// <summary>
        /// Bit 8 marks a deleted row and bit 2 an inactive one; the deleted test wins, so a row
        /// that is both gets 8 only. For columns past the built-ins the custom attribute bits are
        /// ORed in.
        /// </summary>
        public int GetCellAttrib(int row, int col)
        {
            int attrib = 0;
            if (col >= cols.Count)
            {
                attrib = GetCusCellAttrib(row, col);
            }

            return attrib |
                (visibleList[row].deleted ? 8 :
                    visibleList[row].inactive ? 2 : 0);
        }

        /// <summary>
        /// Returns 0 for every pair, so custom columns never reorder rows.
        /// </summary>
        public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending)
        {
            return 0;
        }
        #endregion

        #region Other IObjList methods

        /// <summary>
        /// Same master-list count as GetListCount.
        /// </summary>
        public int GetCount()
        {
            return list.Count;
        }

        #endregion

        #region IGridData implementation
        #region Cell Data Formatting

        /// <summary>
        /// Returns 0, so custom columns add no attribute bits in GetCellAttrib.
        /// </summary>
        private int GetCusCellAttrib(int row, int col)
        {

            return 0;
        }

        /// <summary>
        /// Returns null, which makes GetCellData fall back to the default cell for built-in
        /// columns.
        /// </summary>
        private object GetCusCellData(int row, int col)
        {
            return null;
        }

        #endregion
        #endregion

        #region IObjList methods

        /// <summary>
        /// A record owned by another user cannot be deleted; when ShowError is true the message
        /// names the creator through the user list.
        /// </summary>
        public bool CanDelete(Guid id, bool ShowError)
        {
            SavedBrowInfo item = (SavedBrowInfo)gcGet(id);
            if (item.IsOwnedBySomeoneElse())
            {
                if (ShowError)
                    Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_sbr_nodel", OLManager.Users.GetName(item.createdby));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Editing is allowed for every id.
        /// </summary>
        public bool CanEdit(Guid id)
        {
            return true;
        }

        /// <summary>
        /// Only scType.all is handled; any other type leaves visibleList as it was. For all, the
        /// visible rows are the public records plus the current user's private ones, inactive ones
        /// included.
        /// </summary>
        public void Enable(SelectionCriteria sc)
        {
            switch (sc.type)
            {
                case scType.all:
                    visibleList = new List<SavedBrowInfo>();
                    foreach (SavedBrowInfo item in list)
                    {
                        if (item.ispublic)
                            visibleList.Add(item);
                        else if (item.createdby == OLManager.Users.SelectedUserId)
                            visibleList.Add(item);
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds the distinct categories and sorts them; List.Contains compares case-sensitively,
        /// so Sales and sales appear as two entries.
        /// </summary>
        public System.Collections.Generic.List<string> GetCategoryList()
        {
            List<string> lstCats = new List<string>();
            foreach (SavedBrowInfo info in list)
            {
                if (info.deleted)
                    continue;

                if (!lstCats.Contains(info.category))
                    lstCats.Add(info.category);
            }
            lstCats.Sort();
            return lstCats;
        }

        /// <summary>
        /// Shows only the current user's non-deleted records, the ones CanDelete would permit.
        /// </summary>
        public void EnableDeletableBrowsers()
        {
            visibleList = new List<SavedBrowInfo>();
            foreach (SavedBrowInfo item in list)
            {
                if (item.createdby == OLManager.Users.SelectedUserId)
                    if (!item.deleted)
                        visibleList.Add(item);
            }
        }

        /// <summary>
        /// Replaces visibleList with the records the user may see, sorts them by column 1
        /// (category) and adds one submenu per category under a separator. The sort keeps each
        /// category contiguous; unsorted categories Sales, Stock, Sales would produce three
        /// submenus instead of two.
        /// </summary>
        public void AddSavedBrowsersToMenu(AqCommand rptMemu)
        {
            // enable the objects which will appear on the menu
            Enable(new SelectionCriteria(scType.all));
            List<SavedBrowInfo> lstSbrs = visibleList;

            if (lstSbrs.Count < 1)
                return;

            // Only the first slot names a real column; the static sort state stays set after this
            // method returns.
            SavedBrowInfo.sortCol = new int[]{1, -1, -1};
            SavedBrowInfo.isDescending = new bool[]{false, false, false};
            lstSbrs.Sort();

            // A record whose category is empty and that comes before any other category matches
            // this starting value, so cat is still null and it gets no menu entry.
            string currCat = "";
            rptMemu.subCommands.Add(new AqCommand("-", ""));
            AqCommand cat = null;
            foreach (SavedBrowInfo info in lstSbrs)
            {
                if (info.category != currCat)
                {
                    currCat = info.category;
                    cat = new AqCommand("@" + info.category, "");
                    cat.subCommands = new List<AqCommand>();
                    rptMemu.subCommands.Add(cat);
                }
                if (cat != null)
                {
                    // The command text carries the record id after the sbr: prefix, which the
                    // handler for that command reads back.
                    AqCommand subMenu = new AqCommand("@" + info.name, "sbr:" + info.id.ToString());
                    cat.subCommands.Add(subMenu);
                }
            }

        }


        /// <summary>
        /// strid must be a bare Guid string, so the sbr: prefix from the menu command has to be
        /// removed first or the constructor throws. As a side effect visibleList is rebuilt to the
        /// records the user may see.
        /// </summary>
        public string GetCommandName(string strid)
        {
            Guid id = new Guid(strid);
            Enable(new SelectionCriteria(scType.all));
            for (int i = 0; i < visibleList.Count; i ++)
            {
                if (visibleList[i].id == id)
                    return "Open " + visibleList[i].name + " report";
            }
            return "Open Report";
        }

        /// <summary>
        /// A duplicate means another record owned by the current user with the same name, compared
        /// ignoring case; the record's own id is excluded so re-saving it is not flagged, and other
        /// users may reuse the name. The message is shown before returning true.
        /// </summary>
        public bool IsDuplicate(SavedBrowInfo info)
        {
            foreach (SavedBrowInfo sbrowInfo in list)
            {
                if (sbrowInfo.createdby == OLManager.Users.SelectedUserId && string.Compare(sbrowInfo.name, info.name, true) == 0 && sbrowInfo.id != info.id)
                {
                    Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_dup", "saved browser", info.name);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This method returns true if the user has access to the saved browser.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool HasAccess(Guid id)
        {
            // The checks below run in order, so ownership overrides the public flag, and the deny
            // list is tested before the grant list, so an id in both is refused. The final
            // fallback follows access to the base browser's br: command.
            SavedBrowInfo info = (SavedBrowInfo)gcGet(id);
            // If it is deleted, then he does not have access
            if (info.deleted)
                return false;
            // if the user is the creator of the saved browser then
            // he will always have access
            if (!info.IsOwnedBySomeoneElse())
                return true;

            // If the saved browser is not public then the other user
            // will not have any access to it.
            if (!info.ispublic)
                return false;

            // If the user is explicitly denied access then he does not
            // have access to it
            if (OLManager.Users.access.DeniedSbr.Contains(id))
                return false;

            // If the user is explicitly granted access then he will have
            // it
            if (OLManager.Users.access.GrantedSbr.Contains(id))
                return true;

            // If the user has access to the master the saved browser is based
            // on then he will have access to the saved browser too.. else
            // he won't
            return OLManager.Users.access.HasAccessToCommand("br:" + info.brId);


        }

        /// <summary>
        /// The local cols shadows the static grid columns. EnableAll(true) replaces visibleList
        /// with every cached record, inactive ones included, and only public records get a row,
        /// since private records are never reachable by other users.
        /// </summary>
        public EditGridData GetDataForUserAccess(UserAccess ua)
        {
            EditGridData gridData = new EditGridData();
            List<GridColumn> cols = new List<GridColumn> {
				new GridColumn() {Title="t_name", Width=200, type=ColumnType.CT_STRING},
				new GridColumn() {Title="f_inherit", Width=100, type=ColumnType.CT_CHECKBOX, IsEditable=true},
				new GridColumn() {Title="t_grant", Width=100, type=ColumnType.CT_CHECKBOX, IsEditable=true},
				new GridColumn() {Title="t_deny", Width=100, type=ColumnType.CT_CHECKBOX, IsEditable=true}
								};
            gridData.Init(cols);

            EnableAll(true);
            for (int i = 0; i < GetVisibleCount(); i++)
            {
                if (visibleList[i].ispublic)
                {
                    gridData.BegingRow(visibleList[i].id);
                    gridData.AddCell(visibleList[i].name);
                    // Inherit is ticked only when the id is in neither set; an id in GrantedSbr
                    // gives inherit false, grant true and deny false.
                    gridData.AddCell(!ua.DeniedSbr.Contains(visibleList[i].id) && !ua.GrantedSbr.Contains(visibleList[i].id));
                    gridData.AddCell(ua.GrantedSbr.Contains(visibleList[i].id));
                    gridData.AddCell(ua.DeniedSbr.Contains(visibleList[i].id));
                    gridData.EndRow();
                }
            }
            return gridData;
        }

        #endregion

        #region SQL
        /// <summary>
        /// One quoted placeholder for the id; the column order matches the reader indexes 0 to 29.
        /// </summary>
        public const string getItemSQL = "select name, id, deleted, inactive, category, version, createdby, ispublic, brId, mode, accId, grpId, itemId, itemGrpId, godownId, spTypeId, csId, csGrpId, prListId, drfrom, drto, config, optvals, filter, cusfld, compcols, sortopt, grpDet, userinput, basedOn from tblSavedBrow where id='{0}'";
        /// <summary>
        /// The id appears only in the where clause, so an update never changes a record's id.
        /// </summary>
        private const string updateSQL = "update tblSavedBrow set name='{0}', deleted={2}, inactive={3}, category='{4}', version={5}, createdby='{6}', ispublic={7}, brId='{8}', mode='{9}', accId='{10}', grpId='{11}', itemId='{12}', itemGrpId='{13}', godownId='{14}', spTypeId='{15}', csId='{16}', csGrpId='{17}', prListId='{18}', drfrom='{19}', drto='{20}', config='{21}', optvals='{22}', filter='{23}', cusfld='{24}', compcols='{25}', sortopt='{26}', grpDet='{27}', userinput='{28}', basedOn='{29}' where id='{1}'";
        /// <summary>
        /// Bit and version placeholders are unquoted numbers; every other value, including Guids
        /// and yyyyMMdd dates, is quoted.
        /// </summary>
        private const string addSQL = "insert into tblSavedBrow (name, id, deleted, inactive, category, version, createdby, ispublic, brId, mode, accId, grpId, itemId, itemGrpId, godownId, spTypeId, csId, csGrpId, prListId, drfrom, drto, config, optvals, filter, cusfld, compcols, sortopt, grpDet, userinput, basedOn) values ('{0}', '{1}', {2}, {3}, '{4}', {5}, '{6}', {7}, '{8}', '{9}', '{10}', '{11}', '{12}', '{13}', '{14}', '{15}', '{16}', '{17}', '{18}', '{19}', '{20}', '{21}', '{22}', '{23}', '{24}', '{25}', '{26}', '{27}', '{28}', '{29}')";

        /// <summary>
        /// CacheList appends its order by clause to this select, which reads with the nolock table
        /// hint.
        /// </summary>
        public const string readListSQL = "select name, id, deleted, inactive, category, version, createdby, ispublic, brId, mode, accId, grpId, itemId, itemGrpId, godownId, spTypeId, csId, csGrpId, prListId, drfrom, drto, config, optvals, filter, cusfld, compcols, sortopt, grpDet, userinput, basedOn from tblSavedBrow with(nolock)";
        /// <summary>
        /// Same column list as readListSQL without the table hint.
        /// </summary>
        public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, category, version, createdby, ispublic, brId, mode, accId, grpId, itemId, itemGrpId, godownId, spTypeId, csId, csGrpId, prListId, drfrom, drto, config, optvals, filter, cusfld, compcols, sortopt, grpDet, userinput, basedOn from tblSavedBrow";
        #endregion
    }
}
