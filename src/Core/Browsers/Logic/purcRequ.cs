/*
 * Builds a purchase requisition sheet with one row per item: stock levels for the date range, the
 * outstanding quantities from six kinds of open documents, a resulting closing quantity, and the
 * shortfall below the minimum or surplus above the maximum quantity. Generate first computes item
 * levels. It then runs one OSDocLoop per document type and sums each line's unadjusted quantity
 * (qty minus adjQty) into a per-item dictionary. Only then does it initialise the browser and
 * write one row for every item from ItemsLoop. DrillIn opens ItemMonthlySummary for the selected
 * item.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Browsers;

namespace Gartevex.Core.Browsers.Logic
{
    static partial class purcRequ
    {
        public static int version = 0;

        /// <summary>
        /// Two step labels; Generate passes data.prog to ComputeLevels and then calls
        /// data.prog.BeginStep once before the document loops.
        /// </summary>
        public static string[] GetAdditionalSteps(LoadedBrowser data)
        {
            return new string[] { "Computing Stock Levels", "Computing Open POs" };
        }

        /// <summary>
        /// The Item column carries HasId, so the item Guid written there is what DrillIn reads
        /// back; it is also declared as a source for item custom fields and attributes. The numbers
        /// after the string columns are passed straight to ColDef.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("",
            new List<ColDef> { 
                new ColDef(new BrColId(new System.Guid("c8639f79-85e8-4ad8-a5a7-ab3db3cdf177")),"Item", ColumnType.CT_ITEM,columnFlags.HasId,new ColCFSrcDef { name="Item",type=CFSrcType.items},AttrSrcType.items),
		        new ColDef(new BrColId(new System.Guid("0ff96bef-402a-4f28-acd6-b65e9028ca8b")),"Item Group", ColumnType.CT_ITEM_GRP),
                new ColDef(new BrColId(new System.Guid("1ff92c5c-83b2-4543-b308-72544e37ddcb")),"Item Code", ColumnType.CT_STRING,60),
                new ColDef(new BrColId(new System.Guid("641bcf69-94aa-466d-980b-be45b9de86a6")),"Is Inactive", ColumnType.CT_STRING,4),
                new ColDef(new BrColId(new System.Guid("f19825e1-5707-4b23-ae2c-e5615f9d6174")),"HSN/SAC", ColumnType.CT_STRING,25),
		        new ColDef(new BrColId(new System.Guid("f2367dae-2514-4e36-8174-0862a76a755b")),"Type", ColumnType.CT_STRING,14),

		        new ColDef(new BrColId(new System.Guid("50d01fb9-6692-4d1e-95ad-7625ce3f0862")),"Opening",ColumnType.CT_SQTY),
		        new ColDef(new BrColId(new System.Guid("e37460ee-2b73-4765-9061-0702e08aa5fa")),"Inward",ColumnType.CT_UQTY),
		        new ColDef(new BrColId(new System.Guid("b9e18ca1-3d04-4e76-88e7-ec46d45b69fe")),"Outward",ColumnType.CT_UQTY),
		        
		        new ColDef(new BrColId(new System.Guid("570db645-2edf-4c35-9425-3ea01bfb27ac")),"Outstanding PO In",ColumnType.CT_SQTY),
                new ColDef(new BrColId(new System.Guid("a7ce27a8-2f1a-45bf-a9d4-084fed2d682d")),"Outstanding PO Out",ColumnType.CT_SQTY),

                new ColDef(new BrColId(new System.Guid("a0bd5bb8-5484-4720-add9-b7b44f82ab5a")),"Sale not Delivered",ColumnType.CT_SQTY),
                new ColDef(new BrColId(new System.Guid("02f1aaa7-e35e-4e3d-8e2d-3aaa1f830837")),"Purchase not Received",ColumnType.CT_SQTY),
                new ColDef(new BrColId(new System.Guid("a9609515-5c77-426a-98d1-c95d8992e2c4")),"Sale Return not Received",ColumnType.CT_SQTY),
                new ColDef(new BrColId(new System.Guid("d537381f-ae34-4bf1-ba06-b8a29a72b2e9")),"Purchase Return not Delivered",ColumnType.CT_SQTY),

		        new ColDef(new BrColId(new System.Guid("fb81c197-090d-438b-9d66-d0c8ce6c8141")),"Closing",ColumnType.CT_SQTY),

		        new ColDef(new BrColId(new System.Guid("4ed12826-3f73-4e0c-a79b-d182c890fa3f")),"Minimum Quantity",ColumnType.CT_UQTY),
		        new ColDef(new BrColId(new System.Guid("79547de2-1a43-464c-b726-efae1de41bd8")),"Maximum Quantity",ColumnType.CT_UQTY),

                new ColDef(new BrColId(new System.Guid("c2fec6b0-0122-4271-9d5b-b03f448cd356")),"Shotrfall",ColumnType.CT_UQTY),
                new ColDef(new BrColId(new System.Guid("2adce9bf-8bf8-4a12-89a5-c409c7e927ac")),"Surplus",ColumnType.CT_UQTY),
            });

        public static void Generate(LoadedBrowser data)
        {
            uint rec;
            // Six maps from item Guid to summed outstanding quantity, one per document kind. An
            // item with no outstanding line of that kind gets no key, and the row loop then leaves
            // the matching cell unset.
            var cmptPdRcvd = new Dictionary<System.Guid, decimal>();
            var cmptPoPdTo = new Dictionary<System.Guid, decimal>();
            var cmptPdDeld = new Dictionary<System.Guid, decimal>();
            var cmptPrdRef = new Dictionary<System.Guid, decimal>();
            var cmptPoPdFr = new Dictionary<System.Guid, decimal>();
            var cmptPrdDeld = new Dictionary<System.Guid, decimal>();

            // Must run before the row loop, which reads cmpt_op, cmpt_dr and cmpt_cr from every
            // item.
            OLManager.Items.ComputeLevels(data.prms.dr, data.prog);

            data.prog.BeginStep();
            // Purchase-kind poout documents feed cmptPdRcvd. A line counts only if it names an
            // item and its qty differs from adjQty, and the difference is what is added: qty 10
            // with adjQty 4 adds 6 to that item's entry.
            using (var olp = new OSDocLoop(data.prms.dr, VouKind.purc, const_voutype.poout, System.Guid.Empty))
            {
                while (olp.Read())
                    foreach (CashedASplitInfo cs in olp.info.aSplit)
                        if (cs.aSplit.item != System.Guid.Empty)
                            if (cs.aSplit.qty != cs.aSplit.adjQty)
                            {
                                // Seeding the key with zero the first time an item is seen lets
                                // the += below work; every later line for the same item
                                // accumulates onto it.
                                if (!cmptPdRcvd.ContainsKey(cs.aSplit.item))  cmptPdRcvd[cs.aSplit.item] = 0;
                                cmptPdRcvd[cs.aSplit.item] += (cs.aSplit.qty - cs.aSplit.adjQty);
                            }		
            }
            // Sale-kind poin documents feed cmptPoPdTo, using the same item and qty-versus-adjQty
            // filter.
            using (var olp = new OSDocLoop(data.prms.dr, VouKind.sale, const_voutype.poin, System.Guid.Empty))
            {
                while (olp.Read())
                    foreach (CashedASplitInfo cs in olp.info.aSplit)
                        if (cs.aSplit.item != System.Guid.Empty)
                            if (cs.aSplit.qty != cs.aSplit.adjQty)
                            {
                                if (!cmptPoPdTo.ContainsKey(cs.aSplit.item))  cmptPoPdTo[cs.aSplit.item] = 0;
                                cmptPoPdTo[cs.aSplit.item] += (cs.aSplit.qty - cs.aSplit.adjQty);
                            }		
            }
            // Sale-kind sales documents feed cmptPdDeld.
            using (var olp = new OSDocLoop(data.prms.dr, VouKind.sale, const_voutype.sales, System.Guid.Empty))
            {
                while (olp.Read())
                    foreach (CashedASplitInfo cs in olp.info.aSplit)
                        if (cs.aSplit.item != System.Guid.Empty)
                            if (cs.aSplit.qty != cs.aSplit.adjQty)
                            {
                                if (!cmptPdDeld.ContainsKey(cs.aSplit.item))  cmptPdDeld[cs.aSplit.item] = 0;
                                cmptPdDeld[cs.aSplit.item] += (cs.aSplit.qty - cs.aSplit.adjQty);
                            }		
            }
            // Purchase-kind purchase documents feed cmptPrdRef.
            using (var olp = new OSDocLoop(data.prms.dr, VouKind.purc, const_voutype.purchase, System.Guid.Empty))
            {
                while (olp.Read())
                    foreach (CashedASplitInfo cs in olp.info.aSplit)
                        if (cs.aSplit.item != System.Guid.Empty)
                            if (cs.aSplit.qty != cs.aSplit.adjQty)
                            {
                                if (!cmptPrdRef.ContainsKey(cs.aSplit.item))  cmptPrdRef[cs.aSplit.item] = 0;
                                cmptPrdRef[cs.aSplit.item] += (cs.aSplit.qty - cs.aSplit.adjQty);
                            }		
            }
            // Sale-kind saleRet documents feed cmptPoPdFr.
            using (var olp = new OSDocLoop(data.prms.dr, VouKind.sale, const_voutype.saleRet, System.Guid.Empty))
            {
                while (olp.Read())
                    foreach (CashedASplitInfo cs in olp.info.aSplit)
                        if (cs.aSplit.item != System.Guid.Empty)
                            if (cs.aSplit.qty != cs.aSplit.adjQty)
                            {
                                if (!cmptPoPdFr.ContainsKey(cs.aSplit.item))  cmptPoPdFr[cs.aSplit.item] = 0;
                                cmptPoPdFr[cs.aSplit.item] += (cs.aSplit.qty - cs.aSplit.adjQty);
                            }		
            }
            // Purchase-kind purcRet documents feed cmptPrdDeld.
            using (var olp = new OSDocLoop(data.prms.dr, VouKind.purc, const_voutype.purcRet, System.Guid.Empty))
            {
                while (olp.Read())
                    foreach (CashedASplitInfo cs in olp.info.aSplit)
                        if (cs.aSplit.item != System.Guid.Empty)
                            if (cs.aSplit.qty != cs.aSplit.adjQty)
                            {
                                if (!cmptPrdDeld.ContainsKey(cs.aSplit.item))  cmptPrdDeld[cs.aSplit.item] = 0;
                                cmptPrdDeld[cs.aSplit.item] += (cs.aSplit.qty - cs.aSplit.adjQty);
                            }		
            }

            // Init comes only after all six document loops have finished, so the browser is set up
            // once every outstanding total is ready.
            data.Init(new LoadedBrInitParams()
            {
                colDef = cols
            });
            data.title = "Purchase Requisition";
            {
                ItemsLoop itmsl;
                ItemInfo itm;
                decimal tmpDec;
                {
                    {
                        using (itmsl = new ItemsLoop())
                        {
                            while (itmsl.Read())
                            {
                                itm = (ItemInfo)OLManager.Items.gcGet(itmsl.Id);
                                // Inactive items pass 1048576 as the flag argument on every cell
                                // of their row, and active items pass 0; the same value is reused
                                // for all cells of the row.
                                rec = (itm.inactive ? (uint)1048576 : (uint)0);
                                data.BeginRec();
                                data.BeginLine();
                                data.SetCell((int)cols_items.id, itmsl.Id, rec);
                                data.SetCell((int)cols_items.group, itm.parent, rec);
                                data.SetCell((int)cols_items.code, itm.code, rec);
                                data.SetCell((int)cols_items.isInactive, (itm.inactive ? "Yes" : ""), rec);
                                data.SetCell((int)cols_items.invoiceSACCode, itm.hsnSac, rec);
                                data.SetCell((int)cols_items.category, (itm.isServiceItem ? "Service" : "Item"), rec);

                                data.SetCell((int)cols_items.Opening, itm.cmpt_op, rec);
                                data.SetCell((int)cols_items.Inward, itm.cmpt_dr, rec);
                                data.SetCell((int)cols_items.Outward, itm.cmpt_cr, rec);
                                // The running quantity starts as opening plus inward minus
                                // outward. Example: 20 + 50 - 30 = 40.
                                tmpDec = itm.cmpt_op + itm.cmpt_dr - itm.cmpt_cr;

                                // Each map that holds the item both fills its column and is added
                                // to tmpDec; a missing key leaves that cell blank and adds
                                // nothing. Continuing the example, 5 in cmptPoPdTo and 3 in
                                // cmptPdRcvd bring tmpDec to 48.
                                if (cmptPoPdTo.ContainsKey(itmsl.Id))
                                {
                                    data.SetCell((int)cols_items.PendingIn, cmptPoPdTo[itmsl.Id], rec);
                                    tmpDec += cmptPoPdTo[itmsl.Id];
                                }
                                if (cmptPdRcvd.ContainsKey(itmsl.Id))
                                {
                                    data.SetCell((int)cols_items.PendingOut, cmptPdRcvd[itmsl.Id], rec);
                                    tmpDec += cmptPdRcvd[itmsl.Id];
                                }
                                if (cmptPdDeld.ContainsKey(itmsl.Id))
                                {
                                    data.SetCell((int)cols_items.NotDeliveredFromSale, cmptPdDeld[itmsl.Id], rec);
                                    tmpDec += cmptPdDeld[itmsl.Id];
                                }
                                if (cmptPrdRef.ContainsKey(itmsl.Id))
                                {
                                    data.SetCell((int)cols_items.NotReceivedInPurchase, cmptPrdRef[itmsl.Id], rec);
                                    tmpDec += cmptPrdRef[itmsl.Id];
                                }
                                if (cmptPoPdFr.ContainsKey(itmsl.Id))
                                {
                                    data.SetCell((int)cols_items.NotDeliveredFromSaleReturn, cmptPoPdFr[itmsl.Id], rec);
                                    tmpDec += cmptPoPdFr[itmsl.Id];
                                }
                                if (cmptPrdDeld.ContainsKey(itmsl.Id))
                                {
                                    data.SetCell((int)cols_items.NotReceivedInPurchaseReturn, cmptPrdDeld[itmsl.Id], rec);
                                    tmpDec += cmptPrdDeld[itmsl.Id];
                                }
                                // Closing shows tmpDec after every outstanding quantity found for
                                // the item has been added.
                                data.SetCell((int)cols_items.SQty, tmpDec, rec);
                                data.SetCell((int)cols_items.minQty, itm.minQty, rec);
                                data.SetCell((int)cols_items.maxQty, itm.maxQty, rec);
                                // Shotrfall is how far tmpDec falls below minQty and Surplus how
                                // far it rises above maxQty, each clamped at 0. With tmpDec 48,
                                // minQty 60 and maxQty 100 these give 12 and 0.
                                data.SetCell((int)cols_items.ShortFall, ((itm.minQty - tmpDec) > 0 ? itm.minQty - tmpDec : 0), rec);
                                data.SetCell((int)cols_items.Surplus, ((tmpDec - itm.maxQty) > 0 ? tmpDec - itm.maxQty : 0), rec);
                                data.EndLine();
                                data.EndRec();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only a selected id that is not Guid.Empty opens ItemMonthlySummary for that item;
        /// otherwise ret is returned as constructed. The cast relies on the Item column holding a
        /// Guid id.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction ret = new brDrillInAction(data);

            uint tmpRec;
            uint tmpCol;
            object tmpId;
            System.Guid id;

            tmpId = data.GetSelectedLineId(out tmpRec, out tmpCol);
            if (tmpId != null)
            {
                id = (System.Guid)tmpId;
                if (id != System.Guid.Empty)
                {
                    ret.type = brDrillInActionType.browser;
                    ret.brParams.id = "ItemMonthlySummary";
                    ret.brParams.itemId = id;
                }
            }
            return ret;
        }

    }
}
