/*
 * Caches the rows of tblGodown for lookup, grid display and editing. CacheList fills `list` and
 * `idlookup` with the non-deleted rows, so it has to run before the other members. Enable or
 * EnableAll then builds `visibleList`, the rows the grid shows. Sort and the grid accessors work
 * on `visibleList` by row index. The gc* methods change the buffers and write each change to the
 * table through SQL text built with string.Format, doubling single quotes in string values. All
 * three collections hold references to the same GodownInfo objects.
 */
using Gartevex.Core.UIProvider;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using Gartevex.Core.OLHelper;

/// <summary>
/// Contains object-list clases those that extend the IObjList
/// interface and are the in-memory list realizations of the SQL
/// tables. The lists are used in the OLManager
/// </summary>


namespace GARTEVEX.Core.ObjList
{
    // BUFFER INFO
    public class GodownList : IObjList, IGridData
    {
        /// <summary>
        /// Placeholder {0} takes the id. The other format strings number name {0}, id {1} and then
        /// the remaining fields in the same order as the columns listed here.
        /// </summary>
        public const string getItemSQL = "select name, id, deleted, inactive, descr, voucount, cmpName, addr1, addr2, city, state, country, pincode from tblGodown where id='{0}'";

        /// <summary>
        /// The id goes into {1} and is used only in the WHERE clause, so name and the other fields
        /// can be rewritten while the row stays the same one.
        /// </summary>
        private const string updateSQL = "update tblGodown set name='{0}', deleted={2}, inactive={3}, descr='{4}', voucount={5}, cmpName='{6}', addr1='{7}', addr2='{8}', city='{9}', state='{10}', country='{11}', pincode='{12}' where id='{1}'";

        private const string addSQL = "insert into tblGodown (name, id, deleted, inactive, descr, voucount, cmpName, addr1, addr2, city, state, country, pincode) values ('{0}', '{1}', {2}, {3}, '{4}', {5}, '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}')";

        public const string readListSQL = "select name, id, deleted, inactive, descr, voucount, cmpName, addr1, addr2, city, state, country, pincode from tblGodown with(nolock)";

        /// <summary>
        /// Same column list as readListSQL, without the nolock table hint.
        /// </summary>
        public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, descr, voucount, cmpName, addr1, addr2, city, state, country, pincode from tblGodown";

        // BUFFER INFO
        private List<GodownInfo> list; // holds all list values
        /// <summary>
        /// Holds a subset of `list`, or all of it, in display order. Row numbers passed to the grid
        /// methods index this list, not `list`.
        /// </summary>
        private List<GodownInfo> visibleList; // only this gets displayed

        //Used for fast Id look-up
        private Dictionary<Guid, GodownInfo> idlookup;

        /// <summary>
        /// Stored by SetLlc and used there to build AllCols.
        /// </summary>
        private List<LccDef> lcc;

        /// <summary>
        /// Holds the two fixed grid columns. A column index at or above cols.Count means a custom
        /// column throughout this class and in GodownInfo.CompareColumns.
        /// </summary>
        public static List<GridColumn> cols = new List<GridColumn>
        {
            new GridColumn{Title = "ct_name", type = ColumnType.CT_STRING, Width = 140, StringLength = 60},
            new GridColumn{Title = "ct_descr", type = ColumnType.CT_STRING, Width = 140, StringLength = 120}
        };

        /// <summary>
        /// Stays null until SetLlc is called. It is static, so it is shared by every GodownList
        /// instance.
        /// </summary>
        private static List<GridColumn> AllCols;

