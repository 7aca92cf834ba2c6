/*
 * Keeps the process-wide UserConfig in a static field and converts it to and from its serialized
 * string. SetData replaces the config, then pulls curYear into the open company's range of years.
 */
using System;
using System.Windows.Forms;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.Core.Common;
using Gartevex.Core.UIProvider;

namespace GARTEVEX.Core.OLHelper
{
    public class UserConfigManager
    {
        public static UserConfig config;
        static UserConfigManager()
        {
            config = new UserConfig();
        }
        public static void SetData(string data)
        {
            config = UserConfig.dser(new DeSerializer(data));
            ConfirmCurYear();
        }

        public static string GetData()
        {
            Serializer str = new Serializer();
            config.ser(str);
            return str.GetString();
        }

        /// <summary>
        /// Clamps curYear into firstYear .. firstYear + numYears - 1. Example: firstYear 5,
        /// numYears 3 and a stored year of 9 gives 7. The last check can only be true when numYears
        /// is 0 or less, and then it calls Company.NextYear.
        /// </summary>
        public static void ConfirmCurYear()
        {
            if (config.curYear < Company.info.firstYear)
                config.curYear = Company.info.firstYear;
            if (config.curYear >= (Company.info.firstYear + Company.info.numYears))
                config.curYear = Company.info.firstYear + Company.info.numYears - 1;
            if (config.curYear < Company.info.firstYear)
                Company.NextYear();
        }

        /// <summary>
        /// Fills slots 0, 8, ..., 200 with add-voucher commands for voucher types 1..26,
        /// overwriting those slots. VouDef.def must have entries for those types.
        /// </summary>
        public static void CreateDefaultDashboard()
        {
            int i;

            for (i = 1; i < 27; i++)
            {
                config.dbItems[(i - 1) * 8] = new DashBoardItem();
                config.dbItems[(i - 1) * 8].cmd = "av:" + VouDef.def[i].id;
                config.dbItems[(i - 1) * 8].title = "Add " + const_voutype.GetName(i) + " voucher";
            }
        }
        internal static void RestConfig()
        {
            config = new UserConfig();
        }
    }

    public class DashBoardItem
    {
        public string cmd, title, value;
        public int col;
        /// <summary>
        /// Parses the '|'-separated form that objtostr writes. Missing fields keep the constructor
        /// defaults, and a col that does not parse stays 0.
        /// </summary>
        public static DashBoardItem strtoobj(string str)
        {
            string[] items;
            DashBoardItem ret;

            items = str.Split('|');
            ret = new DashBoardItem();
            if (items.Length > 0) ret.cmd = items[0];
            if (items.Length > 1) ret.title = items[1];
            if (items.Length > 2) ret.value = items[2];
            if (items.Length > 3) try { ret.col = int.Parse(items[3]); } catch { }

            return ret;
        }
        public string objtostr()
        {
            return (string.Format("{0}|{1}|{2}|{3}", cmd, title, value, col));
        }

        public DashBoardItem()
        {
            cmd = "";
            title = "";
            value = "";
            col = 0;
        }
    }
}
