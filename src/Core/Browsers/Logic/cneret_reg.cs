/*
 * Mirrors the type-26 pair for voucher type 25. ceret_reg builds a RegisterHelper register and
 * sends drill-in and preview to vouListHelper. ceret_ms builds a monthly summary through
 * RegisterHelper and drills into it.
 */
using System;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    internal static class ceret_reg
    {
        public static String menuTitle;
        public static String accessId;
        public static int version;
        public static BroserOptDef[] options;

        public static void Generate(LoadedBrowser data)
        {
            // The type passed here must stay in step with the 25 given to InitReg in the static
            // constructor.
            RegisterHelper.GenerateReg(data, 25);
        }

        static ceret_reg()
        {
            options = RegisterHelper.options;
            // options is taken before InitReg, and both happen in the static constructor, so every
            // public field is set before the first call to Generate.
            RegisterHelper.InitReg(25, out menuTitle, out version, out accessId);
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

    internal static class ceret_ms
    {
        public static String menuTitle;
        public static int version;
        public static String accessName;

        static ceret_ms()
        {
            RegisterHelper.InitMs(25, out version, out accessName);
        }
        
        public static void Generate(LoadedBrowser data)
        {
            // Every member of ceret_ms passes the literal 25; changing the type means changing it
            // at each call.
            RegisterHelper.GenerateMonthlySummery(25, data);
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return RegisterHelper.DrillInMonthlySummery(25, data);
        }
    }
}
