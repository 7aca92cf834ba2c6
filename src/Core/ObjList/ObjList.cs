/*
 * Maps rows of two database tables, tblSession and tblspType, to plain record classes and back by
 * formatting SQL text and reading DbDataReader columns by position. SessionList keeps no state:
 * each call builds SQL, runs it through DataBase and copies columns 0 to 7 into a SessionInfo.
 * spTypeList also keeps a cache: CacheList loads non-deleted rows into list and idlookup, and
 * EnableAll, Enable or EnableFilteredIndices then derive visibleList from it. The grid, search and
 * row-index members read only visibleList, so one of those enable calls must follow CacheList
 * before any rows show. Sorting goes through spTypeInfo.CompareTo, which reads static sort
 * settings that Sort writes just before calling List.Sort.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Data.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using Gartevex.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    #region SessionList

    public class SessionList
    {
        /// <summary>
        /// {0} is the session id. The column order here is the order every reader method below
        /// relies on when it reads rs[0] to rs[7].
        /// </summary>
        public const string getItemSQL = "select id, deleted, sStart, sEnd, usr, details, compname, isReadonly from tblSession where id='{0}'";
        /// <summary>
        /// {0} is the id, used only in the where clause; {1} to {7} follow the column order.
        /// Callers pass bits as 1 or 0 and dates already formatted as text.
        /// </summary>
        private const string updateSQL = "update tblSession set deleted={1}, sStart='{2}', sEnd='{3}', usr='{4}', details='{5}', compname='{6}', isReadonly={7} where id='{0}'";
        private const string addSQL = "insert into tblSession (id, deleted, sStart, sEnd, usr, details, compname, isReadonly) values ('{0}', {1}, '{2}', '{3}', '{4}', '{5}', '{6}', {7})";
        /// <summary>
        /// with(nolock) is the SQL Server table hint that reads without taking shared locks, so
        /// uncommitted rows can appear. The DefLockOpt variant is the same select without the hint.
        /// </summary>
        public const string readListSQL = "select id, deleted, sStart, sEnd, usr, details, compname, isReadonly from tblSession with(nolock)";
        public const string readListSQLDefLockOpt = "select id, deleted, sStart, sEnd, usr, details, compname, isReadonly from tblSession";

        /// <summary>
        /// Reads forward until a row passes the deleted filter. Deleted rows skipped on the way are
        /// consumed, so a later call continues after the returned row. Returns null when the reader
        /// runs out. The reader is not closed here; the caller owns it.
        /// </summary>
        public SessionInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
                SessionInfo info = new SessionInfo();
                info.SetDefaults();
                // Each direct cast relies on the column being non-null; a DBNull would throw
                // InvalidCastException. Create declares every column NOT NULL.
                info.id = (Guid)rs[0];
                info.deleted = (bool)rs[1];
                info.sStart = (DateTime)rs[2];
                info.sEnd = (DateTime)rs[3];
                info.usr = (Guid)rs[4];
                info.details = (string)rs[5];
                info.compname = (string)rs[6];
                info.isReadonly = (bool)rs[7];
                if (includeDeleted || !info.deleted)
                {
                    return info;
                }
            }
            return null;
        }


        /// <summary>
        /// Fills the caller's instance instead of allocating one. On false, info is unchanged if no
        /// row was left, or holds the last deleted row read when every remaining row was filtered
        /// out.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, SessionInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                info.SetDefaults();
                info.id = (Guid)rs[0];
                info.deleted = (bool)rs[1];
                info.sStart = (DateTime)rs[2];
                info.sEnd = (DateTime)rs[3];
                info.usr = (Guid)rs[4];
                info.details = (string)rs[5];
                info.compname = (string)rs[6];
                info.isReadonly = (bool)rs[7];
                if (includeDeleted || !info.deleted)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// No deleted filter: returns the next row as is, or null when none is left.
        /// </summary>
        public SessionInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                SessionInfo info = new SessionInfo();
                info.SetDefaults();
                info.id = (Guid)rs[0];
                info.deleted = (bool)rs[1];
                info.sStart = (DateTime)rs[2];
                info.sEnd = (DateTime)rs[3];
                info.usr = (Guid)rs[4];
                info.details = (string)rs[5];
                info.compname = (string)rs[6];
                info.isReadonly = (bool)rs[7];
                return info;
            }
            return null;
        }


        /// <summary>
        /// Returns null when no row has the id. Only the first row is read, and the reader is
        /// closed before returning. The Guid is formatted into the quoted literal in its default
        /// hyphenated form.
        /// </summary>
        public SessionInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;
            SessionInfo rec = null;

            rs = DataBase.Reader(String.Format(getItemSQL, id));
            if (rs.Read())
            {
                rec = new SessionInfo();
                rec.id = (Guid)rs[0];
                rec.deleted = (bool)rs[1];
                rec.sStart = (DateTime)rs[2];
                rec.sEnd = (DateTime)rs[3];
                rec.usr = (Guid)rs[4];
                rec.details = (string)rs[5];
                rec.compname = (string)rs[6];
                rec.isReadonly = (bool)rs[7];
            }
            rs.Close();

            return rec;
        }

        public Guid GetIdFromDatabase(string name)
        {
            // Quotes in name are doubled so the value stays inside the SQL string literal, and
            // deleted rows are excluded.
            return DataBase.IdQuery("select id from tblSession where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        public void UpdateDatabaseRecord(SessionInfo info)
        {
            // Bools become 1 or 0 for the bit columns, and dates use the yyyyMMdd HH:mm:ss.fff
            // pattern with three millisecond digits. details and compname must not be null because
            // Replace is called on them; SetDefaults gives them empty strings.
            DataBase.NonQuery(String.Format(updateSQL, info.id, ((info.deleted) ? (1) : (0)), info.sStart.ToString("yyyyMMdd HH:mm:ss.fff"), info.sEnd.ToString("yyyyMMdd HH:mm:ss.fff"), info.usr, info.details.Replace("'", "''"), info.compname.Replace("'", "''"), ((info.isReadonly) ? (1) : (0))));
        }


        public void Create()
        {
            // Every column is NOT NULL, which the direct casts in the reader methods depend on.
            DataBase.NonQuery("create table tblSession (id uniqueidentifier NOT NULL, deleted bit NOT NULL, sStart datetime NOT NULL, sEnd datetime NOT NULL, usr uniqueidentifier NOT NULL, details ntext NOT NULL, compname nvarchar(120) NOT NULL, isReadonly bit NOT NULL)");
        }


        public void Delete(object obj)
        {
            // obj must be a SessionInfo. Any other type makes info null, and the next line throws
            // NullReferenceException.
            SessionInfo info = obj as SessionInfo;
            // Soft delete: the row stays and only the flag changes. The whole record is rewritten,
            // so any other edits pending in info are saved too.
            info.deleted = true;
            UpdateDatabaseRecord(info);
        }

        public void Set(object obj)
        {
            SessionInfo info = obj as SessionInfo;
            UpdateDatabaseRecord(info);
        }

        public void AddWithExsisingId(object obj)
        {
            SessionInfo item = obj as SessionInfo;
            // Inserts with whatever id the item already carries. AddNew is the variant that
            // assigns a fresh one.
            DataBase.NonQuery(String.Format(addSQL, item.id, ((item.deleted) ? (1) : (0)), item.sStart.ToString("yyyyMMdd HH:mm:ss.fff"), item.sEnd.ToString("yyyyMMdd HH:mm:ss.fff"), item.usr, item.details.Replace("'", "''"), item.compname.Replace("'", "''"), ((item.isReadonly) ? (1) : (0))));
        }

        public void AddNew(object obj)
        {
            SessionInfo item = obj as SessionInfo;
            // The new id is written back into the caller's object, so the caller can use it after
            // the insert.
            item.id = Guid.NewGuid();
            DataBase.NonQuery(String.Format(addSQL, item.id, ((item.deleted) ? (1) : (0)), item.sStart.ToString("yyyyMMdd HH:mm:ss.fff"), item.sEnd.ToString("yyyyMMdd HH:mm:ss.fff"), item.usr, item.details.Replace("'", "''"), item.compname.Replace("'", "''"), ((item.isReadonly) ? (1) : (0))));
        }


        public SessionInfo Get(Guid id)
        {
            // There is no cache, so every call queries the database.
            SessionInfo item = GetFromDatabase(id);
            return item;
        }


        /// <summary>
        /// condition is raw SQL appended after "deleted=0 and", so it must be a boolean expression
        /// over the table's columns. For example, usr='x' becomes where deleted=0 and usr='x'. Null
        /// or empty gives just deleted=0. No order by is added, so row order is whatever the
        /// database returns.
        /// </summary>
        public List<SessionInfo> GetList(string condition)
        {
            DbDataReader rs;
            SessionInfo rec;
            List<SessionInfo> list = new List<SessionInfo>();
            string cond;

            if (condition == null || condition == "")
            {
                cond = "deleted=0";
            }
            else
            {
                cond = "deleted=0 and " + condition;
            }

            rs = DataBase.Reader("select id, deleted, sStart, sEnd, usr, details, compname, isReadonly from tblSession with(nolock) where " + cond);
            while (rs.Read())
            {
                rec = new SessionInfo();
                rec.id = (Guid)rs[0];
                rec.deleted = (bool)rs[1];
                rec.sStart = (DateTime)rs[2];
                rec.sEnd = (DateTime)rs[3];
                rec.usr = (Guid)rs[4];
                rec.details = (string)rs[5];
                rec.compname = (string)rs[6];
                rec.isReadonly = (bool)rs[7];
                list.Add(rec);
            }
            rs.Close();

            return list;
        }


        /// <summary>
        /// Like the one-argument GetList, but sortorder goes after order by. For example, an empty
        /// condition with sortorder "sStart desc" yields where deleted=0 order by sStart desc.
        /// </summary>
        public List<SessionInfo> GetList(string condition, string sortorder)
        {
            DbDataReader rs;
            SessionInfo rec;
            List<SessionInfo> list = new List<SessionInfo>();
            string cond;

            if (string.IsNullOrEmpty(condition))
            {
                cond = "deleted=0";
            }
            else
            {
                cond = "deleted=0 and " + condition;
            }

            if (!string.IsNullOrEmpty(sortorder))
            {
                cond = cond + " order by " + sortorder;
            }

            rs = DataBase.Reader("select id, deleted, sStart, sEnd, usr, details, compname, isReadonly from tblSession with(nolock) where " + cond);
            while (rs.Read())
            {
                rec = new SessionInfo();
                rec.id = (Guid)rs[0];
                rec.deleted = (bool)rs[1];
                rec.sStart = (DateTime)rs[2];
                rec.sEnd = (DateTime)rs[3];
                rec.usr = (Guid)rs[4];
                rec.details = (string)rs[5];
                rec.compname = (string)rs[6];
                rec.isReadonly = (bool)rs[7];
                list.Add(rec);
            }
            rs.Close();

            return list;
        }


    }

    /// <summary>
    /// Public fields mirror the tblSession columns one for one.
    /// </summary>
    public class SessionInfo
    {
        public Guid id;
        public bool deleted;
        public DateTime sStart;
        public DateTime sEnd;
        public Guid usr;
        public string details;
        public string compname;
        public bool isReadonly;

        public void SetDefaults()
        {
            this.id = Guid.Empty;
            this.deleted = false;
            // DateTime.Now is local time, and both ends start at the same instant.
            this.sStart = DateTime.Now;
            this.sEnd = DateTime.Now;
            this.usr = Guid.Empty;
            this.details = "";
            this.compname = "";
            this.isReadonly = false;
        }


        /// <summary>
        /// Copies every field. Guid, DateTime and bool are value types and strings are immutable,
        /// so editing the copy never changes the source.
        /// </summary>
        public SessionInfo GetCopy()
        {
            SessionInfo info = new SessionInfo();
            info.SetDefaults();
            info.id = this.id;
            info.deleted = this.deleted;
            info.sStart = this.sStart;
            info.sEnd = this.sEnd;
            info.usr = this.usr;
            info.details = this.details;
            info.compname = this.compname;
            info.isReadonly = this.isReadonly;
            return info;
        }

    }

    #endregion SessionList


    #region spType

    /// <summary>
    /// Besides CRUD, this keeps tblspType in memory for grids and combo searches. Row numbers
    /// passed to the indexer, GetCellData, GetId(int) and GetCellAttrib refer to positions in
    /// visibleList.
    /// </summary>
    public class spTypeList : IObjList, IGridData
    {
        /// <summary>
        /// Columns start with name, so here {0} is the name and {1} the id. In updateSQL the id is
        /// {1} and sits in the where clause.
        /// </summary>
        public const string getItemSQL = "select name, id, deleted, inactive, descr, createdon, isPurc, nonGst from tblspType where id='{0}'";
        private const string updateSQL = "update tblspType set name='{0}', deleted={2}, inactive={3}, descr='{4}', createdon='{5}', isPurc={6}, nonGst={7} where id='{1}'";
        private const string addSQL = "insert into tblspType (name, id, deleted, inactive, descr, createdon, isPurc, nonGst) values ('{0}', '{1}', {2}, {3}, '{4}', '{5}', {6}, {7})";
        public const string readListSQL = "select name, id, deleted, inactive, descr, createdon, isPurc, nonGst from tblspType with(nolock)";
        public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, descr, createdon, isPurc, nonGst from tblspType";

        List<spTypeInfo> list; // inactive types are also included in the list
        /// <summary>
        /// A filtered view over list that holds the same object references. It is rebuilt by
        /// EnableAll, Enable and EnableFilteredIndices.
        /// </summary>
        List<spTypeInfo> visibleList;
        /// <summary>
        /// Maps id to the same objects held in list, so an edit made through either one is seen by
        /// both.
        /// </summary>
        Dictionary<Guid, spTypeInfo> idlookup;
        List<LccDef> lcc;

        /// <summary>
        /// Column positions 0, 1 and 2 here must match the cases in GetDefCellData and
        /// spTypeInfo.CompareColumns. The third column is a checkbox bound to nonGst.
        /// </summary>
        public static List<GridColumn> cols = new List<GridColumn> {
new GridColumn() {Title = "ct_name", type = ColumnType.CT_STRING, Width = 140, StringLength = 60},
new GridColumn() {Title = "ct_descr", type = ColumnType.CT_STRING, Width = 140, StringLength = 120},
new GridColumn() {Title = "ct_comments", type = ColumnType.CT_CHECKBOX, Width = 140, truetext = "t_space", falsetext = "ct_gst"},
        };

        /// <summary>
        /// Static, so it is shared by every spTypeList. It stays null until SetLlc runs, and
        /// GetColumns then falls back to cols.
        /// </summary>
        private static List<GridColumn> AllCols;

        /// <summary>
        /// Field entries follow the same column order as the SQL constants.
        /// </summary>
        public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo> {
new ObjFldInfo("name", "ct_name", 60, ObjFldType.str, "", false),
new ObjFldInfo("id", "", 0, ObjFldType.id, "", false),
new ObjFldInfo("deleted", "", 0, ObjFldType.flag, "", false),
new ObjFldInfo("inactive", "", 0, ObjFldType.flag, "", false),
new ObjFldInfo("descr", "ct_descr", 120, ObjFldType.str, "", false),
new ObjFldInfo("createdon", "", 0, ObjFldType.datetime, "", false),
new ObjFldInfo("isPurc", "", 0, ObjFldType.flag, "", false),
new ObjFldInfo("nonGst", "ct_comments", 0, ObjFldType.flag, "", false),
        };
        #region custom variables

        /// <summary>
        /// Fixed ids given to the two rows CreateDefault inserts; GetDefaultId and the
        /// GetDefault*Type methods look them up.
        /// </summary>
        public static Guid defaultSaleType = new Guid("BF40E5F4-F744-4961-A8FA-BAC828F1DE95");
        public static Guid defaultPurcType = new Guid("6d3914d1-c985-4c80-92bf-419cab1eb247");
        /// <summary>
        /// Set by GetSPTypeIds on each company open. They stay Guid.Empty until then, or if no
        /// cached type has the matching name.
        /// </summary>
        public static Guid spIdGstSale;
        public static Guid spIdGstPurc;

        #endregion custom variables
        #region IGridData


        public List<spTypeInfo> gcGetList()
        {
            // Returns the internal list itself, including inactive rows and not the visible view,
            // so changes by the caller alter the cache.
            return list;
        }

        public int GetListCount()
        {
            // Counts list, not visibleList; GetVisibleCount gives the filtered count.
            return list.Count;
        }

        public object GetFromListAt(int index)
        {
            return list[index];
        }

        public spTypeInfo this[int index]
        {
            get
            {
                return visibleList[index];
            }
        }

        public void SetLlc(List<LccDef> lcc)
        {
            this.lcc = lcc;
            // Rebuilds the shared static AllCols from the base cols plus lcc, so every instance's
            // GetColumns changes.
            AllCols = GridColumn.GetAllCols(cols, lcc);
        }

        public List<GridColumn> GetColumns()
        {
            if (AllCols == null)
                return cols;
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
            // Columns 0, 1 and 2 map to name, descr and nonGst; any other column gives an empty
            // string.
            switch (col)
            {
                case 0:
                    return visibleList[row].name;
                case 1:
                    return visibleList[row].descr;
                case 2:
                    return visibleList[row].nonGst;
            }
            return "";
        }

        public object GetCellData(int row, int col)
        {
            // Columns past the base cols come only from the custom source. Within range a custom
            // value wins, and the default is used when it is null. GetCusCellData returns null, so
            // the default data is what shows.
            if(col >= cols.Count)
                return GetCusCellData(row, col);
            object ret = GetCusCellData(row, col);
            if(ret == null)
                ret = GetDefCellData(row, col);
            return ret;
        }

        #endregion IGridData

        /// <summary>
        /// Same reader pattern as SessionList, but with tblspType's column order: name first, then
        /// id.
        /// </summary>
        public spTypeInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
                spTypeInfo info = new spTypeInfo();
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.createdon = (DateTime)rs[5];
                info.isPurc = (bool)rs[6];
                info.nonGst = (bool)rs[7];
                if (includeDeleted || !info.deleted)
                {
                    return info;
                }
            }
            return null;
        }


        public bool GetFromReader(DbDataReader rs, spTypeInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.createdon = (DateTime)rs[5];
                info.isPurc = (bool)rs[6];
                info.nonGst = (bool)rs[7];
                if (includeDeleted || !info.deleted)
                {
                    return true;
                }
            }
            return false;
        }


        public spTypeInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                spTypeInfo info = new spTypeInfo();
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.createdon = (DateTime)rs[5];
                info.isPurc = (bool)rs[6];
                info.nonGst = (bool)rs[7];
                return info;
            }
            return null;
        }


        /// <summary>
        /// Returns the row even if it is deleted; gcGet decides what to cache.
        /// </summary>
        public spTypeInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;
            spTypeInfo rec = null;

            rs = DataBase.Reader(String.Format(getItemSQL, id));
            if (rs.Read())
            {
                rec = new spTypeInfo();
                rec.name = (string)rs[0];
                rec.id = (Guid)rs[1];
                rec.deleted = (bool)rs[2];
                rec.inactive = (bool)rs[3];
                rec.descr = (string)rs[4];
                rec.createdon = (DateTime)rs[5];
                rec.isPurc = (bool)rs[6];
                rec.nonGst = (bool)rs[7];
            }
            rs.Close();

            return rec;
        }

        public Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tblspType where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        public void UpdateDatabaseRecord(spTypeInfo info)
        {
            DataBase.NonQuery(String.Format(updateSQL, info.name.Replace("'", "''"), info.id, ((info.deleted) ? (1) : (0)), ((info.inactive) ? (1) : (0)), info.descr.Replace("'", "''"), info.createdon.ToString("yyyyMMdd HH:mm:ss.fff"), ((info.isPurc) ? (1) : (0)), ((info.nonGst) ? (1) : (0))));
        }


        public void Create()
        {
            DataBase.NonQuery("create table tblspType (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, descr nvarchar(120) NOT NULL, createdon datetime NOT NULL, isPurc bit NOT NULL, nonGst bit NOT NULL)");
        }

        /// <summary>
        /// Linear search over visibleList that returns the row index in the current view, or -1. id
        /// must be a boxed Guid, or the cast throws InvalidCastException.
        /// </summary>
        public int Find(object id)
        {
            Guid u = (Guid)id;
            for (int i = 0; i < visibleList.Count; ++i)
            {
                if (visibleList[i].id == u)
                    return i;
            }
            return -1;
        }

        public object GetKey(int index)
        {
            return visibleList[index].id;
        }

        // inactive types are also included because the purpose of this method is to find the name for existing ids and not for new addition
        public void CacheList()
        {
            // Replaces all three collections, so any earlier filter is dropped. visibleList stays
            // empty until EnableAll or Enable rebuilds it.
            list = new List<spTypeInfo>();
            visibleList = new List<spTypeInfo>();
            idlookup = new Dictionary<Guid, spTypeInfo>();
            DbDataReader rs;
            spTypeInfo rec;

            // Ordering by inactive puts active rows (bit 0) first, then inactive ones, each group
            // by name. list keeps that order, and EnableAll copies it.
            rs = DataBase.Reader("select name, id, deleted, inactive, descr, createdon, isPurc, nonGst from tblspType with(nolock) order by inactive, name");
            while (rs.Read())
            {
                rec = new spTypeInfo();
                rec.name = (string)rs[0];
                rec.id = (Guid)rs[1];
                rec.deleted = (bool)rs[2];
                rec.inactive = (bool)rs[3];
                rec.descr = (string)rs[4];
                rec.createdon = (DateTime)rs[5];
                rec.isPurc = (bool)rs[6];
                rec.nonGst = (bool)rs[7];
                // Deleted rows are skipped, so a fresh load never puts a deleted record in list or
                // idlookup.
                if (!rec.deleted)
                {
                    list.Add(rec);
                    idlookup[rec.id] = rec;
                }
            }
            rs.Close();
        }

        /// <summary>
        /// Touches list and idlookup but not visibleList, so a new entry appears in the grid only
        /// after the next enable call.
        /// </summary>
        private void AddToBuffers(spTypeInfo info)
        {
            list.Add(info);
            idlookup[info.id] = info;
        }

        public object gcGet(Guid id)
        {
            // Cache hit first. On a miss the database is read, and only a non-deleted row is
            // cached. A deleted row is still returned but never cached, so every later lookup of
            // that id queries again. Returns null when no row exists.
            if (idlookup.ContainsKey(id))
                return idlookup[id];
            spTypeInfo info = GetFromDatabase(id);
            if (info != null && !info.deleted)
                AddToBuffers(info);
            return info;
        }

        /// <summary>
        /// Always rereads the database, then replaces the object at its list position or appends
        /// it. Unlike gcGet, it caches even a deleted row. visibleList still refers to the old
        /// object until the next enable call.
        /// </summary>
        public object gcGetDeep(Guid id)
        {
            spTypeInfo info = GetFromDatabase(id);
            if (info != null)
            {
                int index = FindIndex(info.id);
                if(index == -1)
                    list.Add(info);
                else
                    list[index] = info;
                idlookup[info.id] = info;
            }
            return info;
        }

        /// <summary>
        /// Searches list, the full cache, whereas Find searches only the visible view.
        /// </summary>
        private int FindIndex(Guid id)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                if(list[i].id == id)
                    return i;
            }
            return -1;
        }

        public void gcSet(object obj)
        {
            spTypeInfo info = obj as spTypeInfo;
            int index = FindIndex(info.id);
            // An id not in the cache returns silently and nothing is written to the database.
            if (index == -1)
                return;
            // The cache entries are replaced before the database write, so the passed object
            // becomes the cached one.
            idlookup[info.id] = info;
            list[index] = info;
            UpdateDatabaseRecord(info);
        }

        public void gcDel(object obj)
        {
            spTypeInfo info = obj as spTypeInfo;
            int index = FindIndex(info.id);
            // Records missing from the cache are ignored, with no database write.
            if (index == -1)
                return;
            if (idlookup.ContainsKey(info.id))
                idlookup.Remove(info.id);
            list.RemoveAt(index);
            // Soft delete: the row stays with deleted=1 and leaves only the cache.
            info.deleted = true;
            UpdateDatabaseRecord(info);
        }

        public void gcActiveInactive(bool inactive, object obj)
        {
            spTypeInfo info = obj as spTypeInfo;
            // No collection is updated. If obj is the cached instance, the cache sees the new flag
            // through that shared reference.
            info.inactive = inactive;
            UpdateDatabaseRecord(info);
        }

        public void gcAdd(object obj)
        {
            spTypeInfo info = obj as spTypeInfo;
            // The fresh id is set on the caller's object before it is cached, and the cache is
            // updated before the insert runs.
            info.id = Guid.NewGuid();
            AddToBuffers(info);
            DataBase.NonQuery(string.Format(addSQL, info.name.Replace("'", "''"), info.id, ((info.deleted) ? (1) : (0)), ((info.inactive) ? (1) : (0)), info.descr.Replace("'", "''"), info.createdon.ToString("yyyyMMdd HH:mm:ss.fff"), ((info.isPurc) ? (1) : (0)), ((info.nonGst) ? (1) : (0))));
        }

        public void gcAdd(object obj, Guid id)
        {
            spTypeInfo info = obj as spTypeInfo;
            // Keeps the supplied id instead of generating one; CreateDefault uses this for the
            // fixed default ids.
            info.id = id;
            AddToBuffers(info);
            DataBase.NonQuery(String.Format(addSQL, info.name.Replace("'", "''"), info.id, ((info.deleted) ? (1) : (0)), ((info.inactive) ? (1) : (0)), info.descr.Replace("'", "''"), info.createdon.ToString("yyyyMMdd HH:mm:ss.fff"), ((info.isPurc) ? (1) : (0)), ((info.nonGst) ? (1) : (0))));
        }

        public void gcAddToDB(object obj)
        {
            spTypeInfo info = obj as spTypeInfo;
            // Inserts with the id already on the object and leaves the cache untouched.
            DataBase.NonQuery(String.Format(addSQL, info.name.Replace("'", "''"), info.id, ((info.deleted) ? (1) : (0)), ((info.inactive) ? (1) : (0)), info.descr.Replace("'", "''"), info.createdon.ToString("yyyyMMdd HH:mm:ss.fff"), ((info.isPurc) ? (1) : (0)), ((info.nonGst) ? (1) : (0))));
        }

        /// <summary>
        /// indices are positions in the current visibleList, so repeated calls narrow further. For
        /// example, a view of [A, B, C, D] with indices [3, 1] becomes [D, B]. An index out of
        /// range throws.
        /// </summary>
        public void EnableFilteredIndices(List<int> indices)
        {
            int i;
            List<spTypeInfo> flist = new List<spTypeInfo>();
            for (i = 0; i < indices.Count; i++)
                flist.Add(visibleList[indices[i]]);
            visibleList = flist;
        }

        public void EnableAll(bool showInactive)
        {
            // With showInactive the view is a copy of list; otherwise inactive rows are dropped.
            // Either way the list order, active first then by name, is kept.
            visibleList = new List<spTypeInfo>();
            if (showInactive)
                visibleList.AddRange(list);
            else
            {
                for (int i = 0; i < list.Count; ++i)
                {
                    if (!list[i].inactive)
                        visibleList.Add(list[i]);
                }
            }
        }

        #region IObjList

        public Type objType
        {
            get { return typeof(spTypeInfo); }
        }

        public string ObjName
        {
            get
            {
                return "spType";
            }
        }

        public System.Collections.IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id)
        {
            List<spTypeInfo> flist = new List<spTypeInfo>();
            // First tries an exact, case-insensitive name over the whole list, hidden inactive
            // rows included. When that id is also visible, the whole view comes back with id set.
            // Otherwise id is reset to Guid.Empty and a name search follows.
            id = GetId(strFind);
            if (id != Guid.Empty)
            {
                if (Find(id) != -1)
                    return visibleList;
                else
                    id = Guid.Empty; // return matching id as Guid.Empty then
            }

            if (sc == null)
                sc = new ComboSearchCondition(strFind);

            // An empty search returns the view itself. Otherwise matches are collected into a new
            // list in view order.
            if (sc.IsEmpty)
                return visibleList;

            foreach (spTypeInfo info in visibleList)
            {
                if (sc.IsMatch(info.name))
                {
                    flist.Add(info);
                }
            }
            return flist;
        }

        public List<ObjFldInfo> FieldsInfo
        {
            get { return fldInfo; }
        }

        #endregion IObjList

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
            // Counts only within visibleList, so after EnableAll(false) inactive is always 0.
            count = visibleList.Count;
            inactive = 0;
            foreach (spTypeInfo info in visibleList)
            {
                if (info.inactive)
                    ++inactive;
            }
        }

        public Guid GetId(int row)
        {
            return visibleList[row].id;
        }

        public int GetIntId(int row)
        {
            // These records carry only Guid ids, so there is no integer id to return.
            return -1;
        }

        public Guid GetId(string name)
        {
            // Case-insensitive compare through ToUpper over list, hidden inactive rows included,
            // and the first match wins. A null name throws.
            for (int i = 0; i < list.Count; ++i)
            {
                if (list[i].name.ToUpper() == name.ToUpper())
                    return list[i].id;
            }
            return Guid.Empty;
        }

        public string GetName(Guid id)
        {
            // Guid.Empty gives "" and an unknown id gives "<<ERROR>>". A deleted type still yields
            // its name because gcGet returns deleted rows from the database.
            if (id == Guid.Empty)
                return "";
            spTypeInfo info = (spTypeInfo)gcGet(id);
            if (info == null)
                return "<<ERROR>>";
            return info.name;
        }

        public bool IsDeleted(Guid id)
        {
            if (id == Guid.Empty)
                return false;
            // Relies on gcGet fetching uncached ids from the database, since deleted rows are
            // never kept in the cache.
            spTypeInfo info = (spTypeInfo)gcGet(id);
            if (info == null)
                return false;
            if (info.deleted)
                return true;
            return false;
        }

        public void Sort(int[] sortCol, bool[] isDescending)
        {
            // The sort settings are static on spTypeInfo, so they must be set before List.Sort
            // calls CompareTo. The sc field keeps whatever the other overload last stored.
            spTypeInfo.sortCol = sortCol;
            spTypeInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            spTypeInfo.sc = sc;
            spTypeInfo.sortCol = sortCol;
            spTypeInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        public int GetCellAttrib(int row, int col)
        {
            int attr = 0;
            if (col >= cols.Count)
            {
                attr = GetCusCellAttrib(row, col);
            }

            // Bit 8 marks deleted and bit 2 inactive, and deleted wins. The result is OR'ed with
            // the custom attribute for columns past the base ones, which is 0 here. For example,
            // an inactive row in column 0 gives 2.
            return attr | ((visibleList[row].deleted) ? 8 :
                (visibleList[row].inactive) ? 2 : 0);
        }

        public static void GetSPTypeIds()
        {
            // Reads the cached list of OLManager.spTypes, so that list must already be loaded; a
            // missing name yields Guid.Empty.
            spIdGstSale = OLManager.spTypes.GetId("GST Sale");
            spIdGstPurc = OLManager.spTypes.GetId("GST Purchase");
        }

        public static void Initialize()
        {
            // Each call adds another handler, so calling it twice would refresh the ids twice on
            // every company open.
            GARTEVEX.Core.Common.EngineEvents.OnCompanyOpen += new GARTEVEX.Core.Common.EngineStateChangeEvent(CompanyOpened);
        }

        private static void CompanyOpened()
        {
            GetSPTypeIds();
        }
        #region custom functions

        public static Guid GetDefaultId(bool isPurc)
        {
            if (isPurc)
                return defaultPurcType;
            else
                return defaultSaleType;
        }

        #endregion custom functions
        #region Lcc collumns gripping

        public List<spTypeInfo> VisibleList
        {
            get
            {
                return visibleList;
            }
        }

        public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending)
        {
            // Always 0, so a custom column never reorders rows and the next sort column decides.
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
        #endregion Lcc collumns gripping
        #region Company specific methods

        public spTypeInfo GetDefaultSaleType()
        {
            // Goes through gcGet, so it returns null if the fixed-id row does not exist.
            return (spTypeInfo)gcGet(defaultSaleType);
        }

        public spTypeInfo GetDefaultPurcType()
        {
            return (spTypeInfo)gcGet(defaultPurcType);
        }

        public bool CanDelete(Guid id, bool ShowError)
        {
            // Always false for every id.
            return false;
        }

        public bool CanEdit(Guid id)
        {
            spTypeInfo spType = (spTypeInfo)gcGet(id);
            // GSTData decides which types are internal. Those are refused with a message that gets
            // a label and the type's name as arguments.
            if (Gartevex.Core.Common.GSTData.IsInternalSPType(spType))
            {
                Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_no_edit_internal", new object[] { "sale / purchase type", spType.name });
                return false;
            }
            return true;
        }

        internal bool isNonGst(Guid id)
        {
            spTypeInfo info = (spTypeInfo)gcGet(id);
            // An unknown id is treated as non-GST.
            return (info == null || info.nonGst == true);
        }
        #endregion Company specific methods
        #region Selection Specific methods

        public void Enable(SelectionCriteria sc)
        {
            // scType.all defers to EnableAll. Of the other types, only spType and spTypeGstNonGst
            // are handled, and any other type leaves the current view as it is.
            if (sc.type == scType.all)
            {
                EnableAll(sc.ShowInactive);
                return;
            }
            switch (sc.type)
            {
                case scType.spType:
                    visibleList = new List<spTypeInfo>();
                    for (int i = 0; i < list.Count; ++i)
                    {
                        // Filters only on isPurc, so inactive types of the matching side are
                        // included too.
                        if (list[i].isPurc == sc.isPurc)
                        {
                            visibleList.Add(list[i]);
                        }
                    }
                    break;
                case scType.spTypeGstNonGst:
                    visibleList = new List<spTypeInfo>();
                    for (int i = 0; i < list.Count; ++i)
                    {
                        // Keeps types whose nonGst flag is the opposite of IsIndiaGST. For
                        // example, with IsIndiaGST true only types with nonGst false remain, and
                        // they are then also filtered by isPurc.
                        if ((list[i].nonGst && !CompSettingManager.settings.IsIndiaGST)
                            || (!list[i].nonGst && CompSettingManager.settings.IsIndiaGST))
                        {
                            if (list[i].isPurc == sc.isPurc)
                            {
                                visibleList.Add(list[i]);
                            }
                        }
                    }
                    break;
            }
        }

        public void CreateDefault()
        {
            // Adds the two fixed-id defaults, sale first and then purchase with isPurc set, both
            // flagged nonGst. SetDefaults resets the fields between the two inserts.
            spTypeInfo info = new spTypeInfo();
            info.SetDefaults();
            info.name = "Default Sale";
            info.nonGst = true;
            OLManager.spTypes.gcAdd(info, defaultSaleType);

            info.SetDefaults();
            info.name = "Default Purchase";
            info.nonGst = true;
            info.isPurc = true;
            OLManager.spTypes.gcAdd(info, defaultPurcType);
        }

        public Guid GetIdFromName(string name, bool isPurc)
        {
            foreach (spTypeInfo info in list)
            {
                // Matches on name case-insensitively and on isPurc, so the same name can resolve
                // differently for a sale and a purchase.
                if (info.name.ToUpper() == name.ToUpper() && info.isPurc == isPurc)
                    return info.id;
            }
            return Guid.Empty;
        }

        internal bool IsPurc(Guid id)
        {
            // An unknown id counts as not a purchase type.
            spTypeInfo info = (spTypeInfo)gcGet(id);
            if (info != null && info.isPurc == true)
                return true;
            return false;
        }
        #endregion Selection Specific methods
    }

    /// <summary>
    /// Comparable only through the static settings below, which spTypeList.Sort writes before
    /// sorting.
    /// </summary>
    public class spTypeInfo : IComparable
    {
        public string name;
        public Guid id;
        public bool deleted;
        public bool inactive;
        public string descr;
        public DateTime createdon;
        public bool isPurc;
        public bool nonGst;

        #region CompareTo
        /// <summary>
        /// Column ids in priority order; the first -1 ends the list. Both arrays must hold
        /// GridColumn.nMaxCols entries or contain an earlier -1, because CompareTo indexes them up
        /// to that count.
        /// </summary>
        static public int[] sortCol;
        static public bool[] isDescending;
        static public ComboSearchCondition sc;

        /// <summary>
        /// A tie on one column falls through to the next. For example, sortCol {-2, 0, -1} puts
        /// active rows before inactive ones, since false sorts before true, then orders by name.
        /// </summary>
        public int CompareTo(object obj)
        {
            spTypeInfo rhs = obj as spTypeInfo;
            int diff = 0;
            int j;
            for (j = 0; diff == 0 && j < GridColumn.nMaxCols; j++)
            {
                if (sortCol[j] == -1)
                    break;

                diff = CompareColumns(rhs, sortCol[j], isDescending[j]);
            }
            return diff;
        }

        private int CompareColumns(spTypeInfo info, int colId, bool isDescending)
        {
            // Ids past the base columns go to the custom comparer with an offset; with 3 base
            // columns, id 4 becomes custom column 1.
            if (colId >= spTypeList.cols.Count)
            {
                return OLManager.spTypes.CompareCustomColumns(id, info.id, colId - spTypeList.cols.Count, isDescending);
            }
            // Descending is done by swapping the operands rather than negating the result. An id
            // neither switch handles, such as -1 or -3, gives 0.
            if (isDescending)
            {
                switch(colId)
                {
                    // -4 orders by search rank from sc, and gives 0 when there is no search text.
                    case -4:
                        if (sc == null || sc.IsEmpty)
                            return 0;
                        int rankThis = sc.GetRank(info.name);
                        return rankThis.CompareTo(sc.GetRank(this.name));
                    case -2: return info.inactive.CompareTo(this.inactive);
                    case 0: return info.name.CompareTo(this.name);
                    case 1: return info.descr.CompareTo(this.descr);
                    case 2: return info.nonGst.CompareTo(this.nonGst);
                }
            }
            switch(colId)
            {
                case -4:
                    if (sc == null || sc.IsEmpty)
                        return 0;
                    return sc.GetRank(this.name).CompareTo(sc.GetRank(info.name));
                case -2: return this.inactive.CompareTo(info.inactive);
                case 0: return this.name.CompareTo(info.name);
                case 1: return this.descr.CompareTo(info.descr);
                case 2: return this.nonGst.CompareTo(info.nonGst);
            }
            return 0;
        }
        #endregion CompareTo

        public override string ToString()
        {
            // Returns name, so anything that formats the object as text shows its name.
            return name;
        }

        public void SetDefaults()
        {
            this.name = "";
            this.id = Guid.Empty;
            this.deleted = false;
            this.inactive = false;
            this.descr = "";
            // createdon defaults to the current local time.
            this.createdon = DateTime.Now;
            this.isPurc = false;
            this.nonGst = false;
        }

        public spTypeInfo GetCopy()
        {
            // Copies every field into a new, independent instance; the static sort settings are
            // shared and not per-object.
            spTypeInfo info = new spTypeInfo();
            info.SetDefaults();
            info.name = this.name;
            info.id = this.id;
            info.deleted = this.deleted;
            info.inactive = this.inactive;
            info.descr = this.descr;
            info.createdon = this.createdon;
            info.isPurc = this.isPurc;
            info.nonGst = this.nonGst;
            return info;
        }
    }

    #endregion spType
}
