/*
 * Records how long and how often the program is used, and keeps those figures in the config
 * between runs. Initialize loads saved data and opens today's DailyUse entry. The accounting-year
 * and company-open events then select or create a YearDetails entry for the open company and year,
 * and snapshot its object counts. Elapsed time is added to the daily and yearly entries whenever
 * GetUsageInfo or CloseAndSave runs. GetUsageInfo builds one pipe-separated counter string, and
 * CloseAndSave writes everything back in protected form. The same file also holds a table of
 * Indian state names with numeric codes, and a named page-size record.
 */
using GARTEVEX.Core.OLHelper;
using System;
using System.Collections.Generic;
using System.Text;
using GARTEVEX.Core.ObjList;

namespace GARTEVEX.Core.Common
{
    public static class UsageInfo
    {
        /// <summary>
        /// Entry for the company and year that are open now, or null when none is open; time from
        /// yearstarttime is added to it only while it is non-null.
        /// </summary>
        static YearDetails curyear;
        /// <summary>
        /// Saved entries, one per company and year; they are sorted by seconds, most first, and cut
        /// to 50 whenever usage is saved or reported.
        /// </summary>
        static List<YearDetails> yearlist;
        static DateTime today;
        /// <summary>
        /// Newest first: Initialize inserts today's entry at index 0, so the last entry is the
        /// oldest day kept.
        /// </summary>
        static List<DailyUse> dailyusage;
        /// <summary>
        /// Start of the time span not yet added to dailyusage[0]; UpdateDailyUsage moves it
        /// forward.
        /// </summary>
        static DateTime starttime;
        static DateTime yearstarttime;
        /// <summary>
        /// Name-to-count map that Read fills and Write saves back; nothing in this class changes
        /// its contents.
        /// </summary>
        static Dictionary<string, int> ucnt;

        /// <summary>
        /// Must run before any other public member, because they index dailyusage[0], which exists
        /// only after the insert below.
        /// </summary>
        public static void Initialize()
        {
            ucnt = new Dictionary<string, int>();
            // Read replaces the dictionary created just above and both lists with the saved
            // contents.
            Read();

            // Both events lead to OpenYear, so opening a company and changing its year each pick
            // the matching YearDetails entry.
            EngineEvents.OnAccountingYearChanged += new EngineStateChangeEvent(AccYearChanged);
            EngineEvents.OnCompanyOpen += new EngineStateChangeEvent(AccYearChanged);


            DateTime d = DateTime.Now;
            // The time part is stripped so that a stored date equals today for any run on the same
            // calendar day.
            today = new DateTime(d.Year, DateTime.Now.Month, DateTime.Now.Day);



            starttime = DateTime.Now;

            // Only the first run of a day adds an entry; later runs that day reuse entry 0, so
            // invocations counts program starts per day.
            if (dailyusage.Count == 0 || dailyusage[0].date != today)
            {
                dailyusage.Insert(0, new DailyUse(today));
                // Removing index 50 drops the oldest days, keeping the 50 newest.
                while (dailyusage.Count > 50)
                    dailyusage.RemoveAt(50);
            }
            dailyusage[0].invocations++;
        }

        static void UpdateDailyUsage()
        {
            // The cast drops the fraction and starttime restarts at now, so e.g. 90.7 seconds adds
            // 90 and the 0.7 is not carried over.
            dailyusage[0].seconds += (int)(DateTime.Now - starttime).TotalSeconds;
            starttime = DateTime.Now;
        }

        public static void CloseAndSave()
        {
            // CloseYear adds the open year's remaining time before the sort, so the sort and the
            // 50-entry cut use current totals.
            CloseYear();
            SortYearList();
            UpdateDailyUsage();

            Write();
        }

        static void SortYearList()
        {
            // YearDetails.CompareTo compares in reverse, so this puts the entry with the most
            // seconds at index 0.
            yearlist.Sort();

            while (yearlist.Count > 50)
                yearlist.RemoveAt(50);
        }


        /// <summary>
        /// Returns a dictionary with the single key "uctr". Its value is like
        /// "sec=600|nvk=1.50|vou=42", and any counter equal to zero is left out.
        /// </summary>
        public static Dictionary<string, string> GetUsageInfo()
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();

