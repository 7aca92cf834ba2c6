/*
 * Binds the dcin voucher type, under the purc kind, to the shared outstanding-document list. Rows
 * and preview come from osdHelper and drill-in from vouListHelper, so column or behaviour changes
 * belong in those helpers.
 */
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using System.Data.SqlServerCe;

namespace Gartevex.Core.Browsers.Logic
{
    static class osdDcin
    {
        public static int version = 0;

        public static void Generate(LoadedBrowser data)
        {
            osdHelper.GenerateData(data, VouKind.purc, const_voutype.dcin);
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }

        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return osdHelper.GetPreview(data);
        }
    }
}
