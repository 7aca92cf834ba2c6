/*
 * Holds one user's interface preferences and converts them to and from the tagged Serializer
 * format. The static dser builds a fresh UserConfig from defaults, copies plain values directly
 * and hands each nested block to a helper or to the DlgConfigInfo and BrowCnfOptValInfo readers.
 * It then forces autoRefreshBrowser on and clamps the dashboard settings. ser writes the same
 * tags, so any new setting must be added to both. Construction also resets the global Hotkeys, and
 * the current date is kept per accounting year.
 */
namespace GARTEVEX.Core.OLHelper {
    using System;
    using System.Collections.Generic;
    using GARTEVEX.Core.Common;
    using Gartevex.Core.OLHelper;
    using System.Windows.Forms;

    public class UserConfig {
        /// <summary>
        /// Dashboard bounds: dbItems holds 8 * 20 * 10 = 1600 slots, and ValidateAndCorrect keeps
        /// dbXMax, dbYMax and dbCurSet below these values.
        /// </summary>
        const int maxX = 8;
        const int maxY = 20;
        const int maxSets = 10;
        public int selectedSkin;
        /// <summary>
        /// Flat array of dashboard slots. Empty slots are null and ser skips them, storing each
        /// filled slot under its index.
        /// </summary>
        public DashBoardItem[] dbItems;
        public int dbCurSet;
        public int dbXMax;
        public int dbYMax;
        public int curYear;
        public int brLineSpacingOffset;        
        public bool zeroAsBlank;
        public bool repeatVouEntry;        
        public bool usePrintName;
        public bool autoRefreshBrowser;
        public bool showMS;
        public bool ShowPreview; public bool UserItem; public bool ShowReminders;
        public int discountMode;
        public int csSplitEntryMode;
        public bool vouPrevEntryCusFld;
        public bool vouPrevEntryRemark;
        public bool curDateToday;
        public bool UserRecentSPAcc;
        public Guid RecentSaleAcc;
        public Guid RecentPurcAcc;
        public bool hideInactiveMenus;

        /// <summary>
        /// Current working date per accounting year, read and written through CurDate with curYear
        /// as the key.
        /// </summary>
        private Dictionary<int, DateTime> curDate;
        private Dictionary<String, DlgConfigInfo> dlgConfig;
        private Dictionary<String, String> brGrpDet;
        private Dictionary<String, String> brAttrList;
        private Dictionary<String, String> defBrowMode;
        /// <summary>
        /// Browser option strings paired with the version they were saved for. GetBrowserOptVals
        /// returns one only while that version matches.
        /// </summary>
        private Dictionary<String, BrowCnfOptValInfo> BrOptVals;
        /// <summary>
        /// One flag per voucher type number 0..26. Its length bounds GetCodeMode, SetCodeMode and
        /// the isCodeMode string in ser and dser.
        /// </summary>
        private bool[] isCodeMode = new bool[27];
        private HashSet<String> MutedMessages;
        

        /// <summary>
        /// The defaults set here are what dser keeps for any tag missing from saved data.
        /// Hotkeys.Reset runs on every construction, including inside dser before the hotkeys block
        /// is read.
        /// </summary>
        public UserConfig() {
            this.dbItems = new DashBoardItem[maxX * maxY * maxSets];
            this.selectedSkin = 0;
            this.dbCurSet = 0;
            this.dbXMax = 6;
            this.dbYMax = 12;
            this.brLineSpacingOffset = 0;
            this.vouPrevEntryCusFld = false;
            this.vouPrevEntryRemark = false;
            this.zeroAsBlank = true;
            this.repeatVouEntry = false;
            this.usePrintName = false;
            this.autoRefreshBrowser = true;
            this.curDateToday = false;
            this.showMS = true;
            this.hideInactiveMenus = false;
            this.ShowPreview = false; this.UserItem = true; ShowReminders = true;
            this.discountMode = 0;
            this.csSplitEntryMode = 0;
            this.dlgConfig = new Dictionary<String, DlgConfigInfo>();
            this.defBrowMode = new Dictionary<string, string>();
            this.brGrpDet = new Dictionary<string, string>();
            this.brAttrList = new Dictionary<string, string>();
            this.BrOptVals = new Dictionary<string, BrowCnfOptValInfo>();

            this.curDate = new Dictionary<int, DateTime>();
            this.MutedMessages = new HashSet<string>();
            UserRecentSPAcc = false;

            RecentSaleAcc = Guid.Empty;
            RecentPurcAcc = Guid.Empty;

        
            // curYear stays 0 when no company is open. dser and UserConfigManager.ConfirmCurYear
            // can overwrite it later.
            if(Company.isOpen) {
                curYear = Company.info.firstYear;
            }

            Hotkeys.Reset();
        }