        /// <summary>
        /// Has one entry per table column, in the same order as the SQL statements. The lengths
        /// match the nvarchar sizes in Create.
        /// </summary>
        public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>()
        {
            new ObjFldInfo("name", "ct_name", 60, ObjFldType.str, "", false),
            new ObjFldInfo("id", "", 0, ObjFldType.id, "", false),
            new ObjFldInfo("deleted", "", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("inactive", "", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("descr", "ct_descr", 120, ObjFldType.str, "", false),
            new ObjFldInfo("voucount", "", 0, ObjFldType.num, "", false),
            new ObjFldInfo("cmpName", "", 60, ObjFldType.str, "", false),
            new ObjFldInfo("addr1", "", 120, ObjFldType.str, "", false),
            new ObjFldInfo("addr2", "", 120, ObjFldType.str, "", false),
            new ObjFldInfo("city", "", 30, ObjFldType.str, "", false),
            new ObjFldInfo("state", "", 30, ObjFldType.str, "", false),
            new ObjFldInfo("country", "", 30, ObjFldType.str, "", false),
            new ObjFldInfo("pincode", "", 30, ObjFldType.str, "", false)
        };

        public List<GodownInfo> gcGetList() { return list; }
        /// <summary>
        /// Counts and indexes `list`, the full buffer, whereas the indexer and the grid methods use
        /// `visibleList`.
        /// </summary>
        public int GetListCount() { { return list.Count; } }
        public object GetFromListAt(int index) { { return list[index]; } }

        public GodownInfo this[int index]
        {
            get { return (visibleList[index]); }
        }

        public void SetLlc(List<LccDef> lcc)
        {
            this.lcc = lcc;
            AllCols = GridColumn.GetAllCols(cols, lcc);
        }

        /// <summary>
        /// Returns the fixed columns until SetLlc has built the combined list.
        /// </summary>
        public List<GridColumn> GetColumns()
        {
            if (AllCols == null)
                return cols;
            else
                return AllCols;
        }

        #region IGridData Members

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
            switch (col)
            {
                case 0:
                    return visibleList[row].name;
                case 1:
                    return visibleList[row].descr;
                default:
                    return "";
            }
        }

        /// <summary>
        /// For fixed columns, a value from GetCusCellData takes precedence over the default one.
        /// GetCusCellData returns null here, so the default one is used.
        /// </summary>
        public object GetCellData(int row, int col)
        {
            if (col >= cols.Count)
                return GetCusCellData(row, col);

            object o = GetCusCellData(row, col);

            if (o == null)
                o = GetDefCellData(row, col);

            return o;
        }
        #endregion

        #region BinToDB FUNCTIONS

        /// <summary>
        /// Reads rows until it finds one that is accepted, building a new object for each row, and
        /// returns the first accepted row. With includeDeleted false, deleted rows are skipped. It
        /// returns null when the reader runs out of rows. The reader is not closed here.
        /// </summary>
        public GodownInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            GodownInfo info = null;

            while (rs.Read())
            {
                info = new GodownInfo();
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.voucount = (int)rs[5];
                info.cmpName = (string)rs[6];
                info.addr1 = (string)rs[7];
                info.addr2 = (string)rs[8];
                info.city = (string)rs[9];
                info.state = (string)rs[10];
                info.country = (string)rs[11];
                info.pincode = (string)rs[12];

                if (includeDeleted == true || info.deleted == false) { return info; }
            }

            return null;
        }

        /// <summary>
        /// Fills the object passed in and returns true when an accepted row was found. On false,
        /// the object may still hold the values of the last deleted row that was skipped.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, GodownInfo info, bool includeDeleted)
        {
            bool rd = false;

            while (rs.Read())
            {
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.voucount = (int)rs[5];
                info.cmpName = (string)rs[6];
                info.addr1 = (string)rs[7];
                info.addr2 = (string)rs[8];
                info.city = (string)rs[9];
                info.state = (string)rs[10];
                info.country = (string)rs[11];
                info.pincode = (string)rs[12];

                if (includeDeleted == true || info.deleted == false) { rd = true; break; }
            }

            return rd;
        }

        /// <summary>
        /// Reads at most one row and does not check the deleted flag. It returns null if the reader
        /// has no rows.
        /// </summary>
        public GodownInfo GetFromReader(DbDataReader rs)
        {
            GodownInfo info = null;

            while (rs.Read())
            {
                info = new GodownInfo();
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.voucount = (int)rs[5];
                info.cmpName = (string)rs[6];
                info.addr1 = (string)rs[7];
                info.addr2 = (string)rs[8];
                info.city = (string)rs[9];
                info.state = (string)rs[10];
                info.country = (string)rs[11];
                info.pincode = (string)rs[12];

                break;
            }

            return info;
        }

        /// <summary>
        /// Returns the row whether or not it is deleted, or null if no row has this id. The object
        /// is not given defaults first, since the code assigns all 13 fields.
        /// </summary>
        public GodownInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs = DataBase.Reader(String.Format(getItemSQL, id));
            GodownInfo info = null;