            // Adds time up to now before the totals are read, without closing the day or the year.
            UpdateDailyUsage();
            UpdateCurYearInfo();
            SortYearList();

            int days;
            int vsec = 0;
            int ninv = 0;

            int i;
            for (i = 0; i < dailyusage.Count; i++)
            {
                vsec += dailyusage[i].seconds;
                ninv += dailyusage[i].invocations;
            }
            // Calendar span from the oldest kept day to today, counting both ends. Entries for the
            // 1st and the 10th give 10 days even if some days between have no entry.
            days = (dailyusage[0].date - dailyusage[dailyusage.Count - 1].date).Days + 1;

            string uctr = "";
            //Dividing by the number of days gives the averages per day.

            uctr = AddCounter(uctr, "sec", vsec / days);
            // The double cast picks the double overload, so invocations per day keep two decimals;
            // e.g. 3 runs over 2 days gives nvk=1.50.
            uctr = AddCounter(uctr, "nvk", ninv / ((double)days));

            if (yearlist.Count > 0)
            {
                // After the sort, index 0 is the entry with the most seconds, which need not be
                // the year that is open now.
                uctr = AddCounter(uctr, "vou", yearlist[0].vouCount);
                uctr = AddCounter(uctr, "acc", yearlist[0].accCount);
                uctr = AddCounter(uctr, "itm", yearlist[0].itemCount);
                uctr = AddCounter(uctr, "rmd", yearlist[0].remndCount);
                uctr = AddCounter(uctr, "usr", yearlist[0].userCount);
                uctr = AddCounter(uctr, "cct", yearlist[0].ccntCount);
                uctr = AddCounter(uctr, "gdn", yearlist[0].godownCount);
                uctr = AddCounter(uctr, "prl", yearlist[0].prListCount);
                uctr = AddCounter(uctr, "txc", yearlist[0].taxCalcCount);
                uctr = AddCounter(uctr, "prd", yearlist[0].prodProcCount);
                uctr = AddCounter(uctr, "svb", yearlist[0].savedBrCount);
                uctr = AddCounter(uctr, "vpf", yearlist[0].vprnFmtCount);
                uctr = AddCounter(uctr, "cfl", yearlist[0].cusFldCount);
                uctr = AddCounter(uctr, "cvo", yearlist[0].cusVouCount);
            }

            uctr = AddCounter(uctr, "bdv", Config.BadVouCount);
            uctr = AddCounter(uctr, "rpc", Config.RoundingProblems);

            ret.Add("uctr", uctr);

            return ret;
        }

        /// <summary>
        /// Appends "tag=val" and puts a pipe before it only when something is already present. A
        /// zero value returns the string unchanged.
        /// </summary>
        static string AddCounter(string uctr, string tag, int val)
        {
            if (val == 0)
                return uctr;

            if (uctr != "")
                uctr += "|";
            uctr += tag + "=" + val;

            return uctr;
        }


        static string AddCounter(string uctr, string tag, double val)
        {
            if (val == 0)
                return uctr;

            if (uctr != "")
                uctr += "|";
            // The "0.00" format rounds to two decimals using the current culture, so the decimal
            // separator follows the machine's regional settings.
            uctr += tag + "=" + val.ToString("0.00");

            return uctr;
        }


        /// <summary>
        /// Adds the time since yearstarttime to the open year. It always resets the start, so time
        /// passed while no year is open is dropped.
        /// </summary>
        static void UpdateCurYearInfo()
        {
            if (curyear != null)
                curyear.seconds += (int)(DateTime.Now - yearstarttime).TotalSeconds;
            yearstarttime = DateTime.Now;
        }



        static void CloseYear()
        {
            // Flushes the time before detaching, so time up to now is not lost.
            if (curyear != null)
            {
                UpdateCurYearInfo();
                curyear = null;

            }
        }