        /// <summary>
        /// The getter fills a missing year with Util.GetFirstDayInAccYear on first access, so each
        /// curYear keeps its own date. The setter stores the value for curYear and raises
        /// EngineEvents.CurDateChanged, even if the value is unchanged.
        /// </summary>
        public DateTime CurDate {
            get {
                if (!this.curDate.ContainsKey(curYear)) {
                    this.curDate[curYear] = Util.GetFirstDayInAccYear();
                }
                return this.curDate[curYear];
            }
            set {
                this.curDate[curYear] = value;
                EngineEvents.CurDateChanged();
            }
        }

        /// <summary>
        /// Creates the dialog entry if needed. A dialog created only this way has width and height
        /// 0 until SetDlgSize runs.
        /// </summary>
        public void SetDlgAttib(String dlgid, String attrib) {
            if (!dlgConfig.ContainsKey(dlgid)) {
                this.dlgConfig[dlgid] = new DlgConfigInfo();
            }
            this.dlgConfig[dlgid].attrib = attrib;            
        }
        /// <summary>
        /// Returns null for a null id or an unknown dialog.
        /// </summary>
        public String GetDlgAttib(String dlgid) {
            if ( dlgid == null) return null;

            if (this.dlgConfig.ContainsKey(dlgid)) {
                return this.dlgConfig[dlgid].attrib;
            }
            return null;
        }
        public void SetDlgSize(String dlgid, int width, int height) {
            if (dlgid == null) return;

            if (!dlgConfig.ContainsKey(dlgid)) {
                this.dlgConfig[dlgid] = new DlgConfigInfo();
            }
            this.dlgConfig[dlgid].width = width;
            this.dlgConfig[dlgid].height = height;
        }

        /// <summary>
        /// Returns false and leaves width and height untouched when the dialog has no entry, so the
        /// caller's values remain. An entry created only by SetDlgAttib returns true with 0 and 0.
        /// </summary>
        public bool GetDlgSize(String dlgid, ref int width, ref int height) {
            if (this.dlgConfig.ContainsKey(dlgid)) {
                width = this.dlgConfig[dlgid].width;
                height = this.dlgConfig[dlgid].height;
                return true;
            }
            return false;
        }

        /// <summary>
        /// A missing id gives an empty string rather than null, and GetBrbrAttrList and
        /// GetDefBrowserMode behave the same way.
        /// </summary>
        public String GetBrGrpDet(String brId) {
            if (this.brGrpDet.ContainsKey(brId)) {
                return this.brGrpDet[brId];
            }
            return "";
        }
        public void SetBrGrpDet(String brId, String det) {
            this.brGrpDet[brId] = det;
        }
        public String GetBrbrAttrList(String brId) {
            if (this.brAttrList.ContainsKey(brId)) {
                return this.brAttrList[brId];
            }
            return "";
        }
        public void SetBrbrAttrList(String brId, String det) {
            this.brAttrList[brId] = det;
        }

        public String GetDefBrowserMode(String brId) {
            if (this.defBrowMode.ContainsKey(brId)) {
                return this.defBrowMode[brId];
            }
            return "";
        }

        public void SetDefBrowserMode(String brId, String mode) {
            this.defBrowMode[brId] = mode;
        }

