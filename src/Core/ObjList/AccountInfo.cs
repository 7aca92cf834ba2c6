/*
 * Holds one account record in memory, with fields that mirror its stored columns. It also supplies
 * a multi-key comparison so account lists can be sorted by whatever columns the caller picked.
 * Sorting is driven by the static sortCol, isDescending and sc fields, which every instance
 * shares, so callers set them before sorting and they apply to every comparison in that sort.
 * SetDefaults, GetCopy and the field list are kept in step: a new field must be added to all
 * three. ieDistTarget maps the distTarget codes to display names and builds a pick list from them.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace GARTEVEX.Core.ObjList
{
    public class AccountInfo : IComparable
    {
        /// <summary>
        /// Working amounts carried next to the stored fields; SetDefaults and GetCopy do not touch
        /// them, so a new or copied object starts them at 0.
        /// </summary>
        public decimal    cmpt_op;
        public decimal    cmpt_cr,  cmpt_dr, cmpt_amt;
        /// <summary>
        /// Column ids to sort by, most significant first. CompareTo reads up to eight entries and
        /// stops early at a -1, so the array must either contain a -1 or have at least eight slots.
        /// </summary>
        public static int[]                 sortCol       = null;
        /// <summary>
        /// Direction flag for each sortCol slot, indexed the same way, so it needs at least as many
        /// entries as sortCol is read for.
        /// </summary>
        public static bool[]                isDescending  = null;
        /// <summary>
        /// Search condition used only by sort column -4; when null or empty, that column treats
        /// every pair as equal.
        /// </summary>
        public static ComboSearchCondition  sc            = null; 

        //***** object definition
        public String     name;
        public Guid       id;
        public bool       deleted;
        public bool       inactive;
        public String     descr;
        public DateTime   createdon;
        public Guid       createdby;
        public DateTime   editon;
        public Guid       editdby;
        public decimal    openingbalance;
        public int        voucount;
        public Guid       parent;
        public Guid       prList;
        public String     note;
        public bool       trackBills;
        /// <summary>
        /// SetDefaults starts this at DataBase.MinDate rather than DateTime.MinValue, so "no lock
        /// date" compares as the database's minimum.
        /// </summary>
        public DateTime   lockdate;
        public decimal    deprpercYear;
        public decimal    deprpercHalfYear;
        public int        creditperiod;
        public bool       noInheritCsSplit;
        public String     prName;
        public int        distType;
        public bool       gstApplicable;
        public String     hsnSac;
        public int        partyType;
        public bool       isService;
        public int        distTarget;	// 0=BOTH, 1=GOODS, 2=Service
        public bool       isECom;
        public Guid       taxCat;
        //***** object definition ends

        public void Truncate()
        {
            // Caps name at 60 and descr at 120 using the string Truncate extension; call it before
            // saving values that may be longer.
            name = name.Truncate(60);
            descr = descr.Truncate(120);
        }

        /// <summary>
        /// Compares key by key: it tries sortCol[0], and only on a tie moves to the next slot. It
        /// stops at the first non-zero result, at a -1 slot, or after eight keys. Example: sortCol
        /// {3, 0, -1}, isDescending {false, false} orders by parent group name, then by account
        /// name within a group. If obj is not an AccountInfo, info is null and the column
        /// comparisons cannot run.
        /// </summary>
        public int CompareTo(Object obj)
        {
            int res, i;
            AccountInfo info = obj as AccountInfo;
            res = 0;
            for (i = 0; res == 0 && i < 8; i++)
            {
                // -1 ends the key list, so slots after it are never read even if they hold ids.
                if (sortCol[i] == -1) break;
                res = CompareColumns(info, sortCol[i], isDescending[i]);
            }
            return res;
        }

        /// <summary>
        /// Returns the ordering for one column. Descending is done by swapping the operands rather
        /// than negating the result. Ids the switch does not list fall through to 0, so they never
        /// break a tie.
        /// </summary>
        private int CompareColumns(AccountInfo info, int colId, bool isDescending)
        {
            // Ids past the built-in columns go to the custom-column comparer, re-based to start at
            // zero. Example: with 7 built-in columns, colId 9 becomes custom column 2.
            if (colId >= AccountList.cols.Count)
            {
                return OLManager.Accounts.CompareCustomColumns(this.id, info.id, colId - AccountList.cols.Count, isDescending);
            }
            if (isDescending)
            {
                switch (colId)
                {
                    // Ranks names by how they match the active search condition; here the operands
                    // are swapped so the order is reversed.
                    case -4:
                        if (sc == null || sc.IsEmpty)
                            return 0;
                        int rank = sc.GetRank(info.name);
                        return rank.CompareTo(sc.GetRank(this.name));
                    case -2:
                        return info.inactive.CompareTo(this.inactive);
                    case 0:
                        return info.name.CompareTo(this.name);
                    case 1:
                        return info.descr.CompareTo(this.descr);
                    case 2:
                        return info.openingbalance.CompareTo(this.openingbalance);
                    case 3:
                        // Sorts by the parent's group name, looked up in the "group" list, not by
                        // the parent Guid, so the order follows what the user sees.
                        return OLManager.GetObjList("group").GetName(info.parent).CompareTo(OLManager.GetObjList("group").GetName(this.parent));
                    case 4:
                        return info.lockdate.CompareTo(this.lockdate);
                    case 5:
                        return info.prName.CompareTo(this.prName);
                    case 6:
                        return info.hsnSac.CompareTo(this.hsnSac);
                }
            }
            else
            {
                switch (colId)
                {
                    case -4:
                        if (sc == null || sc.IsEmpty)
                            return 0;
                        return sc.GetRank(this.name).CompareTo(sc.GetRank(info.name));
                    case -2:
                        return this.inactive.CompareTo(info.inactive);
                    case 0:
                        return this.name.CompareTo(info.name);
                    case 1:
                        return this.descr.CompareTo(info.descr);
                    case 2:
                        return this.openingbalance.CompareTo(info.openingbalance);
                    case 3:
                        return OLManager.GetObjList("group").GetName(this.parent).CompareTo(OLManager.GetObjList("group").GetName(info.parent));
                    case 4:
                        return this.lockdate.CompareTo(info.lockdate);
                    case 5:
                        return this.prName.CompareTo(info.prName);
                    case 6:
                        return this.hsnSac.CompareTo(info.hsnSac);
                }
            }
            // Reached for ids such as -3, or for built-in ids the switch does not cover; these
            // count as a tie.
            return 0;
        }

        /// <summary>
        /// Lists and combo boxes that show the object directly display the account name.
        /// </summary>
        public override String ToString()
        {
            return this.name;
        }
 
        /// <summary>
        /// Puts every stored field in a known state. Strings become "" so CompareColumns and
        /// Truncate do not meet null; ids become Guid.Empty; created and edited times become now.
        /// </summary>
        public void SetDefaults()
        {
	        //***** defaults definition
	        name			= "";
	        id			= Guid.Empty;
	        deleted		= false;
	        inactive		= false;
	        descr			= "";
	        createdon		= DateTime.Now;
	        createdby		= Guid.Empty;
	        editon		= DateTime.Now;
	        editdby		= Guid.Empty;
	        openingbalance	= 0;
	        voucount		= 0;
	        parent		= Guid.Empty;
            prList = Guid.Empty;
	        note			= "";
	        trackBills	= false;
	        lockdate		= DataBase.MinDate;
	        deprpercYear	= 0;
	        deprpercHalfYear	= 0;
	        creditperiod	= 0;
	        noInheritCsSplit	= false;
	        prName		= "";
	        distType		= 0;
	        gstApplicable	= false;
	        hsnSac		= "";
	        partyType		= 0;
	        isService		= false;
	        distTarget	= 0;
	        isECom		= false;
	        taxCat		= Guid.Empty;
	        //***** defaults definition ends
        }

        /// <summary>
        /// Builds a new object field by field after SetDefaults, so a field missing from the copy
        /// block keeps its default rather than the source value.
        /// </summary>
        public AccountInfo GetCopy()
        {
            AccountInfo info = new AccountInfo();
            info.SetDefaults();
            
	        //***** object copy
	        info.name 			= this.name;
	        info.id 			= this.id;
	        info.deleted 		= this.deleted;
	        info.inactive 		= this.inactive;
	        info.descr 			= this.descr;
	        info.createdon 		= this.createdon;
	        info.createdby 		= this.createdby;
	        info.editon 		= this.editon;
	        info.editdby 		= this.editdby;
	        info.openingbalance 	= this.openingbalance;
	        info.voucount 		= this.voucount;
	        info.parent 		= this.parent;
	        info.prList 		= this.prList;
	        info.note 		= this.note;
	        info.trackBills 		= this.trackBills;
	        info.lockdate 		= this.lockdate;
	        info.deprpercYear 	= this.deprpercYear;
	        info.deprpercHalfYear 	= this.deprpercHalfYear;
	        info.creditperiod 	= this.creditperiod;
	        info.noInheritCsSplit 	= this.noInheritCsSplit;
	        info.prName 		= this.prName;
	        info.distType 		= this.distType;
	        info.gstApplicable 	= this.gstApplicable;
	        info.hsnSac 		= this.hsnSac;
	        info.partyType 		= this.partyType;
	        info.isService 		= this.isService;
	        info.distTarget 		= this.distTarget;
	        info.isECom 		= this.isECom;
	        info.taxCat 		= this.taxCat;
	        //***** object copy ends
	        return info;
        }
    }
    /// <summary>
    /// Names the three distTarget codes and builds a selectable list from them.
    /// </summary>
    public static class ieDistTarget
    {
        public const int both  = 0;
        public const int goods = 1;
        public const int service = 2;
	
        /// <summary>
        /// Number of codes; GetQList loops from 0 to Count - 1, so the codes must stay contiguous
        /// from 0.
        /// </summary>
        public const int Count  = 3;
        public static string GetName(int id)
        {
	        switch (id) 
	        {
	        case both:
	            return "Goods and Services";
	        case goods:
	            return "Goods";
	        case service:
	            return "Services";
	        }
	        // Any other code, such as 3 or -1, shows as "<Unknown>" instead of throwing.
	        return "<Unknown>";
        }
        /// <summary>
        /// Adds every code in ascending order, paired with its name, so index 0 is "Goods and
        /// Services" and index 2 is "Services".
        /// </summary>
        public static QList GetQList()
        {
	        QList list = new QList();
	        for (int i=0; i < Count; ++i)
	        {
                list.Add(GetName(i), i);
	        }
	        return list;
    	}
    }

}
