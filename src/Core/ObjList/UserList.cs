/*
 * Keeps an in-memory cache of user records from tblUser and serves them to grids, combo searches,
 * login and user selection. CacheList fills `list` and `idlookup` with the non-deleted rows.
 * EnableAll or EnableFilteredIndices then builds `visibleList`, which every row-indexed member
 * reads, so one of them must run after caching before rows are read. The gc* methods update the
 * cache and then write the same record with an insert or update statement. Sorting goes through
 * UserInfo.CompareTo, which reads static settings that Sort assigns just before calling List.Sort.
 */
namespace GARTEVEX.Core.ObjList {
	using System;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using System.Collections;
	using System.Data.Common;
	using GARTEVEX.Core.Common;
	using GARTEVEX.Core.OLHelper;
	using GARTEVEX.Core.Database;
	using Gartevex.Core.UIProvider;

	/// <summary>
	/// One tblUser row; its fields are assigned in the same order as the columns of the select
	/// statements below.
	/// </summary>
	public class UserInfo : IComparable {
		public string name;
		public Guid id;
		public bool deleted;
		public bool inactive;
		public string descr;
		public int password;
		public Guid role;
		public bool isReadonly;
		public bool isDisabled;
		public string config;

		/// <summary>
		/// Static, so every instance shares one sort setup and Sort must assign it before each
		/// sort. sortCol holds column ids in priority order and isDescending holds the matching
		/// directions.
		/// </summary>
		public static int[] sortCol;
		public static bool[] isDescending;
		public static ComboSearchCondition sc;

		/// <summary>
		/// Tries up to 8 sort keys in turn and stops at the first nonzero result or at a -1 entry.
		/// For example, sortCol {2,0,-1} sorts by role name and breaks ties by user name. sortCol
		/// must therefore either end with -1 or hold 8 entries.
		/// </summary>
		public int CompareTo(Object obj) {

			int value = 0;
			UserInfo info = obj as UserInfo;

			for (int i = 0; value == 0 && i < 8; i++) {
				if (sortCol[i] == -1) break;
				value = CompareColumns(info, sortCol[i], isDescending[i]);
			}
			return value;
		}

		/// <summary>
		/// Ids at or past cols.Count are custom columns and are passed on with the offset removed,
		/// so with 3 default columns colId 4 becomes custom column 1. Descending order swaps the
		/// operands instead of negating the result. Any other id compares as equal.
		/// </summary>
		private int CompareColumns(UserInfo info, int colId, bool isDescending) {
			if (colId >= UserList.cols.Count) { //custom sorting is allowed
				return OLManager.Users.CompareCustomColumns(this.id, info.id, 
							 colId - UserList.cols.Count, isDescending);
			}
			if (isDescending) {
				switch (colId) {
				case -4 :
					// Ranks by the current search condition; a null or empty condition leaves such
					// rows equal.
					if (sc == null || sc.IsEmpty) return 0;

					int rank = sc.GetRank(info.name);
					return rank.CompareTo (sc.GetRank(name));
				case -2 :
					return info.inactive.CompareTo (inactive);
				case 0 :
					return info.name.CompareTo (name);
				case 1 :
					return info.descr.CompareTo (descr);
				case 2 :
					// Compares the role names looked up in the role list, not the role Guids.
					return OLManager.GetObjList("role").GetName(info.role).
						 CompareTo (OLManager.GetObjList("role").GetName(role));
				}
			}
			else {
				switch (colId) {
				case -4 :
					if (sc == null || sc.IsEmpty) return 0;

					return sc.GetRank(name).CompareTo(sc.GetRank(info.name));
				case -2 :
					return inactive.CompareTo (info.inactive);
				case 0 :
					return name.CompareTo (info.name);
				case 1 :
					return descr.CompareTo (info.descr);
				case 2 :
					return OLManager.GetObjList("role").GetName(role).
						 CompareTo (OLManager.GetObjList("role").GetName(info.role));
				}
			}
			return 0;
		}

		public override string ToString() {
			return name;
		}

		/// <summary>
		/// Strings are set to "" rather than null, so the Replace calls in the SQL formatting and
		/// the string comparisons do not fail on a new object.
		/// </summary>
		public void SetDefaults() {
			this.name = "";
			this.id = Guid.Empty;
			this.deleted = false;
			this.inactive = false;
			this.descr = "";
			this.password = 0;
			this.role = Guid.Empty;
			this.isReadonly = false;
			this.isDisabled = false;
			this.config = "";
		}