        /// <summary>
        /// A saved string is returned only for the exact version passed in. After a version change
        /// the caller gets null, and the old string stays stored until SetBrowserOptVals replaces
        /// it.
        /// </summary>
        public String GetBrowserOptVals(String brId, int ver) {
            if (BrOptVals.ContainsKey(brId) && BrOptVals[brId].version == ver) {
                return this.BrOptVals[brId].cnf;
            }
            return null;
        }

        public void SetBrowserOptVals(String brId, int ver, String cnf) {
            this.BrOptVals[brId] = new BrowCnfOptValInfo(ver, cnf);
        }

        public void MuteMessage(String msgid) {
            this.MutedMessages.Add(msgid);
        }
        public bool IsMessageMuted(String msgid) {
            return this.MutedMessages.Contains(msgid);
        }

        /// <summary>
        /// Replaces the set, which unmutes every message id.
        /// </summary>
        public void UnmuteMessages() {
            MutedMessages = new HashSet<string>();
        }
        /// <summary>
        /// Indices of 27 or more read as false here, and SetCodeMode ignores them.
        /// </summary>
        public bool GetCodeMode(int vouType) {
            return (vouType < this.isCodeMode.Length) && isCodeMode[vouType];
        }

        public void SetCodeMode(int vouType, bool mode) {
            if (vouType < this.isCodeMode.Length) {
                isCodeMode[vouType] = mode;
            }
        }

        /// <summary>
        /// Writes scalar settings first, then one curDate block per stored year, the isCodeMode
        /// string and the muted ids. Next come the dlgcnf and optvals blocks keyed by id, the three
        /// string maps and the dashboard slots, with the global hotkeys last. dser matches by tag,
        /// not by position.
        /// </summary>
        public void ser(Serializer sr) {
            sr.Add("selectedSkin", this.selectedSkin);
            sr.Add("dbCurSet", this.dbCurSet);
            sr.Add("discountMode", this.discountMode);
            sr.Add("csSplitEntryMode", this.csSplitEntryMode);
            sr.Add("dbXMax", this.dbXMax);
            sr.Add("dbYMax", this.dbYMax);
            sr.Add("curYear", this.curYear);
            sr.Add("brLineSpacingOffset", this.brLineSpacingOffset);

            sr.Add("zeroAsBlank", this.zeroAsBlank);
            sr.Add("repeatVouEntry", this.repeatVouEntry);
            sr.Add("vouPrevEntryCusFld", this.vouPrevEntryCusFld);
            sr.Add("vouPrevEntryRemark", this.vouPrevEntryRemark);
            sr.Add("usePrintName", this.usePrintName);
            sr.Add("autoRefreshBrowser", this.autoRefreshBrowser);
            sr.Add("curDateToday", this.curDateToday);
            sr.Add("showMS", this.showMS);
            sr.Add("hideInactiveMenus", this.hideInactiveMenus);
            sr.Add("ShowPreview", this.ShowPreview);
            sr.Add("UserItem", this.UserItem);
            sr.Add("UserRecentSPAcc", this.UserRecentSPAcc);
            sr.Add("RecentSaleAcc", this.RecentSaleAcc);
            sr.Add("RecentPurcAcc", this.RecentPurcAcc);
            sr.Add("ShowReminders", this.ShowReminders);

            foreach (KeyValuePair<int, DateTime> p in curDate) {
                sr.Begin("curDate");
                sr.Add("year", p.Key);
                sr.Add("date", p.Value);
                sr.End();
            }

            // Encodes each flag as Y or N followed by '|'. The 27 flags give a 54-character string
            // ending in a bar.
            String temp = "";
            for (int i = 0; i < this.isCodeMode.Length; i++) {
                temp += this.isCodeMode[i] ? "Y|" : "N|";
            }
            sr.Add("isCodeMode", temp);

            foreach (String str in this.MutedMessages) {
                sr.Add("MutedMsg", str);
            }

            foreach (KeyValuePair<String, DlgConfigInfo> p in this.dlgConfig) {
                p.Value.ser(sr, p.Key);
            }

            foreach (KeyValuePair<String, BrowCnfOptValInfo> p in this.BrOptVals) {
                p.Value.ser("optvals", sr, p.Key);
            }

            sr.Begin("defBrowModes");
            foreach (KeyValuePair<String, String> p in this.defBrowMode) {
                sr.Add(p.Key, p.Value);
            }
            sr.End();

            sr.Begin("brGrpDet");
            foreach (KeyValuePair<String, String> p in this.brGrpDet) {
                sr.Add(p.Key, p.Value);
            }
            sr.End();

            sr.Begin("brAttrList");
            foreach (KeyValuePair<String, String> p in this.brAttrList) {
                sr.Add(p.Key, p.Value);
            }
            sr.End();


            sr.Begin("dbItems");
            for (int i = 0; i < this.dbItems.Length; i++) {
                if (this.dbItems[i] != null) {
                    sr.Add(i.ToString(), dbItems[i].objtostr());
                }
            }
            sr.End();

            Hotkeys.ser(sr);
            
            
        }
        /// <summary>
        /// Reads one curDate block. The year value must come before the date, and a date seen while
        /// curYear is still -1 is dropped. ser writes year then date, so a block holding year 3 and
        /// date D sets curDate[3] = D.
        /// </summary>
        public static void dserCurDate(DeSerializer dsr, UserConfig cnf) {
            int curYear = -1;
            while (dsr.GetNext()) {
                if (dsr.IsEnd) break;
                if (dsr.IsBegin) continue;
                switch (dsr.Tag) {
                    case "year": curYear = dsr.NumVal; break;
                    case "date":
                        if (curYear != -1) {
                            cnf.curDate[curYear] = dsr.DateVal;
                        }
                        break;
                }

            }
        }
        /// <summary>
        /// Any failure in a slot is caught: a tag that is not a number, an index outside 0..1599 or
        /// a failing strtoobj. That slot stays empty and reading continues.
        /// </summary>
        public static void dserDBItems(DeSerializer dsr, UserConfig cnf) {
            while (dsr.GetNext()) {
                if (dsr.IsEnd) break;
                try {
                    cnf.dbItems[int.Parse(dsr.Tag)] = DashBoardItem.strtoobj(dsr.StrVal);
                } catch {
                    //igsnore the item
                }
            }
        }

