/*
 * Keeps an in-memory cache of standard remark records from tblStdRem and serves it to grids, combo
 * searches and per-voucher remark editors. CacheList fills list and idlookup with the undeleted
 * rows. EnableAll or Enable then copies them into visibleList, which the row-indexed grid methods,
 * the indexer, Find, sorting and filtering all read. Writes go through the gc* methods, which
 * update the cache and then issue an insert or update; deletion only sets the deleted flag.
 * Sorting relies on static fields of StdRemInfo, so Sort must set them before List.Sort calls
 * CompareTo.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using System.Collections.Generic;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.ObjList
{
	/// <summary>
	/// One row of tblStdRem. Its ordering comes from the static sort settings rather than from
	/// instance state, so all instances share the one active sort order.
	/// </summary>
	public class StdRemInfo : IComparable
	{
		/// <summary>
		/// Column ids in priority order. A -1 entry ends the list, and at most 8 entries are read.
		/// StdRemList.Sort sets this field.
		/// </summary>
		public static int[] sortCol;			/* Current sort colunm	*/
		/// <summary>
		/// Parallel to sortCol: entry ii says whether key sortCol[ii] sorts descending.
		/// </summary>
		public static bool[] isDescending;		/* ascending or descending ?	*/
		/// <summary>
		/// Search condition that the similarity key (-4) ranks names by. The Sort overload without
		/// a condition leaves any earlier value in place.
		/// </summary>
		public static ComboSearchCondition sc;

		public string name;
		public Guid id;
		public bool deleted;
		public bool inactive;
		public string remark;
		public int voutype;
		public Guid cvId;

		/// <summary>
		/// Compares key by key until one differs. Example: sortCol = {-2, 0, -1} with both keys
		/// ascending puts active rows (inactive=false) before inactive ones and breaks ties by
		/// name; the -1 stops the loop before a third key.
		/// </summary>
		public int CompareTo(object obj)
		{
			int ret, ii;
			StdRemInfo info = (obj as StdRemInfo);

			ret = 0;
			for(ii = 0; ret == 0 && ii < 8; ii++) {
				if (sortCol[ii] == -1) {	/* finished	*/
					break;
				}
				ret = CompareColumns(info, sortCol[ii], isDescending[ii]);
			}

			return ret;
		}

		/// <summary>
		/// Column ids at or past cols.Count (1 here) are custom columns; they are rebased to 0 and
		/// handed to OLManager.StdRems. Descending order comes from swapping the operands, not from
		/// negating the result. -4 compares similarity ranks from sc and gives 0 for every pair
		/// when sc is null or empty. -2 compares the inactive flag, 0 compares names, and any other
		/// id is a tie.
		/// </summary>
		private int CompareColumns(StdRemInfo info, int colId, bool isDescending)
		{
			if (colId >= StdRemList.cols.Count) {
				return OLManager.StdRems.CompareCustomColumns(id, info.id, colId - StdRemList.cols.Count, isDescending);
			}

			if(isDescending) {
				switch(colId) {
					case -4: { /* SIMILARITY */
						if (sc == null || sc.IsEmpty) return 0;
						int m2 = sc.GetRank(info.name);
						return m2.CompareTo(sc.GetRank(name));
					}
					case -2: /* ACTIVE/INACTIVE */
						return (info.inactive.CompareTo(inactive));
					case 0: /* ct_name */
						return info.name.CompareTo(name);
					default:
						return 0;
				}
			}
			else {
				switch(colId) {
					case -4: { /* SIMILARITY */
						if (sc == null || sc.IsEmpty) return 0;
						int m1 = sc.GetRank(name);
						return m1.CompareTo(sc.GetRank(info.name));
					}
					case -2: /* ACTIVE/INACTIVE */
						return (inactive.CompareTo(info.inactive));
					case 0: /* ct_name */
						return name.CompareTo(info.name);
					default:
						return 0;
				}
			}
		}

		public override string ToString()
		{
			return name;
		}

		/// <summary>
		/// Empty strings rather than null keep the Replace calls on name and remark in the insert
		/// and update builders from failing on a new object.
		/// </summary>
		public void SetDefaults()
		{
			name = "";
			id = Guid.Empty;
			deleted = false;
			inactive = false;
			remark = "";
			voutype = 0;
			cvId = Guid.Empty;
		}

		/// <summary>
		/// Field-by-field copy, so assigning fields on the copy leaves the cached instance
		/// unchanged.
		/// </summary>
		public StdRemInfo GetCopy()
		{
			StdRemInfo ret = new StdRemInfo();

			ret.SetDefaults();
			ret.name = name;
			ret.id = id;
			ret.deleted = deleted;
			ret.inactive = inactive;
			ret.remark = remark;
			ret.voutype = voutype;
			ret.cvId = cvId;

			return ret;
		}
	}

	public class StdRemList : IObjList, IGridData
	{
		#region SQL

		/* flds without ID contains all the inputs required to create a new object	*/
		public const string getItemSQL = "select name, id, deleted, inactive, remark, voutype, cvId from tblStdRem where id='{0}'";
		/// <summary>
		/// Placeholders follow addSQL's argument order, with {1} (id) moved into the where clause,
		/// so both statements are formatted with the same argument list.
		/// </summary>
		private const string updateSQL = "update tblStdRem set name='{0}', deleted={2}, inactive={3}, remark='{4}', voutype={5}, cvId='{6}' where id='{1}'";
		private const string addSQL = "insert into tblStdRem (name, id, deleted, inactive, remark, voutype, cvId) values ('{0}', '{1}', {2}, {3}, '{4}', {5}, '{6}')";

		/* do not change unless you know what you are doing	*/
		public const string readListSQL = "select name, id, deleted, inactive, remark, voutype, cvId from tblStdRem with(nolock)";
		public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, remark, voutype, cvId from tblStdRem";

		#endregion

		/// <summary>
		/// All undeleted rows, in load order followed by anything appended since.
		/// </summary>
		private List<StdRemInfo> list;
		/// <summary>
		/// Subset of list currently shown. Row indexes passed in by the grid refer to this list,
		/// not to list.
		/// </summary>
		private List<StdRemInfo> visibleList;
		/// <summary>
		/// Maps an id to the same instance held in list, for constant-time lookups in gcGet.
		/// </summary>
		private Dictionary<Guid, StdRemInfo> idlookup;

		private List<LccDef> lcc;	/* list of custom columns	*/
		/// <summary>
		/// The only built-in column. Its count is the boundary past which column ids are treated as
		/// custom.
		/// </summary>
		public static List<GridColumn> cols = new List<GridColumn>() {new GridColumn() {Title = "ct_name", type = ColumnType.CT_STRING, Width = 140, StringLength = 60}};
		/// <summary>
		/// Built-in plus custom columns, shared by every instance. It stays null until SetLlc runs,
		/// and until then GetColumns falls back to cols.
		/// </summary>
		private static List<GridColumn> AllCols;

		public List<StdRemInfo> gcGetList()
		{
			return list;
		}

		/// <summary>
		/// Count and index over list (all cached rows), unlike the indexer and grid methods, which
		/// use visibleList.
		/// </summary>
		public int GetListCount()
		{
			return list.Count;
		}

		public object GetFromListAt(int index)
		{
			return list[index];
		}

		public StdRemInfo this[int index]
		{
			get { return this.visibleList[index]; }
		}

		public void SetLlc(List<LccDef> lcc)
		{
			this.lcc = lcc;
			AllCols = GridColumn.GetAllCols(cols, lcc);
		}

		public List<GridColumn> GetColumns()
		{
			if(AllCols == null) return cols;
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
			switch(col) {
				case 0: return visibleList[row].name;
				default: return "";
			}
		}

		/// <summary>
		/// Custom columns come only from GetCusCellData. For built-in columns a non-null custom
		/// value overrides the default; otherwise GetDefCellData supplies the name or an empty
		/// string.
		/// </summary>
		public object GetCellData(int row, int col)
		{
			if(col >= cols.Count) {
				return this.GetCusCellData(row, col);
			}
			object o = this.GetCusCellData(row, col);
			if(o == null) o = this.GetDefCellData(row, col);
			return o;
		}

		public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>() {
			new ObjFldInfo("name", "ct_name", 60, ObjFldType.str, "", false),
			new ObjFldInfo("id", "", 0, ObjFldType.id, "", false),
			new ObjFldInfo("deleted", "", 0, ObjFldType.flag, "", false),
			new ObjFldInfo("inactive", "", 0, ObjFldType.flag, "", false),
			new ObjFldInfo("remark", "", 500, ObjFldType.str, "", false),
			new ObjFldInfo("voutype", "", 0, ObjFldType.num, "", false),
			new ObjFldInfo("cvId", "", 0, ObjFldType.objid, "cusvou", false),
		};

		/* works with DataBase.Reader to get an object from the reader	*/
		public StdRemInfo GetFromReader(DbDataReader rs, bool includeDeleted)
		{
			// Reads forward until a row passes the deleted filter, consuming any skipped rows, and
			// returns null once the reader runs out. Field positions follow readListSQL's column
			// order.
			while(rs.Read()) {
				StdRemInfo info = new StdRemInfo();
				info.SetDefaults();
				info.name = (string) rs[0];
				info.id = (Guid) rs[1];
				info.deleted = (bool) rs[2];
				info.inactive = (bool) rs[3];
				info.remark = (string) rs[4];
				info.voutype = (int) rs[5];
				info.cvId = (Guid) rs[6];
				if(includeDeleted || (!info.deleted)) {
					return info;
				}
			}
			return null;
		}

		/* works with DataBase.Reader to get an object from the reader	*/
		public bool GetFromReader(DbDataReader rs, StdRemInfo info, bool includeDeleted)
		{
			// Same walk as the overload above, but it fills the caller's instance. On false, info
			// holds the last row read, if any was read.
			while(rs.Read()) {
				info.SetDefaults();
				info.name = (string) rs[0];
				info.id = (Guid) rs[1];
				info.deleted = (bool) rs[2];
				info.inactive = (bool) rs[3];
				info.remark = (string) rs[4];
				info.voutype = (int) rs[5];
				info.cvId = (Guid) rs[6];
				if(includeDeleted || (!info.deleted)) {
					return true;
				}
			}
			return false;
		}

		public StdRemInfo GetFromReader(DbDataReader rs)
		{
			// Takes the next row without any deleted filter, or null at the end.
			while(rs.Read()) {
				StdRemInfo info = new StdRemInfo();
				info.SetDefaults();
				info.name = (string) rs[0];
				info.id = (Guid) rs[1];
				info.deleted = (bool) rs[2];
				info.inactive = (bool) rs[3];
				info.remark = (string) rs[4];
				info.voutype = (int) rs[5];
				info.cvId = (Guid) rs[6];
				return info;
			}
			return null;
		}

		/* Returns the object whose id matches with the specified id else null	*/
		public StdRemInfo GetFromDatabase(Guid id)
		{
			DbDataReader rs;
			StdRemInfo info = null;

			rs = DataBase.Reader(string.Format(getItemSQL, id));

			// Only the first matching row is used, and the reader is closed whether or not a row
			// was found.
			if(rs.Read()) {
				info = new StdRemInfo();
				info.name = (string) rs[0];
				info.id = (Guid) rs[1];
				info.deleted = (bool) rs[2];
				info.inactive = (bool) rs[3];
				info.remark = (string) rs[4];
				info.voutype = (int) rs[5];
				info.cvId = (Guid) rs[6];
			}
			rs.Close();

			return info;
		}

		/* Returns the object id whose name matches with the specified name else Guid.Empty	*/
		public Guid GetIdFromDatabase(string name)
		{
			// Doubling single quotes keeps an apostrophe in the name inside the SQL string
			// literal. Deleted rows are excluded.
			return DataBase.IdQuery("select id from tblStdRem where name='" + name.Replace("'", "''") + "' and deleted=0");
		}

		/* Write this record back to database	*/
		public void UpdateDatabaseRecord(StdRemInfo info)
		{
			// Booleans become 1 or 0 for the bit columns, and both strings get their quotes
			// doubled.
			DataBase.NonQuery(string.Format(updateSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.remark.Replace("'", "''"), info.voutype, info.cvId));
		}

		public void Create()
		{
			DataBase.NonQuery("create table tblStdRem (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, remark nvarchar(500) NOT NULL, voutype int NOT NULL, cvId uniqueidentifier NOT NULL)");
		}

		/* Returns the index of an object w.r.t its ID, if not found -1	*/
		public int Find(object id)
		{
			Guid guidId = (Guid) id;

			for(int ii = 0; ii < this.visibleList.Count; ii++) {
				if(this.visibleList[ii].id == guidId) {
					return ii;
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
			list = new List<StdRemInfo>();
			visibleList = new List<StdRemInfo>();
			idlookup = new Dictionary<Guid, StdRemInfo>();

			DbDataReader rs;
			// Rows arrive ordered by inactive then name, so list starts with the active rows
			// sorted by name. visibleList stays empty until EnableAll or Enable fills it.
			rs = DataBase.Reader("select name, id, deleted, inactive, remark, voutype, cvId from tblStdRem with(nolock) order by inactive, name");
			while(rs.Read()) {
				StdRemInfo info = new StdRemInfo();
				info.name = (string) rs[0];
				info.id = (Guid) rs[1];
				info.deleted = (bool) rs[2];
				info.inactive = (bool) rs[3];
				info.remark = (string) rs[4];
				info.voutype = (int) rs[5];
				info.cvId = (Guid) rs[6];
				// Deleted rows are never cached here.
				if (!info.deleted) {
					this.list.Add(info);
					this.idlookup[info.id] = info;
				}
			}
			rs.Close();
		}

        private void AddToBuffers(StdRemInfo info)
		{
            list.Add(info);
            this.idlookup[info.id] = info;
        }

        /// <summary>
        /// Falls back to the database on a cache miss. A row found there is returned even when it
        /// is deleted, but only an undeleted one is cached, so repeat lookups of a deleted id query
        /// the database again.
        /// </summary>
        public object gcGet(Guid id)
		{
			/* if the object is in the cache return from there	*/
			if(idlookup.ContainsKey(id)) {
				return idlookup[id];
			}
			/* if the object is not in the cache fetch it from the database and cache it	*/
			StdRemInfo info = this.GetFromDatabase(id);
			if(info != null && !info.deleted) {
				this.AddToBuffers(info);
			}
			return info;
		}

		/// <summary>
		/// Always reads the database and replaces the cached instance in list and idlookup, or
		/// appends it. visibleList and any held references keep the old object. Unlike gcGet, a
		/// deleted row is cached here too.
		/// </summary>
		public object gcGetDeep(Guid id)
		{
			/* get from database then replace it in the cache	*/
			StdRemInfo info = GetFromDatabase(id);
			if(info != null) {
				int index = this.FindIndex(info.id);
				if(index == -1) {
					this.list.Add(info);
				}
				else {
					this.list[index] = info;
				}
				this.idlookup[info.id] = info;
			}
			return info;		
		}

		/// <summary>
		/// Linear search over list, not visibleList; returns -1 when absent.
		/// </summary>
		private int FindIndex(Guid id)
		{
			for(int ii = 0; ii < list.Count; ii++) {
				if(list[ii].id == id) {
					return ii;
				}
			}
			return -1;
		}

        /// <summary>
        /// Only objects already in list are written. An unknown id returns without touching the
        /// database.
        /// </summary>
        public void gcSet(object obj)
		{
			StdRemInfo info = obj as StdRemInfo;
			int index = this.FindIndex(info.id);
			if(index == -1) {
				return;
			}

			this.idlookup[info.id] = info;
			list[index] = info;

			UpdateDatabaseRecord(info);
		}

        /// <summary>
        /// Soft delete: removes the object from list and idlookup, then writes it back with deleted
        /// set. visibleList keeps it until it is rebuilt.
        /// </summary>
        public void gcDel(object obj)
		{
			StdRemInfo info = obj as StdRemInfo;
			int index = this.FindIndex(info.id);
			if(index == -1) {
				return;
			}

			/* remove from buffers	*/
			if(this.idlookup.ContainsKey(info.id)) {
				this.idlookup.Remove(info.id);
			}
			list.RemoveAt(index);

			info.deleted = true;
			UpdateDatabaseRecord(info);
		}

        /// <summary>
        /// Writes the flag to the database without a cache lookup. Only the passed object changes,
        /// so the cache reflects the new flag only when that object is the cached instance.
        /// </summary>
        public void gcActiveInactive(bool inactive, object obj)
		{
			StdRemInfo info = obj as StdRemInfo;

			info.inactive = inactive;
			UpdateDatabaseRecord(info);
		}

        /// <summary>
        /// Overwrites any id on the object with a fresh GUID, caches the object in list and
        /// idlookup (not visibleList), then inserts it.
        /// </summary>
        public void gcAdd(object obj)
		{
			StdRemInfo info = obj as StdRemInfo;

			info.id = Guid.NewGuid();
            this.AddToBuffers(info);
			DataBase.NonQuery(string.Format(addSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.remark.Replace("'", "''"), info.voutype, info.cvId));
		}

		/* the id supplied by user	*/
        public void gcAdd(object obj, Guid id)
		{
			StdRemInfo info = obj as StdRemInfo;

			info.id = id;
            this.AddToBuffers(info);
			DataBase.NonQuery(string.Format(addSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.remark.Replace("'", "''"), info.voutype, info.cvId));
		}

		/* the object is added directly into database without adding it to the cache
			make sure you are not adding duplicate objects by accident	*/
        public void gcAddToDB(object obj)
		{
			StdRemInfo info = obj as StdRemInfo;
			DataBase.NonQuery(string.Format(addSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.remark.Replace("'", "''"), info.voutype, info.cvId));
		}

		/* This filtering is based on the result of a search that is done on the object	*/
		public void EnableFilteredIndices(List<int> indices)
		{
			int ii;
			List<StdRemInfo> newVisibleList = new List<StdRemInfo>();

			for(ii = 0; ii < indices.Count; ii++) {
				newVisibleList.Add(this.visibleList[indices[ii]]);
			}
			
			this.visibleList = newVisibleList;
		}

		/// <summary>
		/// Rebuilds visibleList from list, dropping any earlier filter. Inactive rows are kept only
		/// when showInactive is true.
		/// </summary>
		public void EnableAll(bool showInactive)
		{
			visibleList = new List<StdRemInfo>();
			if(showInactive) {
				visibleList.AddRange(list);
			}
			else {
				for(int ii = 0; ii < list.Count; ii++)
					if(!list[ii].inactive) visibleList.Add(list[ii]);
			}
		}

		public Type objType
		{
			get { return typeof(StdRemInfo); }
		}

		public string ObjName
		{
			get { return "StdRem"; }
		}

		/// <summary>
		/// An exact, case-insensitive name match (searched over list) that is also visible returns
		/// the whole visibleList with id set, so the caller can select that row. Otherwise id is
		/// cleared and a null sc is built from strFind. An empty condition then returns everything
		/// visible; any other condition returns only the visible rows whose name matches.
		/// </summary>
		public System.Collections.IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id)
		{
			List<StdRemInfo> matchList = new List<StdRemInfo>();

			id = GetId(strFind);
			if(id != Guid.Empty) {
				if(this.Find(id) != -1) return this.visibleList;
				id = Guid.Empty;
			}

			if(sc == null) sc = new ComboSearchCondition(strFind);
			if(sc.IsEmpty) return this.visibleList;

			foreach(StdRemInfo info in this.visibleList) {
					if(sc.IsMatch(info.name)) matchList.Add(info);
			}
			return matchList;
		}

		public List<ObjFldInfo> FieldsInfo
		{
			get { return fldInfo; }
		}

		public int GetVisibleCount()
		{
			return this.visibleList.Count;
		}

		public string GetTag(int row)
		{
			return "";
		}
		
		/// <summary>
		/// Both counts are taken over visibleList, so filtered-out rows are not included.
		/// </summary>
		public void GetCounts(out int count, out int inactive)
		{
			StdRemInfo info;

			count = this.visibleList.Count;
			inactive = 0;
			foreach(StdRemInfo obj in this.visibleList) {
				info = (obj as StdRemInfo);
				if(info.inactive) inactive++;
			}
		}

		public Guid GetId(int row)
		{
			return this.visibleList[row].id;
		}

		public int GetIntId(int row)
        {
            return -1;  /* NOT USED DONT RETURN ZERO */
        }

		/* Returns the object id whose name matches the supplied string	*/
		public Guid GetId(string name)
		{
			// Compares upper-cased names. When names differ only in case, the first one in list
			// order wins.
			for(int ii = 0; ii < list.Count; ii++) {
				if(list[ii].name.ToUpper() == name.ToUpper()) {
					return list[ii].id;
				}
			}
			return Guid.Empty;
		}

		/* Returns the object name whose id matches the supplied id	*/
		public string GetName(Guid id)
		{
			// Guid.Empty means no reference and gives an empty string. An id with no row at all,
			// cached or in the database, gives the <<ERROR>> marker.
			if(id == Guid.Empty) return "";

			StdRemInfo info = (StdRemInfo) gcGet(id);
			if(info == null) {
				return "<<ERROR>>";
			}
			return info.name;
		}

		public bool IsDeleted(Guid id)
		{
			// True only for a row that exists and is flagged deleted. gcGet can return such a row
			// from the database, though it does not cache it.
			if(id == Guid.Empty) return false;

			StdRemInfo info = (StdRemInfo) gcGet(id);

			if(info == null) {
				return false;
			}
			if(info.deleted) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Stores the keys in StdRemInfo's statics, then sorts visibleList in place; list keeps its
		/// order.
		/// </summary>
		public void Sort(int[] sortCol, bool[] isDescending)
		{
			StdRemInfo.sortCol = sortCol;
			StdRemInfo.isDescending = isDescending;
			visibleList.Sort();
		}

		/// <summary>
		/// Also replaces the search condition that the similarity key (-4) ranks by.
		/// </summary>
		public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
		{
            StdRemInfo.sc = sc;
			StdRemInfo.sortCol = sortCol;
			StdRemInfo.isDescending = isDescending;
			visibleList.Sort();
		}

		/* returns RowAttributes	*/
		public int GetCellAttrib(int row, int col)
		{
			int attribs = 0;

			if(col >= cols.Count) {
				attribs = this.GetCusCellAttrib(row, col);
			}

			// Row state bits: 8 for deleted, otherwise 2 for inactive, ORed with any custom-column
			// bits. Example: an inactive row in column 0 gives 0 | 2 = 2.
			return attribs | (visibleList[row].deleted ? 8 : (visibleList[row].inactive ? 2 : 0));
		}

		public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending)
		{
			return 0;
		}

		public bool CanEdit(Guid id)
		{
			return true;
		}

		public bool CanDelete(Guid id, bool ShowError)
		{
			return true;
		}

		/// <summary>
		/// Only scType.all is acted on. Any other selection type leaves visibleList as it was.
		/// </summary>
		public void Enable(SelectionCriteria sc)
        {
            if (sc.type == scType.all) {
                this.EnableAll(sc.ShowInactive);
            }
        }

        /* Add custom methods below	*/

		private int GetCusCellAttrib(int row, int col)
		{
			return 0;
		}

		private object GetCusCellData(int row, int col)
		{
			return null;
		}

		/// <summary>
		/// Builds an editable snapshot of the cached remarks for one voucher type and cvId. Each
		/// entry is marked UserAction.none, so SaveList skips entries that were left untouched.
		/// </summary>
		public List<StdRemEditInfo> LoadList(VoucherType vt)
		{
			List<StdRemEditInfo> ret = new List<StdRemEditInfo>();
			for(int ii = 0; ii < list.Count; ii++) {
				if(list[ii].voutype == vt.vouType && list[ii].cvId == vt.cvId) {
					ret.Add(new StdRemEditInfo() {action = UserAction.none, id = list[ii].id, remark = list[ii].remark});
				}
			}
			return ret;
		}

		/// <summary>
		/// Same filter as LoadList, returning only the remark texts, sorted.
		/// </summary>
		public List<string> GetListForVouEdit(VoucherType vt)
		{
			List<string> ret = new List<string>();
			for(int ii = 0; ii < list.Count; ii++) {
				if(list[ii].voutype == vt.vouType && list[ii].cvId == vt.cvId) {
					ret.Add(list[ii].remark);
				}
			}
			ret.Sort();
			return ret;
		}

		/// <summary>
		/// Applies each edit by its action. add creates a row with an empty name that carries the
		/// voucher keys. delete and update fetch the row by id through gcGet, then go through gcDel
		/// or gcSet. The parameter named list hides the cache field of the same name.
		/// </summary>
		public void SaveList(VoucherType vt, List<StdRemEditInfo> list)
		{
			StdRemInfo info;
			for(int ii = 0; ii < list.Count; ii++) {
				switch(list[ii].action) {
					case UserAction.add:
						info = new StdRemInfo();
						info.SetDefaults();
						info.voutype = vt.vouType;
						info.cvId = vt.cvId;
						info.remark = list[ii].remark;
						gcAdd(info);
						break;
					case UserAction.delete:
						info = (StdRemInfo) gcGet(list[ii].id);
						gcDel(info);
						break;
					case UserAction.update:
						info = (StdRemInfo) gcGet(list[ii].id);
						info.remark = list[ii].remark;
						gcSet(info);
						break;
					default: break;
				}
			}
		}

		/// <summary>
		/// Trims the text, then ignores it if it is empty or a case-insensitive duplicate among the
		/// remarks for the same voucher keys. Both the duplicate check and the add go through
		/// OLManager.StdRems rather than this instance. Example: with Paid stored, adding " paid "
		/// trims to paid, matches PAID in upper case, and returns without adding.
		/// </summary>
		public void Add(string rem, int vouType, Guid cvId)
		{
			rem = rem.Trim();
			if(rem == "") return;
			List<string> list = OLManager.StdRems.GetListForVouEdit(new VoucherType(vouType, cvId));
			foreach(string item in list) {
				if(item.ToUpper() == rem.ToUpper()) return;
			}
			StdRemInfo info = new StdRemInfo();
			info.SetDefaults();
			info.voutype = vouType;
			info.cvId = cvId;
			info.remark = rem;
			OLManager.StdRems.gcAdd(info);
		}
	}
}