		/// <summary>
		/// Field-by-field copy into a new instance; the copy can be edited without changing the
		/// cached object.
		/// </summary>
		public UserInfo GetCopy() {
			UserInfo info = new UserInfo();
			info.SetDefaults();
			info.name = name;
			info.id = id;
			info.deleted = deleted;
			info.inactive = inactive;
			info.descr = descr;
			info.password = password;
			info.role = role;
			info.isReadonly = isReadonly;
			info.isDisabled = isDisabled;
			info.config = config;
			return info;
		}
	}//class UserInfo

	public class UserList : IObjList, IGridData {
		/// <summary>
		/// Templates for String.Format; {1} is always the id. Callers pass bools as 1 or 0 and
		/// double any single quotes in strings.
		/// </summary>
		public const string getItemSQL = "select name, id, deleted, inactive, descr, password, role, isReadonly, isDisabled, config from tblUser where id='{0}'";
		const string updateSQL = "update tblUser set name='{0}', deleted={2}, inactive={3}, descr='{4}', password={5}, role='{6}', isReadonly={7}, isDisabled={8}, config='{9}' where id='{1}'";
		const string addSQL    = "insert into tblUser (name, id, deleted, inactive, descr, password, role, isReadonly, isDisabled, config) values ('{0}', '{1}', {2}, {3}, '{4}', {5}, '{6}', {7}, {8}, '{9}')";
		/// <summary>
		/// Same select with a nolock table hint; readListSQLDefLockOpt is the same query without
		/// it.
		/// </summary>
		public const string readListSQL = "select name, id, deleted, inactive, descr, password, role, isReadonly, isDisabled, config from tblUser with(nolock)";
		public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, descr, password, role, isReadonly, isDisabled, config from tblUser";

		/// <summary>
		/// `list` holds every cached user, `visibleList` holds the rows shown and their order, and
		/// `idlookup` maps an id to the same instance that sits in `list`.
		/// </summary>
		List<UserInfo> list;
		List<UserInfo> visibleList;
		Dictionary<Guid, UserInfo> idlookup;

		List<LccDef> lcc;
		/// <summary>
		/// The index of each default column matches the case numbers in GetDefCellData and
		/// CompareColumns. Count is the boundary above which a column counts as custom.
		/// </summary>
		public static List<GridColumn> cols = new List<GridColumn> {
			new GridColumn {Title = "ct_name", type = ColumnType.CT_STRING, Width = 140, StringLength = 60},
			new GridColumn {Title = "ct_descr", type = ColumnType.CT_STRING, Width = 140, StringLength = 120},
			new GridColumn {Title = "ct_role", type = ColumnType.CT_STRING, Width = 140},
		};
		/// <summary>
		/// Stays null until SetLlc runs; GetColumns falls back to `cols` until then.
		/// </summary>
		private static List<GridColumn> AllCols;
		/// <summary>
		/// Entries follow the column order of the select and insert statements; the string lengths
		/// match the table definition in Create.
		/// </summary>
		public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>{
			new ObjFldInfo("name", "ct_name", 60, ObjFldType.str, "", false),
			new ObjFldInfo("id", "", 0, ObjFldType.id, "", false),
			new ObjFldInfo("deleted", "", 0, ObjFldType.flag, "", false),
			new ObjFldInfo("inactive", "", 0, ObjFldType.flag, "", false),
			new ObjFldInfo("descr", "ct_descr", 120, ObjFldType.str, "", false),
			new ObjFldInfo("password", "", 0, ObjFldType.num, "", false),
			new ObjFldInfo("role", "ct_role", 0, ObjFldType.objid, "role", false),
			new ObjFldInfo("isReadonly", "", 0, ObjFldType.flag, "", false),
			new ObjFldInfo("isDisabled", "", 0, ObjFldType.flag, "", false),
			new ObjFldInfo("config", "", 0, ObjFldType.para, "", false),
		};

		#region List Functions
		/// <summary>
		/// Returns the live cache list, so any change the caller makes alters the cache.
		/// </summary>
		public List<UserInfo> gcGetList() { //used to access allinfo when no deep read is required
			return list;
		}

		public int GetListCount() {
			return list.Count;
		}

