/*
 * Defines three data holders: a record of a company's path, name, description, version numbers, id
 * and several timestamps; nine per-session counters for adding, editing and deleting vouchers,
 * accounts and items; and a tally of rebuild results. The counters round-trip through the
 * Serializer/DeSerializer tag format, each stored under a tag equal to its field name. The rebuild
 * tally turns itself into a plain-text report that also reads the current company id and whether a
 * rebuild was done before, so those globals must be set up before the report is built.
 */
using System;
using System.Text;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.Core.OLHelper;

namespace GARTEVEX.Core.OLHelper
{
    public class CompanyListInfo
    {
        public string path;
        public string name;
        public string descr;
        public Int32 version;
        public Int32 dataVersion;
        public Guid id;

        public DateTime BackedupOn;
        public DateTime LockedUpto;
        public DateTime EnteredUpto;
        public DateTime LastOpenOn;
        public string LastOpenBy;
    }

    public class SessionCounts
    {
        public int vouAdd;
        public int vouEdit;
        public int vouDel;
        public int accAdd;
        public int accEdit;
        public int accDel;
        public int itemAdd;
        public int itemEdit;
        public int itemDel;

        /// <summary>
        /// Sets all nine counters back to zero, the same state a new instance starts in.
        /// </summary>
        public void Reset()
        {
            vouAdd = 0;
            vouEdit = 0;
            vouDel = 0;
            accAdd = 0;
            accEdit = 0;
            accDel = 0;
            itemAdd = 0;
            itemEdit = 0;
            itemDel = 0;
        }

        /// <summary>
        /// Writes all nine counters as tag/number pairs in a fixed order; strtoobj matches by tag,
        /// so this order is not needed for reading back.
        /// </summary>
        internal string objtostr()
        {
            Serializer sr = new Serializer();
            sr.Add("vouAdd", vouAdd);
            sr.Add("vouEdit", vouEdit);
            sr.Add("vouDel", vouDel);
            sr.Add("accAdd", accAdd);
            sr.Add("accEdit", accEdit);
            sr.Add("accDel", accDel);
            sr.Add("itemAdd", itemAdd);
            sr.Add("itemEdit", itemEdit);
            sr.Add("itemDel", itemDel);

            return sr.GetString();
        }

        /// <summary>
        /// Starts from a new object, so any tag missing from str leaves its counter at zero;
        /// unknown tags are skipped and a repeated tag keeps its last value. Reading stops at the
        /// first end marker, which lets this read one nested block.
        /// </summary>
        public static SessionCounts strtoobj(string str)
        {
            SessionCounts ss = new SessionCounts();
            DeSerializer ds = new DeSerializer(str);
            while (ds.GetNext())
            {
                if (ds.IsEnd)
                    break;
                switch (ds.Tag)
                {
                    case "vouAdd":
                        ss.vouAdd = ds.NumVal;
                        break;
                    case "vouEdit":
                        ss.vouEdit = ds.NumVal;
                        break;
                    case "vouDel":
                        ss.vouDel = ds.NumVal;
                        break;
                    case "accAdd":
                        ss.accAdd = ds.NumVal;
                        break;
                    case "accEdit":
                        ss.accEdit = ds.NumVal;
                        break;
                    case "accDel":
                        ss.accDel = ds.NumVal;
                        break;
                    case "itemAdd":
                        ss.itemAdd = ds.NumVal;
                        break;
                    case "itemEdit":
                        ss.itemEdit = ds.NumVal;
                        break;
                    case "itemDel":
                        ss.itemDel = ds.NumVal;
                        break;
                }
            }

            return ss;
        }
    }

    public class RebuildReport
    {
        public int nullAcc;
        public int nullItem;
        public int badAccBal;
        public int badItemBal;
        public int nAcc;
        public int nItem;
        public int nVou;
        public int nNonDelVou;

        /// <summary>
        /// Only the four problem counters count as errors; the totals nAcc, nItem, nVou and
        /// nNonDelVou never make this true.
        /// </summary>
        public bool HasErrors
        {
            get
            {
                return nullAcc != 0 || nullItem != 0 || badAccBal != 0 || badItemBal != 0;
            }
        }

        /// <summary>
        /// Builds CRLF-separated lines: a heading, the company id, a blank line, then each counter.
        /// For example, RebuildDone false and badAccBal 2 give the first line "REBUILD(first)
        /// ERROR".
        /// </summary>
        internal string GetReport()
        {
            string s = "REBUILD" + (CompSettingManager.settings.RebuildDone ? " " : "(first) ");
            if (HasErrors)
                s += "ERROR";
            else
                s += "success";
            s += "\r\n";

            s += "id          : " + Company.info.id + "\r\n";
            s += "\r\n";

            s += "nullAcc      : " + nullAcc + "\r\n";
            s += "nullItem     : " + nullItem + "\r\n";
            s += "badAccBal    : " + badAccBal + "\r\n";
            s += "badItemBal   : " + badItemBal + "\r\n";
            s += "nAcc         : " + nAcc + "\r\n";
            s += "nItem        : " + nItem + "\r\n";
            s += "nVou         : " + nVou + "\r\n";
            s += "nNonDelVou   : " + nNonDelVou + "\r\n";

            return s;
        }
    }
}