        /// <summary>
        /// Runs on company open and on accounting-year change. It closes the previous entry first
        /// so its time is counted before curyear is replaced.
        /// </summary>
        static void OpenYear()
        {
            CloseYear();
            // The entry is found by both the company id and the year, so each company keeps its
            // own year entries.
            for (int i = 0; i < yearlist.Count; i++)
                if (yearlist[i].year == UserConfigManager.config.curYear && yearlist[i].compid == Company.info.id)
                {
                    curyear = yearlist[i];
                    break;
                }

            if (curyear == null)
            {
                curyear = new YearDetails();
                curyear.compid = Company.info.id;
                curyear.year = UserConfigManager.config.curYear;
                curyear.seconds = 0;
                yearlist.Add(curyear);
            }
            // Resetting to 150 marks this entry as used. Other entries lose one per OpenYear call.
            curyear.delCounter = 150;
            yearstarttime = DateTime.Now;
            // These counts are a snapshot taken when the year opens; they are not refreshed later
            // in the session.
            curyear.vouCount = VouHeaderList.VouCountForCurYear;
            curyear.accCount = OLManager.Accounts.GetCount();
            curyear.itemCount = OLManager.Items.GetCount();
            curyear.remndCount = OLManager.Reminders.GetCount();
            curyear.userCount = OLManager.Users.GetCount();
            curyear.ccntCount = OLManager.csDefs.GetCount();
            curyear.godownCount = OLManager.Godowns.GetCount();
            curyear.prListCount = OLManager.plHeaders.GetCount();
            curyear.taxCalcCount = OLManager.TaxCalcs.GetCount();
            curyear.prodProcCount = OLManager.ProdProcs.GetCount();
            curyear.savedBrCount = OLManager.SavedBrows.GetCount();
            curyear.vprnFmtCount = OLManager.VPFmts.GetCount();
            curyear.cusFldCount = OLManager.CusFldDefs.GetCount();
            curyear.cusVouCount = OLManager.cusVous.GetCount();
            // An entry that has not been opened for 151 OpenYear calls goes from 150 down to -1
            // and is removed. The i-- keeps the loop from skipping the entry that moves into the
            // freed index.
            for (int i = 0; i < yearlist.Count; i++)
            {
                if (yearlist[i] != curyear)
                {
                    yearlist[i].delCounter--;
                    if (yearlist[i].delCounter < 0)
                    {
                        yearlist.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        static void AccYearChanged()
        {
            OpenYear();
        }

        /// <summary>
        /// Entries are written in the order the lists hold them, then each ucnt pair as a "ucount"
        /// block with "name" before "val". Read relies on that order.
        /// </summary>
        static void Write()
        {
            Serializer sr = new Serializer();
            for (int i = 0; i < yearlist.Count; i++)
            {
                yearlist[i].ser(sr);
            }

            for (int i = 0; i < dailyusage.Count; i++)
            {
                dailyusage[i].ser(sr);
            }


            foreach (var kvp in ucnt)
            {
                sr.Begin("ucount");
                sr.Add("name", kvp.Key);
                sr.Add("val", kvp.Value);
                sr.End();
            }

            // The whole string is stored protected in Config.usageInfo, and Read reverses this
            // with UnprotectString.
            Config.usageInfo = Serializer.ProtectString(sr.GetString());
            Config.WriteConfig(false);
        }

        private static void Read()
        {
            // All three collections start empty, so empty saved data leaves empty lists, and
            // Initialize then adds today's entry.
            dailyusage = new List<DailyUse>();
            yearlist = new List<YearDetails>();
            ucnt = new Dictionary<string, int>();

            DeSerializer dsr = new DeSerializer(DeSerializer.UnprotectString(Config.usageInfo));
            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                    break;

                // Only block starts are dispatched; each dser call reads up to the end of its own
                // block.
                if (dsr.IsBegin)
                    switch (dsr.Tag)
                    {
                        case "YearDetails":
                            yearlist.Add(YearDetails.dser(dsr)); break;
                        case "DailyUse":
                            dailyusage.Add(DailyUse.dser(dsr)); break;
                        // Reads the next two tokens as name and then value, matching Write. Any
                        // exception is swallowed so a malformed entry is skipped, and a repeated
                        // name keeps its last value.
                        case "ucount":
                            try
                            {
                                dsr.GetNext();
                                string name = dsr.StrVal;
                                dsr.GetNext();
                                int cnt = dsr.NumVal;
                                ucnt[name] = cnt;
                            }
                            catch
                            { }
                            break;
                    }
            }
        }
    }

    /// <summary>
    /// Usage record for one company and year: accumulated seconds, a removal countdown, and object
    /// counts captured in OpenYear.
    /// </summary>
    public class YearDetails : IComparable
    {
        public Guid compid;
        public int year;
        public int delCounter;
        public int seconds;
        public int vouCount, accCount, itemCount, remndCount, userCount, ccntCount, godownCount, prListCount, taxCalcCount, prodProcCount, savedBrCount, vprnFmtCount, cusFldCount, cusVouCount;

        /// <summary>
        /// Comparison is reversed (the other item compared with this one), so List.Sort orders
        /// entries by seconds, largest first.
        /// </summary>
        public int CompareTo(Object obj)
        {
            YearDetails yd = obj as YearDetails;

            return yd.seconds.CompareTo(this.seconds);
        }

        public void ser(Serializer sr)
        {
            sr.Begin("YearDetails");
            sr.Add("compid", compid);
            sr.Add("year", year);
            sr.Add("delCounter", delCounter);
            sr.Add("seconds", seconds);
            sr.Add("vouCount", vouCount);
            sr.Add("accCount", accCount);
            sr.Add("itemCount", itemCount);
            sr.Add("remndCount", remndCount);
            sr.Add("userCount", userCount);
            sr.Add("ccntCount", ccntCount);
            sr.Add("godownCount", godownCount);
            sr.Add("prListCount", prListCount);
            sr.Add("taxCalcCount", taxCalcCount);
            sr.Add("prodProcCount", prodProcCount);
            sr.Add("savedBrCount", savedBrCount);
            sr.Add("vprnFmtCount", vprnFmtCount);
            sr.Add("cusFldCount", cusFldCount);
            sr.Add("cusVouCount", cusVouCount);
            sr.End();
        }

        /// <summary>
        /// Reads tagged values until this block ends. Unknown tags are ignored, and fields with no
        /// tag keep their default of zero or an empty Guid.
        /// </summary>
        public static YearDetails dser(DeSerializer dsr)
        {
            YearDetails yd = new YearDetails();
            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                    break;

                switch (dsr.Tag)
                {
                    case "compid": yd.compid = dsr.GuidVal; break;
                    case "year": yd.year = dsr.NumVal; break;
                    case "delCounter": yd.delCounter = dsr.NumVal; break;
                    case "seconds": yd.seconds = dsr.NumVal; break;
                    case "vouCount": yd.vouCount = dsr.NumVal; break;
                    case "accCount": yd.accCount = dsr.NumVal; break;
                    case "itemCount": yd.itemCount = dsr.NumVal; break;
                    case "remndCount": yd.remndCount = dsr.NumVal; break;
                    case "userCount": yd.userCount = dsr.NumVal; break;
                    case "ccntCount": yd.ccntCount = dsr.NumVal; break;
                    case "godownCount": yd.godownCount = dsr.NumVal; break;
                    case "prListCount": yd.prListCount = dsr.NumVal; break;
                    case "taxCalcCount": yd.taxCalcCount = dsr.NumVal; break;
                    case "prodProcCount": yd.prodProcCount = dsr.NumVal; break;
                    case "savedBrCount": yd.savedBrCount = dsr.NumVal; break;
                    case "vprnFmtCount": yd.vprnFmtCount = dsr.NumVal; break;
                    case "cusFldCount": yd.cusFldCount = dsr.NumVal; break;
                    case "cusVouCount": yd.cusVouCount = dsr.NumVal; break;
                }
            }

            return yd;

        }
    }



    public class DailyUse
    {
        public DateTime date;
        public int seconds;
        public int invocations;

        /// <summary>
        /// Used only by dser; date starts as now and stays so if the saved block has no date.
        /// </summary>
        DailyUse()
        {
            date = DateTime.Now;
        }


        /// <summary>
        /// Starts a day with zero seconds and zero invocations; Initialize passes a date with no
        /// time part.
        /// </summary>
        public DailyUse(DateTime date)
        {
            this.date = date;
            this.seconds = 0;
            this.invocations = 0;
        }

        public void ser(Serializer sr)
        {
            sr.Begin("DailyUse");
            sr.Add("date", date);
            sr.Add("seconds", seconds);
            sr.Add("invocations", invocations);
            sr.End();
        }

        /// <summary>
        /// Reads values until the block's end tag, ignoring unknown tags.
        /// </summary>
        public static DailyUse dser(DeSerializer dsr)
        {
            DailyUse du = new DailyUse();
            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                    break;

                switch (dsr.Tag)
                {
                    case "date": du.date = dsr.DateVal; break;
                    case "seconds": du.seconds = dsr.NumVal; break;
                    case "invocations": du.invocations = dsr.NumVal; break;
                }
            }

            return du;

        }
    }