		/// <summary>
		/// Indexes `list` (all cached users), while the indexer below indexes `visibleList`.
		/// </summary>
		public object GetFromListAt(int index) { //used to access allinfo when no deep read is required
			return list[index];
		}

		public UserInfo this[int index] {
			get {
				return visibleList[index];
			}
		}
		#endregion List Functions

		#region UI Utility Functions
		public void SetLlc(List<LccDef> lcc) {
			this.lcc = lcc;
			AllCols = GridColumn.GetAllCols(cols, lcc);
		}

		public List<GridColumn> GetColumns() {
			if (AllCols == null) return cols;
			else return AllCols;
		}

		public string GetRowError(int row) { 
			return null;
		}

		public string GetRowWarning(int row) {
			return null;
		}

		public object[] GetRowErrorArgs(int row) {
			return null;
		}

		public object[] GetRowWarningArgs(int row) {
			return null;
		}

		public object GetFooterData(int row, int col) {
			return null;
		}

		/// <summary>
		/// Column 2 resolves the role name through the role list; an unknown column gives "".
		/// </summary>
		public object GetDefCellData(int row, int col) {
			switch (col) {
			case 0 :
				return visibleList[row].name;
			case 1 :
				return visibleList[row].descr;
			case 2 :
				return (OLManager.GetObjList("role")).GetName(visibleList[row].role);
			}
			return "";
		}

		/// <summary>
		/// Columns past the defaults come only from the custom source. Within the defaults, custom
		/// data wins when it is non-null. GetCusCellData here returns null, so the default value is
		/// used.
		/// </summary>
		public object GetCellData(int row, int col) {
			if (col >= cols.Count) return GetCusCellData(row, col);

			object o = GetCusCellData(row, col);
			if (o == null) o = GetDefCellData(row, col);
			return o;
		}
		#endregion UI Utility Functions

		#region Database Functions
		/// <summary>
		/// Keeps reading past deleted rows unless includeDeleted is set and returns null once the
		/// reader is exhausted. The reader is left open for the caller.
		/// </summary>
		public UserInfo GetFromReader(DbDataReader rs, bool includeDeleted) { //returns null if end-of-file
			while (rs.Read()) {
				UserInfo info = new UserInfo();
				info.SetDefaults();

				info.name = (string) rs[0];
				info.id = (Guid) rs[1];
				info.deleted = (bool) rs[2];
				info.inactive = (bool) rs[3];
				info.descr = (string) rs[4];
				info.password = (int) rs[5];
				info.role = (Guid) rs[6];
				info.isReadonly = (bool) rs[7];
				info.isDisabled = (bool) rs[8];
				info.config = (string) rs[9];

				if (includeDeleted || !info.deleted) return info;
			}
			return null;
		}

		/// <summary>
		/// Fills the caller's instance instead of a new one. When it returns false, the instance
		/// may still hold the last deleted row it skipped.
		/// </summary>
		public bool GetFromReader(DbDataReader rs, UserInfo info, bool includeDeleted) {
			while (rs.Read()) {
				info.SetDefaults();

				info.name = (string)rs[0];
				info.id = (Guid)rs[1];
				info.deleted = (bool)rs[2];
				info.inactive = (bool)rs[3];
				info.descr = (string)rs[4];
				info.password = (int)rs[5];
				info.role = (Guid)rs[6];
				info.isReadonly = (bool)rs[7];
				info.isDisabled = (bool)rs[8];
				info.config = (string)rs[9];

				if (includeDeleted || !info.deleted) return true;
			}
			return false;
		}

		/// <summary>
		/// Applies no deleted filter and returns the first row, or null if there is none.
		/// </summary>
		public UserInfo GetFromReader(DbDataReader rs) { 
			while (rs.Read()) {
				UserInfo info = new UserInfo();
				info.SetDefaults();

				info.name = (string)rs[0];
				info.id = (Guid)rs[1];
				info.deleted = (bool)rs[2];
				info.inactive = (bool)rs[3];
				info.descr = (string)rs[4];
				info.password = (int)rs[5];
				info.role = (Guid)rs[6];
				info.isReadonly = (bool)rs[7];
				info.isDisabled = (bool)rs[8];
				info.config = (string)rs[9];

				return info;
			}
			return null;
		}

