using System;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;

namespace GARTEVEX.Core.ObjList
{
    // ------------------------------------------ Helper Class SavedBrowInfo --------------------------------------
    public class SavedBrowInfo : IComparable
    {
        /// <summary>
        /// Sort keys shared by every instance and set before a sort; an entry of -1 ends the list
        /// early, otherwise up to GridColumn.nMaxCols keys are tried in order.
        /// </summary>
        public static int[] sortCol;
        public static bool[] isDescending;
        /// <summary>
        /// Only read for C_BESTMATCH; when null or empty that column compares as equal.
        /// </summary>
        public static ComboSearchCondition sc;  // for Best Match

        public string name;
        public Guid id;
        public bool deleted;
        public bool inactive;

        public string category;
        public int version;

        public Guid createdby;
        public bool ispublic;
        public string brId;     // id of the Browser prsToken
        public string mode;     // id of the Browser prsMode
        public Guid accId;      // first account-subtype resolver
        public Guid grpId;      // generic group resolver
        public Guid itemId;     // first item resolver
        public Guid itemGrpId;  // first itemgroup resolver
        public Guid godownId;   // godown resolver
        public Guid spTypeId;   // saletype resolver
        public Guid csId;       // counter staff resolver
        public Guid csGrpId;    // counter staff group resolver
        public Guid prListId;   // pricelist resolver for item
        public DateTime drfrom;   // the dr components of the browser
        public DateTime drto;
        public string config;   // Defn of the Browser
        public string optvals;
        public string filter;   // the filter
        public string cusfld;   // L: the only field
        public string compcols; // the compare columns
        
        public string sortopt;
        public string grpDet;
        public string userinput; // date/bool/option filter cells for Indexing

        public string basedOn;

        /// <summary>
        /// Later sort keys are tried only while earlier ones tie, so with keys {name, category, -1}
        /// two rows with equal names are ordered by category and nothing after that.
        /// </summary>
        public int CompareTo(object obj)
        {
            SavedBrowInfo info;

            // obj is cast with "as", so anything that is not a SavedBrowInfo becomes null and the
            // column compare then fails on info.
            info = obj as SavedBrowInfo;
            int retval = 0;

            for (int i = 0; retval == 0 && i < GridColumn.nMaxCols; i++)
            {
                if (sortCol[i] == -1) // special case, no more sortCols
                    break;
                retval = CompareColumns(info, sortCol[i], isDescending[i]);
            }

            return retval;
        }

