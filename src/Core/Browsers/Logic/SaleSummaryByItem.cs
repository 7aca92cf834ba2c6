using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    /// <summary>
    /// Item-wise sale summary: for each item sold in the date range, the quantity sold, the
    /// quantity returned, the net quantity and amount, and the average rate. Sales and sale
    /// returns that post to accounts are read; cancelled and unposted ones are left out.
    /// </summary>
    internal static class SaleSummaryByItem
    {
        public static int version = 0;

        /// <summary>
        /// Cell indexes used in Generate: 0 item, 1 item group, 2 sold, 3 returned, 4 net
        /// quantity, 5 unit, 6 amount, 7 average rate.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("", new List<ColDef>()
        {
            new ColDef(new BrColId(new Guid("0c6f3f4e-5b43-4f0a-9a57-0e51f2a0c101")), "Item", ColumnType.CT_ITEM,
                columnFlags.HasId, new ColCFSrcDef() { name = "Item", type = CFSrcType.items }, AttrSrcType.items),
            new ColDef(new BrColId(new Guid("0c6f3f4e-5b43-4f0a-9a57-0e51f2a0c102")), "Item Group", ColumnType.CT_ITEM_GRP),
            new ColDef(new BrColId(new Guid("0c6f3f4e-5b43-4f0a-9a57-0e51f2a0c103")), "Quantity Sold", ColumnType.CT_UQTY),
            new ColDef(new BrColId(new Guid("0c6f3f4e-5b43-4f0a-9a57-0e51f2a0c104")), "Quantity Returned", ColumnType.CT_UQTY),
            new ColDef(new BrColId(new Guid("0c6f3f4e-5b43-4f0a-9a57-0e51f2a0c105")), "Net Quantity", ColumnType.CT_SQTY),
            new ColDef(new BrColId(new Guid("0c6f3f4e-5b43-4f0a-9a57-0e51f2a0c106")), "Unit", ColumnType.CT_STRING, 30),
            new ColDef(new BrColId(new Guid("0c6f3f4e-5b43-4f0a-9a57-0e51f2a0c107")), "Sale Amount", ColumnType.CT_SAMT),
            new ColDef(new BrColId(new Guid("0c6f3f4e-5b43-4f0a-9a57-0e51f2a0c108")), "Average Rate", ColumnType.CT_UAMT, columnFlags.NoTotals),
        });

        /// <summary>
        /// Sold and returned are both kept as positive totals; amount is sales less returns.
        /// </summary>
        class ItemSale
        {
            public decimal sold;
            public decimal returned;
            public decimal amount;
        }

        public static void Generate(LoadedBrowser data)
        {
            data.Init(new LoadedBrInitParams() { colDef = cols });
            data.title = "Item-wise Sale Summary";

            // Sale entries hold negative (outgoing) quantities and credit amounts; returns the
            // opposite. Sold and returned are kept apart, the net is sales less returns.
            Dictionary<Guid, ItemSale> sales = new Dictionary<Guid, ItemSale>();
            VoucherInfo info = new VoucherInfo();
            using (VoucherLoop loop = new VoucherLoop(data.prms.dr, new int[] { const_voutype.sales, const_voutype.saleRet }))
            {
                while (loop.Read())
                {
                    info.hdr = loop.info;
                    // VouDef.def is indexed by voucher type; types that do not post to accounts
                    // are left out.
                    if (info.hdr.IsCanceled || info.hdr.IsUnposted || !VouDef.def[info.hdr.type].postAcc)
                        continue;
                    info.ReadASplits();
                    foreach (CashedASplitInfo s in info.aSplit)
                    {
                        if (s.aSplit.entryType != EntryType.SP || s.aSplit.item == Guid.Empty)
                            continue;
                        ItemSale r;
                        // The first entry for an item starts its totals at zero.
                        if (!sales.TryGetValue(s.aSplit.item, out r))
                        {
                            r = new ItemSale();
                            sales[s.aSplit.item] = r;
                        }
                        // Example: a sale entry of qty -5 adds 5 to sold, a return of qty +2 adds
                        // 2 to returned, so the net is 3.
                        if (info.hdr.type == const_voutype.sales)
                            r.sold -= s.aSplit.qty;
                        else
                            r.returned += s.aSplit.qty;
                        // Negated for both types: a sale credit of -500 adds 500, a return debit
                        // of 200 takes off 200, leaving 300, so the average rate is 300 / 3 = 100.
                        r.amount -= s.aSplit.Amount;
                    }
                }
            }

            // Lines come out in Dictionary enumeration order; nothing here sorts them.
            foreach (KeyValuePair<Guid, ItemSale> p in sales)
            {
                ItemInfo item = (ItemInfo)OLManager.Items.gcGet(p.Key);
                // More returned than sold makes the net negative; the rate is then still amount /
                // net, e.g. -200 / -2 = 100.
                decimal net = p.Value.sold - p.Value.returned;
                // One record of one line per item.
                data.BeginRec();
                data.BeginLine();
                data.SetCell(0, p.Key);
                data.SetCell(1, item.parent);
                data.SetCell(2, p.Value.sold);
                data.SetCell(3, p.Value.returned);
                data.SetCell(4, net);
                data.SetCell(5, item.prUnit);
                data.SetCell(6, p.Value.amount);
                // No average rate without a net quantity.
                if (net != 0)
                    data.SetCell(7, p.Value.amount / net);
                data.EndLine();
                data.EndRec();
            }
        }

        /// <summary>
        /// An item line opens that item's ledger (or monthly summary) for the same dates.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction ret = new brDrillInAction(data);
            object id = data.GetSelectedLineId();
            // Only a non-empty Guid id sets a target; otherwise the action is returned as built.
            if (id is Guid && (Guid)id != Guid.Empty)
            {
                ret.type = brDrillInActionType.browser;
                // The showMS user setting picks the monthly summary over the ledger.
                ret.brParams.id = UserConfigManager.config.showMS ? "ItemMonthlySummary" : "ItemLedger";
                ret.brParams.itemId = (Guid)id;
            }
            return ret;
        }
    }
}
