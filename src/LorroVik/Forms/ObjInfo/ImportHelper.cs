/*
 * Base for importers that turn pasted clipboard rows into program records. A column map, one entry
 * per clipboard column, records which field type each column feeds, and the fields offered depend
 * on create or update mode. The caller calls ReadClipboard to fit the map to the data and
 * CreateTypeToColLookup to index the map. Subclasses then check the mapping in CanStart and handle
 * each row in ProcessLine. The shared parsers set the row's error text, mark the bad column and
 * return true when a value is rejected.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Gartevex.Core.Common;
namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public abstract class ImportHelper
    {
        /// <summary>
        /// Parsed clipboard rows; it must be assigned before IsUpdate is set, because the setter
        /// resets it.
        /// </summary>
        public ImportRawData data;
        /// <summary>
        /// One entry per clipboard column, kept the same length as data.ColCount by ReadClipboard.
        /// </summary>
        public List<impColMap> map;
        public List<impColType> availableTypes;
        public string stridCreate, stridUpdate, stridTitle, stridUpdateBtn;
        public GARTEVEX.Core.Browsers.CFSrcType cusFldType;
        public bool hasCusFields = true;
        public bool canUpdate = true;
        /// <summary>
        /// Kept so the IsUpdate setter can rebuild availableTypes with the same argument the
        /// constructor used.
        /// </summary>
        private object FillParam;
        public virtual bool IsOnlyUpdate
        {
            get { return false; }
        }

        public ImportHelper(object FillParam)
        {
            map = new List<impColMap>();
            availableTypes = new List<impColType>();
            // This runs the subclass override before the subclass constructor body, so the
            // override sees the default IsUpdate of false.
            FillAvailableTypes(FillParam);
            this.FillParam = FillParam;
        }

        /// <summary>
        /// Maps each field type to its column index, or to -1 when no column is mapped; Get relies
        /// on it being built first.
        /// </summary>
        public Dictionary<impColType, int> colTypeToIndex;
        bool _IsUpdate;
        public bool IsUpdate
        {
            get { return _IsUpdate; }
            // Switching mode clears the loaded data and rebuilds the offered field types. In
            // update mode every column mapped to parent is reset to an empty mapping, because
            // parent is not offered then.
            set
            {
                _IsUpdate = value;
                data.Reset();
                availableTypes = new List<impColType>();
                FillAvailableTypes(FillParam);
                if (_IsUpdate)
                    for (int i = 0; i < map.Count; i++)
                    {
                        if (map[i] != null)
                        {
                            switch (map[i].type)
                            {
                                case impColType.parent:
                                    map[i] = new impColMap();
                                    break;
                            }
                        }
                    }
            }
        }

        public abstract bool CanStart();
        public abstract bool ProcessLine(ImpEntry entry, bool create);
        public abstract void FillAvailableTypes(object FillParam);

        /// <summary>
        /// Returns true on failure, not on success, matching the other field parsers, so callers
        /// can assign the result straight to their error flag.
        /// </summary>
        public bool GetIntField(string str, ImpEntry entry, int col, impColType type, ref int outnum)
        {
            if (!int.TryParse(str, out outnum))
            {
                entry.error = String.Format(StrTable.GetString("e_imp_badamt"),
                    StrTable.GetString(frmImpColType.impColTypeName[type]));
                entry.hasError[col] = true;
                return true;
            }
            return false;
        }

        public bool GetFlagField(string str, ImpEntry entry, int col, impColType type, ref bool outflag)
        {
            // Accepts Y, YES, 1 and N, NO, 0 in any letter case; anything else, including an empty
            // string, is an error.
            if (str.ToUpper() == "Y" || str.ToUpper() == "YES" || str.ToUpper() == "1")
                outflag = true;
            else if (str.ToUpper() == "N" || str.ToUpper() == "NO" || str.ToUpper() == "0")
                outflag = false;
            else
            {

                entry.error = String.Format(StrTable.GetString("e_imp_badflag"),
                    StrTable.GetString(frmImpColType.impColTypeName[type]));
                entry.hasError[col] = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when parent lies under none of validparents; an empty validparents array
        /// puts no restriction on the group.
        /// </summary>
        public bool HasBadGroup(ImpEntry entry, int col, impColType type, Guid parent, Guid[] validparents)
        {
            if (validparents.Length > 0)
            {
                int i;
                for (i = 0; i < validparents.Length; i++)
                {
                    if (GARTEVEX.Core.ObjList.OLManager.Groups.IsUnder(parent, validparents[i])) break;
                }
                // The loop ran to the end without a break, so no allowed group matched; the
                // message lists every allowed group name.
                if (i == validparents.Length)
                {
                    GARTEVEX.Core.Common.CSVList list = new GARTEVEX.Core.Common.CSVList(true);
                    foreach (Guid g in validparents)
                        list.Add(GARTEVEX.Core.ObjList.OLManager.Groups.GetName(g));
                    entry.error = String.Format(StrTable.GetString("e_bad_parent"),
                        StrTable.GetString(frmImpColType.impColTypeName[type]), list.GetListString());
                    entry.hasError[col] = true;
                    return true;
                }
            }
            return false;
        }

        public bool GetAmtField(string str, ImpEntry entry, int col, impColType type, ref decimal outamt)
        {
            if (!decimal.TryParse(str, out outamt))
            {
                entry.error = String.Format(StrTable.GetString("e_imp_badamt"),
                    StrTable.GetString(frmImpColType.impColTypeName[type]));
                entry.hasError[col] = true;
                return true;
            }
            return false;
        }

        public void ReadClipboard()
        {
            // Trims extra mappings or pads with empty ones so each column has exactly one mapping,
            // and keeps the mappings of columns that remain.
            data.ReadClipboard();
            while (map.Count > data.ColCount)
                map.RemoveAt(map.Count - 1);
            while (map.Count < data.ColCount)
                map.Add(new impColMap());

        }

        internal void CreateTypeToColLookup()
        {
            // Every offered type starts at -1. A mapped column then overwrites its type's entry,
            // so if two columns share a type the later column wins.
            colTypeToIndex = new Dictionary<impColType, int>();
            foreach (impColType t in availableTypes)
                colTypeToIndex[t] = -1;
            for (int i = 0; i < map.Count; i++)
            {
                impColMap m = map[i];
                if (m.type != impColType.none)
                    colTypeToIndex[m.type] = i;
            }
        }
        /// <summary>
        /// Gives "" and index -1 when the type has no column. It gives "" with the real index when
        /// the row is shorter: a type mapped to column 3 on a two-cell row gives index 3 and "". A
        /// type neither offered nor mapped is not in the dictionary and throws.
        /// </summary>
        public string Get(ImpEntry entry, impColType type, out int index)
        {
            string retVal = "";
            index = -1;
            if (colTypeToIndex[type] != -1)
            {
                index = colTypeToIndex[type];
                if (entry.cols.Count > colTypeToIndex[type])
                    retVal = entry.cols[colTypeToIndex[type]].Trim();
            }
            return retVal;
        }

    }
}
