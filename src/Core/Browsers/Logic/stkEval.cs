/*
 * Values each inventory item's closing stock for a date range at its average purchase rate in that
 * range. Generate first computes stock levels, then sums quantity and amount of every stock entry
 * in purchase and purchase-return vouchers per item, then walks all items and writes one line
 * each, with opening, inward, outward and closing taken from the computed levels. Items with no
 * positive net purchased quantity in the range fall back to their last transaction rate up to the
 * range end. The two options decide whether zero-closing items appear and whether non-positive
 * closings get a value.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    /// <summary>
    /// Stock evaluation (advanced): opening, inward, outward and closing quantity of each item,
    /// valued at the weighted average rate of its purchases in the date range (or, with no
    /// purchase in the range, at its last purchase rate). The options on zero and negative
    /// balances work as in the plain stock evaluation.
    /// </summary>
    internal static class stkEval
    {
        public static int version = 0;

        /// <summary>
        /// The defaults hide items whose closing is zero and leave the value blank for items whose
        /// closing is not positive.
        /// </summary>
        public static BroserOptDef[] options = new BroserOptDef[]
        {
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
        /// Cell indexes used in Generate: 0 item, 1 group, 2 opening, 3 inward, 4 outward, 5
        /// closing, 6 unit, 7 rate, 8 value.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("", new List<ColDef>()
        {
            new ColDef(new BrColId(new Guid("b4f0d7a2-6c1e-4b8a-9f35-7a2c0e5d8301")), "Item", ColumnType.CT_ITEM,
                columnFlags.HasId, new ColCFSrcDef() { name = "Item", type = CFSrcType.items }, AttrSrcType.items),
            new ColDef(new BrColId(new Guid("b4f0d7a2-6c1e-4b8a-9f35-7a2c0e5d8302")), "Item Group", ColumnType.CT_ITEM_GRP),
            new ColDef(new BrColId(new Guid("b4f0d7a2-6c1e-4b8a-9f35-7a2c0e5d8303")), "Opening Quantity", ColumnType.CT_SQTY),
            new ColDef(new BrColId(new Guid("b4f0d7a2-6c1e-4b8a-9f35-7a2c0e5d8304")), "Inward", ColumnType.CT_UQTY),
            new ColDef(new BrColId(new Guid("b4f0d7a2-6c1e-4b8a-9f35-7a2c0e5d8305")), "Outward", ColumnType.CT_UQTY),
            new ColDef(new BrColId(new Guid("b4f0d7a2-6c1e-4b8a-9f35-7a2c0e5d8306")), "Closing Quantity", ColumnType.CT_SQTY),
            new ColDef(new BrColId(new Guid("b4f0d7a2-6c1e-4b8a-9f35-7a2c0e5d8307")), "Unit", ColumnType.CT_STRING, 30),
            new ColDef(new BrColId(new Guid("b4f0d7a2-6c1e-4b8a-9f35-7a2c0e5d8308")), "Average Purchase Rate", ColumnType.CT_UAMT, columnFlags.NoTotals),
            new ColDef(new BrColId(new Guid("b4f0d7a2-6c1e-4b8a-9f35-7a2c0e5d8309")), "Value", ColumnType.CT_UAMT),
        });

        /// <summary>
        /// Names the one extra progress step, for the ComputeLevels call that opens Generate.
        /// </summary>
        public static string[] GetAdditionalSteps(LoadedBrowser data)
        {
            return new string[] { "Computing Stock Levels" };
        }

        public static void Generate(LoadedBrowser data)
        {
            // Must run first: it fills cmpt_op, cmpt_dr and cmpt_cr, which the item walk below
            // reads.
            OLManager.Items.ComputeLevels(data.prms.dr, data.prog);

            // Quantity and amount bought per item in the range (purchase returns taken off).
            Dictionary<Guid, decimal> qty = new Dictionary<Guid, decimal>();
            Dictionary<Guid, decimal> amt = new Dictionary<Guid, decimal>();
            VoucherInfo info = new VoucherInfo();
            using (VoucherLoop loop = new VoucherLoop(data.prms.dr, new int[] { const_voutype.purchase, const_voutype.purcRet }))
            {
                while (loop.Read())
                {
                    info.hdr = loop.info;
                    // Cancelled and unposted vouchers add nothing to the sums, so they do not move
                    // the average rate.
                    if (info.hdr.IsCanceled || info.hdr.IsUnposted)
                        continue;
                    info.ReadASplits();
                    foreach (CashedASplitInfo s in info.aSplit)
                    {
                        if (s.aSplit.entryType != EntryType.SP || s.aSplit.item == Guid.Empty)
                            continue;
                        // TryGetValue leaves q and a at zero for an item not yet seen, so that
                        // item's first entry starts its sums.
                        decimal q, a;
                        qty.TryGetValue(s.aSplit.item, out q);
                        amt.TryGetValue(s.aSplit.item, out a);
                        // Purchases come in with positive quantity and debit amount; returns go
                        // out with the opposite signs, so plain sums net them.
                        qty[s.aSplit.item] = q + s.aSplit.qty;
                        amt[s.aSplit.item] = a + s.aSplit.Amount;
                    }
                }
            }

            // Init comes after the voucher scan and before the first record is written.
            data.Init(new LoadedBrInitParams() { colDef = cols });
            data.title = "Stock Evaluation (Advanced) - Average Purchase Price";

            using (ItemsLoop itemLoop = new ItemsLoop())
            {
                while (itemLoop.Read())
                {
                    ItemInfo i = (ItemInfo)OLManager.Items.gcGet(itemLoop.Id);
                    // Items marked as not affecting inventory are left out, whatever the options
                    // say.
                    if (i.noAffectInv)
                        continue;
                    // Closing is opening plus inward less outward, e.g. 10 + 5 - 8 = 7.
                    decimal closing = i.cmpt_op + i.cmpt_dr - i.cmpt_cr;
                    // Only a zero closing is hidden here; negative closings stay listed and are
                    // dealt with at the value cell.
                    if (closing == 0 && data.optVals["showzero"] == "no")
                        continue;
                    decimal q, a, rate;
                    qty.TryGetValue(itemLoop.Id, out q);
                    amt.TryGetValue(itemLoop.Id, out a);
                    // Example: buying 10 for 500 and returning 2 for 100 gives q 8 and a 400, so
                    // the rate is 50; when q is zero or negative, as with no purchases or returns
                    // exceeding purchases, the last transaction rate up to the range end is used
                    // instead.
                    rate = (q > 0) ? a / q : VoucherList.GetLasetTransactionRate(itemLoop.Id, data.prms.dr.To, false);
                    // The attribute is non-zero only for inactive items, and it goes on every cell
                    // of their line.
                    uint attr = (uint)(i.inactive ? 0x00100000 : 0);

                    data.BeginRec();
                    data.BeginLine();
                    data.SetCell(0, itemLoop.Id, attr);
                    data.SetCell(1, i.parent, attr);
                    data.SetCell(2, i.cmpt_op, attr);
                    data.SetCell(3, i.cmpt_dr, attr);
                    data.SetCell(4, i.cmpt_cr, attr);
                    data.SetCell(5, closing, attr);
                    data.SetCell(6, i.prUnit, attr);
                    data.SetCell(7, rate, attr);
                    // With ignoreneg left at yes, a zero or negative closing gets no value cell;
                    // set to no, every listed line gets rate times closing, e.g. 7 at 50 is 350,
                    // and a negative closing gives a negative value.
                    if (closing > 0 || data.optVals["ignoreneg"] == "no")
                        data.SetCell(8, rate * closing, attr);
                    data.EndLine();
                    data.EndRec();
                }
            }
        }

        /// <summary>
        /// The selected line id is the item Guid of column 0; a non-Guid or empty id returns the
        /// action as constructed, and the showMS setting picks the monthly summary over the ledger.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction ret = new brDrillInAction(data);
            object id = data.GetSelectedLineId();
            if (id is Guid && (Guid)id != Guid.Empty)
            {
                ret.type = brDrillInActionType.browser;
                ret.brParams.id = UserConfigManager.config.showMS ? "ItemMonthlySummary" : "ItemLedger";
                ret.brParams.itemId = (Guid)id;
            }
            return ret;
        }
    }
}
