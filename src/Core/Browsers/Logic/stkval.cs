/*
 * Builds a stock valuation report with one row per inventory item, valuing its closing quantity at
 * a rate picked by the "method" option. Levels are computed for the range first, then ItemsLoop
 * visits each item. Items that do not affect inventory are skipped. The "showzero" and "ignoreneg"
 * options decide which rows appear and whether negative balances get a value. DrillIn opens a
 * monthly summary browser for the selected item.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using Gartevex.Core.UIProvider;

namespace Gartevex.Core.Browsers.Logic
{
    static class stkval
    {
        public static int version = 0;
        /// <summary>
        /// The method values drive both the report title and the rate lookup; showzero defaults to
        /// hiding zero balances, and ignoreneg defaults to leaving the value blank for negative
        /// balances.
        /// </summary>
        public static BroserOptDef[] options = new BroserOptDef[]
        {
            new BroserOptDef() { id = "method", defval = "lastpurc", vals =
                new List<BroserOptVal>()
                {
                    new BroserOptVal() { title = "Use Last Purchase Price", val = "lastpurc" },
                    new BroserOptVal() { title = "Use Last Sale Price", val = "lastsale" },
                    new BroserOptVal() { title = "Use Purchase Price from Default Price List", val = "defpurc" },
                    new BroserOptVal() { title = "Use Sale Price from Default Price List", val = "defsale" },
                }
            },
            new BroserOptDef() { id = "showzero", defval = "no", vals =
                new List<BroserOptVal>()
                {
                    new BroserOptVal() { title = "Do not Show Items with Zero Balance", val = "no" },
                    new BroserOptVal() { title = "Show Items with Zero Balance", val = "yes" },
                }
            },
            new BroserOptDef() { id = "ignoreneg", defval = "yes", vals =
                new List<BroserOptVal>()
                {
                    new BroserOptVal() { title = "Ignore Items with Negative Balance", val = "yes" },
                    new BroserOptVal() { title = "Show Value for items with Negative Balance", val = "no" },
                }
            }
        };

        /// <summary>
        /// The Write calls in Generate fill these ten columns strictly in this order, so the two
        /// lists must change together.
        /// </summary>
        private static brColumnLayout cols = new brColumnLayout("", new List<ColDef>() { 
             new ColDef(new BrColId(new Guid("139baa36-6c50-452c-bf89-64a1fdacb26f")), "Item", ColumnType.CT_ITEM,
                columnFlags.HasId, new ColCFSrcDef() { name = "Item", type = CFSrcType.items}, AttrSrcType.items),
             new ColDef(new BrColId(new Guid("0ff96bef-402a-4f28-acd6-b65e9028ca8b")), "Item Group", ColumnType.CT_ITEM_GRP),
             new ColDef(new BrColId(new Guid("1ff92c5c-83b2-4543-b308-72544e37ddcb")), "Item Code", ColumnType.CT_STRING, 60),
             new ColDef(new BrColId(new Guid("641bcf69-94aa-466d-980b-be45b9de86a6")), "Is Inactive", ColumnType.CT_STRING, 4) ,
             new ColDef(new BrColId(new Guid("bbccf35c-b8a5-40fc-a54c-f26ed7c1665f")), "HSN/SAC", ColumnType.CT_STRING, 25) ,
             new ColDef(new BrColId(new Guid("1dff776c-d0a7-47de-8de5-69739edd1f9f")), "Type", ColumnType.CT_STRING, 14) ,
             new ColDef(new BrColId(new Guid("e53b7624-7ae1-4891-af23-1f44168cb95a")), "Closing Quantity", ColumnType.CT_SQTY) ,
             new ColDef(new BrColId(new Guid("bb2886ab-926f-4c37-af69-53fba4f9ba2c")), "Unit", ColumnType.CT_STRING, 30),
             new ColDef(new BrColId(new Guid("e67cc7b3-21bb-4e0d-afb6-55adecb2c974")), "Rate", ColumnType.CT_UAMT, columnFlags.NoTotals) ,
             new ColDef(new BrColId(new Guid("e67cc7b3-21bb-4e0d-afb6-55adecb2c974")), "Value", ColumnType.CT_UAMT) });

        public static string[] GetAdditionalSteps(LoadedBrowser data)
        {
            return new string[] { "Computing Stock Levels" };
        }

        /// <summary>
        /// Every row is written with sequential Write calls, so the column order and the count of
        /// writes per line must match the layout.
        /// </summary>
        public static void Generate(LoadedBrowser data)
        {
            OLManager.Items.ComputeLevels(data.prms.dr, data.prog);

            data.Init(new LoadedBrInitParams() { colDef = cols });

            data.title = "Stock Evaluation - ";

            // A method value outside the four cases leaves the title ending in "- " and the rate
            // at 0.
            switch (data.optVals["method"])
            {
                case "lastpurc":
                    data.title += "Last Purchase Price"; break;
                case "lastsale":
                    data.title += "Last Sale Price"; break;
                case "defpurc":
                    data.title += "Purchase from Default Price List"; break;
                case "defsale":
                    data.title += "Sale from Default Price List"; break;
            }

            ItemInfo i;
            uint attr;
            decimal cmpt_cb;
            decimal rt;

            using (ItemsLoop itemLoop = new ItemsLoop())
            {
                while (itemLoop.Read())
                {
                    i = (ItemInfo)OLManager.Items.gcGet(itemLoop.Id);
                    // Items flagged noAffectInv never appear, whatever the showzero option says.
                    if (i.noAffectInv) continue;

                    attr = (uint)(i.inactive ? 0x00100000 : 0);
                    // Closing quantity is opening plus debits minus credits, e.g. 5 + 10 - 12 = 3.
                    cmpt_cb = i.cmpt_op + i.cmpt_dr - i.cmpt_cr;

                    rt = 0;

                    switch (data.optVals["method"])
                    {
                        case "lastpurc":
                            // The last transaction rate is taken as of the range end; the flag is
                            // false for last purchase and true for last sale.
                            rt = VoucherList.GetLasetTransactionRate(itemLoop.Id, data.prms.dr.To, false);
                            break;
                        case "lastsale":
                            rt = VoucherList.GetLasetTransactionRate(itemLoop.Id, data.prms.dr.To, true);
                            break;
                        case "defpurc":
                            rt = OLManager.plHeaders.GetDefaultPurchasePrices(itemLoop.Id);
                            break;
                        case "defsale":
                            rt = OLManager.plHeaders.GetDefaultSalePrices(itemLoop.Id);
                            break;
                    }

                    // The rate is looked up before this check, so hidden zero-balance items are
                    // still queried.
                    if (cmpt_cb == 0.0m && data.optVals["showzero"] == "no")
                    {
                        continue;
                    }
                    else
                    {
                        data.BeginRec();
                        data.BeginLine();

                        data.Write(itemLoop.Id, attr);
                        data.Write(i.parent, attr);
                        data.Write(i.code, attr);
                        data.Write(i.inactive ? "Yes" : "", attr);
                        data.Write(i.hsnSac, attr);
                        data.Write(i.isServiceItem ? "Service" : "Item", attr);
                        data.Write(cmpt_cb, attr);
                        data.Write(i.prUnit, attr);
                        data.Write(rt, attr);

                        // A value is written for positive balances, or for any balance when
                        // ignoreneg is "no". For example, a balance of -2 at rate 50 gives -100
                        // only in that case. A shown zero balance with ignoreneg "yes" also gets a
                        // blank value.
                        if (cmpt_cb > 0.0m || data.optVals["ignoreneg"] == "no")
                        {
                            data.Write(rt * cmpt_cb, attr);
                        }
                        else
                        {
                            data.Skip();
                        }

                        data.EndLine();
                        data.EndRec();
                    }
                }
            }
        }

        /// <summary>
        /// Starts from a default action and, only when the selected line has a non-empty item id,
        /// turns it into the "ItemMonthlySummary" browser for that item. Otherwise the default is
        /// returned unchanged.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction drillIn = new brDrillInAction(data);

            Guid itemId;
            object ii;
            uint attr;
            uint attr_mask;

            ii = data.GetSelectedLineId(out attr, out attr_mask);
            if (ii != null)
            {
                itemId = (Guid)ii;
                if (itemId != Guid.Empty)
                {
                    drillIn.type = brDrillInActionType.browser;
                    drillIn.brParams.id = "ItemMonthlySummary";
                    drillIn.brParams.itemId = itemId;
                }
            }

            return drillIn;
        }
    }
}
