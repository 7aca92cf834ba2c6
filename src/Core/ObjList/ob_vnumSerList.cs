/*
 * Keeps an in-memory cache of voucher numbering series rows from table tblvnumSer and serves them
 * to a grid, to combo searches and to voucher number generation. CacheList loads every non-deleted
 * row into list and idlookup; Enable, EnableAll or EnableFilteredIndices then build visibleList,
 * which the grid, indexer, Find and Sort read. The gc* methods change cached objects and write the
 * row back with formatted SQL, while gcGet reads a single row from the database on a cache miss.
 * GetNext picks the series for a voucher, takes a counter keyed by series id and reset date, and
 * fills the series format through FormatVNum. Sorting passes its keys through static fields on
 * vnumSerInfo, so they are set before each sort.
 */
using System;
using System.Collections.Generic;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    public class vnumSerList : IObjList, IGridData
    {
	    /// <summary>
	    /// The column order here is the order every reader in this class relies on: index 0 is
	    /// name, 1 is id, and so on up to 10 for type.
	    /// </summary>
	    public const string getItemSQL = "select name, id, deleted, inactive, descr, resetType, fmt, isBuiltin, vouType, canBeBlank, type from tblvnumSer where id='{0}'";
	    /// <summary>
	    /// Placeholder {1} is the id in the where clause, so the arguments line up with addSQL's
	    /// order and callers pass one identical argument list to either statement.
	    /// </summary>
	    const string updateSQL = "update tblvnumSer set name='{0}', deleted={2}, inactive={3}, descr='{4}', resetType={5}, fmt='{6}', isBuiltin={7}, vouType={8}, canBeBlank={9}, type={10} where id='{1}'";
	    /// <summary>
	    /// Booleans are passed as 1 or 0 and text values arrive with single quotes already doubled
	    /// by the callers.
	    /// </summary>
	    const string addSQL = "insert into tblvnumSer (name, id, deleted, inactive, descr, resetType, fmt, isBuiltin, vouType, canBeBlank, type) values ('{0}', '{1}', {2}, {3}, '{4}', {5}, '{6}', {7}, {8}, {9}, {10})";
        /// <summary>
        /// Same columns and order as getItemSQL, so CacheList uses the same index mapping;
        /// CacheList appends its own order by clause.
        /// </summary>
        public const string readListSQL = "select name, id, deleted, inactive, descr, resetType, fmt, isBuiltin, vouType, canBeBlank, type from tblvnumSer with(nolock)";
        public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, descr, resetType, fmt, isBuiltin, vouType, canBeBlank, type from tblvnumSer";
        /// <summary>
        /// Used both as the length limit in IsValidGSTLength and as a vouType value in the built-in
        /// type rules.
        /// </summary>
        public const int MaxGSTVouNum = 16;

        /// <summary>
        /// Every non-deleted series loaded or added; the source that visibleList is rebuilt from.
        /// </summary>
        List<vnumSerInfo> list;
	    /// <summary>
	    /// The rows the grid shows, in grid order; empty after CacheList until an Enable method
	    /// fills it.
	    /// </summary>
	    List<vnumSerInfo> visibleList;
	    /// <summary>
	    /// Id to series map kept in step with list by AddToBuffers, gcSet, gcDel and gcGetDeep.
	    /// </summary>
	    Dictionary<Guid, vnumSerInfo> idlookup;
        List<LccDef> lcc;

        public List<vnumSerInfo> gcGetList()
	    {
            // Returns the live list, not a copy, so caller changes affect the cache.
            return list;
	    }

        public int GetListCount()
        {
            // Counts all cached series, unlike GetVisibleCount, which counts only the shown rows.
            return list.Count;
        }

        public object GetFromListAt(int index)
        {
            return list[index];
        }

        public vnumSerInfo this[int index]
        {
            // Indexes the visible rows, whereas GetFromListAt indexes the full list.
            get { return visibleList[index]; }
        }

        public void SetLlc(List<LccDef> lcc)
        {
            this.lcc = lcc;
            // AllCols is static, so the columns built here apply to every instance of this class.
            AllCols = GridColumn.GetAllCols(cols, lcc);
        }

        /// <summary>
        /// Position in this list is the column number used by GetDefCellData and CompareColumns;
        /// widths and string lengths match the table's nvarchar sizes.
        /// </summary>
        public static List<GridColumn> cols = new List<GridColumn> { 
             new GridColumn{Title="ct_name", type=ColumnType.CT_STRING, Width=140, StringLength=60},
		     new GridColumn{Title="ct_descr", type=ColumnType.CT_STRING, Width=140, StringLength=120},
		     new GridColumn{Title="ct_reset", type=ColumnType.CT_STRING, Width=140},
		     new GridColumn{Title="ct_vou_type", type=ColumnType.CT_STRING, Width=140},
		     new GridColumn{Title="ct_type", type=ColumnType.CT_STRING, Width=140},

        };
        static List<GridColumn> AllCols;

        public List<GridColumn> GetColumns()
        {
            // Until SetLlc runs, only the built-in columns are offered.
            if (AllCols == null) return cols;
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
            // Column numbers follow cols; the three enum columns are shown as names looked up from
            // the stored int.
            switch (col)
            {
                case 0:
                    return visibleList[row].name;
                case 1:
                    return visibleList[row].descr;
                case 2:
                    return ieVnumReset.GetName(visibleList[row].resetType);
                case 3:
                    return const_voutype.GetName(visibleList[row].vouType);
                case 4:
                    return ieVNumSetType.GetName(visibleList[row].type);
                default:
                    return "";
            }
        }

        public object GetCellData(int row, int col)
        {
            // Columns past the built-in ones come only from the custom handler.
            if (col >= cols.Count)
                return GetCusCellData(row, col);

            // Custom data wins when it is not null; for example column 2 of a manual series shows
            // "N/A" instead of the reset name.
            object val = GetCusCellData(row, col);
            if (val == null)
                val = GetDefCellData(row, col);
            return val;
        }

        public vnumSerInfo GetFromReader(System.Data.Common.DbDataReader rs, bool includeDeleted)
        {
            // Skips deleted rows unless includeDeleted is set, so the first acceptable row is
            // returned and the reader is left positioned after it; null when rows run out.
            while (rs.Read())
            {
                vnumSerInfo info = new vnumSerInfo();
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.resetType = (int)rs[5];
                info.fmt = (string)rs[6];
                info.isBuiltin = (bool)rs[7];
                info.vouType = (int)rs[8];
                info.canBeBlank = (bool)rs[9];
                info.type = (int)rs[10];
                if (includeDeleted == false && info.deleted == true)
                    continue;
                return info;
            }
            return null;
        }

        public bool GetFromReader(System.Data.Common.DbDataReader rs, vnumSerInfo info, bool includeDeleted)
        {
            // Fills the caller's object instead of allocating one; the object is overwritten even
            // for a skipped deleted row, so on a false return it holds the last row read.
            while (rs.Read())
            {
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.resetType = (int)rs[5];
                info.fmt = (string)rs[6];
                info.isBuiltin = (bool)rs[7];
                info.vouType = (int)rs[8];
                info.canBeBlank = (bool)rs[9];
                info.type = (int)rs[10];
                if (includeDeleted == false && info.deleted == true)
                    continue;
                return true;
            }
            return false;
        }

        public vnumSerInfo GetFromReader(System.Data.Common.DbDataReader rs)
        {
            // Returns the next row whatever its deleted flag; null when the reader is exhausted.
            while (rs.Read())
            {
                vnumSerInfo info = new vnumSerInfo();
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.resetType = (int)rs[5];
                info.fmt = (string)rs[6];
                info.isBuiltin = (bool)rs[7];
                info.vouType = (int)rs[8];
                info.canBeBlank = (bool)rs[9];
                info.type = (int)rs[10];
                return info;
            }
            return null;
        }

        public vnumSerInfo GetFromDatabase(Guid id)
        {
            vnumSerInfo info = null;
	        // Reads a single row by id whether or not it is deleted; the reader is closed before
	        // returning and null means no row.
	        var rs = DataBase.Reader(string.Format(vnumSerList.getItemSQL, id));
	        if (rs.Read())
	        {
		        info = new vnumSerInfo();
		        info.name = (string)rs[0];
		        info.id = (Guid)rs[1];
		        info.deleted = (bool)rs[2];
		        info.inactive = (bool)rs[3];
		        info.descr = (string)rs[4];
		        info.resetType = (int)rs[5];
		        info.fmt = (string)rs[6];
		        info.isBuiltin = (bool)rs[7];
		        info.vouType = (int)rs[8];
		        info.canBeBlank = (bool)rs[9];
		        info.type = (int)rs[10];
	        }
	        rs.Close();
	        return info;
        }

        public Guid GetIdFromDatabase(string name)
	    {
            // Matches only non-deleted rows; the name's single quotes are doubled before it is put
            // into the query.
            return DataBase.IdQuery("select id from tblvnumSer where name='" + name.Replace("'", "''") + "' and deleted=0");
	    }

        public void UpdateDatabaseRecord(vnumSerInfo info)
        {
            DataBase.NonQuery(string.Format(updateSQL,
                info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.resetType, info.fmt.Replace("'", "''"), info.isBuiltin ? 1 : 0, info.vouType, info.canBeBlank ? 1 : 0, info.type
            ));
        }

        public void Create()
        {
            // Text column sizes match the 60, 120 and 25 lengths declared in cols and fldInfo.
            DataBase.NonQuery("create table tblvnumSer (" +
                "name nvarchar(60) NOT NULL, " +
                "id uniqueidentifier NOT NULL, " +
                "deleted bit NOT NULL, " +
                "inactive bit NOT NULL, " +
                "descr nvarchar(120) NOT NULL, " +
                "resetType int NOT NULL, " +
                "fmt nvarchar(25) NOT NULL, " +
                "isBuiltin bit NOT NULL, " +
                "vouType int NOT NULL, " +
                "canBeBlank bit NOT NULL, " +
                "type int NOT NULL)");
        }

        public int Find(object id)
        {
	        // Throws if id is not a Guid; the returned index is a position in visibleList, or -1.
	        Guid sid = (Guid)id;
	        for (int i = 0; i < visibleList.Count; i++)
	        {
		        if (visibleList[i].id == sid)
		        {
			        return i;
		        }
	        }
	        return -1;
        }

        public object GetKey(int index)
        {
            return visibleList[index].id;
        }

        public void CacheList()
	    {
		    // Rebuilds all three buffers, so any earlier filtering is lost and visibleList stays
		    // empty until an Enable method runs.
		    list = new List<vnumSerInfo>();
		    visibleList = new List<vnumSerInfo>();
		    idlookup = new Dictionary<Guid, vnumSerInfo>();
		    // Rows come inactive ones last, each group ordered by name, which is the order
		    // EnableAll keeps.
		    var rs = DataBase.Reader(vnumSerList.readListSQL + " order by inactive, name");
		    while (rs.Read())
		    {
			    vnumSerInfo info = new vnumSerInfo();
			    info.name = (string)rs[0];
			    info.id = (Guid)rs[1];
			    info.deleted = (bool)rs[2];
			    info.inactive = (bool)rs[3];
			    info.descr = (string)rs[4];
			    info.resetType = (int)rs[5];
			    info.fmt = (string)rs[6];
			    info.isBuiltin = (bool)rs[7];
			    info.vouType = (int)rs[8];
			    info.canBeBlank = (bool)rs[9];
			    info.type = (int)rs[10];
			    // Deleted rows are left out of the cache, although gcGet can still return them on
			    // request.
			    if (info.deleted)
				    continue;
			    list.Add(info);
			    idlookup[info.id] = info;
		    }
		    rs.Close();
	    }

	    void AddToBuffers(vnumSerInfo info)
	    {
		    // Does not touch visibleList, so a new series appears in the grid only after it is
		    // enabled again.
		    list.Add(info);
		    idlookup[info.id] = info;
	    }

        public object gcGet(Guid id)
        {
		    // Cache hits skip the database; on a miss the row is read and cached only when it is
		    // not deleted, so lookups of deleted ids go to the database each time.
		    if (idlookup.ContainsKey(id))
			    return idlookup[id];
            vnumSerInfo info = GetFromDatabase(id);
		    if (info != null && info.deleted == false)
			    AddToBuffers(info);
		    return info;
        }

	    public object gcGetDeep(Guid id)
	    {
            // Always rereads the row, replacing the cached object in place or appending it,
            // whatever its deleted flag.
            vnumSerInfo info = GetFromDatabase(id);
		    if (info != null)
		    {
                int index = FindIndex(info.id);
			    if (index == -1)
				    list.Add(info);
			    else
				    list[index] = info;
			    idlookup[info.id] = info;
		    }
		    return info;
	    }

	    int FindIndex(Guid id)
	    {
		    // Searches the full list, unlike Find, which searches visibleList.
		    for (int i = 0; i < list.Count; i++)
		    {
			    if (list[i].id == id)
			    {
				    return i;
			    }
		    }
		    return -1;
	    }

	    public void gcSet(object obj)
	    {
		    vnumSerInfo info = obj as vnumSerInfo;
		    // An object whose id is not cached is ignored, so neither the cache nor the database
		    // changes.
		    int index = FindIndex(info.id);
		    if (index == -1)
			    return;
		    idlookup[info.id] = info;
		    list[index] = info;
		    UpdateDatabaseRecord(info);
	    }

	    public void gcDel(object obj)
	    {
		    // Removes the series from list and idlookup, then writes it back with deleted set;
		    // visibleList keeps the object until it is rebuilt.
		    vnumSerInfo info = obj as vnumSerInfo;
            int index = FindIndex(info.id);
		    if (index == -1)
			    return;
		    if (idlookup.ContainsKey(info.id))
			    idlookup.Remove(info.id);
		    list.RemoveAt(index);
		    info.deleted = true;
		    UpdateDatabaseRecord(info);
	    }

	    public void gcActiveInactive(bool inactive, object obj)
	    {
            // Changes the given object and the row; the cache sees the change only when it holds
            // this same object.
            vnumSerInfo info = obj as vnumSerInfo;
		    info.inactive = inactive;
		    UpdateDatabaseRecord(info);
	    }

	    public void gcAdd(object obj)
	    {
            vnumSerInfo info = obj as vnumSerInfo;
		    // A fresh id is assigned before caching, so the caller's object is cached and inserted
		    // under it.
		    info.id = Guid.NewGuid();
		    AddToBuffers(info);
            DataBase.NonQuery(string.Format(addSQL,
                info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.resetType, info.fmt.Replace("'", "''"), info.isBuiltin ? 1 : 0, info.vouType, info.canBeBlank ? 1 : 0, info.type
            ));
	    }

        public void gcAdd(object obj, Guid id)
        {
            vnumSerInfo info = obj as vnumSerInfo;
            // Uses the caller's id, which lets built-in series keep the ids that voucher
            // definitions already refer to.
            info.id = id;
            AddToBuffers(info);
            DataBase.NonQuery(string.Format(addSQL,
                info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.resetType, info.fmt.Replace("'", "''"), info.isBuiltin ? 1 : 0, info.vouType, info.canBeBlank ? 1 : 0, info.type
            ));
        }

        public void gcAddToDB(object obj)
        {
            vnumSerInfo info = obj as vnumSerInfo;
            // Inserts with the object's existing id and leaves the cache alone.
            DataBase.NonQuery(string.Format(addSQL,
                info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.resetType, info.fmt.Replace("'", "''"), info.isBuiltin ? 1 : 0, info.vouType, info.canBeBlank ? 1 : 0, info.type
            ));
        }

        public void EnableFilteredIndices(List<int> indices)
	    {
		    // Indices point into the current visibleList, so each call narrows the previous
		    // selection; for example indices {2, 0} keep the third and first rows in that order.
		    int i;
		    List<vnumSerInfo> tmp = new List<vnumSerInfo>();
		    for (i = 0; i < indices.Count; i++)
		    {
			    tmp.Add(visibleList[indices[i]]);
		    }
		    visibleList = tmp;
	    }

	    public void EnableAll(bool showInactive)
	    {
		    visibleList = new List<vnumSerInfo>();
		    // With showInactive every cached series is shown; otherwise only those whose inactive
		    // flag is false, keeping list order.
		    if (showInactive)
		    {
                visibleList.AddRange(list);
			    return;
		    }
		    for (int i = 0; i < list.Count; i++)
		    {
			    if (list[i].inactive == false)
				    visibleList.Add(list[i]);
		    }
	    }

	    public Type objType
	    {
            get { return typeof(vnumSerInfo); }
	    }

	    public string ObjName
	    {
		    get { return "vnumSer"; }
	    }

        public System.Collections.IList FindMatchingList(GARTEVEX.Core.Common.ComboSearchCondition sc, string strFind, out Guid id)
	    {
		    List<vnumSerInfo> tmp = new List<vnumSerInfo>();
		    // An exact name match (case-insensitive) that is also visible returns the whole
		    // visible list and reports its id; otherwise id is reset to Guid.Empty.
		    id = GetId(strFind);
		    if (id != Guid.Empty)
		    {
			    if (Find(id) != -1)
			    {
				    return visibleList;
			    }
			    else
			    {
				    id = Guid.Empty;
			    }
		    }
		    // With no condition given, one is built from the typed text; an empty condition
		    // returns every visible row.
		    if (sc == null) sc = new GARTEVEX.Core.Common.ComboSearchCondition(strFind);
		    if (sc.IsEmpty)
			    return visibleList;

		    // Only the name is tested against the condition.
		    foreach (vnumSerInfo info in visibleList)
		    {
			    if (sc.IsMatch(info.name))
				    tmp.Add(info);
		    }
		    return tmp;
	    }

	    public List<ObjFldInfo> FieldsInfo
	    {
            get { return fldInfo; }
	    }

        /// <summary>
        /// One entry per table column, in table order; the str lengths match the nvarchar sizes in
        /// Create.
        /// </summary>
        public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>
        {
		    new ObjFldInfo("name", "ct_name", 60, ObjFldType.str, "", false),
		    new ObjFldInfo("id", "", 0, ObjFldType.id, "", false),
		    new ObjFldInfo("deleted", "", 0, ObjFldType.flag, "", false),
		    new ObjFldInfo("inactive", "", 0, ObjFldType.flag, "", false),
		    new ObjFldInfo("descr", "ct_descr", 120, ObjFldType.str, "", false),
		    new ObjFldInfo("resetType", "ct_reset", 0, ObjFldType.eint, "", false),
		    new ObjFldInfo("fmt", "", 25, ObjFldType.str, "", false),
		    new ObjFldInfo("isBuiltin", "", 0, ObjFldType.flag, "", false),
		    new ObjFldInfo("vouType", "ct_vou_type", 0, ObjFldType.eint, "", false),
		    new ObjFldInfo("canBeBlank", "", 0, ObjFldType.flag, "", false),
		    new ObjFldInfo("type", "ct_type", 0, ObjFldType.eint, "", false)
        };

	    public int GetVisibleCount()
	    {
		    return visibleList.Count;
	    }

	    public string GetTag(int row)
	    {
		    return "";
	    }

	    /// <summary>
	    /// Both counts cover only visible rows, so inactive is zero when inactive rows are hidden.
	    /// </summary>
	    public void GetCounts(out int count, out int inactive)
	    {
		    count = visibleList.Count;
		    inactive = 0;
		    foreach (vnumSerInfo info in visibleList)
		    {
			    if (info.inactive == true)
				    inactive++;
		    }
	    }

	    public Guid GetId(int row)
	    {

            return visibleList[row].id;
	    }

	    public int GetIntId(int row)
	    {
            return -1;
	    }

        public Guid GetId(string name)
        {
		    // Searches all cached series, including inactive ones, comparing upper-cased names and
		    // returning the first match or Guid.Empty.
		    for (int i = 0; i < list.Count; i++)
		    {
			    if (list[i].name.ToUpper() == name.ToUpper())
			    {
				    return list[i].id;
			    }
		    }
		    return Guid.Empty;
        }

        public string GetName(Guid id)
	    {
		    // An empty id gives an empty string, and an id with no row gives "<<ERROR>>", so the
		    // caller can tell them apart.
		    if (id == Guid.Empty)
			    return "";

		    //find in list
            vnumSerInfo info = (vnumSerInfo)gcGet(id);
		    if (info == null)
			    return "<<ERROR>>";
		    return info.name;
	    }

        public bool IsDeleted(Guid id)
	    {
		    // gcGet returns deleted rows without caching them, which is how a deleted id is
		    // detected here; empty or unknown ids count as not deleted.
		    if (id == Guid.Empty)
			    return false;

		    //find in list
            vnumSerInfo info = (vnumSerInfo)gcGet(id);
		    if (info == null)
			    return false;
		    if (info.deleted == true)
			    return true;
		    return false;
	    }

	    public void Sort(int[] sortCol, bool[] isDescending)
	    {
            // The keys live in static fields that vnumSerInfo.CompareTo reads, so they must be set
            // right before sorting.
            vnumSerInfo.sortCol = sortCol;
            vnumSerInfo.isDescending = isDescending;
		    visibleList.Sort();
	    }

	    public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
	    {
            // The condition is needed by the search_rank column; the other overload leaves the
            // last stored condition in place.
            vnumSerInfo.sc = sc;
            vnumSerInfo.sortCol = sortCol;
            vnumSerInfo.isDescending = isDescending;
		    visibleList.Sort();
	    }

	    public int GetCellAttrib(int row, int col)
	    {
		    int attr = 0;
		    // Custom columns start from the custom attribute, which is 0 here.
		    if (col >= cols.Count)
			    attr = GetCusCellAttrib(row, col);
            // Deleted rows get 8; otherwise inactive rows get 2; the two are not combined.
            attr |= (visibleList[row].deleted ? 8 :
                visibleList[row].inactive ? 2 : 0);
		    return attr;
	    }

        public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending) { return 0; }

        int GetCusCellAttrib(int row, int col) { return 0; }

        object GetCusCellData(int row, int col)
        {
            // The reset column means nothing for a manual series, so it shows "N/A" there and
            // defers to the default data elsewhere.
            if (col == 2 && visibleList[row].type == ieVNumSetType.manual)
                return "N/A";
            return null;
        }

	    public bool CanDelete(Guid id, bool ShowError)
	    {
		    return false;
	    }

	    public bool CanEdit(Guid id)
	    {
		    return true;
	    }

	    public void Enable(SelectionCriteria sc)
	    {
            // scType.all honours the inactive setting; vnumSer_for_type keeps every series for the
            // given voucher type, inactive ones included; other types leave visibleList unchanged.
            switch (sc.type)
            {
                case scType.all:
                    EnableAll(sc.ShowInactive);
                    break;
                case scType.vnumSer_for_type:
                    visibleList = new List<vnumSerInfo>();
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i].vouType == sc.vouType)
                            visibleList.Add(list[i]);
                    }
                    break;
            }
	    }

        public void ChangeBuiltinVnumSerAfterImport()
        {
            // Each cached series is matched against the series id of every built-in voucher type
            // from contra to crastRet.
            for (int i = 0; i < list.Count; i++)
            {
                for (int count = const_voutype.contra; count <= const_voutype.crastRet; count++)
                {
                    if (list[i].id == VouDef.def[count].vnumSerId)
                    {
                        // Sales, purchase, sales return and the type equal to MaxGSTVouNum become
                        // semi-automatic, the rest automatic; gcSet writes each change to the
                        // database.
                        list[i].type = (list[i].vouType == const_voutype.sales || list[i].vouType == MaxGSTVouNum || 
                            list[i].vouType == const_voutype.purchase || list[i].vouType == const_voutype.saleRet) 
                            ? ieVNumSetType.semi_automatic : ieVNumSetType.automatic;
                        gcSet(list[i]); break;
                    }
                }
            }
        }

        /// <summary>
        /// Creates one default series for each built-in voucher type from contra to
        /// crastRet, using the id and format held in VouDef so the voucher definitions point to
        /// these rows. On import every series is created as Manual; ChangeBuiltinVnumSerAfterImport
        /// sets the types afterwards.
        /// </summary>
        public void CreateBuiltinVnumSer(bool isImport)
        {
            // The loop covers the same built-in voucher types as ChangeBuiltinVnumSerAfterImport,
            // so the two stay in step.
            for (int count = const_voutype.contra; count <= const_voutype.crastRet; count++)
            {
                vnumSerInfo info = new vnumSerInfo();
                info.SetDefaults();
                // The voucher type's name is wrapped in single quotes in both name and
                // description, which gcAdd doubles when it writes them.
                info.name = "'" + const_voutype.GetName(count) + "' vouchers (default)";
                info.descr = "Voucher numbering series for built-in voucher type '" + const_voutype.GetName(count) + "'";
                info.fmt = VouDef.def[count].vnumSerFormat;
                info.id = VouDef.def[count].vnumSerId;
                info.isBuiltin = true;
                // Built-in series restart their counter at each month's start.
                info.resetType = ieVnumReset.monthly;

                info.vouType = count;
                info.type = isImport == true ? ieVNumSetType.manual :
                    (info.vouType == const_voutype.sales || info.vouType == MaxGSTVouNum || 
                    info.vouType == const_voutype.purchase || info.vouType == const_voutype.saleRet)
                    ? ieVNumSetType.semi_automatic : ieVNumSetType.automatic;
                // Adds through the shared OLManager instance, so its cache receives the rows.
                OLManager.vnumSers.gcAdd(info, info.id);
            }
        }

        public string GetUsage(Guid id)
        {
            CSVList csvList = new CSVList();

            // An empty id has no usage and gives an empty string without any lookup.
            if (id == Guid.Empty)
                return "";

            // Usage is gathered from the built-in voucher definitions and then from custom
            // vouchers into one list.
            VouDef.GetVnumSerUsage(id, csvList);
            OLManager.cusVous.GetVnumSerUsage(id, csvList);
            return csvList.GetListString();
        }

        public void GetUsage(Guid id, List<VoucherType> list)
        {
            VouDef.GetVnumSerUsage(id, list);
            OLManager.cusVous.GetVnumSerUsage(id, list);
        }

        public Guid GetSerId(int vouType, Guid cvId)
        {
            // With no custom voucher the built-in definition for vouType supplies the series;
            // otherwise the custom voucher does.
            if (cvId == Guid.Empty)
                return VouDef.def[vouType].vnumSerId;
            else return OLManager.cusVous.GetVNumSerId(cvId);
        }

        public static DateTime GetCounterDate(int resetType, DateTime date)
        {
            DateTime countDate;
            // The result is the start of the counter period: a monthly series maps day 17 of a
            // month to day 1 of that month, a yearly one to the first day of the accounting year's
            // January, and any other reset type to DataBase.MinDate, so that counter never
            // restarts.
            switch (resetType)
            {
                case ieVnumReset.monthly:
                    countDate = new DateTime(date.Year, date.Month, 1);
                    break;
                case ieVnumReset.yearly:
                    countDate = new DateTime(Util.GetAccountingYear(date), 1, 1);
                    break;
                default:
                    countDate = DataBase.MinDate;
                    break;
            }
            return countDate;
        }

        public void GetNext(bool jsutPeek, bool isVnumEditedByUser, DateTime date, int vouType, Guid cvId, 
            out string vnum, out int type, out bool isRequired)
        {
            vnum = "";
            isRequired = false;
            DateTime countDate;
            // If no series is found the outputs stay empty, manual and not required.
            Guid id = GetSerId(vouType, cvId);
            vnumSerInfo info = (vnumSerInfo)gcGet(id);
            type = ieVNumSetType.manual;
            if(info != null)
            {
                type = info.type;
                // Manual series, and semi-automatic ones whose number the user has typed, get no
                // generated number; only then is isRequired set, from canBeBlank.
                if (info.type == ieVNumSetType.manual || (info.type == ieVNumSetType.semi_automatic && isVnumEditedByUser))
                {
                    isRequired = !info.canBeBlank;
                    return;
                }
                countDate = GetCounterDate(info.resetType, date);
                // Counters are keyed by reset date and series id; a peek shows the next number
                // without using it, while UseNext consumes it.
                int num = jsutPeek ? OLManager.vnumCtrs.PeekNext(countDate, id) : 
                    OLManager.vnumCtrs.UseNext(countDate, id);
                vnum = vnumSerList.FormatVNum(num, info.fmt, date);
            }
        }

        public void SetCounter(vnumSerInfo info, DateTime date, int nextNum)
        {
            if (info == null) return;
            // Only semi-automatic series have a counter that can be set by hand; other series are
            // left alone.
            if (info.type != ieVNumSetType.semi_automatic) return;
            DateTime countDate;
            countDate = GetCounterDate(info.resetType, date);
            OLManager.vnumCtrs.SetNext(countDate, info.id, nextNum);
        }

        public int GetCounter(vnumSerInfo info, DateTime date)
        {
            if (info == null) return -1;
            // Returns -1 for a null or non-semi-automatic series, otherwise the next number
            // without using it.
            if (info.type != ieVNumSetType.semi_automatic) return -1;
            DateTime countDate;
            countDate = GetCounterDate(info.resetType, date);
            return OLManager.vnumCtrs.PeekNext(countDate, info.id);
        }

        public static string FormatVNum(int num, string format, DateTime date)
        {
            // Tokens are replaced in turn; for example format "INV/#M/#4" with number 7 in the
            // third month gives "INV/03/0007", and "#0" inserts the number unpadded.
            string vnum = format.Replace("#0", num.ToString());
            vnum = vnum.Replace("#3", num.ToString("000"));
            vnum = vnum.Replace("#4", num.ToString("0000"));
            vnum = vnum.Replace("#5", num.ToString("00000"));
            vnum = vnum.Replace("#6", num.ToString("000000"));
            vnum = vnum.Replace("#7", num.ToString("0000000"));
            vnum = vnum.Replace("#8", num.ToString("00000000"));
            vnum = vnum.Replace("#A", Util.GetAccYearString(Util.GetAccountingYear(date)));
            vnum = vnum.Replace("#B", Util.GetAccYearStringShort(date));
            vnum = vnum.Replace("#Y", date.Year.ToString());
            // Two-digit year: a remainder of 7 becomes "07".
            vnum = vnum.Replace("#X", (date.Year % 100).ToString("00"));
            vnum = vnum.Replace("#L", date.Month.ToString());
            vnum = vnum.Replace("#M", date.Month.ToString("00"));
            // Uses the first three characters of the month's name from Util.Months, so each name
            // needs at least three characters.
            vnum = vnum.Replace("#N", Util.Months[date.Month - 1].Substring(0, 3));
            vnum = vnum.Replace("#D", date.Day.ToString());
            vnum = vnum.Replace("#E", date.Day.ToString("00"));
            return vnum;
        }

        internal static string GetInvalidGSTChars(string str)
        {
            string invchars = "";
            // Allowed characters are ASCII digits and letters, '-' and '/'; every other character
            // is listed in order, separated by ", ", with a space shown as "Space", so "A B#"
            // gives "Space, #".
            foreach (char ch in str)
            {
                if (ch >= '0' && ch <= '9')
                    continue;
                if (ch >= 'a' && ch <= 'z')
                    continue;
                if (ch >= 'A' && ch <= 'Z')
                    continue;
                switch (ch)
                {
                    case '-':
                        continue;
                    case '/':
                        continue;
                }
                if (invchars != "") invchars += ", ";
                if (ch == ' ') invchars += "Space";
                else invchars += ch;
            }
            return invchars;
        }

        internal static bool IsValidGSTLength(string str)
        {
            // The length is checked after trimming, so only the trimmed text must be 1 to 16
            // characters long.
            str = str.Trim();
            if (str == "")
                return false;
            if (str.Length > MaxGSTVouNum)
                return false;
            return true;
        }

        internal static bool IsValidGSTFormat(string str)
        {
            // The character check sees the untrimmed text, so leading or trailing spaces fail it
            // even though the length check trims them.
            return (GetInvalidGSTChars(str) == "" && IsValidGSTLength(str));
        }
    }





    public class vnumSerInfo : IComparable
	{
		/// <summary>
		/// Sort keys shared by every instance and set by vnumSerList.Sort; a -1 entry ends the key
		/// list.
		/// </summary>
		public static int[] sortCol;
		public static bool[] isDescending;
		/// <summary>
		/// Search condition used only by the search_rank sort column.
		/// </summary>
		public static ComboSearchCondition sc;
		public string			name;
		public Guid				id;
		public bool				deleted;
		public bool				inactive;
		public string			descr;
		public int				resetType;
		public string			fmt;
        public bool             isBuiltin;
        public int              vouType;
        public bool             canBeBlank;
        public int              type;

	    public int CompareTo(object obj)
	    {
            vnumSerInfo info = obj as vnumSerInfo;
		    int ret = 0;
		    // Tries up to eight keys, moving on only while rows tie; sortCol needs a -1 before
		    // position eight or at least eight entries, and isDescending needs as many as the keys
		    // used.
		    for (int i = 0; ret == 0 && i < 8; i++)
		    {
			    if (sortCol[i] == -1)
			    {
				    break;
			    }
			    ret = CompareColumns(info, sortCol[i], isDescending[i]);
		    }
		    return ret;
	    }

	    int CompareColumns(vnumSerInfo info, int colId, bool isDescending)
	    {
		    // Columns past the built-in ones go to the shared list's custom comparer, which
		    // returns 0 here.
		    if (colId >= vnumSerList.cols.Count) //custom column
			    return OLManager.vnumSers.CompareCustomColumns(this.id, info.id, colId - vnumSerList.cols.Count, isDescending);

		    // Descending order is obtained by swapping the two operands rather than negating the
		    // result.
		    if (isDescending)
		    {
			    switch (colId)
			    {
				    case OLManager.search_rank:
					    // With no condition every row ties on rank.
					    if(sc == null || sc.IsEmpty) return 0;
					    int rank1 = sc.GetRank(info.name);
					    int rank2 = sc.GetRank(name);
					    return rank1.CompareTo(rank2);
				    case OLManager.hidden_col_inactive:
					    // Inactive rows sort before active ones here, and after them in ascending
					    // order.
					    return info.inactive.CompareTo(this.inactive);
				    case 0:
					    // Text columns use string.CompareTo, which is culture-sensitive.
					    return info.name.CompareTo(this.name);
				    case 1:
					    return info.descr.CompareTo(this.descr);
                    case 2:
                        return info.resetType.CompareTo(this.resetType);
                    case 3:
                        return info.vouType.CompareTo(this.vouType);
                    case 4:
                        return info.type.CompareTo(this.type);
                }
		    }
		    else
		    {
			    switch (colId)
			    {
				    case OLManager.search_rank:
					    if (sc == null || sc.IsEmpty) return 0;
					    int rank1 = sc.GetRank(this.name);
					    int rank2 = sc.GetRank(info.name);
					    return rank1.CompareTo(rank2);
				    case OLManager.hidden_col_inactive:
					    return this.inactive.CompareTo(info.inactive);
				    case 0:
					    return this.name.CompareTo(info.name);
				    case 1:
					    return this.descr.CompareTo(info.descr);
                    case 2:
                        return this.resetType.CompareTo(info.resetType);
                    case 3:
                        return this.vouType.CompareTo(info.vouType);
                    case 4:
                        return this.type.CompareTo(info.type);
                }
		    }
		    // Unknown column numbers compare equal, so the next sort key decides.
		    return 0;
	    }

		public override string ToString()
		{
			return name;
		}

        public void  SetDefaults()
		{
            // Text fields become empty rather than null, so the Replace calls in the SQL writers
            // can run on them.
            name = "";
            id = Guid.Empty;
            deleted = false;
            inactive = false;
            descr = "";
            resetType = 0;
            fmt = "";
            isBuiltin = false;
            vouType = 0;
            canBeBlank = false;
            type = 0;
        }

        public vnumSerInfo GetCopy() 
        {
            // Copies every field, so changes to the copy do not reach a cached object until it is
            // passed to gcSet.
            vnumSerInfo info = new vnumSerInfo();
            info.SetDefaults();
            info.name = this.name;
            info.id = this.id;
            info.deleted = this.deleted;
            info.inactive = this.inactive;
            info.descr = this.descr;
            info.resetType = this.resetType;
            info.fmt = this.fmt;
            info.isBuiltin = this.isBuiltin;
            info.vouType = this.vouType;
            info.canBeBlank = this.canBeBlank;
            info.type = this.type;
            return info;
        }
    }

}
