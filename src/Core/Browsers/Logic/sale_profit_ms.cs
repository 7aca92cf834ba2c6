/*
 * Offers a month-by-month summary of sales and opens the sales profitability register for a chosen
 * month. Generate hands the summary to RegisterHelper.GenerateMonthlySummery. DrillIn reads the
 * selected line and, when it is a dateRange, requests the sale_profit_reg browser with that range.
 */
namespace Gartevex.Core.Browsers.Logic
{
    using GARTEVEX.Core.Browsers;
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.ObjList;
    using System.Collections.Generic;

    internal static class sale_profit_ms
    {
        public static string menuTitle;
        public static int version;
        public static string accessName;

        static brColumnLayout cols = new brColumnLayout("mon",
           new List<ColDef>
            {new ColDef(new BrColId ("187043f7-576d-4065-896f-a47f8a9cbd9c"),"Month",ColumnType.CT_DRANGE_MONTH,columnFlags.HasId) 
            });

        static sale_profit_ms()
        {
            accessName = const_voutype.GetName(const_voutype.sales) + " Register";
        }

        public static void Generate(LoadedBrowser data)
        {
            RegisterHelper.GenerateMonthlySummery(const_voutype.sales, data);
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {

            brDrillInAction action = new brDrillInAction(data);
            object tmp;
            uint tmp1, tmp2;
            tmp = data.GetSelectedLineId(out tmp1, out tmp2);
            // If the selection is null or is not a dateRange, nothing is targeted and the action
            // keeps its constructed state.
            if (tmp != null)

                if (tmp is dateRange)
                {
                    action.type = brDrillInActionType.browser;
                    action.brParams.id = "sale_profit_reg";
                    // sale_profit_reg reads this range as data.prms.dr and uses it to bound its
                    // voucher loop.
                    action.brParams.dr = (dateRange)tmp;
                }
            return action;
        }
    }
}
