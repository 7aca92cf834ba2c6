/*
 * Six configurable register entry points, one each for const_voutype.sales, purchase, saleRet,
 * purcRet, crexp and crast. They differ only in the voucher type passed to CnfTabularRegHelper.
 * Each class keeps a private static column list, created by AcceptUserInput or ReadUserInput.
 * EditUserInput changes that list, WriteUserInput stores it, and Generate builds the register from
 * it. Drill-in and preview ignore the columns and go to vouListHelper.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using Gartevex.Core.Browsers.Logic.UI;

namespace Gartevex.Core.Browsers.Logic
{
    /// <summary>
    /// Only this class passes const_voutype.sales. GenerateReg then gives Party Amount the External
    /// flag and the configured and Other Accounts columns Negate.
    /// </summary>
    internal static class sale_tbl_cnf
    {
        public static String menuTitle;
        public static String accessId;
        public static int version;
        /// <summary>
        /// cols stays null until AcceptUserInput or ReadUserInput runs. One of them must come
        /// before EditUserInput, WriteUserInput or Generate.
        /// </summary>
        private static List<CnfTblRegCol> cols;
        public static String UserInputEditStringId;
        public static bool UserInputSaveWarning;

        public static bool AcceptUserInput()
        {
            // The helper replaces this list through ref, so cols ends up holding the list the
            // dialog filled.
            cols = new List<CnfTblRegCol>();
            return CnfTabularRegHelper.AcceptUserInput(ref cols, const_voutype.sales);
        }

        public static bool EditUserInput()
        {
            // Passes cols itself, so any change the dialog makes lands in the list that Generate
            // and WriteUserInput use.
            return CnfTabularRegHelper.EditUserInput(cols, const_voutype.sales);
        }

        public static void WriteUserInput(GARTEVEX.Core.Common.Serializer sr)
        {
            CnfTabularRegHelper.WriteUserInput(sr, cols);
        }

        public static bool ReadUserInput(GARTEVEX.Core.Common.DeSerializer dsr)
        {
            cols = new List<CnfTblRegCol>();
            // The helper replaces cols again through ref, so after this call cols holds only what
            // was read from dsr.
            return CnfTabularRegHelper.ReadUserInput(dsr, ref cols);
        }

        static sale_tbl_cnf()
        {
            // Set in the static constructor, so these values hold before any member of the class
            // is first used.
            UserInputEditStringId = "@Columns";
            UserInputSaveWarning =true;
            CnfTabularRegHelper.InitReg(const_voutype.sales, out menuTitle, out version, out accessId);
        }

        public static void Generate(LoadedBrowser data)
        {
            // cols is read at call time, so a later AcceptUserInput or ReadUserInput changes only
            // the registers generated afterwards.
            CnfTabularRegHelper.GenerateReg(data, cols, const_voutype.sales);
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
    /// Uses const_voutype.purchase. Like every non-sales type, Party Amount gets Negate and the
    /// configured and Other Accounts columns get External.
    /// </summary>
    internal static class purc_tbl_cnf
    {
        public static String menuTitle;
        public static String accessId;
        public static int version;
        /// <summary>
        /// Each wrapper class holds its own list, so a purchase configuration never affects the
        /// sales one.
        /// </summary>
        private static List<CnfTblRegCol> cols;
        public static String UserInputEditStringId;
        public static bool UserInputSaveWarning;

        public static bool AcceptUserInput()
        {
            cols = new List<CnfTblRegCol>();
            return CnfTabularRegHelper.AcceptUserInput(ref cols, const_voutype.purchase);
        }

        public static bool EditUserInput()
        {
            return CnfTabularRegHelper.EditUserInput(cols, const_voutype.purchase);
        }

        public static void WriteUserInput(GARTEVEX.Core.Common.Serializer sr)
        {
            CnfTabularRegHelper.WriteUserInput(sr, cols);
        }

        public static bool ReadUserInput(GARTEVEX.Core.Common.DeSerializer dsr)
        {
            // Reading a saved configuration always starts from an empty list, never merging into
            // the current one.
            cols = new List<CnfTblRegCol>();
            return CnfTabularRegHelper.ReadUserInput(dsr, ref cols);
        }

        static purc_tbl_cnf()
        {
            UserInputEditStringId = "@Columns";
            UserInputSaveWarning = true;
            CnfTabularRegHelper.InitReg(const_voutype.purchase, out menuTitle, out version, out accessId);
        }

        public static void Generate(LoadedBrowser data)
        {
            // The voucher type passed here must match the one used in AcceptUserInput and
            // EditUserInput. The dialog and the generated rows must agree on the type.
            CnfTabularRegHelper.GenerateReg(data, cols, const_voutype.purchase);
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
    /// Uses const_voutype.saleRet. It is not the sales type, so it gets the same sign flags as
    /// purchase.
    /// </summary>
    internal static class sale_ret_tbl_cnf
    {
        public static String menuTitle;
        public static String accessId;
        public static int version;
        private static List<CnfTblRegCol> cols;
        public static String UserInputEditStringId;
        public static bool UserInputSaveWarning;

        public static bool AcceptUserInput()
        {
            cols = new List<CnfTblRegCol>();
            // Returns false when the dialog is not closed with OK. cols then still holds the new
            // list the helper created.
            return CnfTabularRegHelper.AcceptUserInput(ref cols, const_voutype.saleRet);
        }

        public static bool EditUserInput()
        {
            return CnfTabularRegHelper.EditUserInput(cols, const_voutype.saleRet);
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

        static sale_ret_tbl_cnf()
        {
            UserInputEditStringId = "@Columns";
            UserInputSaveWarning = true;
            CnfTabularRegHelper.InitReg(const_voutype.saleRet, out menuTitle, out version, out accessId);
        }

        public static void Generate(LoadedBrowser data)
        {
            CnfTabularRegHelper.GenerateReg(data, cols, const_voutype.saleRet);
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
    /// Uses const_voutype.purcRet and gets the non-sales sign flags.
    /// </summary>
    internal static class purc_ret_tbl_cnf
    {
        public static String menuTitle;
        public static String accessId;
        public static int version;
        private static List<CnfTblRegCol> cols;
        public static String UserInputEditStringId;
        public static bool UserInputSaveWarning;

        public static bool AcceptUserInput()
        {
            cols = new List<CnfTblRegCol>();
            return CnfTabularRegHelper.AcceptUserInput(ref cols, const_voutype.purcRet);
        }

        public static bool EditUserInput()
        {
            // Returns true only when the dialog closes with OK.
            return CnfTabularRegHelper.EditUserInput(cols, const_voutype.purcRet);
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

        static purc_ret_tbl_cnf()
        {
            UserInputEditStringId = "@Columns";
            UserInputSaveWarning = true;
            CnfTabularRegHelper.InitReg(const_voutype.purcRet, out menuTitle, out version, out accessId);
        }

        public static void Generate(LoadedBrowser data)
        {
            CnfTabularRegHelper.GenerateReg(data, cols, const_voutype.purcRet);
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
    /// Uses const_voutype.crexp for the dialog, the titles and the voucher loop.
    /// </summary>
    internal static class exp_tbl_cnf
    {
        public static String menuTitle;
        public static String accessId;
        public static int version;
        private static List<CnfTblRegCol> cols;
        public static String UserInputEditStringId;
        public static bool UserInputSaveWarning;

        public static bool AcceptUserInput()
        {
            cols = new List<CnfTblRegCol>();
            return CnfTabularRegHelper.AcceptUserInput(ref cols, const_voutype.crexp);
        }

        public static bool EditUserInput()
        {
            return CnfTabularRegHelper.EditUserInput(cols, const_voutype.crexp);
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

        static exp_tbl_cnf()
        {
            UserInputEditStringId = "@Columns";
            UserInputSaveWarning = true;
            // InitReg builds menuTitle and accessId from crexp's name and short name, and sets
            // version to 0.
            CnfTabularRegHelper.InitReg(const_voutype.crexp, out menuTitle, out version, out accessId);
        }

        public static void Generate(LoadedBrowser data)
        {
            CnfTabularRegHelper.GenerateReg(data, cols, const_voutype.crexp);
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
    /// Uses const_voutype.crast, with the same column lifecycle as the other five classes.
    /// </summary>
    internal static class crast_tbl_cnf
    {
        public static String menuTitle;
        public static String accessId;
        public static int version;
        private static List<CnfTblRegCol> cols;
        public static String UserInputEditStringId;
        public static bool UserInputSaveWarning;

        public static bool AcceptUserInput()
        {
            cols = new List<CnfTblRegCol>();
            return CnfTabularRegHelper.AcceptUserInput(ref cols, const_voutype.crast);
        }

        public static bool EditUserInput()
        {
            return CnfTabularRegHelper.EditUserInput(cols, const_voutype.crast);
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

        static crast_tbl_cnf()
        {
            UserInputEditStringId = "@Columns";
            UserInputSaveWarning = true;
            CnfTabularRegHelper.InitReg(const_voutype.crast, out menuTitle, out version, out accessId);
        }

        public static void Generate(LoadedBrowser data)
        {
            // Rows come only from vouchers of type crast, read through VoucherLoop.
            CnfTabularRegHelper.GenerateReg(data, cols, const_voutype.crast);
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }

        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            // Preview does not depend on the configured columns.
            return vouListHelper.GetPreview(data);
        }
    }
}