    public class IndianStates
    {
        static string[] names = new string[]
        {
			"Andaman and Nicobar Islands",
            "Andhra Pradesh",
            "Andhra Pradesh (New)",
            "Arunachal Pradesh",
            "Assam",
            "Bihar",
            "Chandigarh",
            "Chattisgarh",
            "Dadra and Nagar Haveli",
            "Daman and Diu",
            "Delhi",
            "Goa",
            "Gujarat",
            "Haryana",
            "Himachal Pradesh",
            "Jammu and Kashmir",
            "Jharkhand",
            "Karnataka",
            "Kerala",
            "Lakshadweep Islands",
            "Madhya Pradesh",
            "Maharashtra",
            "Manipur",
            "Meghalaya",
            "Mizoram",
            "Nagaland",
            "Odisha",
            "Pondicherry",
            "Punjab",
            "Rajasthan",
            "Sikkim",
            "Tamil Nadu",
			"Telangana",
            "Tripura",
            "Uttar Pradesh",
            "Uttarakhand",
            "West Bengal"
        };

        /// <summary>
        /// Each name's value is its index in names, matching what GetIndex returns. "(Other)" uses
        /// -1, the same value GetIndex gives for an unknown name.
        /// </summary>
        public static QList GetIQList(bool includeOther)
        {
            QList r = new QList();
            for (int i = 0; i < names.Length; i++)
                r.Add(names[i], i);

            if (includeOther)
                r.Add("(Other)", -1);

            return r;
        }

