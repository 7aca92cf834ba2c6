/*
 * Binds the quotout voucher type, under the sale kind, to the shared outstanding-document list.
 * Row generation and preview come from osdHelper and drill-in from vouListHelper, so column or
 * behaviour changes belong there.
 */
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using System.Data.SqlServerCe;

namespace Gartevex.Core.Browsers.Logic
{
    static class osdQuotout
    {
        public static int version = 0;

        public static void Generate(LoadedBrowser data)
        {
            osdHelper.GenerateData(data, VouKind.sale, const_voutype.quotout);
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
