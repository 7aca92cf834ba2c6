/*
 * Builds a flat item-list browser with one row per item. Each row shows the item's group name,
 * description, inactive mark and closing balance at the end of the report's date range. Generate
 * fills the rows, and DrillIn reads back the item id that Generate stored in the first column to
 * open that item's ledger or monthly summary.
 */
using System;
using System.Collections.Generic;
using Gartevex.Core.Browsers;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    internal static class itemlist
    {
        public static int version = 0;

        /// <summary>
        /// Five columns, filled by SetCell indices 0 to 4 in Generate in this order. Column 0 holds
        /// the item id used by DrillIn. The Balance column is CT_SQTY and carries NoTotals.
        /// </summary>
        static brColumnLayout colsAcc = new brColumnLayout(
            "acc",
            new List<ColDef>() {
                new ColDef(
                    new BrColId(new Guid("6b4fa5d9-ea1b-429a-b6cf-71dc732de676")),
                    "Item Name",
                    ColumnType.CT_ITEM,
                    columnFlags.HasId,
                    new ColCFSrcDef(){
                        name="Item",
                        type=CFSrcType.items
                    },
                    AttrSrcType.items
                ),
                new ColDef(
                    new BrColId(new Guid("18308726-a83f-4ff1-94a4-fc45a35394e4")),
                    "Parent Group",
                    ColumnType.CT_STRING,
                    61
                ),
                new ColDef(
                    new BrColId(new Guid("bbdb2613-d863-4093-8e05-78e208dfded6")),
                    "Description",
                    ColumnType.CT_STRING,
                    121
                ),
                new ColDef(
                    new BrColId(new Guid("641bcf69-94aa-466d-980b-be45b9de86a6")),
                    "Is Inactive",
                    ColumnType.CT_STRING,
                    4
                ),
                new ColDef(
                    new BrColId(new Guid("6ab6b9f1-9f17-46e3-8f67-a8ac4cda17a1")),
                    "Balance",
                    ColumnType.CT_SQTY,
                    columnFlags.NoTotals
                )
            }
        );

        public static void Generate(LoadedBrowser data)
        {
            data.Init(new LoadedBrInitParams() { colDef = colsAcc });

            data.title = "Item List";

            ItemInfo itm;

            using (ItemsLoop loop = new ItemsLoop())
            {
                while (loop.Read())
                {
                    // If the lookup returns null, the item is skipped entirely, so the list can
                    // have fewer rows than the loop visits.
                    itm = (ItemInfo)OLManager.Items.gcGet(loop.Id);
                    if (itm != null)
                    {
                        data.BeginRec();
                        data.BeginLine();

                        data.SetCell(0, loop.Id);
                        // An item whose parent is Guid.Empty gets an empty Parent Group cell
                        // instead of a lookup in OLManager.IGroups.
                        data.SetCell(1, itm.parent == Guid.Empty ? "" : OLManager.IGroups.GetName(itm.parent));
                        data.SetCell(2, itm.descr);
                        data.SetCell(3, itm.inactive ? "Yes" : "", (uint)0);
                        // The balance is taken at data.prms.dr.To, with Guid.Empty passed as the
                        // second argument.
                        data.SetCell(4, OLManager.Items.GetClosingBalanceAbs(itm.id, Guid.Empty, data.prms.dr.To));

                        data.EndLine();
                        data.EndRec();
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the account drill-ins. A null or Guid.Empty selection
        /// returns the action untouched. Otherwise showMS chooses "ItemMonthlySummary" over
        /// "ItemLedger", and the id goes into brParams.itemId.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction ret = new brDrillInAction(data);
            Guid itemId;
            object obj;
            uint type, infoFlags;

            obj = data.GetSelectedLineId(out type, out infoFlags);

            if (obj != null)
            {
                itemId = (Guid)obj;

                if (itemId != Guid.Empty)
                {
                    ret.type = brDrillInActionType.browser;
                    if (UserConfigManager.config.showMS)
                    {
                        ret.brParams.id = "ItemMonthlySummary";
                    }
                    else
                    {
                        ret.brParams.id = "ItemLedger";
                    }
                    ret.brParams.itemId = itemId;
                }
            }

            return ret;
        }
    }
}
