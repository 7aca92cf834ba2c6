/*
 * Provides two register entry points for voucher type 25. exp_ret_tbl is a fixed tabular register
 * built by TabularRegHelper. exp_ret_tbl_cnf is a configurable register that keeps its own column
 * list and builds rows through CnfTabularRegHelper. Both send drill-in and preview to
 * vouListHelper.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    /// <summary>
    /// Fixed-column tabular register for the single voucher type 25, with no user configuration.
    /// </summary>
    internal static class exp_ret_tbl
    {
        public static String accessId;
        public static int version;

        public static void Generate(LoadedBrowser data)
        {
            // The array holds only type 25; the same array contents are passed to InitReg in the
            // static constructor.
            TabularRegHelper.GenerateReg(data,new int[]{25});
        }

        static exp_ret_tbl()
        {
            TabularRegHelper.InitReg(new int[] { 
				25}, out version, out accessId);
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

    /// <summary>
    /// Follows the pattern of the six configurable wrappers but passes the literal 25 everywhere
    /// instead of a const_voutype field. Sales-only sign flags therefore apply only if 25 equals
    /// const_voutype.sales.
    /// </summary>
    internal static class exp_ret_tbl_cnf
    {
        public static String menuTitle;
        public static String accessId;
        public static int version;
        /// <summary>
        /// Null until AcceptUserInput or ReadUserInput runs; EditUserInput, WriteUserInput and
        /// Generate need one of them first.
        /// </summary>
        private static List<CnfTblRegCol> cols;
        public static String UserInputEditStringId;
        public static bool UserInputSaveWarning;

        public static bool AcceptUserInput()
        {
            cols = new List<CnfTblRegCol>();
            // The helper replaces cols through ref with the list handed to the dialog.
            return CnfTabularRegHelper.AcceptUserInput(ref cols, 25);
        }

        public static bool EditUserInput()
        {
            return CnfTabularRegHelper.EditUserInput(cols, 25);
        }

        public static void WriteUserInput(GARTEVEX.Core.Common.Serializer sr)
        {
            CnfTabularRegHelper.WriteUserInput(sr, cols);
        }

        public static bool ReadUserInput(GARTEVEX.Core.Common.DeSerializer dsr)
        {
            cols = new List<CnfTblRegCol>();
            return CnfTabularRegHelper.ReadUserInput(dsr, ref cols);
        }

        static exp_ret_tbl_cnf()
        {
            UserInputEditStringId = "@Columns";
            UserInputSaveWarning = true;
            // Titles and accessId come from const_voutype lookups on 25, and version is 0.
            CnfTabularRegHelper.InitReg(25, out menuTitle, out version, out accessId);
        }

        public static void Generate(LoadedBrowser data)
        {
            // Uses whatever cols holds when called, with the same type 25 as the dialog.
            CnfTabularRegHelper.GenerateReg(data, cols, 25);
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
