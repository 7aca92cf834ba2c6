using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Stores built in group definition
    /// </summary>
    class BuiltInGroupDef
    {
        /// <summary>
        /// Constructor with all the default values
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="parent"></param>
        public BuiltInGroupDef(Guid id, string name, Guid parent)
        {
            // A plain holder of a group's id, name and parent, with values stored as given.
            this.id = id;
            this.name = name;
            this.parent = parent;
        }

        public Guid id;
        public string name;
        public Guid parent;
    }

    public class GroupAttribs
    {
        public VoucherVisibility vouVisibility;

        public GroupAttribs(Guid id)
        {
            vouVisibility = new VoucherVisibility(id);
        }
        /// <summary>
        /// Shares the very VoucherVisibility instance of the built-in parent, so a change made
        /// through one is seen by the other. builtinParent must be a key in attribs, or a
        /// KeyNotFoundException is thrown.
        /// </summary>
        public GroupAttribs(Guid builtinParent, Dictionary<Guid, GroupAttribs> attribs)
        {
            vouVisibility = attribs[builtinParent].vouVisibility;
        }
    }

    /// <summary>
    /// Stores voucher visibility of a group
    /// Voucher visibility determines which party comes for selection in which voucher
    /// </summary>
    public class VoucherVisibility
    {
        /// <summary>
        /// Each array has one slot per voucher type index, 0 to 26, so VouDef.def needs at least 27
        /// entries. A slot is true when grpId is a key in that voucher type's matching dictionary.
        /// </summary>
        public VoucherVisibility(Guid grpId)
        {
            drFirst = new bool[27];
            crFirst = new bool[27];
            drRest = new bool[27];
            crRest = new bool[27];
            party = new bool[27];
            salePurc = new bool[27];
            sundry = new bool[27];
            for (int i = 0; i < 27; i++)
            {
                if (VouDef.def[i].scDrFirst.ContainsKey(grpId))
                    drFirst[i] = true;
                if (VouDef.def[i].scCrFirst.ContainsKey(grpId))
                    crFirst[i] = true;
                if (VouDef.def[i].scDrRest.ContainsKey(grpId))
                    drRest[i] = true;
                if (VouDef.def[i].scCrRest.ContainsKey(grpId))
                    crRest[i] = true;
                if (VouDef.def[i].scParty.ContainsKey(grpId))
                    party[i] = true;
                if (VouDef.def[i].scSalePurc.ContainsKey(grpId))
                    salePurc[i] = true;
                if (VouDef.def[i].scSundry.ContainsKey(grpId))
                    sundry[i] = true;
            }
        }

        /// <summary>
        /// Test if all values in 'this' and 'vv' are same
        /// </summary>
        /// <param name="vv"></param>
        /// <returns></returns>
        public bool AreSame(VoucherVisibility vv)
        {
            // Compares element by element using this instance's lengths. The constructor always
            // makes them 27, so both sides line up.
            int i;

            for (i = 0; i < drFirst.Length; i++)
                if (drFirst[i] != vv.drFirst[i])
                    return false;

            for (i = 0; i < crFirst.Length; i++)
                if (crFirst[i] != vv.crFirst[i])
                    return false;

            for (i = 0; i < drRest.Length; i++)
                if (drRest[i] != vv.drRest[i])
                    return false;

            for (i = 0; i < crRest.Length; i++)
                if (crRest[i] != vv.crRest[i])
                    return false;

            for (i = 0; i < party.Length; i++)
                if (party[i] != vv.party[i])
                    return false;

            for (i = 0; i < salePurc.Length; i++)
                if (salePurc[i] != vv.salePurc[i])
                    return false;

            for (i = 0; i < sundry.Length; i++)
                if (sundry[i] != vv.sundry[i])
                    return false;

            return true;
        }


        public bool[] drFirst;
        public bool[] crFirst;
        public bool[] drRest;
        public bool[] crRest;
        public bool[] party;
        public bool[] salePurc;
        public bool[] sundry;
    }

    /// <summary>
    /// Reference to groups (accounts, parties, items)
    /// that is not shown in the group details box
    /// </summary>
    public class ObjIdSet
    {

        /// <summary>
        /// Reconstructs object from string
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static ObjIdSet strtoobj(string str)
        {
            // Takes pipe-separated Guids, and null or empty gives an empty set. A single malformed
            // or empty piece throws, and the whole set comes back empty. For example, "g1||g2"
            // gives no ids at all.
            ObjIdSet ret = new ObjIdSet();

            try
            {
                if (!String.IsNullOrEmpty(str))
                {
                    string[] arr = str.Split('|');
                    foreach (String szGuid in arr)
                        ret.Add(new Guid(szGuid));
                }
            }
            catch
            {
                ret = new ObjIdSet();
            }


            return ret;
        }

        /// <summary>
        /// Being a HashSet, a duplicate id collapses to one entry, and the enumeration order is not
        /// the order of adding.
        /// </summary>
        public HashSet<Guid> grpList;

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public ObjIdSet()
        {
            grpList = new HashSet<Guid>();
        }

        /// <summary>
        /// Convert the object into string (for data transfer)
        /// </summary>
        /// <returns></returns>
        public string objtostr()
        {
            // Pipes go only between ids, so an empty set gives "" and one id gives no pipe. The
            // output reads back through strtoobj.
            string ret = "";
            foreach (Guid id in grpList)
            {
                if (ret != "")
                    ret += "|";
                ret += id.ToString();
            }
            return ret;
        }

        /// <summary>
        /// Removes a reference (operation)
        /// </summary>
        /// <param name="id"></param>
        public void Remove(Guid id)
        {
            if (grpList.Contains(id))
                grpList.Remove(id);
        }

        /// <summary>
        /// Adds a reference (operation)
        /// </summary>
        /// <param name="id"></param>
        public void Add(Guid id)
        {
            grpList.Add(id);
        }

        /// <summary>
        /// Checks if reference exists or not
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Contains(Guid id)
        {
            return grpList.Contains(id);
        }

        /// <summary>
        /// Clears the entire refefence list
        /// </summary>
        public void Clear()
        {
            grpList.Clear();
        }

        /// <summary>
        /// Count of references
        /// </summary>
        public int Count
        {
            get
            {
                return grpList.Count;
            }
        }
    }

    /// <summary>
    /// Storage of account references (not shown in detail box list)
    /// </summary>
    public class AccountSet : ObjIdSet
    {
        /// <summary>
        /// Returns a string of all names, separated by comma
        /// </summary>
        /// <returns>String representation of the list</returns>
        public override string ToString()
        {
            // Names are looked up from OLManager at the time of the call, so a renamed account
            // shows its current name.
            CSVList csv = new CSVList();
            foreach (Guid id in grpList)
                csv.Add(OLManager.Accounts.GetName(id));
            return csv.GetListString();
        }

        /// <summary>
        /// Reconstructs object from string
        /// </summary>
        /// <param name="str">string to be converted into accountset</param>
        /// <returns>converted accountset</returns>
        public static new AccountSet strtoobj(string str)
        {
            // Unlike ObjIdSet.strtoobj, empty and malformed pieces are skipped one by one and the
            // rest are kept. For example, "g1||bad|g2" gives g1 and g2. A call through the
            // ObjIdSet type reaches the base version instead.
            string[] szIds = str.Split('|');
            int i;
            AccountSet ret = new AccountSet();

            for (i = 0; i < szIds.Length; i++)
            {
                if (szIds[i] != "")
                {
                    try
                    {
                        ret.Add(new Guid(szIds[i]));
                    }
                    catch { }
                }
            }
            return ret;
        }

        /// <summary>
        /// Gets a deep copy of the object
        /// </summary>
        /// <returns>copied object</returns>
        public AccountSet GetCopy()
        {
            // The new set holds the same ids, and later adds or removes on either set do not
            // affect the other.
            AccountSet ret = new AccountSet();
            foreach (Guid id in grpList)
                ret.Add(id);
            return ret;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public AccountSet() { }
    }

    /// <summary>
    /// Storage of Group references (not shown in detail box list)
    /// </summary>
    public class GroupSet : ObjIdSet
    {
        /// <summary>
        /// Returns a string of all names, separated by comma
        /// </summary>
        /// <returns>String representation of the list</returns>
        public override string ToString()
        {
            CSVList csv = new CSVList();
            foreach (Guid id in grpList)
                csv.Add(OLManager.Groups.GetName(id));
            return csv.GetListString();
        }

        /// <summary>
        /// Reconstructs object from string
        /// </summary>
        /// <param name="str">string to be converted into groupset</param>
        /// <returns>converted groupset</returns>
        public static new GroupSet strtoobj(string str)
        {
            // Same per-piece skipping as AccountSet.strtoobj: empty and malformed pieces are
            // dropped and the rest kept.
            string[] szIds = str.Split('|');
            int i;
            GroupSet ret = new GroupSet();

            for (i = 0; i < szIds.Length; i++)
            {
                if (szIds[i] != "")
                {
                    try
                    {
                        ret.Add(new Guid(szIds[i]));
                    }
                    catch { }
                }
            }
            return ret;
        }

        /// <summary>
        /// Gets a deep copy of the object
        /// </summary>
        /// <returns>copied object</returns>
        public GroupSet GetCopy()
        {
            GroupSet ret = new GroupSet();
            foreach (Guid id in grpList)
                ret.Add(id);
            return ret;
        }
    }

    /// <summary>
    /// Storage of Item Group references (not shown in detail box list)
    /// </summary>
    public class IGroupSet : ObjIdSet
    {
        /// <summary>
        /// Returns a string of all names, separated by comma
        /// </summary>
        /// <returns>String representation of the list</returns>
        public override string ToString()
        {
            CSVList csv = new CSVList();
            foreach (Guid id in grpList)
                csv.Add(OLManager.IGroups.GetName(id));
            return csv.GetListString();
        }

        /// <summary>
        /// Reconstructs object from string
        /// </summary>
        /// <param name="str">string to be converted into igroupset</param>
        /// <returns>converted igroupset</returns>
        public static new IGroupSet strtoobj(string str)
        {
            // Same per-piece skipping as AccountSet.strtoobj: empty and malformed pieces are
            // dropped and the rest kept.
            string[] szIds = str.Split('|');
            int i;
            IGroupSet ret = new IGroupSet();

            for (i = 0; i < szIds.Length; i++)
            {
                if (szIds[i] != "")
                {
                    try
                    {
                        ret.Add(new Guid(szIds[i]));
                    }
                    catch { }
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// Holds the reference list (obje) to which detail should not be given
    /// Saves and restores the information
    /// </summary>
    public class GroupDetails
    {
        private ObjIdSet noDet;

        /// <summary>
        /// Default constructor
        /// </summary>
        public GroupDetails()
        {
            noDet = new ObjIdSet();
        }

        /// <summary>
        /// Converted the stored information into string for data transfer
        /// </summary>
        /// <returns>string representation of the stored information</returns>
        public string objtostr()
        {
            return noDet.objtostr();
        }

        /// <summary>
        /// Loads the saved information about reference list into noDet,
        /// to those datails not to be shown in the detail box
        /// </summary>
        /// <param name="br">browser from which list is being generated</param>
        public void Load(LoadedBrowser br)
        {
            // noDet is reset first, so nothing from an earlier load survives. The browser's sbr
            // state wins over user config. User config is read only when RememberGrpDetails is on,
            // and an empty saved string leaves every detail visible.
            noDet = new ObjIdSet();
            if (br.sbr != null)
            {
                noDet = ObjIdSet.strtoobj(br.sbr.grpDet);
                return;
            }
            else if (Common.Options.RememberGrpDetails)
            {
                string str = UserConfigManager.config.GetBrGrpDet(br.prms.id);
                if (!String.IsNullOrEmpty(str))
                {
                    noDet = ObjIdSet.strtoobj(str);
                }
            }
        }

        /// <summary>
        /// Saves the details to be saved/restored to the generated list
        /// </summary>
        /// <param name="br">browser from which this instance was generated</param>
        public void Save(LoadedBrowser br)
        {
            // Writes to user config every time, whether or not RememberGrpDetails is on and
            // whether or not the browser has an sbr.
            UserConfigManager.config.SetBrGrpDet(br.prms.id, this.objtostr());
        }

        /// <summary>
        /// Checks if this reference has details to be shown
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DetVisible(Guid id)
        {
            // Presence in noDet means hidden, so any id never added counts as visible.
            return !noDet.Contains(id);
        }

        /// <summary>
        /// Shows details of this reference (erases it)
        /// </summary>
        /// <param name="id"></param>
        public void ShowDetails(Guid id)
        {
            noDet.Remove(id);
        }

        /// <summary>
        /// Hides the detail of this reference
        /// </summary>
        /// <param name="id"></param>
        public void HideDetails(Guid id)
        {
            noDet.Add(id);
        }

        /// <summary>
        /// Shows detail of all the references
        /// </summary>
        public void ShowAll()
        {
            noDet.Clear();
        }

        /// <summary>
        /// Hides detail of all the references
        /// </summary>
        public void HideAll()
        {
            // Adds only the ids in OLManager.Groups, not accounts or item groups. Ids already
            // present are not duplicated.
            for (int i = 0; i < OLManager.Groups.List.Count; i++)
                noDet.Add(OLManager.Groups.List[i].id);
        }
    }

}