        /// <summary>
        /// Copies each tag and value of the defBrowModes block into the map up to its end marker.
        /// dserBrDet and dserBrAttrList do the same for their maps.
        /// </summary>
        public static void dserModes(DeSerializer dsr, UserConfig cnf) {
            while (dsr.GetNext()) {
                if (dsr.IsEnd) break;
                cnf.defBrowMode[dsr.Tag] = dsr.StrVal;
            }
        }

        public static void dserBrDet(DeSerializer dsr, UserConfig cnf) {
            while (dsr.GetNext()) {
                if (dsr.IsEnd) break;
                cnf.brGrpDet[dsr.Tag] = dsr.StrVal;
            }
        }

        public static void dserBrAttrList(DeSerializer dsr, UserConfig cnf) {
            while (dsr.GetNext()) {
                if (dsr.IsEnd) break;
                cnf.brAttrList[dsr.Tag] = dsr.StrVal;
            }
        }

        /// <summary>
        /// Begin markers are dispatched by tag to block readers, and plain values are assigned
        /// directly. Unknown tags are ignored, so missing fields keep constructor defaults. The
        /// dlgcnf and optvals blocks take their id from the begin marker's string value, which is
        /// the id ser passed to Begin.
        /// </summary>
        public static UserConfig dser(DeSerializer dsr) {
            UserConfig cnf = new UserConfig();
            

            
            while (dsr.GetNext()) {
                if (dsr.IsEnd) break;
                
                if (dsr.IsBegin) {
                    switch (dsr.Tag) {
                        case "curDate": dserCurDate(dsr, cnf); break;
                        case "dbItems": dserDBItems(dsr, cnf); break;
                        case "defBrowModes": dserModes(dsr, cnf); break;
                        case "brGrpDet": dserBrDet(dsr, cnf); break;
                        case "brAttrList": dserBrAttrList(dsr, cnf); break;
                        case "hotkeys" : Hotkeys.dser(dsr); break;
                        case "dlgcnf":cnf.dlgConfig[dsr.StrVal] = DlgConfigInfo.dser(dsr);
                            break;
                        case "optvals":
                            cnf.BrOptVals[dsr.StrVal] = BrowCnfOptValInfo.dser(dsr);
                            break;
                    }
                } else {
                    switch (dsr.Tag) {
                        case "selectedSkin": cnf.selectedSkin = dsr.NumVal; break;
                        case "dbCurSet": cnf.dbCurSet = dsr.NumVal; break;
                        case "discountMode": cnf.discountMode = dsr.NumVal; break;
                        case "csSplitEntryMode": cnf.csSplitEntryMode = dsr.NumVal; break;
                        case "dbXMax": cnf.dbXMax = dsr.NumVal; break;
                        case "dbYMax": cnf.dbYMax = dsr.NumVal; break;
                        case "curYear": cnf.curYear = dsr.NumVal; break;
                        case "brLineSpacingOffset": cnf.brLineSpacingOffset = dsr.NumVal; break;

                        case "zeroAsBlank": cnf.zeroAsBlank = dsr.BoolVal; break;
                        case "repeatVouEntry": cnf.repeatVouEntry = dsr.BoolVal; break;
                        case "vouPrevEntryCusFld": cnf.vouPrevEntryCusFld = dsr.BoolVal; break;
                        case "vouPrevEntryRemark": cnf.vouPrevEntryRemark = dsr.BoolVal; break;
                        case "usePrintName": cnf.usePrintName = dsr.BoolVal; break;
                        case "autoRefreshBrowser": cnf.autoRefreshBrowser = dsr.BoolVal; break;
                        case "curDateToday": cnf.curDateToday = dsr.BoolVal; break;
                        case "showMS": cnf.showMS = dsr.BoolVal; break;
                        case "hideInactiveMenus": cnf.hideInactiveMenus = dsr.BoolVal; break;
                        case "ShowPreview": cnf.ShowPreview = dsr.BoolVal; break;
                        case "UserItem": cnf.UserItem = dsr.BoolVal; break;
                        case "UserRecentSPAcc": cnf.UserRecentSPAcc = dsr.BoolVal; break;
                        case "RecentSaleAcc": cnf.RecentSaleAcc = dsr.GuidVal; break;
                        case "RecentPurcAcc": cnf.RecentPurcAcc = dsr.GuidVal; break;
                        case "ShowReminders" : cnf.ShowReminders = dsr.BoolVal; break;
                        case "isCodeMode":
                            // Splitting the string ser writes yields 28 pieces for 27 flags, the
                            // last one empty, and the loop stops at the array length. A shorter
                            // string leaves the remaining flags false, and any piece other than Y
                            // reads as false.
                            String[] arr = dsr.StrVal.Split('|');
                            for (int i = 0; i < cnf.isCodeMode.Length; i++) {
                                if (i < arr.Length) {
                                    cnf.isCodeMode[i] = arr[i] == "Y";
                                }
                            }
                            break;
                        case "MutedMsg":
                            cnf.MutedMessages.Add(dsr.StrVal);
                            break;
                    }
                }
            }
            // Forced on after every load, whatever value was stored.
            cnf.autoRefreshBrowser = true;
            ValidateAndCorrect(cnf);
            return cnf;
        }