		/// <summary>
		/// Returns deleted records as well; callers such as gcGet filter them. Closes the reader
		/// itself.
		/// </summary>
		public UserInfo GetFromDatabase(Guid id) { //returns null if record missing in database
			DbDataReader rs = DataBase.Reader(String.Format (getItemSQL, id));
			UserInfo info = null;
			if (rs.Read()) {
				info = new UserInfo();

				info.name = (string) rs[0];
				info.id = (Guid) rs[1];
				info.deleted = (bool) rs[2];
				info.inactive = (bool) rs[3];
				info.descr = (string) rs[4];
				info.password = (int) rs[5];
				info.role = (Guid) rs[6];
				info.isReadonly = (bool) rs[7];
				info.isDisabled = (bool) rs[8];
				info.config = (string) rs[9];
			}
			rs.Close();
			return info;
		}

		/// <summary>
		/// Doubles single quotes in the name and ignores deleted users.
		/// </summary>
		public Guid GetIdFromDatabase(string name) {
			return DataBase.IdQuery(
			      "select id from tblUser where name='" + 
			      name.Replace("'", "''") + "' and deleted=0");
		}

		/// <summary>
		/// Rewrites every column except id, matched by id.
		/// </summary>
		public void UpdateDatabaseRecord(UserInfo info) { 
				DataBase.NonQuery(String.Format(updateSQL, 
					info.name.Replace("'", "''"), info.id, 
					info.deleted?1:0, info.inactive?1:0, info.descr.Replace("'", "''"), 
					info.password, info.role,
					info.isReadonly?1:0, info.isDisabled?1:0, info.config.Replace("'", "''")		
					));
		}

		/// <summary>
		/// The column sizes 60 and 120 match StringLength in `cols` and `fldInfo`.
		/// </summary>
		public void Create() {
			DataBase.NonQuery(
			  "create table tblUser (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, descr nvarchar(120) NOT NULL, password int NOT NULL, role uniqueidentifier NOT NULL, isReadonly bit NOT NULL, isDisabled bit NOT NULL, config ntext NOT NULL)"
			);
		}
		#endregion Database Functions

		#region IObjList Members

		/// <summary>
		/// Searches `visibleList`, so it returns a visible row index, or -1 for users that are
		/// hidden or not cached.
		/// </summary>
		public int Find(object id) {
			Guid uid = (Guid)id;
			for (int i = 0; i < visibleList.Count; i++) {
				if (visibleList[i].id == uid) return i;
			}
			return - 1;
		}

		public object GetKey(int index) {
			return visibleList[index].id;
		}

		/// <summary>
		/// Rebuilds all three collections. visibleList stays empty until EnableAll or
		/// EnableFilteredIndices runs. The order by places active users before inactive ones, then
		/// sorts by name.
		/// </summary>
		public void CacheList() {
			list = new List<UserInfo>();
			visibleList = new List<UserInfo>();
			idlookup = new Dictionary<Guid, UserInfo>();

			DbDataReader rs;
				rs = DataBase.Reader(readListSQL + " order by inactive, name");

			while (rs.Read()) {
				UserInfo info = new UserInfo();

				info.name = (string) rs[0];
				info.id = (Guid) rs[1];
				info.deleted = (bool) rs[2];
				info.inactive = (bool) rs[3];
				info.descr = (string) rs[4];
				info.password = (int) rs[5];
				info.role = (Guid) rs[6];
				info.isReadonly = (bool) rs[7];
				info.isDisabled = (bool) rs[8];
				info.config = (string) rs[9];
		
				if (!info.deleted) {
					list.Add(info);
					idlookup[info.id] = info;
				}
			}
			rs.Close();
		}

		void AddToBuffers(UserInfo info) {
			list.Add(info);
			idlookup[info.id] = info;
		}

		/// <summary>
		/// Reads the cache first, then the database. A deleted record is returned but not cached,
		/// so each later call queries it again; a missing one gives null.
		/// </summary>
		public object gcGet(Guid id) {
			if (idlookup.ContainsKey(id)) return idlookup[id];
				
			UserInfo obj = GetFromDatabase(id);
			if (obj != null && !obj.deleted) { 
				AddToBuffers(obj);
			}
			return obj;
		}

		/// <summary>
		/// Always re-reads the record and replaces the cached instance in place. Unlike gcGet, it
		/// also caches deleted records. visibleList keeps the old instance until it is rebuilt.
		/// </summary>
		public object gcGetDeep(Guid id) {
			UserInfo obj = GetFromDatabase(id);
			if (obj != null) {
				int index = FindIndex (obj.id);
				if (index == -1) {
					list.Add(obj);
				} else {
					list[index] = obj;
				}
				idlookup[obj.id] = obj;
			}
			return obj;
		}

