/*
 * Binds the purcRet voucher type, under the sale kind rather than purc, to the shared
 * outstanding-document list. Rows and preview come from osdHelper and drill-in from vouListHelper,
 * so changes belong there.
 */
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using System.Data.SqlServerCe;

namespace Gartevex.Core.Browsers.Logic
{
    static class osdPurcRet
    {
        public static int version = 0;

        public static void Generate(LoadedBrowser data)
        {
            osdHelper.GenerateData(data, VouKind.sale, const_voutype.purcRet);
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