        /// <summary>
        /// Clamps loaded dashboard values into the array bounds: dbCurSet to 0..9, dbXMax to 0..7
        /// and dbYMax to 0..19. Example: dbXMax 12 becomes 7, and dbCurSet -2 becomes 0.
        /// </summary>
        private static void ValidateAndCorrect(UserConfig cnf) {
            if (cnf.dbCurSet < 0) {
                cnf.dbCurSet = 0;
            }
            if (cnf.dbCurSet >= maxSets) {
                cnf.dbCurSet = maxSets - 1;
            }

            if (cnf.dbXMax < 0) {
                cnf.dbXMax = 0;
            }

            if (cnf.dbXMax >= UserConfig.maxX) {
                cnf.dbXMax = UserConfig.maxX - 1;
            }

            if (cnf.dbYMax < 0) {
                cnf.dbYMax = 0;
            }

            if (cnf.dbYMax >= UserConfig.maxY) {
                cnf.dbYMax = UserConfig.maxY - 1;
            }
        }
    }
    public class BrowCnfOptValInfo {
        public int version;
        public String cnf;

        public BrowCnfOptValInfo(int version, String cnf) {
            this.version = version;
            this.cnf = cnf;
        }

        public void ser(String begintag, Serializer sr, String id) {
            sr.Begin(begintag, id);
            sr.Add("version", this.version);
            sr.Add("cnf", this.cnf);
            sr.End();
        }

