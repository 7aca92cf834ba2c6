/*
 * Provides a tabular register for the voucher type crastRet whose columns the user picks, and
 * hands every step to CnfTabularRegHelper. The picked columns live in the static cols list. That
 * list starts null and is only created by AcceptUserInput or ReadUserInput, so one of those must
 * run before EditUserInput, WriteUserInput or Generate use it.
 */
namespace Gartevex.Core.Browsers.Logic
{
    using GARTEVEX.Core.Browsers;
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.ObjList;
    using System.Collections.Generic;

    internal static class astp_ret_tbl_cnf
    {
        public static string menuTitle;
        public static string accessId;
        public static int version;

        // user input
        static List<CnfTblRegCol> cols;

        public static string UserInputEditStringId = "@Columns";
        public static bool UserInputSaveWarning = true;
        public static bool AcceptUserInput()
        {
            // A new list is made on each call, so earlier choices are dropped before the helper
            // fills the list through the ref parameter.
            cols = new List<CnfTblRegCol>();
            return CnfTabularRegHelper.AcceptUserInput(ref cols, const_voutype.crastRet);
        }

        public static bool EditUserInput()
        {
            return CnfTabularRegHelper.EditUserInput(cols, const_voutype.crastRet);
        }

        public static void WriteUserInput(Serializer sr)
        {
            CnfTabularRegHelper.WriteUserInput(sr, cols);
        }

        public static bool ReadUserInput(DeSerializer dsr)
        {
            cols = new List<CnfTblRegCol>();
            return CnfTabularRegHelper.ReadUserInput(dsr, ref cols);
        }
        /// <summary>
        /// Title, version and access id are all filled by the helper for this voucher type, once,
        /// before any member of the class is used.
        /// </summary>
        static astp_ret_tbl_cnf()
        {
            CnfTabularRegHelper.InitReg(const_voutype.crastRet, out menuTitle, out version, out accessId);
        }

        public static void Generate(LoadedBrowser data)
        {
            CnfTabularRegHelper.GenerateReg(data, cols, const_voutype.crastRet);
        }


        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }

        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return vouListHelper.GetPreview(data);
        }
    }
}