		int FindIndex(Guid id) {
			for (int i = 0; i < list.Count; i++) {
				if (list[i].id == id) return i;
			}
			return -1;			
		}

		/// <summary>
		/// Only users already in `list` are saved; for any other id it returns without writing to
		/// the database.
		/// </summary>
		public void gcSet(object obj) {
			UserInfo info = obj as UserInfo;
			int index = FindIndex (info.id);
			if (index == -1) return;

			idlookup[info.id] = info; 
			list[index] = info; 
			UpdateDatabaseRecord(info);
		}

		/// <summary>
		/// Marks the user deleted rather than removing the row, then drops it from `list` and
		/// `idlookup`. visibleList is left as it is.
		/// </summary>
		public void gcDel(object obj) {
			UserInfo info = obj as UserInfo;
			int index = FindIndex (info.id);
			if (index == -1) return;

			if (idlookup.ContainsKey(info.id)) {
				idlookup.Remove(info.id);
			}
			list.RemoveAt(index);
			info.deleted = true;
			UpdateDatabaseRecord(info);
		}

		/// <summary>
		/// Changes the passed object itself, so the cache sees the change only if it is the cached
		/// instance.
		/// </summary>
		public void gcActiveInactive(bool inactive, object obj) {
			UserInfo info = obj as UserInfo;
			info.inactive = inactive;
			UpdateDatabaseRecord(info);
		}

		/// <summary>
		/// Any id already on the object is replaced with a new Guid, and the user is cached before
		/// the insert runs.
		/// </summary>
		public void gcAdd(object obj) {
			UserInfo info = obj as UserInfo;
			info.id = Guid.NewGuid();
			AddToBuffers(info);

			DataBase.NonQuery(String.Format (addSQL, 
				info.name.Replace("'", "''"), info.id, 
				info.deleted?1:0, info.inactive?1:0, info.descr.Replace("'", "''"), 
				info.password, info.role,
				info.isReadonly?1:0, info.isDisabled?1:0, info.config.Replace("'", "''")					
				));
		}

		public void gcAdd(object obj, Guid id) {
			UserInfo info = obj as UserInfo;
			info.id = id;
			AddToBuffers(info);

			DataBase.NonQuery(String.Format (addSQL, 
				info.name.Replace("'", "''"), info.id, 
				info.deleted?1:0, info.inactive?1:0, info.descr.Replace("'", "''"), 
				info.password, info.role,
				info.isReadonly?1:0, info.isDisabled?1:0, info.config.Replace("'", "''")				
				));
		}

		/// <summary>
		/// Inserts with the object's existing id and leaves the cache unchanged.
		/// </summary>
		public void gcAddToDB(object obj) {
			UserInfo info = obj as UserInfo;

			DataBase.NonQuery(String.Format (addSQL, 
				info.name.Replace("'", "''"), info.id, 
				info.deleted?1:0, info.inactive?1:0, info.descr.Replace("'", "''"), 
				info.password, info.role,
				info.isReadonly?1:0, info.isDisabled?1:0, info.config.Replace("'", "''")								
				));
		}

		/// <summary>
		/// The indices are positions in the current visibleList, so filters stack on one another.
		/// For example, [A,B,C] with {2,0} becomes [C,A].
		/// </summary>
		public void EnableFilteredIndices(List<int> indices) {
			List<UserInfo> filteredUserInfo = new List <UserInfo>();
			for (int i = 0; i < indices.Count; i++) {
				filteredUserInfo.Add (visibleList[indices [i]]);
			}
			visibleList = filteredUserInfo;
		}

		public void EnableAll(bool showInactive) {
			visibleList = new List <UserInfo>();
			if (showInactive) {
				visibleList.AddRange (list);
				return;
			}
			for (int i = 0; i < list.Count; i++) {
				if (list[i].inactive) continue; 
				visibleList.Add (list[i]);
			}
		}

		public Type objType {
			get { return typeof(UserInfo); }
		}

		public string ObjName {
			get {
				return "User";
			}
		}

