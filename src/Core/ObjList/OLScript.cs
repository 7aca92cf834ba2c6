using System;
using System.Collections.Generic;
using System.Text;
using GARTEVEX.Core.Database;
using System.Collections;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using System.Reflection;
using System.CodeDom.Compiler;
using System.Data.Common;

namespace GARTEVEX.Core.ObjList
{
    // ----------------------------------------- class scriptList -------------------------------------------
    public class scriptList : IObjList, IGridData
    {
        /// <summary>
        /// Parameterized with String.Format; the id is a Guid so its text needs no escaping.
        /// </summary>
        public const string getItemSQL =		// parameterized on { id }
            "select name, id, deleted, inactive, src, smlNotes, ver, minAqVer " +
            "from tblscript where id='{0}'";

        // parameterized on { name, id, deleted, inactive, src, smlNote, ver, minAqVer } in order of field list
        private const string updateSQL =
            "update tblscript set name='{0}', deleted={2}, inactive={3}, src='{4}', smlNotes='{5}', ver={6}, minAqVer={7} where id='{1}'";
        // parameterized on { name, id, deleted, inactive, src, smlNote, ver, minAqVer } in order of field list
        private const string addSQL =
            "insert into tblscript (name, id, deleted, inactive, src, smlNotes, ver, minAqVer) " +
            "values ('{0}', '{1}', {2}, {3}, '{4}', '{5}', {6}, {7})";

        /// <summary>
        /// The nolock hint allows reading rows from uncommitted transactions; the plain variant
        /// keeps the default locking.
        /// </summary>
        public const string readListSQL =
            "select name, id, deleted, inactive, src, smlNotes, ver, minAqVer from tblscript with(nolock)";
        public const string readListSQLDefLockOpt =
           "select name, id, deleted, inactive, src, smlNotes, ver, minAqVer from tblscript";
        
        // The buffered list - either all or an active subset depending on Preferences.ShowDeleted
        private List<scriptInfo> list;
        // The visible list - in sorted and filtered form
        private List<scriptInfo> visibleList;

        /// <summary>
        /// Holds exactly the entries of list keyed by id, so lookups and the list must be changed
        /// together.
        /// </summary>
        private Dictionary<Guid, scriptInfo> idlookup; // to complement the above lists
        private List<LccDef> lcc; // linked list columns

        // Read list for global caching 
        // does not take into account deleted flag or sorting
        public List<scriptInfo> gcGetList()
        {
            return list;
        }

        // IObjList members
        public int GetListCount()
        {
            return list.Count;
        }

        public object GetFromListAt(int index)
        {
            return list[index];
        }

        public scriptInfo this[int index]
        {
            get
            {
                return visibleList[index];
            }
        }

        //--------------------------------------- IGridData members ------------------------------------
        // Similar to OLUser.cs
        public static readonly List<GridColumn> cols = new List<GridColumn> {
				new GridColumn
				{
					Title = "ct_name", type = ColumnType.CT_STRING, Width = 140, StringLength = 60
				}
			};

        /// <summary>
        /// Rebuilds the shared static column set, so it affects every scriptList instance.
        /// </summary>
        public void SetLlc(List<LccDef> lcc)
        {
            this.lcc = lcc;
            AllCols = GridColumn.GetAllCols(cols, lcc);
        }

        /// <summary>
        /// Static and null until SetLlc is called; GetColumns falls back to the fixed columns until
        /// then.
        /// </summary>
        private static List<GridColumn> AllCols = null;
        // covers both cols and lcc
        public List<GridColumn> GetColumns()
        {
            if (AllCols == null)
                return cols;

            return AllCols;
        }

        public string GetRowError(int row) { return null; }
        public string GetRowWarning(int row) { return null; }

        public object[] GetRowErrorArgs(int row) { return null; }
        public object[] GetRowWarningArgs(int row) { return null; }

        public object GetFooterData(int row, int col)
        {
            return null;
        }

        public object GetDefCellData(int row, int col)
        {
            switch (col)
            {
                case 0: return visibleList[row].name;

            }
            return "";
        }

        /// <summary>
        /// Columns past the fixed ones come only from custom data; fixed columns try custom data
        /// first and fall back to the default value when it is null.
        /// </summary>
        public object GetCellData(int row, int col)
        {
            if (col >= cols.Count)
                return GetCusCellData(row, col);
            object cellData = GetCusCellData(row, col);
            if (cellData == null)
                cellData = GetDefCellData(row, col);

