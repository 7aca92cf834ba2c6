using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using System.Data.SqlServerCe;

namespace Gartevex.Core.Browsers.Logic
{
    /// <summary>
    /// Outstanding outgoing job work vouchers, using the job work kind and its own type enum rather
    /// than the sale and purchase types.
    /// </summary>
    static class osdjgOut
    {
        public static int version = 0;

        public static void Generate(LoadedBrowser data)
        {
            osdHelper.GenerateData(data, VouKind.jobwork, const_voutype.jgOut);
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