        /// <summary>
        /// Starts from version 0 and an empty string, then reads version and cnf up to the block's
        /// end marker, ignoring other tags.
        /// </summary>
        public static BrowCnfOptValInfo dser(DeSerializer dsr) {
            BrowCnfOptValInfo obj = new BrowCnfOptValInfo(0, "");
            
            while (dsr.GetNext()) {
                if (dsr.IsEnd) return obj;
                switch (dsr.Tag) {
                    case "version" : obj.version = dsr.NumVal; break;
                    case "cnf" : obj.cnf = dsr.StrVal; break;
                }
            }
            return obj;
        }
    }
    /// <summary>
    /// Saved size and attribute string for one dialog, stored as a dlgcnf block whose id is the
    /// dialog id.
    /// </summary>
    public class DlgConfigInfo {
        public int width;
        public int height;
        public String attrib;

        public void ser(Serializer sr, String id) {
            sr.Begin("dlgcnf", id);
            sr.Add("width", this.width);
            sr.Add("height", this.height);
            // attrib is stored under the tag attr, and dser reads it back under that tag.
            sr.Add("attr", this.attrib);
            sr.End();
        }
        public static DlgConfigInfo dser(DeSerializer dsr) {
            DlgConfigInfo obj = new DlgConfigInfo();
            while (dsr.GetNext()) {
                if (dsr.IsEnd) return obj;
                switch (dsr.Tag) {
                    case "width" : obj.width = dsr.NumVal; break;
                    case "height" : obj.height = dsr.NumVal; break;
                    case "attr" : obj.attrib = dsr.StrVal; break;
                }
            }
            return obj;
        }
    }
    public class VouListInfo {
        public Guid id;
        public DateTime date;
        public String vouNum;
        public String szRef;
    }

    public class VouCountYear {
        public int accYear;
        public List<VouCounts> counts;

        public VouCountYear() {
            this.counts = new List<VouCounts>();
        }
    }

    /// <summary>
    /// Per-type voucher totals within one accounting year, sortable by display name.
    /// </summary>
    public class VouCounts : IComparable {
        public int vouType;
        public Guid cvId;
        public int count;
        public int locked;
        public int unposted;
        public int canceled;

        /// <summary>
        /// locked is not part of this test, so an entry whose only nonzero count is locked reports
        /// no data.
        /// </summary>
        public bool HasData {
            get { return count != 0 || unposted != 0 || canceled != 0; }
        }

        /// <summary>
        /// Entries with the same vouType are ordered by the custom voucher name for cvId, and
        /// entries of different types by the voucher type name. The cast throws
        /// InvalidCastException if obj is not a VouCounts.
        /// </summary>
        public int CompareTo(object obj) {
            VouCounts target = (VouCounts)obj;
            if (vouType == target.vouType) {
                return ObjList.OLManager.cusVous.GetName(cvId).CompareTo(ObjList.OLManager.cusVous.GetName(target.cvId));
            } else {
                return ObjList.const_voutype.GetName(vouType).CompareTo(ObjList.const_voutype.GetName(target.vouType));
            }
        }
    }
}