            return cellData;
        }

        public static readonly List<ObjFldInfo> fldInfo = new List<ObjFldInfo> {
			new ObjFldInfo ("name", "ct_name", 60, ObjFldType.str, "", false),
			new ObjFldInfo ("id", "", 0, ObjFldType.id, "", false),
			new ObjFldInfo ("deleted", "", 0, ObjFldType.flag, "", false),
			new ObjFldInfo ("inactive", "", 0, ObjFldType.flag, "", false),
			new ObjFldInfo ("src", "", 0, ObjFldType.para, "", false),
            new ObjFldInfo ("smlNotes", "", 0, ObjFldType.para, "", false),
			new ObjFldInfo ("ver", "", 0, ObjFldType.num, "", false),
			new ObjFldInfo ("minAqVer", "", 0, ObjFldType.num, "", false)
			};


        // it is assumed that if includeDeleted is false, 
        // rs already returns a subset without deleted items
        // supports ListManager.cs
        public scriptInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
                scriptInfo info;

                info = new scriptInfo();
                info.SetDefaults();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.src = (string)rs[4];
                info.smlNotes = (string)rs[5];
                info.ver = (int)rs[6];
                info.minAqVer = (int)rs[7];

                if (includeDeleted || !info.deleted)
                    return info;
            }
            return null;
        }

        // version which uses given info, needed by DBCaching code
        public bool GetFromReader(DbDataReader rs, scriptInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                info.SetDefaults();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.src = (string)rs[4];
                info.smlNotes = (string)rs[5];
                info.ver = (int)rs[6];
                info.minAqVer = (int)rs[7];

                if (includeDeleted || !info.deleted)
                    return true;
            }
            return false;
        }

        // this version used in Enqueue mode, where alt source used to 
        // make the joins happen in sql server itself based on id
        public scriptInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                scriptInfo info;

                info = new scriptInfo();
                info.SetDefaults();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.src = (string)rs[4];
                info.smlNotes = (string)rs[5];
                info.ver = (int)rs[6];
                info.minAqVer = (int)rs[7];

                return info;
            }
            return null;
        }

        /// <summary>
        /// Unlike the readers above this does not call SetDefaults; every field it reads is set
        /// from the row, and the error fields stay null or zero.
        /// </summary>
        public scriptInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;
            scriptInfo info;
            String query;

            info = null;
            query = String.Format(getItemSQL, id);
            rs = DataBase.Reader(query);

            // Only the first row is read, since the id is meant to be unique; null when no row
            // matches.
            if (rs.Read())
            {
                info = new scriptInfo();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.src = (string)rs[4];
                info.smlNotes = (string)rs[5];
                info.ver = (int)rs[6];
                info.minAqVer = (int)rs[7];
            }
            rs.Close();

            return info;
        }

        /// <summary>
        /// Quotes in the name are doubled for SQL; deleted rows are excluded, and Guid.Empty comes
        /// back when there is no match.
        /// </summary>
        public Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tblscript where name='" +
                name.Replace("'", "''") + "' and deleted=0");
        }

        public void UpdateDatabaseRecord(scriptInfo info)
        {
            DataBase.NonQuery(String.Format(scriptList.updateSQL,
                info.name.Replace("'", "''"),	// sql server uses '' to escape '
                info.id,
                (info.deleted ? 1 : 0),	// sql server uses 1 and 0 for bool
                (info.inactive ? 1 : 0),	// sql server uses 1 and 0 for bool		
                info.src.Replace("'", "''"),
                info.smlNotes.Replace("'", "''"),
                info.ver,
                info.minAqVer));
        }

        //------------------------------ Database access and buffering----------------------
        //  - uses the global static list, idlookup
        //------------------------------ List stuff ----------------------
        // setup the table
        public void Create()
        {
            DataBase.NonQuery(
                "create table tblscript (" +
                "name nvarchar(60) NOT NULL, " +// 1) sqlName = 60
                "id uniqueidentifier NOT NULL, " +
                "deleted bit NOT NULL, " +
                "inactive bit NOT NULL, " +
                "src ntext NOT NULL, " +
                "smlNotes ntext NOT NULL, " +
                "ver int NOT NULL, " +
                "minAqVer int NOT NULL" +
                ")");
        }

        // find a given id
        public int Find(Object id)
        {
            Guid xid;
            int i;

            xid = (Guid)id;

            for (i = 0; i < visibleList.Count; i++)
                if (visibleList[i].id == xid)
                    return i;
            return -1;
        }

        public Object GetKey(int index)
        {
            return visibleList[index].id;
        }

        // cache new copy
        public void CacheList()
        {
            DbDataReader rs;

            list = new List<scriptInfo>();
            visibleList = new List<scriptInfo>();
            idlookup = new Dictionary<Guid, scriptInfo>();

            // Ordered by inactive then name, so active scripts come first in list.
            rs = DataBase.Reader(readListSQL + " order by inactive, name");
            while (rs.Read())
            {
                scriptInfo info;

                info = new scriptInfo();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.src = (string)rs[4];
                info.smlNotes = (string)rs[5];
                info.ver = (int)rs[6];
                info.minAqVer = (int)rs[7];

                // Deleted rows are read but dropped, so list and idlookup never hold them after a
                // reload.
                if (!info.deleted)
                {
                    list.Add(info);
                    idlookup[info.id] = info;
                }
            }
            rs.Close();
        }

        private void AddToBuffers(scriptInfo info)
        {
            list.Add(info);
            idlookup[info.id] = info;
        }

        // ------------------------- IGlobalCaching stuff ------------
        // all of these work in a list but not necessarily visibleList
        // since they are called internally

        public object gcGet(Guid id)
        {
            if (idlookup.ContainsKey(id))
                return idlookup[id];
            else
            {
                scriptInfo info;
                info = GetFromDatabase(id);
                if (info != null && !info.deleted)
                    AddToBuffers(info);
                return info;
            }
        }

        /// <summary>
        /// Always rereads from the database and replaces the buffered copy, even if it is deleted,
        /// which differs from gcGet.
        /// </summary>
        public object gcGetDeep(Guid id)
        {
            scriptInfo info;
            int index;

            info = GetFromDatabase(id);
            if (info != null)
            {
                index = FindIndex(info.id);
                if (index == -1)
                    list.Add(info);
                else
                    list[index] = info;
                idlookup[info.id] = info; // replace or add new
            }
            return info;
        }

        private int FindIndex(Guid id)
        {
            int i;

            for (i = 0; i < list.Count; i++)
                if (list[i].id == id)
                    return i;
            return -1;
        }

        /// <summary>
        /// Does nothing for an id that is not in the buffered list, so neither the buffers nor the
        /// database are changed for it.
        /// </summary>
        public void gcSet(object obj)
        {
            scriptInfo info;
            int index;

            info = obj as scriptInfo;
            index = FindIndex(info.id);
            if (index == -1)
                return;

            idlookup[info.id] = info; // replace
            list[index] = info;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// The row is kept in the table with deleted set, and removed only from the buffers;
        /// visibleList still holds it until it is rebuilt.
        /// </summary>
        public void gcDel(object obj)
        {
            scriptInfo info;
            int index;

            info = obj as scriptInfo;
            index = FindIndex(info.id);
            if (index == -1)
                return;

            if (idlookup.ContainsKey(info.id))
                idlookup.Remove(info.id);
            list.RemoveAt(index);

            info.deleted = true; // mark deleted and then save
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Changes the object and the database only; the visible list is not refiltered.
        /// </summary>
        public void gcActiveInactive(Boolean inactive, object obj)
        {
            scriptInfo info;

            info = obj as scriptInfo;
            info.inactive = inactive;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// A new id is always assigned and overwrites any id the caller set.
        /// </summary>
        public void gcAdd(object obj)
        {
            scriptInfo info;

            info = obj as scriptInfo;
            info.id = Guid.NewGuid();
            AddToBuffers(info);
            
            DataBase.NonQuery(String.Format(scriptList.addSQL,
                info.name.Replace("'", "''"),	// sql server uses '' to escape '
                info.id,
                (info.deleted ? 1 : 0),	// sql server uses 1 and 0 for bool
                (info.inactive ? 1 : 0),	// sql server uses 1 and 0 for bool	
                info.src.Replace("'", "''"),
                info.smlNotes.Replace("'", "''"),
                info.ver,
                info.minAqVer));    
        }

        /// <summary>
        /// The id is taken from the caller; a duplicate id replaces the entry in idlookup but adds
        /// a second entry to list.
        /// </summary>
        public void gcAdd(object obj, Guid id)
        {
            scriptInfo info;

            info = obj as scriptInfo;
            info.id = id;
            AddToBuffers(info);
            DataBase.NonQuery(String.Format(scriptList.addSQL,
                info.name.Replace("'", "''"),	// sql server uses '' to escape '
                info.id,
                (info.deleted ? 1 : 0),	// sql server uses 1 and 0 for bool
                (info.inactive ? 1 : 0),	// sql server uses 1 and 0 for bool	
                info.src.Replace("'", "''"),
                info.smlNotes.Replace("'", "''"),
                info.ver,
                info.minAqVer));   
        }

        /// <summary>
        /// Writes the row only; the buffers are not touched, so gcGet later loads it from the
        /// database.
        /// </summary>
        public void gcAddToDB(object obj)
        {
            scriptInfo info;

            info = obj as scriptInfo;
            DataBase.NonQuery(String.Format(scriptList.addSQL,
                info.name.Replace("'", "''"),	// sql server uses '' to escape '
                info.id,
                (info.deleted ? 1 : 0),	// sql server uses 1 and 0 for bool
                (info.inactive ? 1 : 0),	// sql server uses 1 and 0 for bool	
                info.src.Replace("'", "''"),
                info.smlNotes.Replace("'", "''"),
                info.ver,
                info.minAqVer));   
        }

        // ---------------------------- Sorting and Filtering -----------------
        public void EnableFilteredIndices(List<int> indices)
        {
            List<scriptInfo> newVisibleList;
            int i;

            newVisibleList = new List<scriptInfo>();
            for (i = 0; i < indices.Count; i++)
                newVisibleList.Add(visibleList[indices[i]]);

            visibleList = newVisibleList;
        }

        /// <summary>
        /// Starts from the buffered list, which already excludes deleted scripts, and keeps its
        /// order.
        /// </summary>
        public void EnableAll(bool showInactive)
        {
            int i;

            visibleList = new List<scriptInfo>();
            if (showInactive)
                visibleList.AddRange(list);
            else
                for (i = 0; i < list.Count; i++)
                    if (!list[i].inactive)
                        visibleList.Add(list[i]);
        }

        public Type objType
        {
            get
            {
                return typeof(scriptInfo);
            }
        }

        // possibly useful in txt boxes
        public String ObjName
        {
            get { return "script"; }
        }

        // used with LegacyCombo
        public IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id)
        {
            List<scriptInfo> retList;
            int i;

            retList = new List<scriptInfo>();
            // check id first;
            id = GetId(strFind);
            if (id != Guid.Empty)
            {
                if (Find(id) != -1)
                    return visibleList;
                // Reset so the caller does not receive an id it cannot find among the shown rows.
                id = Guid.Empty; // case where id is good but not in list
            }
            // regardless of depth
            if (sc == null)
                sc = new ComboSearchCondition(strFind);
            if (sc.IsEmpty)
                return visibleList;

            foreach (scriptInfo s in visibleList)
                if (sc.IsMatch(s.name))
                    retList.Add(s);

            return retList;
        }

        public List<ObjFldInfo> FieldsInfo
        {
            get { return fldInfo; }
        }

        //---------------- IObjList interface over and above the base class ------------
        public int GetVisibleCount()
        {
            return visibleList.Count;
        }

        // row is the index of the visibleList
        public String GetTag(int row)
        {
            return "";
        }

        // just two numbers, total and inactive in daybook order - so do visibleList
        // used by IndexWindow.cs, BrowserManager.cs
        public void GetCounts(out int count, out int inactive)
        {
            count = visibleList.Count;
            inactive = 0;

            foreach (scriptInfo u in visibleList)
            {
                if (u.inactive)
                    inactive++;
            }
        }

        // row and col are purely visible col and row
        // IsHeader() is TRUE for 0, 1 rows
        // In our case Links to event and stmt use these
        public Guid GetId(int row)
        {
            return visibleList[row].id;
        }

        // TransBrowser uses this - for those with string based keys
        // else return -1
        public int GetIntId(int row)
        {
            return -1;
        }

        //--------------- useful for Indirect references -----------------------------
        // from the LIST only
        public Guid GetId(String name)
        {
            int i;

            for (i = 0; i < list.Count; i++)
                if (list[i].name.ToUpper() == name.ToUpper()) // case doesn't matter
                    return list[i].id;
            return Guid.Empty;
        }

        public string GetName(Guid id) // turns Empty to ""
        {
            scriptInfo info;

            // Guid.Empty gives "" without a lookup; an unknown id gives "<<ERROR>>".
            if (id == Guid.Empty)	// keep this check, it is needed
                return "";

            // gcGet may read the database and add the row to the buffers.
            info = (scriptInfo)gcGet(id);
            if (info == null)
                return "<<ERROR>>";
            else
                return info.name;
        }

        public bool IsDeleted(Guid id)
        {
            scriptInfo info;

            if (id == Guid.Empty)	// keep this check, it is needed
                return false;

            info = (scriptInfo)gcGet(id);
            if (info == null)
                return false;
            else if (info.deleted)
                return true;
            else
                return false;
        }


        // -------------------- Sorting and Finding ---------------------

        public void Sort(int[] sortCol, bool[] isDescending)
        {
            scriptInfo.sortCol = sortCol;
            scriptInfo.isDescending = isDescending;
            visibleList.Sort(); // use icomparable base class version
        }

        // special version for ComboBoxes
        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            // The combo condition stays set after this call and is used by later best-match sorts.
            scriptInfo.sc = sc;
            scriptInfo.sortCol = sortCol;
            scriptInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        //-------------------- Other Misc Methods -----------------

        public int GetCellAttrib(int row, int col)
        {
            int retval = 0;

            if (col >= cols.Count)
                retval = GetCusCellAttrib(row, col);
            // red for deleted, gray for inactive
            retval |= (visibleList[row].deleted ?
                8 : (visibleList[row].inactive ? 2 : 0));
            return retval;
        }

        public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending)
        {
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

        // Save UI
        public bool CanEdit(Guid id)
        {

            return true;
        }

        public bool CanDelete(Guid id, bool ShowError)
        {

            return true;
        }

        // used by the MainWin enabled and disable menus
        // called to filter the list based upon the current context
        public void Enable(SelectionCriteria sc)
        {
            scType st = sc.type;
            switch (st)
            {
                case scType.all: EnableAll(sc.ShowInactive); return;

            }
        }
    }

    // ------------------------- class scriptInfo ------------------------
    public class scriptInfo : IComparable
    {
        /// <summary>
        /// Static and shared by all scriptInfo objects; set by scriptList.Sort before sorting.
        /// </summary>
        public static int[] sortCol;  // used internally for sorting
        public static bool[] isDescending;
        public static ComboSearchCondition sc;  // for Best Match

        // nominal fields
        public string name;
        public Guid id;
        public bool deleted;
        public bool inactive;

        public string src;
        public string smlNotes;
        public int ver;
        public int minAqVer;
        /// <summary>
        /// Set by Compile: the first compiler error and its position, or errorMessage set to null
        /// on success.
        /// </summary>
        public string errorMessage;
        public int errorLine;
        public int errorCol;
        public Assembly compiledScript;

        // IComparable interface
        // implemented so that the Browser Part can sort these objects
        public int CompareTo(object obj)
        {
            scriptInfo info;
            
            info = obj as scriptInfo;
            int retval = 0;
            
            for (int i = 0; retval == 0 && i < GridColumn.nMaxCols; i++)
            {
                if (sortCol[i] == -1) // special case, no more sortCols
                    break;
                retval = CompareColumns(info, sortCol[i], isDescending[i]);
            }

            return retval;
        }

        private int CompareColumns(scriptInfo info, int colId, bool isDescending)
        {
            if (colId >= scriptList.cols.Count)  // custom fields
                return (OLManager.scripts.CompareCustomColumns(id, info.id, colId - scriptList.cols.Count,
                    isDescending));

            if (isDescending)
            {
                switch (colId)
                {
                    // -4 and -2 are the best-match and active column ids; 0 is the name column in
                    // scriptList.cols.
                    case -4: // best match on name
                        if (sc == null || sc.IsEmpty)
                            return 0;
                        int xobj = sc.GetRank(info.name); // will be stupid if calc'd more than once
                        return (xobj.CompareTo(sc.GetRank(name)));

                    case -2: // active
                        return (info.inactive.CompareTo(inactive));

                    case 0: // name
                        return (info.name.CompareTo(name));

                    default:
                        return 0;
                }
            }
            else
            {
                switch (colId)
                {
                    case -4: // best match on name
                        if (sc == null || sc.IsEmpty)
                            return 0;
                        return (sc.GetRank(name).CompareTo(sc.GetRank(info.name)));

                    case -2: // active
                        return (inactive.CompareTo(info.inactive));

                    case 0: // name
                        return (name.CompareTo(info.name));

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
        /// errorMessage, the error position and compiledScript are not reset here.
        /// </summary>
        public void SetDefaults()
        {
            name = "";
            id = Guid.Empty;

            deleted = false;
            inactive = false;
            src = "";
            smlNotes = "";
            ver = 0;
            minAqVer = 0;
        }

        public scriptInfo GetCopy()
        {
            scriptInfo other = new scriptInfo();
            other.SetDefaults();

            other.name = name;
            other.id = id;
            other.deleted = deleted;
            other.inactive = inactive;
            other.src = src;
            other.smlNotes = smlNotes;
            other.ver = ver;
            other.minAqVer = minAqVer;

            return other;
        }

        /// <summary>
        /// Compiles in memory against the entry assembly and the assemblies it references that are
        /// already loaded and have a file path.
        /// </summary>
        private Assembly Compile(string src)
        {
            CompilerParameters cp = new CompilerParameters();
            ICodeCompiler icc; // CodeDom CSharp compiler for .NET 2.0
            // Asks CodeDom for the 3.5 compiler, which limits the language features scripts may
            // use.
            Microsoft.CSharp.CSharpCodeProvider csProv = new Microsoft.CSharp.CSharpCodeProvider(new Dictionary<string, string>() { {"CompilerVersion", "v3.5"} });
            icc = csProv.CreateCompiler();            

            cp.GenerateInMemory = true; // generates in memory not in disk
            cp.IncludeDebugInformation = false;

            // add all current referenced objects recursively
            cp.ReferencedAssemblies.Add(Assembly.GetEntryAssembly().Location);

            // some mapping voodoo to bring down the list recusive asm names to a set of dlls
            Dictionary<string, string> name2path = new Dictionary<string, string>();
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) 
            {
                if (a.FullName == null)
                    continue;
                string p = a.CodeBase;
                if (p == null)
                    continue; // system dlls for instance
                if (p.Length > 7 && p.Substring(0, 8) == "file:///")
                    p = new Uri(p).LocalPath;
                name2path[a.FullName] = p;
            }
            // Only direct references of the entry assembly are added, and only when they are
            // loaded in this domain.
            foreach (AssemblyName an in Assembly.GetEntryAssembly().GetReferencedAssemblies())
            {
                if (an.FullName != null && name2path.ContainsKey(an.FullName))
                    cp.ReferencedAssemblies.Add(name2path[an.FullName]);
            }

            var cr = icc.CompileAssemblyFromSource(cp, src);
            // Only the first error is kept; later errors are dropped.
            if (cr.Errors.HasErrors)
            {
                errorMessage = cr.Errors[0].ErrorText;
                errorLine = cr.Errors[0].Line;
                errorCol = cr.Errors[0].Column;
                return null;
            }
            else
            {
                errorMessage = null;
                return cr.CompiledAssembly;
            }            
        }

        /// <summary>
        /// On failure compiledScript becomes null and the error fields describe why.
        /// </summary>
        public void Compile()
        {
            compiledScript = Compile(src);
        }

        //---------------- Helpers to String ----------------------
        internal string objtostr()
        {
            GARTEVEX.Core.Common.Serializer s;
            s = new GARTEVEX.Core.Common.Serializer();

            s.Add("name", name);
            s.Add("id", id);
            s.Add("src", src);
            s.Add("smlNotes", smlNotes);
            s.Add("ver", ver);
            s.Add("minAqVer", minAqVer);

            return s.GetString();
        }

        //--------------------- Helper to Object parsing ------------------------
        // note the Obj version is tolerant to any ordering - this is a must for any stored data
        public static scriptInfo strtoobj(string str)
        {
            GARTEVEX.Core.Common.DeSerializer d;

            scriptInfo p = new scriptInfo();
            p.SetDefaults();

            d = new GARTEVEX.Core.Common.DeSerializer(str);
            while (true)
            {
                if (!d.GetNext())
                    break;
                if (d.IsEnd)
                    break;
                switch (d.Tag)
                {
                    case "name": p.name = d.StrVal; continue;
                    case "id": p.id = d.GuidVal; continue;
                    case "src": p.src = d.StrVal; continue;
                    case "smlNotes": p.smlNotes = d.StrVal; continue;
                    case "ver": p.ver = d.NumVal; continue;
                    case "minAqVer": p.minAqVer = d.NumVal; continue;
                }
            }

            return p;
        }
    }

}
