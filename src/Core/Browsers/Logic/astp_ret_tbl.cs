/*
 * Provides a tabular register for voucher type 26. It passes a one-element type array to
 * TabularRegHelper and sends drill-in and preview to vouListHelper.
 */
using System;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    internal static class astp_ret_tbl
    {
        public static String accessId;
        public static int version;

        public static void Generate(LoadedBrowser data)
        {
            TabularRegHelper.GenerateReg(data,new int[]{26});
        }

        static astp_ret_tbl()
        {
            // The static constructor runs before any member is first used, so version and accessId
            // are set before Generate runs.
            TabularRegHelper.InitReg(new int[] { 
				26}, out version, out accessId);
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