		/// <summary>
		/// First treats strFind as an exact user name, compared ignoring case across all cached
		/// users. If that user is visible, it returns the whole visibleList with the id set;
		/// otherwise the id is reset to Guid.Empty and visible users are filtered by the search
		/// condition.
		/// </summary>
		public IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id) {
			List<UserInfo> fList = new List<UserInfo>();
			id = GetId (strFind);
			if (id != Guid.Empty) {
				if (Find(id) != -1) return visibleList;	
				id = Guid.Empty;
			}

			if (sc == null) sc = new ComboSearchCondition (strFind);
			if (sc.IsEmpty) return visibleList;

			foreach (UserInfo info in visibleList) {
				if (sc.IsMatch (info.name)) fList.Add (info);
			}
			return fList;
		}

		public List<ObjFldInfo> FieldsInfo {
			get { return fldInfo; }
		}

		public int GetVisibleCount() {
			return visibleList.Count;
		}

		public string GetTag (int row) {
			return ""; }

		/// <summary>
		/// Both counts cover visibleList only.
		/// </summary>
		public void GetCounts(out int count, out int inactive) {
			count = visibleList.Count;
			inactive = 0;
			foreach (UserInfo info in visibleList) {
				if (info.inactive) inactive++;
			}
		}

		public Guid GetId(int row) {
			return visibleList[row].id;
		}

		public int GetIntId(int row) {
			return -1;
		}

		/// <summary>
		/// Compares both names after ToUpper and returns the first match in `list`.
		/// </summary>
		public Guid GetId(string name) {
			for (int i = 0; i < list.Count; i++) {
				if (list[i].name.ToUpper() == name.ToUpper()) return list[i].id;
			}
			return Guid.Empty;
		}

		/// <summary>
		/// An empty id gives "", an unknown id gives "&lt;&lt;ERROR&gt;&gt;", and a deleted user
		/// still gives its name because gcGet returns it.
		/// </summary>
		public string GetName(Guid id) {
			if (id == Guid.Empty) return "";
			UserInfo info = (UserInfo)gcGet(id);
			if (info == null) return "<<ERROR>>";
			return info.name;			
		}

		public bool IsDeleted(Guid id) {
			if (id == Guid.Empty) return false;
			UserInfo info = (UserInfo)gcGet(id);
			if (info == null) return false;
			if (info.deleted) return true;
			return false;
		}

		/// <summary>
		/// Leaves any earlier search condition in UserInfo.sc in place, and it still affects -4
		/// columns.
		/// </summary>
		public void Sort(int[] sortCol, bool[] isDescending) {
			UserInfo.sortCol = sortCol;
			UserInfo.isDescending = isDescending;
			visibleList.Sort();
		}