        /// <summary>
        /// Keys are lower-case so that GetCode can match any casing after lowering its input.
        /// </summary>
        static Dictionary<string, int> StateCodes = new Dictionary<string, int>
        {
            {"andaman and nicobar islands", 35},
            {"andhra pradesh", 28},
            {"andhra pradesh (new)", 37},
            {"arunachal pradesh", 12},
            {"assam", 18},
            {"bihar", 10},
            {"chandigarh", 4},
            {"chattisgarh", 22},
            {"dadra and nagar haveli", 26},
            {"daman and diu", 25},
            {"delhi", 7},
            {"goa", 30},
            {"gujarat", 24},
            {"haryana", 6},
            {"himachal pradesh", 2},
            {"jammu and kashmir", 1},
            {"jharkhand", 20},
            {"karnataka", 29},
            {"kerala", 32},
            {"lakshadweep islands", 31},
            {"madhya pradesh", 23},
            {"maharashtra", 27},
            {"manipur", 14},
            {"meghalaya", 17},
            {"mizoram", 15},
            {"nagaland", 13},
            {"odisha", 21},
            {"pondicherry", 34},
            {"punjab", 3},
            {"rajasthan", 8},
            {"sikkim", 11},
            {"tamil nadu", 33},
            {"telangana", 36},
            {"tripura", 16},
            {"uttar pradesh", 9},
            {"uttarakhand", 5},
            {"west bengal", 19}
        };

        /// <summary>
        /// Matches names in any casing and returns -1 for a name not in the table. A null name
        /// throws on ToLower.
        /// </summary>
        public static int GetCode(string name)
        {
            name = name.ToLower();
            if (StateCodes.ContainsKey(name))
                return StateCodes[name];
            return -1;
        }

        /// <summary>
        /// Linear, case-insensitive search giving the same index GetIQList assigns, or -1 when
        /// there is no match.
        /// </summary>
        public static int GetIndex(string name)
        {
            name = name.ToLower();
            for (int i = 0; i < names.Length; i++)
                if (name == names[i].ToLower())
                    return i;

            return -1;
        }
    }

    public class PageSize
    {
        public string name;
        public int width, height, rawKind;
        public PageSize(string name, int width, int height, int rawKind)
        {
            this.name = name;
            this.width = width;
            this.height = height;
            this.rawKind = rawKind;
        }

        /// <summary>
        /// Returning the name lets lists and combo boxes show the page size by its name.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