            if (rs.Read())
            {
                info = new GodownInfo();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.voucount = (int)rs[5];
                info.cmpName = (string)rs[6];
                info.addr1 = (string)rs[7];
                info.addr2 = (string)rs[8];
                info.city = (string)rs[9];
                info.state = (string)rs[10];
                info.country = (string)rs[11];
                info.pincode = (string)rs[12];
            }

            rs.Close();
            return info;
        }

        public Guid GetIdFromDatabase(string name)
        {
            // Only rows that are not deleted are matched. Doubling single quotes keeps a name like
            // O'Neil inside the string literal.
            return DataBase.IdQuery("select id from tblGodown where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        public void UpdateDatabaseRecord(GodownInfo info)
        {
            // Bool fields are written as 1 or 0 for the bit columns.
            DataBase.NonQuery(string.Format(updateSQL, new object[]{
                info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.voucount, info.cmpName.Replace("'", "''"), info.addr1.Replace("'", "''"), info.addr2.Replace("'", "''"), info.city.Replace("'", "''"), info.state.Replace("'", "''"), info.country.Replace("'", "''"), info.pincode.Replace("'", "''")
            }));
        }

        public void Create()
        {
            DataBase.NonQuery("create table tblGodown (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, descr nvarchar(120) NOT NULL, voucount int NOT NULL, cmpName nvarchar(60) NOT NULL, addr1 nvarchar(120) NOT NULL, addr2 nvarchar(120) NOT NULL, city nvarchar(30) NOT NULL, state nvarchar(30) NOT NULL, country nvarchar(30) NOT NULL, pincode nvarchar(30) NOT NULL)");
        }

        #endregion

        /// <summary>
        /// Returns the row index in visibleList, or -1. The argument has to be a boxed Guid, or the
        /// cast throws.
        /// </summary>
        public int Find(object id)
        {
            for (int i = 0; i < visibleList.Count; i++)
                if (visibleList[i].id == (Guid)id)
                    return i;

            return -1;
        }

        public object GetKey(int index)
        {
            return visibleList[index].id;
        }

        /// <summary>
        /// Throws away and rebuilds all three collections. visibleList is left empty until Enable
        /// or EnableAll is called.
        /// </summary>
        public void CacheList()
        {
            list = new List<GodownInfo>();
            visibleList = new List<GodownInfo>();
            idlookup = new Dictionary<Guid, GodownInfo>();

            // Read in the information from the database
            // Note: we do not show DELETED data at all but show INACTIVE data after reading the ACTIVE ones.
            DbDataReader rs = DataBase.Reader("select name, id, deleted, inactive, descr, voucount, cmpName, addr1, addr2, city, state, country, pincode from tblGodown with(nolock) order by inactive, name");

            // The ORDER BY puts active rows first and inactive rows last, each group sorted by
            // name, which is the order that EnableAll keeps.
            while (rs.Read())
            {
                GodownInfo g = new GodownInfo();
                g.name = (string)rs[0];
                g.id = (Guid)rs[1];
                g.deleted = (bool)rs[2];
                g.inactive = (bool)rs[3];
                g.descr = (string)rs[4];
                g.voucount = (int)rs[5];
                g.cmpName = (string)rs[6];
                g.addr1 = (string)rs[7];
                g.addr2 = (string)rs[8];
                g.city = (string)rs[9];
                g.state = (string)rs[10];
                g.country = (string)rs[11];
                g.pincode = (string)rs[12];

                if (g.deleted == false)
                {
                    list.Add(g);
                    idlookup[g.id] = g;
                }
            }

            rs.Close();
        }

        /// <summary>
        /// Does not add to visibleList, so the new row shows up only after the next Enable or
        /// EnableAll.
        /// </summary>
        private void AddToBuffers(GodownInfo info)
        {
            list.Add(info);
            idlookup[info.id] = info;
        }

        /// <summary>
        /// On a cache miss it reads the row from the database. A deleted row is still returned but
        /// is not cached, so each later call for that id goes back to the database.
        /// </summary>
        public object gcGet(Guid id)
        {
            if (idlookup.ContainsKey(id))
                return idlookup[id];

            // fill internal buffer...
            GodownInfo info = GetFromDatabase(id);

            if (info != null)
                if (info.deleted == false)
                    AddToBuffers(info);

            return info;
        }

        /// <summary>
        /// Always rereads the row, even if it is cached, and replaces the buffered object or
        /// appends it. Unlike gcGet, it also puts deleted rows into the buffers. visibleList still
        /// refers to the earlier object until it is rebuilt.
        /// </summary>
        public object gcGetDeep(Guid id)
        {
            GodownInfo info = GetFromDatabase(id);

            if (info != null)
            {
                int idx = FindIndex(info.id);
                if (idx == -1)
                    list.Add(info);
                else
                    list[idx] = info;

                idlookup[info.id] = info; //To update look-up table.
            }
            return info;
        }

        private int FindIndex(Guid id)
        {
            for (int i = 0; i < list.Count; i++)
                if (list[i].id == id)
                    return i;

            return -1;
        }

        /// <summary>
        /// Ignores objects whose id is not in `list`. Otherwise it swaps the new object into both
        /// buffers and then writes it to the database.
        /// </summary>
        public void gcSet(object obj)
        {
            GodownInfo info = obj as GodownInfo;

            int idx = FindIndex(info.id);
            if (idx == -1)
                return;

            idlookup[info.id] = info;
            list[idx] = info;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Deletes softly: the object leaves `list` and `idlookup`, but the table row stays and
        /// only its deleted flag is set to 1. visibleList is not changed here.
        /// </summary>
        public void gcDel(object obj)
        {
            GodownInfo info = obj as GodownInfo;

            int idx = FindIndex(info.id);
            if (idx == -1)
                return;

            if (idlookup.ContainsKey(info.id))
                idlookup.Remove(info.id);


            list.RemoveAt(idx);
            info.deleted = true;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Only the flag and the table row change. The buffers keep whatever object reference they
        /// already had.
        /// </summary>
        public void gcActiveInactive(bool inactive, object obj)
        {
            GodownInfo info = obj as GodownInfo;
            info.inactive = inactive;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Always gives the object a new Guid, replacing any id it already had, and buffers it
        /// before inserting the row.
        /// </summary>
        public void gcAdd(object obj)
        {
            GodownInfo info = obj as GodownInfo;
            info.id = Guid.NewGuid();

            AddToBuffers(info);

            DataBase.NonQuery(string.Format(addSQL, new object[]{
                info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.voucount, info.cmpName.Replace("'", "''"), info.addr1.Replace("'", "''"), info.addr2.Replace("'", "''"), info.city.Replace("'", "''"), info.state.Replace("'", "''"), info.country.Replace("'", "''"), info.pincode.Replace("'", "''")
            }));
        }

        /// <summary>
        /// Same as gcAdd, but the caller chooses the id.
        /// </summary>
        public void gcAdd(object obj, Guid id)
        {
            GodownInfo info = obj as GodownInfo;
            info.id = id;

            AddToBuffers(info);

            DataBase.NonQuery(string.Format(addSQL, new object[]{
                info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.voucount, info.cmpName.Replace("'", "''"), info.addr1.Replace("'", "''"), info.addr2.Replace("'", "''"), info.city.Replace("'", "''"), info.state.Replace("'", "''"), info.country.Replace("'", "''"), info.pincode.Replace("'", "''")
            }));
        }

        /// <summary>
        /// Inserts the row with its existing id and leaves the buffers unchanged.
        /// </summary>
        public void gcAddToDB(object obj)
        {
            GodownInfo info = obj as GodownInfo;

            DataBase.NonQuery(string.Format(addSQL, new object[]{
                info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.voucount, info.cmpName.Replace("'", "''"), info.addr1.Replace("'", "''"), info.addr2.Replace("'", "''"), info.city.Replace("'", "''"), info.state.Replace("'", "''"), info.country.Replace("'", "''"), info.pincode.Replace("'", "''")
            }));
        }

        // in the given list of indexes of GodownInfo, retain only those
        // which have indexes in the specified list.
        public void EnableFilteredIndices(List<int> indices)
        {
            // The indices refer to rows of the current visibleList, and the new list follows their
            // order. For example, {2, 0} leaves row 2 followed by row 0, and a repeated index
            // shows that row twice.
            int i;
            List<GodownInfo> temp = new List<GodownInfo>();
            for (i = 0; i < indices.Count; i++)
                temp.Add(visibleList[indices[i]]);
            visibleList = temp; // assign the new list
        }

        /// <summary>
        /// Rebuilds visibleList from `list`, keeping the order of `list`. With showInactive false,
        /// only active rows are kept.
        /// </summary>
        public void EnableAll(bool showInactive)
        {
            visibleList = new List<GodownInfo>();

            if (showInactive == true)
            {
                visibleList.AddRange(list);
                return;
            }

            for (int i = 0; i < list.Count; i++)
                if (list[i].inactive == false)
                    visibleList.Add(list[i]);
        }
        #region IObjList Members

        public Type objType
        {
            get
            {
                return (typeof(GodownInfo));
            }
        }

        public string ObjName
        {
            get
            {
                return ("Godown");
            }
        }

        /// <summary>
        /// If strFind is exactly the name of a godown in `list`, ignoring case, and that godown is
        /// visible, the whole visibleList is returned and its id is set. Otherwise id is Guid.Empty
        /// and the visible rows are filtered by matching their names against the search condition.
        /// An empty condition returns every visible row.
        /// </summary>
        public IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id)
        {
            List<GodownInfo> simlist = new List<GodownInfo>();
            id = GetId(strFind);
            if (id != Guid.Empty)
            {
                if (Find(id) != -1)
                    return visibleList;
                else
                    id = Guid.Empty;
            }
            if (sc == null)
                sc = new ComboSearchCondition(strFind);
            if (sc.IsEmpty)
                return visibleList;

            foreach (GodownInfo g in visibleList)
                if (sc.IsMatch(g.name))
                    simlist.Add(g);
            return simlist;
        }

        public List<ObjFldInfo> FieldsInfo
        {
            get
            {
                return fldInfo;
            }
        }

        public int GetVisibleCount()
        {
            return visibleList.Count;
        }

        public string GetTag(int row)
        {
            return "";
        }

        /// <summary>
        /// Counts only the visible rows. The inactive count is part of the total, not in addition
        /// to it.
        /// </summary>
        public void GetCounts(out int count, out int inactive)
        {
            count = visibleList.Count;
            inactive = 0;

            foreach (GodownInfo t in visibleList)
                if (t.inactive == true)
                    inactive++;
        }

        public Guid GetId(int row)
        {
            return visibleList[row].id;
        }
        /// <summary>
        /// Godowns are keyed by Guid, so there is no integer id.
        /// </summary>
        public int GetIntId(int row) { return -1; }
        /// <summary>
        /// Compares names in upper case, so "main" matches "MAIN". It returns the first match in
        /// `list` order, or Guid.Empty when there is none.
        /// </summary>
        public Guid GetId(string name)
        {
            int i;
            for (i = 0; i < list.Count; i++)
                if (list[i].name.ToUpper() == name.ToUpper())
                    return list[i].id;

            return Guid.Empty;
        }

        /// <summary>
        /// Guid.Empty gives "", an id with no row gives "&lt;&lt;ERROR&gt;&gt;", and a deleted row
        /// found through gcGet still gives its name.
        /// </summary>
        public string GetName(Guid id)
        {
            if (id == Guid.Empty)
                return "";
            GodownInfo temp = (GodownInfo)gcGet(id);
            if (temp == null)
                return "<<ERROR>>";
            return temp.name;
        }

        /// <summary>
        /// Returns true only when the row exists and its deleted flag is set. It looks the id up
        /// through gcGet, which falls back to the database.
        /// </summary>
        public bool IsDeleted(Guid id)
        {
            if (id == Guid.Empty)
                return false;
            GodownInfo temp = (GodownInfo)gcGet(id);
            if (temp == null)
                return false;
            if (temp.deleted == true)
                return true;
            return false;
        }
        /// <summary>
        /// GodownInfo.CompareTo reads these statics, so they have to be set before List.Sort runs.
        /// This overload leaves GodownInfo.sc as an earlier call set it.
        /// </summary>
        public void Sort(int[] sortCol, bool[] isDescending)
        {
            // setup statics for sorting...
            GodownInfo.sortCol = sortCol;
            GodownInfo.isDescending = isDescending;
            visibleList.Sort();
        }
        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            // setup statics for sorting...
            GodownInfo.sc = sc;
            GodownInfo.sortCol = sortCol;
            GodownInfo.isDescending = isDescending;
            visibleList.Sort();
        }
        public int GetCellAttrib(int row, int col)
        {
            int attr = 0;
            if (col >= cols.Count)
                attr = GetCusCellAttrib(row, col);
            // The deleted flag adds 8 and takes precedence over the inactive flag, which adds 2.
            // The result is combined by OR with any custom-column attribute.
            return (attr | (visibleList[row].deleted ? 8 : visibleList[row].inactive ? 2 : 0));
        }
        /// <summary>
        /// CanDelete and GetList look for the name given here. gcAdd replaces the Guid set just
        /// above.
        /// </summary>
        public void CreateDefaultGodown()
        {
            GodownInfo g = new GodownInfo();
            g.SetDefaults();
            g.id = Guid.NewGuid();
            g.name = "Main Godown";
            gcAdd(g);
        }
        #endregion
        public int GetCount()
        {
            return list.Count;
        }

        /// <summary>
        /// Returning 0 makes every custom sort key a tie, so the next key in GodownInfo.CompareTo
        /// decides.
        /// </summary>
        public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending)
        {
            return 0;
        }

        private int GetCusCellAttrib(int row, int col)
        {
            return(0);
        }

        private object GetCusCellData(int row, int col)
        {
            return(null);
        }

        /// <summary>
        /// Runs as a DoWork handler. It receives the IdCount as e.Argument and writes the voucher
        /// count into it, which CanDelete reads afterwards.
        /// </summary>
        private void CheckUsage(object sender, DoWorkEventArgs e)
        {
            IdCount id = (IdCount)e.Argument;
            id.count = DataBase.IntQuery(HCSQL.GetVouCountForGodown(id.id));
        }

        /// <summary>
        /// Runs the checks in a fixed order: the Main Godown name, voucher usage, items with an
        /// opening quantity in this godown, then forced balances. The first check that fails
        /// returns false, showing a message only when ShowError is true.
        /// </summary>
        public bool CanDelete(Guid id, bool ShowError)
        {
            GodownInfo g = (GodownInfo)gcGet(id);
            IdCount id1 = new IdCount(id);
            if (g.name == "Main Godown") {
                if (ShowError)
                    UIProvider.ShowMessage("e_no_del_internal", new object[] { "godown", "Main Godown" });
                return (false);
            }

            // id1.count is read right after BGProc returns, so the check counts on CheckUsage
            // having filled it by then.
            eng.BGProc("Inspecting Data", new string[] { "Inspecting Data" }, id1, CheckUsage, false);
            if (id1.count != 0) {
                if (ShowError)
                    UIProvider.ShowMessage("e_no_del_voucount", new object[] { "godown", g.name });
                return (false);
            }
            CSVList list = OLManager.ItemOpQtys.GetItemsWithOpBalInGodown(id);
            if (list.Count > 0) {
                if (ShowError) 
                    UIProvider.ShowMessage("e_no_del_itemop_in_godown", new object[] { g.name, list.GetListString() });
                return (false);
            }

            List<frcBalInfo> flist = OLManager.frcBals.GetList(HCSQL.GetForcedBalForGodown(id));
            if (flist.Count > 0)
            {
                CSVList csv = new CSVList();
                foreach (frcBalInfo i in flist)
                    csv.Add(Util.DateToStringDisp(i.date) + " (" + OLManager.Items.GetName(i.item) + ")");
                if (ShowError)
                    UIProvider.ShowMessage("e_no_del_fbal", new object[] { "godown", g.name, csv.GetListString() });
                return (false);
            }
            return (true);
        }

        public bool CanEdit(Guid id)
        {
            return(true);
        }
        /// <summary>
        /// Only scType.all is handled. Other criteria leave visibleList as it was.
        /// </summary>
        public void Enable(SelectionCriteria sc)
        {
            switch (sc.type)
            {
                case scType.all: EnableAll(sc.ShowInactive); break;
            }
        }

        /// <summary>
        /// Returns a new list of the non-deleted godowns sorted by name, with Main Godown moved to
        /// the front. It overwrites the static sort keys that Sort set, but leaves GodownInfo.sc
        /// unchanged.
        /// </summary>
        internal List<GodownInfo> GetList()
        {
            List<GodownInfo> l = new List<GodownInfo>();
            GodownInfo main = null;
            // Sorts on name alone: key 0, then the -1 entry ends the key list. The bool array
            // defaults to all false, so the order is ascending.
            GodownInfo.sortCol = new int[] { 0, -1, -1 };
            GodownInfo.isDescending = new bool[3];
            foreach (GodownInfo g in list) {
                if (!g.deleted) {
                    if (g.name == "Main Godown")
                        main = g;
                    else
                        l.Add(g);
                }
            }
            l.Sort();
            if (main != null)
                l.Insert(0, main);
            return(l);
        }
    }
}