		public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending) {
			UserInfo.sc = sc;
			UserInfo.sortCol = sortCol;
			UserInfo.isDescending = isDescending;
			visibleList.Sort();
		}

		/// <summary>
		/// ORs any custom attribute with 8 for a deleted row or 2 for an inactive one, with deleted
		/// taking precedence. For example, an inactive row that is not deleted gives 2.
		/// </summary>
		public int GetCellAttrib(int row, int col) {
			int ret = 0;
			if (col >= cols.Count) ret = GetCusCellAttrib(row, col);
			return ret | (visibleList[row].deleted ? 8 : 
					  visibleList[row].inactive ? 2 : 0);
		}

		public int GetCount() {
			return list.Count;
		}

		/// <summary>
		/// Always 0, so custom columns never change the order.
		/// </summary>
		public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending) {
			return 0;
		}

		#endregion

		#region Utility Functions

		/// <summary>
		/// The name "admin" is the one CanDelete and CanEdit refuse. This replaces
		/// UserConfigManager.config as a side effect.
		/// </summary>
		public void CreateAdmin(int adminpw) {
			UserInfo info = new UserInfo();
			info.SetDefaults();
			info.id = Guid.NewGuid();
			info.isReadonly = false;
			info.name = "admin";
			info.password = adminpw;
			info.role = OLManager.Roles.CreateAdmin();

			UserConfigManager.config = new UserConfig();
			UserConfigManager.CreateDefaultDashboard();
			info.config = UserConfigManager.GetData();

			gcAdd(info);
		}

		public bool HasMultipleUsers() {
			return (list.Count > 1);
		}

		/// <summary>
		/// A user id comes back only when exactly one user is cached and that user's password is 0;
		/// otherwise Guid.Empty.
		/// </summary>
		public Guid GetDefaultUser() {
			if (list.Count == 1 && list[0].password == 0) return list[0].id;
			else return Guid.Empty;
		}

		public UserAccess access;

		/// <summary>
		/// Loads the user's config and builds access rights from the user's role, then raises
		/// SelectedUserChanged. Both the user and the role must resolve, or the casts and field
		/// reads will throw.
		/// </summary>
		public void Select(Guid SelectedUserId) {
			this.SelectedUserId = SelectedUserId;
			UserConfigManager.SetData(((UserInfo)gcGet(SelectedUserId)).config);

			UserInfo info = (UserInfo)gcGet(SelectedUserId);
			RoleInfo role = (RoleInfo)OLManager.Roles.gcGet (info.role);
			access = new UserAccess (role.accessrights, (bool)role.IsAdmin());
			EngineEvents.SelectedUserChanged();
	
			Config.SetRecentUser (Company.info.id, SelectedUserId);
		}

		public Guid SelectedUserId;
		
		public string SelectedUserName {
			get {
				return ((UserInfo)gcGet(SelectedUserId)).name;			
			}
		}

		public int SelectedUserPassword {
			get {
				return ((UserInfo)gcGet(SelectedUserId)).password;			
			}
		}

		/// <summary>
		/// Changes the cached instance, then saves it through gcSet.
		/// </summary>
		public void ChangePassword(int password) {
			((UserInfo)gcGet(SelectedUserId)).password = password;
			gcSet (gcGet(SelectedUserId));
		}

		/// <summary>
		/// Saves the live config back to the user inside a non-destructive write. A failed save is
		/// swallowed, so the selection is still cleared and the write is still ended.
		/// </summary>
		private void UnSelect() {
			if (SelectedUserId == Guid.Empty) return;
			Company.BeginNonDestructiveWrite();
			try {
				((UserInfo)gcGet(SelectedUserId)).config = UserConfigManager.GetData();
				gcSet (gcGet(SelectedUserId));
			} catch {
			}
			SelectedUserId = Guid.Empty;
			Company.EndNonDestructiveWrite();
		}

		public void Close() {
			UnSelect();
		}

		/// <summary>
		/// Lists only users that are neither disabled nor deleted, keyed by id.
		/// </summary>
		public EditGridData GetListForLogin() {
			EditGridData tgd = new EditGridData();
			tgd.Init (new List<GridColumn>() { new GridColumn { Title="t_user_name", Width=200, type=ColumnType.CT_STRING},});

			for (int i = 0; i < list.Count; i++) {
				if (list[i].isDisabled || list[i].deleted) continue;
				tgd.BegingRow(list[i].id);
				tgd.AddCell (list[i].name);
				tgd.EndRow();
			}
			return tgd;
		}
		#endregion Utility Functions
		
		#region User Specific Functions
		private int GetCusCellAttrib(int row, int col) {
			int ret = 0;
			return ret;
		}

		private object GetCusCellData(int row, int col) {
			return null;
		}

		/// <summary>
		/// The check compares the name to "admin" exactly, so case matters.
		/// </summary>
		public bool CanDelete(Guid id, bool ShowError) {
			UserInfo info = (UserInfo)gcGet (id);
			if (info.name == "admin") {
				if (ShowError) UIProvider.ShowMessage("e_no_del_internal", new object [] {"user", "admin"});
				return false;
			}
			return true;
		}

		/// <summary>
		/// Unlike CanDelete, this always shows the message when it refuses.
		/// </summary>
		public bool CanEdit (Guid id) {
			UserInfo info = (UserInfo)gcGet (id);
			if (info.name == "admin") {
				UIProvider.ShowMessage("e_no_edit_internal", new object [] {"user", "admin"});
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only the all type rebuilds visibleList; any other criteria leave it unchanged.
		/// </summary>
		public void Enable(SelectionCriteria sc) {
			if (sc.type == scType.all) EnableAll (sc.ShowInactive);
		}

		/// <summary>
		/// Collects the names of cached users with the given role into one CSV list string.
		/// </summary>
		public string GetRoleUsedList(Guid roleId) {
			CSVList cl = new CSVList();
			for (int i = 0; i < list.Count; i++) {
				if (list[i].role == roleId) cl.Add (list[i].name);
			}
			return cl.GetListString();
		}

		#endregion User Specific Functions
	}
}
