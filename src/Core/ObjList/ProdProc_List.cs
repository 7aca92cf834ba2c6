/*
 * Maps production processes and their entries to the tblProdProc and tblProdProcEntry tables and
 * keeps an in-memory cache of processes for grid display. ProdProcEntryList reads, inserts and
 * updates entry rows through formatted SQL. ProdProcList caches non-deleted processes in list and
 * in an id dictionary, and builds visibleList, the rows the grid indexes, through EnableAll and
 * the filters. CacheList must run before any lookup and EnableAll before any grid access, because
 * these fields start null. On company open the constructor's handler loads entries, ordered by
 * entOrder, into each cached process.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using CI=GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using GUID = System.Guid;

namespace GARTEVEX.Core.ObjList
{
    // ProdProc Item Entry

    public class ProdProcEntryList
    {
        //------------------------------------------------------------
        // SQL Strings

        public const string getItemSQL = "select deleted, id, procId, item, qty, godown, entOrder from tblProdProcEntry where id='{0}'";
        /// <summary>
        /// Its placeholders follow addSQL's argument order, so both statements take the same
        /// argument list; {1}, the id, is used only in the where clause.
        /// </summary>
        private const string updateSQL = "update tblProdProcEntry set deleted={0}, procId='{2}', item='{3}', qty={4}, godown='{5}', entOrder={6} where id='{1}'";
        private const string addSQL = "insert into tblProdProcEntry (deleted, id, procId, item, qty, godown, entOrder) values ({0}, '{1}', '{2}', '{3}', {4}, '{5}', {6})";
        /// <summary>
        /// The with(nolock) table hint reads without shared locks and can see uncommitted rows; the
        /// DefLockOpt variant leaves the hint out.
        /// </summary>
        public const string readListSQL = "select deleted, id, procId, item, qty, godown, entOrder from tblProdProcEntry with(nolock)";
        public const string readListSQLDefLockOpt = "select deleted, id, procId, item, qty, godown, entOrder from tblProdProcEntry";

        //-------------------------------------------------------- 

        public ProdProcEntryInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {

            // Each call advances the reader until a row passes the deleted filter, so repeated
            // calls stream qualifying rows one at a time; it returns null once the rows run out.
            // Columns are read by position, in readListSQL's order.
            while (rs.Read())
            {
                ProdProcEntryInfo info = new ProdProcEntryInfo();

                info.SetDefaults();
                info.deleted = (bool)rs[0];
                info.id = (GUID)rs[1];
                info.procId = (GUID)rs[2];
                info.item = (GUID)rs[3];
                info.qty = (decimal)rs[4];
                info.godown = (GUID)rs[5];
                info.entOrder = (int)rs[6];
                if (includeDeleted || !info.deleted)
                {
                    return info;
                }
            }

            return null;
        }

        public bool GetFromReader(DbDataReader rs, ProdProcEntryInfo info, bool includeDeleted)
        {

            // Fills the caller's object instead of allocating one. On false, info holds the last
            // skipped deleted row, or is left untouched if no row was read.
            while (rs.Read())
            {
                info.SetDefaults();
                info.deleted = (bool)rs[0];
                info.id = (GUID)rs[1];
                info.procId = (GUID)rs[2];
                info.item = (GUID)rs[3];
                info.qty = (decimal)rs[4];
                info.godown = (GUID)rs[5];
                info.entOrder = (int)rs[6];
                if (includeDeleted || !info.deleted)
                {
                    return true;
                }
            }

            return false;
        }

        public ProdProcEntryInfo GetFromReader(DbDataReader rs)
        {
            // Unfiltered variant: returns the next row whatever its deleted flag, or null at the
            // end.
            while (rs.Read())
            {
                ProdProcEntryInfo info = new ProdProcEntryInfo();

                info.SetDefaults();
                info.deleted = (bool)rs[0];
                info.id = (GUID)rs[1];
                info.procId = (GUID)rs[2];
                info.item = (GUID)rs[3];
                info.qty = (decimal)rs[4];
                info.godown = (GUID)rs[5];
                info.entOrder = (int)rs[6];

                return info;
            }

            return null;
        }

        //--------------------------------------------------------

        public ProdProcEntryInfo GetFromDatabase(GUID id)
        {
            DbDataReader rs;
            ProdProcEntryInfo info = null;
            rs = DataBase.Reader(string.Format(getItemSQL, id));
            // Only the first matching row is read; an unknown id returns null.
            if (rs.Read())
            {
                info = new ProdProcEntryInfo();
                info.deleted = (bool)rs[0];
                info.id = (GUID)rs[1];
                info.procId = (GUID)rs[2];
                info.item = (GUID)rs[3];
                info.qty = (decimal)rs[4];
                info.godown = (GUID)rs[5];
                info.entOrder = (int)rs[6];
            }
            rs.Close();
            return info;
        }

        public GUID GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tblProdProcEntry where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        //--------------------------------------------------------

        public void UpdateDatabaseRecord(ProdProcEntryInfo info)
        {
            // InvariantCulture keeps '.' as the decimal separator for qty, so 2.5 is written as
            // 2.5 and not 2,5 under cultures that use a comma.
            DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, updateSQL, info.deleted ? 1 : 0, info.id, info.procId, info.item, info.qty, info.godown, info.entOrder));
        }

        //--------------------------------------------------------

        public void Create()
        {
            // qty numeric(28,4) stores four decimal places.
            DataBase.NonQuery("create table tblProdProcEntry (" +
            "deleted bit NOT NULL, " +
            "id uniqueidentifier NOT NULL, " +
            "procId uniqueidentifier NOT NULL, " +
            "item uniqueidentifier NOT NULL, " +
            "qty numeric(28,4) NOT NULL, " +
            "godown uniqueidentifier NOT NULL, " +
            "entOrder int NOT NULL" +
            ")");
        }

        //--------------------------------------------------------

        public void Delete(object obj)
        {
            ProdProcEntryInfo info = obj as ProdProcEntryInfo;

            // Soft delete: the row stays in the table with its flag set, and the deleted=0 filters
            // in the readers hide it.
            info.deleted = true;
            UpdateDatabaseRecord(info);
        }

        public void Set(object obj)
        {
            ProdProcEntryInfo info = obj as ProdProcEntryInfo;

            UpdateDatabaseRecord(info);
        }

        public void AddWithExsisingId(object obj)
        {
            ProdProcEntryInfo info = obj as ProdProcEntryInfo;

            // Keeps the caller's id as it is; AddNew below overwrites it with a new Guid, and the
            // caller sees the new id because info is the same object.
            DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL, info.deleted ? 1 : 0, info.id, info.procId, info.item, info.qty, info.godown, info.entOrder));
        }

        public void AddNew(object obj)
        {
            ProdProcEntryInfo info = obj as ProdProcEntryInfo;

            info.id = GUID.NewGuid();
            DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL, info.deleted ? 1 : 0, info.id, info.procId, info.item, info.qty, info.godown, info.entOrder));
        }

        //--------------------------------------------------------

        public ProdProcEntryInfo Get(GUID id)
        {
            ProdProcEntryInfo info = GetFromDatabase(id);
            return info;
        }

        public List<ProdProcEntryInfo> GetList(string condition)
        {
            DbDataReader rs;
            ProdProcEntryInfo info;
            List<ProdProcEntryInfo> infoList = new List<ProdProcEntryInfo>();

            // The caller's condition is SQL text appended after deleted=0; e.g. "procId='x'"
            // becomes "deleted=0 and procId='x'". Null or empty returns every non-deleted row.
            string Condition = (condition == null || condition == "") ? "deleted=0" : "deleted=0 and " + condition;

            rs = DataBase.Reader("select deleted, id, procId, item, qty, godown, entOrder from tblProdProcEntry with(nolock) where " + Condition);
            while (rs.Read())
            {
                info = new ProdProcEntryInfo();
                info.deleted = (bool)rs[0];
                info.id = (GUID)rs[1];
                info.procId = (GUID)rs[2];
                info.item = (GUID)rs[3];
                info.qty = (decimal)rs[4];
                info.godown = (GUID)rs[5];
                info.entOrder = (int)rs[6];
                infoList.Add(info);
            }

            rs.Close();
            return infoList;
        }

        public List<ProdProcEntryInfo> GetList(string condition, string sortorder)
        {
            DbDataReader rs;
            ProdProcEntryInfo info;
            List<ProdProcEntryInfo> infoList = new List<ProdProcEntryInfo>();
            string Condition;

            if (string.IsNullOrEmpty(condition))
            {
                Condition = "deleted=0";
            }
            else
            {
                Condition = "deleted=0 and " + condition;
            }
            // The sort order is appended after the where clause; e.g. a null condition with
            // sortorder "entOrder" gives "where deleted=0 order by entOrder".
            if (!string.IsNullOrEmpty(sortorder))
            {
                Condition += " order by " + sortorder;
            }

            rs = DataBase.Reader("select deleted, id, procId, item, qty, godown, entOrder from tblProdProcEntry with(nolock) where " + Condition);
            while (rs.Read())
            {
                info = new ProdProcEntryInfo();
                info.deleted = (bool)rs[0];
                info.id = (GUID)rs[1];
                info.procId = (GUID)rs[2];
                info.item = (GUID)rs[3];
                info.qty = (decimal)rs[4];
                info.godown = (GUID)rs[5];
                info.entOrder = (int)rs[6];
                infoList.Add(info);
            }


            rs.Close();
            return infoList;
        }
    }

    /// <summary>
    /// One line of a process: an item, its quantity and godown, its position entOrder, and procId
    /// linking it to the owning process.
    /// </summary>
    public class ProdProcEntryInfo
    {
        public bool deleted;
        public GUID id;
        public GUID procId;
        public GUID item;
        public decimal qty;
        public GUID godown;
        /// <summary>
        /// LoadProdProc reads entries ordered by this value, so it sets each entry's position
        /// within ProdProcInfo.entries.
        /// </summary>
        public int entOrder;

        public void SetDefaults()
        {
            deleted = false;
            id = GUID.Empty;
            procId = GUID.Empty;
            item = GUID.Empty;
            qty = 0;
            godown = GUID.Empty;
            entOrder = 0;
        }

        public ProdProcEntryInfo GetCopy()
        {
            ProdProcEntryInfo n = new ProdProcEntryInfo();

            n.SetDefaults();
            n.deleted = deleted;
            n.id = id;
            n.procId = procId;
            n.item = item;
            n.qty = qty;
            n.godown = godown;
            n.entOrder = entOrder;

            return n;
        }
    }



    /// <summary>
    /// Cache and grid source for processes. Row numbers in the grid methods index visibleList,
    /// while list and idlookup hold the whole cache.
    /// </summary>
    public class ProdProcList : IObjList, CI.IGridData
    {
        //------------------------------------------------------------
        // SQL Strings

        public const string getItemSQL = "select name, id, deleted, inactive, descr, srcGodown, targGodown from tblProdProc where id='{0}'";
        private const string updateSQL = "update tblProdProc set name='{0}', deleted={2}, inactive={3}, descr='{4}', srcGodown='{5}', targGodown='{6}' where id='{1}'";

        private const string addSQL = "insert into tblProdProc (name, id, deleted, inactive, descr, srcGodown, targGodown) values ('{0}', '{1}', {2}, {3}, '{4}', '{5}', '{6}')";


        public const string readListSQL = "select name, id, deleted, inactive, descr, srcGodown, targGodown from tblProdProc with(nolock)";

        public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, descr, srcGodown, targGodown from tblProdProc";


        //------------------------------------------------------------
        // List

        List<ProdProcInfo> list;
        /// <summary>
        /// The subset shown in the grid, rebuilt by EnableAll and narrowed by
        /// EnableFilteredIndices.
        /// </summary>
        List<ProdProcInfo> visibleList;
        /// <summary>
        /// Id to object map pointing at the same instances as list, for constant-time gcGet.
        /// </summary>
        Dictionary<GUID, ProdProcInfo> idlookup;

        public List<ProdProcInfo> gcGetList()
        {
            // Returns the live cached list itself, not a copy.
            return list;
        }

        public int GetListCount()
        {
            return list.Count;
        }

        public object GetFromListAt(int index)
        {
            return list[index];
        }

        public ProdProcInfo this[int index]
        {
            // Indexes visibleList, while GetFromListAt indexes list; the two disagree once any
            // item is hidden.
            get { return visibleList[index]; }
        }

        #region STATIONARY COLUMNS

        public List<GridColumn> GetColumns()
        {
            // AllCols stays null until SetLlc runs; it is static, so it is shared by every
            // instance.
            if (AllCols == null)
            {
                return cols;
            }
            return AllCols;
        }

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

        public object GetFooterData(int row, int col)
        {

            return null;
        }

        public object GetDefCellData(int row, int col)
        {
            int idx = col;
            switch (idx)
            {
                // name descr
                case 0: return visibleList[row].name;
                case 1: return visibleList[row].descr;

                default: return "";
            }
        }

        /// <summary>
        /// Custom columns take their data only from GetCusCellData. Fixed columns try custom data
        /// first and fall back to the defaults when it is null, which is every case here, since
        /// GetCusCellData returns null.
        /// </summary>
        public object GetCellData(int row, int col)
        {
            if (col >= cols.Count)
            {
                return GetCusCellData(row, col);
            }

            object val = GetCusCellData(row, col);
            if (val == null)
            {
                val = GetDefCellData(row, col);
            }
            return val;
        }
        #endregion

        private List<LccDef> lcc;

        public void SetLlc(List<LccDef> lcc)
        {
            this.lcc = lcc;
            // Rebuilds the combined column list from the fixed cols and the given definitions.
            AllCols = GridColumn.GetAllCols(cols, lcc);
        }

        private static List<GridColumn> AllCols;

        /// <summary>
        /// Fixed grid columns; their positions match GetDefCellData and CompareColumns cases 0 and
        /// 1, and their count is where custom column ids begin.
        /// </summary>
        public static List<GridColumn> cols = new List<GridColumn>()
            {
                new GridColumn(){Title="ct_name", type=ColumnType.CT_STRING, Width=140, StringLength=60},
                new GridColumn(){Title="ct_descr", type=ColumnType.CT_STRING, Width=140, StringLength=120}
            };


        /// <summary>
        /// Field metadata in table column order; srcGodown and targGodown are typed as object ids
        /// referring to "godown".
        /// </summary>
        public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>()
                                            {
                                                new ObjFldInfo("name", "ct_name", 60, ObjFldType.str, "", false),
                                                new ObjFldInfo("id", "", 0, ObjFldType.id, "", false),
                                                new ObjFldInfo("deleted", "", 0, ObjFldType.flag, "", false),
                                                new ObjFldInfo("inactive", "", 0, ObjFldType.flag, "", false),
                                                new ObjFldInfo("descr", "ct_descr", 120, ObjFldType.str, "", false),
                                                new ObjFldInfo("srcGodown", "", 0, ObjFldType.objid, "godown", false),
                                                new ObjFldInfo("targGodown", "", 0, ObjFldType.objid, "godown", false)
                                            };

        // GetFromReader

        public ProdProcInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {

            // Streams rows the same way as the entry reader: skips deleted rows unless
            // includeDeleted is set, and returns null at the end.
            while (rs.Read())
            {
                ProdProcInfo info = new ProdProcInfo();

                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (GUID)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];

                info.srcGodown = (GUID)rs[5];
                info.targGodown = (GUID)rs[6];

                if (includeDeleted || !info.deleted)
                {
                    return info;
                }
            }

            return null;
        }

        public bool GetFromReader(DbDataReader rs, ProdProcInfo info, bool includeDeleted)
        {

            while (rs.Read())
            {
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (GUID)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.srcGodown = (GUID)rs[5];
                info.targGodown = (GUID)rs[6];
                if (includeDeleted || !info.deleted)
                {
                    return true;
                }
            }

            return false;
        }

        public ProdProcInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                ProdProcInfo info = new ProdProcInfo();

                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (GUID)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.srcGodown = (GUID)rs[5];
                info.targGodown = (GUID)rs[6];

                return info;
            }

            return null;
        }

        //----------------------------------------------objLoaded-------------

        public ProdProcInfo GetFromDatabase(GUID id)
        {
            DbDataReader rs;
            ProdProcInfo info = null;
            rs = DataBase.Reader(string.Format(getItemSQL, id));
            // Reads the row even when it is deleted; callers such as gcGet decide whether to cache
            // it.
            if (rs.Read())
            {
                info = new ProdProcInfo();
                info.name = (string)rs[0];
                info.id = (GUID)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.srcGodown = (GUID)rs[5];
                info.targGodown = (GUID)rs[6];
            }
            rs.Close();
            return info;
        }

        public GUID GetIdFromDatabase(string name)
        {
            // Single quotes are doubled, so a'b is sent as 'a''b' and stays one string literal.
            return DataBase.IdQuery("select id from tblProdProc where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        //-----------------------------------------------objsaved------

        public void UpdateDatabaseRecord(ProdProcInfo info)
        {
            // Quotes in name and descr are doubled, and the flags become 1 or 0 for the bit
            // columns. The row is located by id, so an id with no row updates nothing.
            DataBase.NonQuery(string.Format(updateSQL, info.name.Replace("'", "''"),
                                                        info.id,
                                                        info.deleted ? 1 : 0,
                                                        info.inactive ? 1 : 0,
                                                        info.descr.Replace("'", "''"),
                                                        info.srcGodown,
                                                        info.targGodown));
        }

        //------------------------------------------------------------

        public void Create()
        {
            DataBase.NonQuery("create table tblProdProc (" +
            "name nvarchar(60) NOT NULL, " +
            "id uniqueidentifier NOT NULL, " +
            "deleted bit NOT NULL, " +
            "inactive bit NOT NULL, " +
            "descr nvarchar(120) NOT NULL, " +
            "srcGodown uniqueidentifier NOT NULL, " +
            "targGodown uniqueidentifier NOT NULL" +
            ")");
        }

        //------------------------------------------------------------
        //- sorted list ------
        // must override default id lookup
        // returns -1 if id not found

        public int Find(object id)
        {
            GUID key = (GUID)id;

            // Linear search over visibleList, so an id that is cached but hidden returns -1.
            for (int i = 0; i < visibleList.Count; ++i)
            {
                if (visibleList[i].id == key)
                {
                    return i;
                }
            }
            return -1;
        }

        public object GetKey(int index)
        {
            return (visibleList[index].id);
        }




        //----------------------------------------------------------
        //- load/save

        public void CacheList()
        {
            // Rebuilds all three collections. visibleList stays empty until EnableAll or Enable
            // fills it.
            list = new List<ProdProcInfo>();
            visibleList = new List<ProdProcInfo>();
            idlookup = new Dictionary<GUID, ProdProcInfo>();

            DbDataReader rs;
            ProdProcInfo info;

            // Ordered by inactive and then name, so list holds active records first,
            // alphabetically, then the inactive ones.
            rs = DataBase.Reader("select name, id, deleted, inactive, descr, srcGodown, targGodown from tblProdProc with(nolock) order by inactive, name");
            while (rs.Read())
            {
                info = new ProdProcInfo();
                info.name = (string)rs[0];
                info.id = (GUID)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.srcGodown = (GUID)rs[5];
                info.targGodown = (GUID)rs[6];
                // Deleted rows are read but never cached.
                if (!info.deleted)
                {
                    list.Add(info);
                    idlookup[info.id] = info;
                }
            }
            rs.Close();
        }

        private void AddToBuffers(ProdProcInfo info)
        {
            // Leaves visibleList alone, so new items show in the grid only after the next
            // EnableAll.
            list.Add(info);
            idlookup[info.id] = info;
        }

        //-----------------------------------------------------------

        public object gcGet(GUID id)
        {
            // Cache first; on a miss it reads the database and caches the record only when it is
            // not deleted, but returns it either way. IsDeleted relies on getting deleted records
            // this way.
            if (idlookup.ContainsKey(id))
            {
                return idlookup[id];
            }


            ProdProcInfo info = GetFromDatabase(id);

            if (info != null && !info.deleted)
            {
                AddToBuffers(info);
            }

            return info;
        }

        public object gcGetDeep(GUID id)
        {
            // Always rereads the database and replaces the cached object in place, or appends it
            // when absent. A deleted record is cached here too, unlike in gcGet, and visibleList
            // keeps the old instance.
            ProdProcInfo info = GetFromDatabase(id);

            if (info != null)
            {
                int i = FindIndex(info.id);
                if (i == -1)
                {
                    list.Add(info);
                }
                else
                {
                    list[i] = info;
                }
                idlookup[info.id] = info;
            }

            return info;
        }

        private int FindIndex(GUID id)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                if (list[i].id == id)
                    return i;
            }
            return -1;
        }

        public void gcSet(object obj)
        {
            ProdProcInfo info = obj as ProdProcInfo;

            // Objects that are not cached are ignored and nothing is written; otherwise the cache
            // entry is replaced and then the row is updated.
            int i = FindIndex(info.id);

            if (i == -1)
            {
                return;
            }

            idlookup[info.id] = info;
            list[i] = info;


            UpdateDatabaseRecord(info);
        }

        public void gcDel(object obj)
        {
            ProdProcInfo info = obj as ProdProcInfo;

            // Objects that are not cached are ignored. The object is removed from list and
            // idlookup before it is flagged and saved; visibleList keeps it until the next
            // EnableAll.
            int i = FindIndex(info.id);

            if (i == -1)
            {
                return;
            }

            if (idlookup.ContainsKey(info.id))
                idlookup.Remove(info.id);
            list.RemoveAt(i);

            info.deleted = true;
            UpdateDatabaseRecord(info);
        }

        public void gcActiveInactive(bool inactive, object obj)
        {
            ProdProcInfo info = obj as ProdProcInfo;

            // Sets the flag and saves without touching the cache; visibleList changes only on the
            // next EnableAll.
            info.inactive = inactive;



            UpdateDatabaseRecord(info);
        }

        public void gcAdd(object obj)
        {
            ProdProcInfo info = obj as ProdProcInfo;

            // The new id is assigned and the item cached before the insert runs.
            info.id = GUID.NewGuid();
            AddToBuffers(info);
            DataBase.NonQuery(string.Format(addSQL, info.name.Replace("'", "''"),
                                                        info.id,
                                                        info.deleted ? 1 : 0,
                                                        info.inactive ? 1 : 0,
                                                        info.descr.Replace("'", "''"),
                                                        info.srcGodown,
                                                        info.targGodown));
        }

        public void gcAdd(object obj, GUID id)
        {
            ProdProcInfo info = obj as ProdProcInfo;

            // Takes the caller's id as it is. If that id is already cached, idlookup points to the
            // new object while list holds both.
            info.id = id;
            AddToBuffers(info);
            DataBase.NonQuery(string.Format(addSQL, info.name.Replace("'", "''"),
                                                        info.id,
                                                        info.deleted ? 1 : 0,
                                                        info.inactive ? 1 : 0,
                                                        info.descr.Replace("'", "''"),
                                                        info.srcGodown,
                                                        info.targGodown));
        }


        //---------------------------------------------------------

        public void gcAddToDB(object obj)
        {
            // Inserts with the object's current id and leaves the cache untouched.
            ProdProcInfo info = obj as ProdProcInfo;

            DataBase.NonQuery(string.Format(addSQL, info.name.Replace("'", "''"),
                                                        info.id,
                                                        info.deleted ? 1 : 0,
                                                        info.inactive ? 1 : 0,
                                                        info.descr.Replace("'", "''"),
                                                        info.srcGodown,
                                                        info.targGodown));
        }

        //------------------------------------------------------------

        public void EnableFilteredIndices(List<int> indices)
        {
            int i;
            List<ProdProcInfo> filteredList = new List<ProdProcInfo>();

            // Indices refer to current visibleList positions, and the result follows their order;
            // e.g. {2, 0} on [A, B, C] gives [C, A]. A second call filters the already filtered
            // list.
            for (i = 0; i < indices.Count; ++i)
            {
                filteredList.Add(visibleList[indices[i]]);
            }

            visibleList = filteredList;
        }



        public void EnableAll(bool showInactive)
        {
            // A fresh list each time, so earlier filters are dropped; inactive records are skipped
            // unless showInactive is set.
            visibleList = new List<ProdProcInfo>();
            if (showInactive)
            {
                visibleList.AddRange(list);
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].inactive)
                {
                    visibleList.Add(list[i]);
                }
            }
        }

        //------------------------------------------------------------

        public Type objType
        {
            get { return typeof(ProdProcInfo); }
        }

        public string ObjName
        {
            get { return "ProdProc"; }
        }

        public IList FindMatchingList(ComboSearchCondition sc, string strFind, out GUID id)
        {
            List<ProdProcInfo> matches = new List<ProdProcInfo>();

            // A case-insensitive exact name match that is visible returns the whole visibleList
            // with id set; otherwise id is reset to Empty and the names are filtered.
            id = this.GetId(strFind);
            if (id != GUID.Empty)
            {
                if (Find(id) != -1)
                    return visibleList;
                else
                    id = GUID.Empty;
            }

            // With no condition given, one is built from strFind; an empty condition returns
            // visibleList itself rather than a copy.
            if (sc == null)
                sc = new ComboSearchCondition(strFind);
            if (sc.IsEmpty)
                return visibleList;

            foreach (ProdProcInfo info in visibleList)
            {
                if (sc.IsMatch(info.name))
                {
                    matches.Add(info);
                }
            }

            return matches;
        }

        //------------------------------------------------------------

        public List<ObjFldInfo> FieldsInfo
        {
            get { return fldInfo; }
        }

        //------------------------------------------------------------

        public int GetVisibleCount()
        {
            return visibleList.Count;
        }

        public string GetTag(int row)
        {
            return "";
        }

        public void GetCounts(out int count, out int inactive)
        {
            // Both counts cover visibleList only, and count includes the inactive rows.
            count = visibleList.Count;
            inactive = 0;
            foreach (ProdProcInfo info in visibleList)
            {
                if (info.inactive)
                    inactive++;
            }
        }

        public GUID GetId(int row)
        {
            return visibleList[row].id;
        }

        public int GetIntId(int row)
        {
            // Keys here are Guids, so there is no integer id.
            return -1;
        }

        public GUID GetId(string name)
        {
            // Case-insensitive via ToUpper and returns the first match in list, inactive records
            // included; Empty when nothing matches.
            for (int i = 0; i < list.Count; ++i)
            {
                if (list[i].name.ToUpper() == name.ToUpper())
                    return (GUID)list[i].id;
            }

            return GUID.Empty;
        }

        public string GetName(GUID id)
        {
            if (id == GUID.Empty)
            {
                return "";
            }

            // An id found neither in the cache nor in the database gives "<<ERROR>>"; the lookup
            // can add the record to the cache.
            ProdProcInfo info = (ProdProcInfo)gcGet(id);

            if (info == null)
            {
                return "<<ERROR>>";
            }

            return info.name;
        }

        public bool IsDeleted(GUID id)
        {
            if (id == GUID.Empty)
            {
                return false;
            }

            // True only when a record exists and is flagged deleted; unknown ids give false.
            ProdProcInfo info = (ProdProcInfo)gcGet(id);
            if (info == null)
            {
                return false;
            }

            if (info.deleted)
            {
                return true;
            }

            return false;
        }

        //-------------------------------------------------------------
        // Sorting

        public void Sort(int[] sortCol, bool[] isDescending)
        {
            // This overload leaves ProdProcInfo.sc at whatever the other overload last set.
            ProdProcInfo.sortCol = sortCol;
            ProdProcInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            ProdProcInfo.sc = sc;
            ProdProcInfo.sortCol = sortCol;
            ProdProcInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        #region INTERFACE IObjList

        public int GetCellAttrib(int row, int col)
        {
            int attrib = 0;
            if (col >= cols.Count)
            {
                attrib = GetCusCellAttrib(row, col);
            }

            // Custom columns contribute their own attribute bits, which are ORed with 8 for a
            // deleted row or otherwise 2 for an inactive one; e.g. an inactive row in a fixed
            // column gives 2.
            return attrib | (visibleList[row].deleted ? 8 : (visibleList[row].inactive ? 2 : 0));
        }

        #endregion

        public ProdProcList()
        {
            // Each instance adds its own handler to the company-open event.
            EngineEvents.OnCompanyOpen += new EngineStateChangeEvent(LoadProdProc);
        }

        #region CLASS HCSLIST

        public int GetCount()
        {
            return list.Count;
        }

        #endregion

        public void LoadProdProc()
        {
            // Each GetFromReader call returns the next non-deleted entry. The entry is appended to
            // its process, which is fetched through gcGet, so CacheList must already have run.
            // Entries whose process cannot be found are dropped, and entries are appended to
            // whatever each process already holds.
            DbDataReader dr = DataBase.Reader("select deleted, id, procId, item, qty, godown, entOrder from tblProdProcEntry with(nolock) where deleted=0 order by entOrder");
            ProdProcEntryInfo info;
            while ((info = OLManager.ProdProcEntrys.GetFromReader(dr, false)) != null)
            {
                ProdProcInfo d = (ProdProcInfo)gcGet(info.procId);
                if (d != null)
                {
                    d.entries.Add(info);
                }
            }
            dr.Close();
        }

        #region IObjList ExtraMethods

        public int CompareCustomColumns(GUID id1, GUID id2, int nCusCol, bool isDescending)
        {
            // Always 0, so custom columns never change the order.
            return 0;
        }

        private int GetCusCellAttrib(int row, int col)
        {
            return 0;
        }

        private object GetCusCellData(int row, int col)
        {
            return null;
        }

        public bool CanEdit(GUID id)
        {
            return true;
        }

        public bool CanDelete(GUID id, bool ShowError)
        {
            return true;
        }
        #endregion

        #region CLASS IOBJLIST


        public void Enable(SelectionCriteria sc)
        {
            // Only the "all" type is handled; any other type leaves visibleList unchanged.
            if (sc.type == scType.all)
            {
                EnableAll(sc.ShowInactive);
                return;
            }

        }
        #endregion

    }

}
