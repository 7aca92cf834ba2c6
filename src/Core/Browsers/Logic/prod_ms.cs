/*
 * Lists one row for each month of the requested date range for the production register and lets
 * the user open a chosen month. Generate builds a single-line record per month. DrillIn turns the
 * selected month back into a browser request for the production register, with that month as its
 * date range.
 */
namespace Gartevex.Core.Browsers.Logic
{
    using GARTEVEX.Core.Browsers;
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.ObjList;
    using System.Collections.Generic;

    internal static class prod_ms
    {
        public static string menuTitle;
        public static int version;
        public static string accessName;

        static brColumnLayout cols = new brColumnLayout("mon",
           new List<ColDef>
            {new ColDef(new BrColId ("187043f7-576d-4065-896f-a47f8a9cbd9c"),"Month",ColumnType.CT_DRANGE_MONTH,columnFlags.HasId) 
            });

        static prod_ms()
        {
            accessName = const_voutype.GetName(const_voutype.prod) + " Register";
        }

        public static void Generate(LoadedBrowser data)
        {
            data.Init(new LoadedBrInitParams { colDef = cols });

            data.title = "Production Register - Select Month";

            DateLoop dl = new DateLoop(data.prms.dr, DateLoopMode.month);
            while (dl.Read())
            {
                data.BeginRec();
                data.BeginLine();
                // Cell 0 holds the month's date range, which is the dateRange that DrillIn expects
                // the selected line to yield.
                data.SetCell(0, dl.curRange);
                data.EndLine();
                data.EndRec();
            }
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {

            brDrillInAction action = new brDrillInAction(data);
            object tmp;
            uint tmp1, tmp2;
            tmp = data.GetSelectedLineId(out tmp1, out tmp2);
            // If the selection is null or is anything other than a dateRange, the action is
            // returned as constructed, with no target browser.
            if (tmp != null)

                if (tmp is dateRange)
                {
                    action.type = brDrillInActionType.browser;
                    action.brParams.id = const_voutype.GetShortName(const_voutype.prod) + "_reg";
                    action.brParams.dr = (dateRange)tmp;
                }
            return action;
        }
    }
}