        /// <summary>
        /// Column ids from SavedBrowList.cols.Count upward are custom fields; their offset into the
        /// custom list is colId minus that count, e.g. colId 9 with 7 fixed columns is custom
        /// column 2.
        /// </summary>
        private int CompareColumns(SavedBrowInfo info, int colId, bool isDescending)
        {
            if (colId >= SavedBrowList.cols.Count)  // custom fields
                return (OLManager.SavedBrows.CompareCustomColumns(id, info.id, colId - SavedBrowList.cols.Count, isDescending));

            // Descending is done by swapping the operands rather than negating the result, so each
            // case in this branch mirrors the ascending one below.
            if (isDescending)
            {
                switch (colId)
                {
                    case SavedBrowList.C_BESTMATCH: // best match on name
                        if (sc == null || sc.IsEmpty)
                            return 0;
                        // The other row's rank is taken first and compared with this row's, which
                        // reverses the ascending order.
                        int xobj = sc.GetRank(info.name); // will be stupid if calc'd more than once
                        return (xobj.CompareTo(sc.GetRank(name)));

                    case SavedBrowList.C_ACTIVE:
                        return (info.inactive.CompareTo(inactive));

                    case SavedBrowList.C_NAME:
                        return (info.name.CompareTo(name));

                    case SavedBrowList.C_CATEGORY:
                        return (info.category.CompareTo(category));

                    case SavedBrowList.C_CREATEDBY:
                        // Ordered by the user's display name, not by the id, so two users with the
                        // same name compare equal.
                        return (OLManager.GetObjList("user").GetName(info.createdby).CompareTo(OLManager.GetObjList("user").GetName(createdby)));

                    case SavedBrowList.C_PUBLIC:
                        return (info.ispublic.CompareTo(ispublic));

                    case SavedBrowList.C_BASEDON:
                        return (info.basedOn.CompareTo(basedOn));

                    // Columns without a case never reorder rows, which leaves the next sort key to
                    // decide.
                    default:
                        return 0;
                }
            }
            else
            {
                switch (colId)
                {
                    case SavedBrowList.C_BESTMATCH: // best match on name
                        if (sc == null || sc.IsEmpty)
                            return 0;
                        return (sc.GetRank(name).CompareTo(sc.GetRank(info.name)));

                    case SavedBrowList.C_ACTIVE:
                        return (inactive.CompareTo(info.inactive));

                    case SavedBrowList.C_NAME:
                        return (name.CompareTo(info.name));

                    case SavedBrowList.C_CATEGORY:
                        return (category.CompareTo(info.category));

                    case SavedBrowList.C_CREATEDBY:
                        return (OLManager.GetObjList("user").GetName(createdby).CompareTo(OLManager.GetObjList("user").GetName(info.createdby)));

                    case SavedBrowList.C_PUBLIC:
                        return (ispublic.CompareTo(info.ispublic));

                    case SavedBrowList.C_BASEDON:
                        return (basedOn.CompareTo(info.basedOn));

                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Used as the display text wherever the object is shown as a string.
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Strings become "" rather than null so the ordinal CompareTo calls and serializers never
        /// see null; dates start at DataBase.MinDate.
        /// </summary>
        public void SetDefaults()
        {
            name = "";
            id = Guid.Empty;
            deleted = false;
            inactive = false;

            category = "";
            version = 0;

            createdby = Guid.Empty;
            ispublic = false;
            brId = "";
            mode = "";
            accId = Guid.Empty;
            grpId = Guid.Empty;
            itemId = Guid.Empty;
            itemGrpId = Guid.Empty;
            godownId = Guid.Empty;
            spTypeId = Guid.Empty;
            csId = Guid.Empty;
            csGrpId = Guid.Empty;
            prListId = Guid.Empty;
            drfrom = DataBase.MinDate;
            drto = DataBase.MinDate;
            config = "";
            optvals = "";
            filter = "";
            cusfld = "";
            compcols = "";

            sortopt = "";
            grpDet = "";
            userinput = "";

            basedOn = "";
        }

        /// <summary>
        /// A field-by-field copy; all fields are value types or strings, so the copy shares nothing
        /// that can be changed in place.
        /// </summary>
        public SavedBrowInfo GetCopy()
        {
            SavedBrowInfo other = new SavedBrowInfo();
            other.SetDefaults();

            other.name = name;
            other.id = id;
            other.deleted = deleted;
            other.inactive = inactive;
            other.category = category;
            other.version = version;
            other.createdby = createdby;
            other.ispublic = ispublic;
            other.brId = brId;
            other.mode = mode;
            other.accId = accId;
            other.grpId = grpId;
            other.itemId = itemId;
            other.itemGrpId = itemGrpId;
            other.godownId = godownId;
            other.spTypeId = spTypeId;
            other.csId = csId;
            other.csGrpId = csGrpId;
            other.prListId = prListId;
            other.drfrom = drfrom;
            other.drto = drto;
            other.config = config;
            other.optvals = optvals;
            other.filter = filter;
            other.cusfld = cusfld;
            other.compcols = compcols;
            other.sortopt = sortopt;
            other.grpDet = grpDet;
            other.userinput = userinput;
            other.basedOn = basedOn;

            return other;
        }

        /// <summary>
        /// True for any entry whose creator is not the user currently selected, including entries
        /// with an empty creator.
        /// </summary>
        public bool IsOwnedBySomeoneElse()
        {
            return (createdby != OLManager.Users.SelectedUserId);
        }

        //------------------------------ static methods -------------------------
        // take current browser and create default info
        public static SavedBrowInfo Create(LoadedBrowser curBrowser)
        {
            SavedBrowInfo info;
            
            info = new SavedBrowInfo();
            info.SetDefaults();

            // A name based on the browser title; the user can rename it before saving.
            info.name = "My " + curBrowser.title;
            info.createdby = OLManager.Users.SelectedUserId;
            info.config = curBrowser.config.objtostr();
            info.brId = curBrowser.prms.id;                   // id of the Browser prsToken
            info.mode = curBrowser.prms.ModeName;  // id of the Browser prsMode
            info.drfrom = curBrowser.prms.dr.From;
            info.drto = curBrowser.prms.dr.To;

            info.accId = curBrowser.prms.accId;  // account
            info.csId = curBrowser.prms.csId;
            info.grpId = curBrowser.prms.grpId;  // group
            info.itemId = curBrowser.prms.itemId; //irrespective of type
            info.itemGrpId = curBrowser.prms.itemGrpId; // groupGrpId
            info.spTypeId = curBrowser.prms.saleTypeId; // saleTypeId

            info.optvals = curBrowser.optVals.objtostr();

            info.grpDet = curBrowser.grpDet.objtostr();

            info.userinput = BrowserManager.GetUserInputString(curBrowser);
            // basedOn is capped at 499 characters, so a title of 600 characters keeps only its
            // first 499.
            info.basedOn = curBrowser.title;
            if (info.basedOn.Length >= 500)
                info.basedOn = info.basedOn.Substring(0, 499);
            // The filter can be null if over-ridden (Browser.GetFilter)
            // This is not right, but we cannot resolve custom filters, and so trying to save info config in its current form
            // will not work because of incompatability with the custom filter's underlying field names (which are not known).
            // Also true for the Other tab, i.e. the filter values used in the custom Other Tab, like ComputeBrowser
            info.filter = (curBrowser.filter == null ? "" : curBrowser.filter.objtostr());

            // An empty sort option is stored as "" rather than a serialized empty set.
            info.sortopt = curBrowser.sortOpt.nCols == 0 ? "" : curBrowser.sortOpt.objtostr();

            info.cusfld = curBrowser.cfList.objtostr();
            info.compcols = curBrowser.compCols.objtostr();

            return info;
        }
    }
}
