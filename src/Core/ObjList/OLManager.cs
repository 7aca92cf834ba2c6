/*
 * Holds one shared instance of every object list as a static field and drives them as a set.
 * Initialize must run first: it fills each field with a new list object, and until then the fields
 * are null, so Open and Create would dereference null and GetObjList would hand back null. Create
 * then calls each list's Create to build its table. Open calls CacheList only on the 25 lists that
 * are also named in bufferedTables, bufferedLists and the GetObjList switch. allTables names all
 * 64 tables in the same order the fields are initialized, and GetObjList maps a table name back to
 * its list instance.
 */
using System;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Static and never instantiated; code in this document reaches the shared lists through these
    /// fields, as osbRefList does with OLManager.osbSplits, OLManager.Accounts and
    /// OLManager.Groups.
    /// </summary>
    public static class OLManager
    {
        public const int hidden_col_inactive = -2;
        public const int search_rank = -4;

        // Base Lists
        public static CompanyList Companys;
        /// <summary>
        /// Each field stays null until Initialize assigns it. Each name is its allTables entry plus
        /// an s in differing case, such as RegNos for regno or osbRefs for osbref, which gives
        /// forms like Addresss and unitss.
        /// </summary>
        public static RegNoList RegNos;
        public static ConfigList Configs;

        // Main Tree Lists
        public static AccountList Accounts;
        public static GodownList Godowns;
        public static plHeaderList plHeaders;
        public static plDataList plDatas;
        public static lastPriceList lastPrices;
        public static ItemList Items;
        public static GroupList Groups;
        public static IGroupList IGroups;
        public static UserList Users;
        public static RoleList Roles;
        public static StatImpList StatImps;
        public static StatImpPendingList StatImpPendings;
        public static VPFmtList VPFmts;
        public static VouHeaderList VouHeaders;
        public static aSplitList aSplits;
        public static dTranAccList dTranAccs;
        public static mTranAccList mTranAccs;
        public static dTranItemList dTranItems;
        public static mTranItemList mTranItems;
        public static dTranRegList dTranRegs;
        public static mTranRegList mTranRegs;
        public static SavedBrowList SavedBrows;
        public static ReminderList Reminders;
        public static RemindrEntryList RemindrEntrys;
        public static CusFldDefList CusFldDefs;
        public static CFContextList CFContexts;
        public static CFDataList CFDatas;
        public static StockBalList StockBals;
        public static osbRefList osbRefs;
        public static osbSplitList osbSplits;
        public static TaxCalcList TaxCalcs;
        public static TaxCatList TaxCats;
        public static TaxCatEntryList TaxCatEntrys;
        public static vnumSerList vnumSers;
        public static spTypeList spTypes;
        public static vnumCtrList vnumCtrs;
        public static cusVouList cusVous;
        public static osDocList osDocs;
        public static scriptList scripts;
        public static unitsList unitss;
        public static frcBalList frcBals;
        public static ItemOpQtyList ItemOpQtys;
        public static csGroupList csGroups;
        public static csDefList csDefs;
        public static cSplitList cSplits;
        public static ProdProcList ProdProcs;
        public static ProdProcEntryList ProdProcEntrys;
        public static csDefSplitList csDefSplits;
        public static StdRemList StdRems;
        public static SessionList Sessions;
        public static objLockList objLocks;
        public static AddressList Addresss;
        public static TaxGroupList TaxGroups;
        public static TaxGroupEntryList TaxGroupEntrys;
        public static gstRatesList gstRatess;
        public static cpVouList cpVous;
        public static defItemAccList defItemAccs;
        public static BatchList Batchs;
        public static SessionDetList SessionDets;
        public static opSessionList opSessions;
        public static opTranList opTrans;

        /// <summary>
        /// Assigns a new list object to each of the 64 fields, in the same order as allTables and
        /// Create. Calling it again replaces every instance, so a reference a caller kept from
        /// before no longer matches what these fields return. Open, Create and GetObjList all rely
        /// on this having run.
        /// </summary>
        public static void Initialize()
        {
            Companys = new CompanyList();
            RegNos = new RegNoList();
            Configs = new ConfigList();
            Accounts = new AccountList();
            Godowns = new GodownList();
            plHeaders = new plHeaderList();
            plDatas = new plDataList();
            lastPrices = new lastPriceList();
            Items = new ItemList();
            Groups = new GroupList();
            IGroups = new IGroupList();
            Users = new UserList();
            Roles = new RoleList();
            StatImps = new StatImpList();
            StatImpPendings = new StatImpPendingList();
            VPFmts = new VPFmtList();
            VouHeaders = new VouHeaderList();
            aSplits = new aSplitList();
            dTranAccs = new dTranAccList();
            mTranAccs = new mTranAccList();
            dTranItems = new dTranItemList();
            mTranItems = new mTranItemList();
            dTranRegs = new dTranRegList();
            mTranRegs = new mTranRegList();
            SavedBrows = new SavedBrowList();
            Reminders = new ReminderList();
            RemindrEntrys = new RemindrEntryList();
            CusFldDefs = new CusFldDefList();
            CFContexts = new CFContextList();
            CFDatas = new CFDataList();
            StockBals = new StockBalList();
            osbRefs = new osbRefList();
            osbSplits = new osbSplitList();
            TaxCalcs = new TaxCalcList();
            TaxCats = new TaxCatList();
            TaxCatEntrys = new TaxCatEntryList();
            vnumSers = new vnumSerList();
            spTypes = new spTypeList();
            vnumCtrs = new vnumCtrList();
            cusVous = new cusVouList();
            osDocs = new osDocList();
            scripts = new scriptList();
            unitss = new unitsList();
            frcBals = new frcBalList();
            ItemOpQtys = new ItemOpQtyList();
            csGroups = new csGroupList();
            csDefs = new csDefList();
            cSplits = new cSplitList();
            ProdProcs = new ProdProcList();
            ProdProcEntrys = new ProdProcEntryList();
            csDefSplits = new csDefSplitList();
            StdRems = new StdRemList();
            Sessions = new SessionList();
            objLocks = new objLockList();
            Addresss = new AddressList();
            TaxGroups = new TaxGroupList();
            TaxGroupEntrys = new TaxGroupEntryList();
            gstRatess = new gstRatesList();
            cpVous = new cpVouList();
            defItemAccs = new defItemAccList();
            Batchs = new BatchList();
            SessionDets = new SessionDetList();
            opSessions = new opSessionList();
            opTrans = new opTranList();
        }

        /// <summary>
        /// Caches the 25 buffered lists, in the same order as bufferedTables. Lists left out here,
        /// such as osbRefs, osbSplits and VouHeaders, get no CacheList call from this method;
        /// osbRefList, for one, reads straight from the database in Get through GetFromDatabase. A
        /// list added here should also be added to bufferedTables, bufferedLists and the GetObjList
        /// switch, which name the same 25 tables in the same order.
        /// </summary>
        public static void Open()
        {
            RegNos.CacheList();
            Accounts.CacheList();
            Godowns.CacheList();
            plHeaders.CacheList();
            Items.CacheList();
            Groups.CacheList();
            IGroups.CacheList();
            Users.CacheList();
            Roles.CacheList();
            StatImps.CacheList();
            VPFmts.CacheList();
            SavedBrows.CacheList();
            CusFldDefs.CacheList();
            TaxCalcs.CacheList();
            vnumSers.CacheList();
            spTypes.CacheList();
            cusVous.CacheList();
            scripts.CacheList();
            ItemOpQtys.CacheList();
            csGroups.CacheList();
            csDefs.CacheList();
            ProdProcs.CacheList();
            StdRems.CacheList();
            TaxGroups.CacheList();
            cpVous.CacheList();
        }

        /// <summary>
        /// Calls Create on all 64 lists in allTables order to build the schema. For the two lists
        /// shown here, Create sends a create table statement followed by a create index, e.g.
        /// tblosbRef with index indOsbRef on (acc, osAmt). Neither of those table definitions
        /// declares a foreign key, so their place in this order does not matter to them.
        /// </summary>
        public static void Create()
        {
            Companys.Create();
            RegNos.Create();
            Configs.Create();
            Accounts.Create();
            Godowns.Create();
            plHeaders.Create();
            plDatas.Create();
            lastPrices.Create();
            Items.Create();
            Groups.Create();
            IGroups.Create();
            Users.Create();
            Roles.Create();
            StatImps.Create();
            StatImpPendings.Create();
            VPFmts.Create();
            VouHeaders.Create();
            aSplits.Create();
            dTranAccs.Create();
            mTranAccs.Create();
            dTranItems.Create();
            mTranItems.Create();
            dTranRegs.Create();
            mTranRegs.Create();
            SavedBrows.Create();
            Reminders.Create();
            RemindrEntrys.Create();
            CusFldDefs.Create();
            CFContexts.Create();
            CFDatas.Create();
            StockBals.Create();
            osbRefs.Create();
            osbSplits.Create();
            TaxCalcs.Create();
            TaxCats.Create();
            TaxCatEntrys.Create();
            vnumSers.Create();
            spTypes.Create();
            vnumCtrs.Create();
            cusVous.Create();
            osDocs.Create();
            scripts.Create();
            unitss.Create();
            frcBals.Create();
            ItemOpQtys.Create();
            csGroups.Create();
            csDefs.Create();
            cSplits.Create();
            ProdProcs.Create();
            ProdProcEntrys.Create();
            csDefSplits.Create();
            StdRems.Create();
            Sessions.Create();
            objLocks.Create();
            Addresss.Create();
            TaxGroups.Create();
            TaxGroupEntrys.Create();
            gstRatess.Create();
            cpVous.Create();
            defItemAccs.Create();
            Batchs.Create();
            SessionDets.Create();            
            opSessions.Create();
            opTrans.Create();
        }

        /// <summary>
        /// One ObjListAttribs per buffered table, built from the table name alone. The 25 entries
        /// repeat bufferedTables in the same order, so a given index refers to the same table in
        /// both arrays.
        /// </summary>
        public static ObjListAttribs[] bufferedLists = new ObjListAttribs[]
        {
            new ObjListAttribs("regno"),
            new ObjListAttribs("account"),
            new ObjListAttribs("godown"),
            new ObjListAttribs("plheader"),
            new ObjListAttribs("item"),
            new ObjListAttribs("group"),
            new ObjListAttribs("igroup"),
            new ObjListAttribs("user"),
            new ObjListAttribs("role"),
            new ObjListAttribs("statimp"),
            new ObjListAttribs("vpfmt"),
            new ObjListAttribs("savedbrow"),
            new ObjListAttribs("cusflddef"),
            new ObjListAttribs("taxcalc"),
            new ObjListAttribs("vnumser"),
            new ObjListAttribs("sptype"),
            new ObjListAttribs("cusvou"),
            new ObjListAttribs("script"),
            new ObjListAttribs("itemopqty"),
            new ObjListAttribs("csgroup"),
            new ObjListAttribs("csdef"),
            new ObjListAttribs("prodproc"),
            new ObjListAttribs("stdrem"),
            new ObjListAttribs("taxgroup"),
            new ObjListAttribs("cpvou"),
        };

        /// <summary>
        /// Lower-case names of all 64 tables, one per field, in the order Initialize and Create
        /// use. osbRefList and osbSplitList prefix tbl to form the stored table name, e.g. osbref
        /// becomes tblosbRef.
        /// </summary>
        public static string[] allTables = new string[]
        {
            "company",
            "regno",
            "config",
            "account",
            "godown",
            "plheader",
            "pldata",
            "lastprice",
            "item",
            "group",
            "igroup",
            "user",
            "role",
            "statimp",
            "statimppending",
            "vpfmt",
            "vouheader",
            "asplit",
            "dtranacc",
            "mtranacc",
            "dtranitem",
            "mtranitem",
            "dtranreg",
            "mtranreg",
            "savedbrow",
            "reminder",
            "remindrentry",
            "cusflddef",
            "cfcontext",
            "cfdata",
            "stockbal",
            "osbref",
            "osbsplit",
            "taxcalc",
            "taxcat",
            "taxcatentry",
            "vnumser",
            "sptype",
            "vnumctr",
            "cusvou",
            "osdoc",
            "script",
            "units",
            "frcbal",
            "itemopqty",
            "csgroup",
            "csdef",
            "csplit",
            "prodproc",
            "prodprocentry",
            "csdefsplit",
            "stdrem",
            "session",
            "objlock",
            "address",
            "taxgroup",
            "taxgroupentry",
            "gstrates",
            "cpvou",
            "defitemacc",
            "batch",
            "sessiondet",
            "opsession",
            "optran",
        };

        /// <summary>
        /// The subset of allTables whose lists Open caches. It holds exactly the names GetObjList
        /// resolves, so once Initialize has run, a name from this array never makes GetObjList
        /// return null.
        /// </summary>
        public static string[] bufferedTables = new string[]
        {
            "regno",
            "account",
            "godown",
            "plheader",
            "item",
            "group",
            "igroup",
            "user",
            "role",
            "statimp",
            "vpfmt",
            "savedbrow",
            "cusflddef",
            "taxcalc",
            "vnumser",
            "sptype",
            "cusvou",
            "script",
            "itemopqty",
            "csgroup",
            "csdef",
            "prodproc",
            "stdrem",
            "taxgroup",
            "cpvou",
        };

        /// <summary>
        /// Resolves a table name to its shared list and returns it as IObjList. Only the 25
        /// buffered names resolve; any other name, including real tables such as osbref or company,
        /// yields null, so callers must check the result. A null name throws at ToLower. Before
        /// Initialize the matched field is itself null, so even a valid name returns null.
        /// </summary>
        public static IObjList GetObjList(string name)
        {
            // Lower-casing makes the match case-insensitive, so Account and ACCOUNT both return
            // Accounts.
            switch (name.ToLower())
            {
                case "regno":
                    return RegNos;
                case "account":
                    return Accounts;
                case "godown":
                    return Godowns;
                case "plheader":
                    return plHeaders;
                case "item":
                    return Items;
                case "group":
                    return Groups;
                case "igroup":
                    return IGroups;
                case "user":
                    return Users;
                case "role":
                    return Roles;
                case "statimp":
                    return StatImps;
                case "vpfmt":
                    return VPFmts;
                case "savedbrow":
                    return SavedBrows;
                case "cusflddef":
                    return CusFldDefs;
                case "taxcalc":
                    return TaxCalcs;
                case "vnumser":
                    return vnumSers;
                case "sptype":
                    return spTypes;
                case "cusvou":
                    return cusVous;
                case "script":
                    return scripts;
                case "itemopqty":
                    return ItemOpQtys;
                case "csgroup":
                    return csGroups;
                case "csdef":
                    return csDefs;
                case "prodproc":
                    return ProdProcs;
                case "stdrem":
                    return StdRems;
                case "taxgroup":
                    return TaxGroups;
                case "cpvou":
                    return cpVous;
            }
            // Reached for any name without a case above.
            return null;
        }
    }
}
