/*
 * Builds a sales register with profitability, with one record per sales voucher in the date range
 * whose voucher definition has postAcc set. Each record has a header line, one line per SP-type
 * split, and then one line per other split, such as charges. For SP lines it looks up the purchase
 * price of the split's item and unit in the default price list. From that price and the split
 * amount it derives purchase value, discount, profit and two percentages. Sub lines place their
 * cells by index through SetCell and SetNextWriteCell.
 */
namespace Gartevex.Core.Browsers.Logic
{
    using GARTEVEX.Core.Browsers;
    using GARTEVEX.Core.Common;
    using System.Collections.Generic;
    using GARTEVEX.Core.ObjList;
    using System;

    internal static class sale_profit_reg
    {
        public static string menuTitle;
        public static string accessId;
        public static int version;

        static sale_profit_reg()
        {
            menuTitle = const_voutype.GetName(const_voutype.sales) + " Register";
            accessId = const_voutype.GetShortName(const_voutype.sales) + "_reg";
            version = 0;
        }

        public static void Generate(LoadedBrowser data)
        {
            GARTEVEX.Core.OLHelper.VoucherInfo info = new GARTEVEX.Core.OLHelper.VoucherInfo();
            int j;
            decimal itemQty, purchaseRate;
            decimal purchaseValue = 0, profit = 0, margin = 0, markup = 0;
            // Purchase rates always come from the default price list, which is read once per
            // Generate call.
            Guid defPrListId = plHeaderList.defaultPrListId;
            brColumnLayout columns;

            // Column indices used below are VouId 0, vid 1, splitId 2, Date 3, Voucher Number 4,
            // Account 5, Item 6, Qty 7, Purchase Rate 8, Purchase Amount 9, Sale Rate 10, Discount
            // 11, Sale Amount 12, Profit 13, Profit Margin 14, Profit Markup 15, Remark 16 and
            // Reference 17.
            columns = new brColumnLayout("idet", new List<ColDef>
            {
            new ColDef(new BrColId ("c55a9908-9678-4d21-b7a9-3f791989560e"),"VouId",ColumnType.CT_GUID,columnFlags.Internal|columnFlags.HasId),
            new ColDef(new BrColId ("fb3fd11c-cd34-4ade-8b5d-063e176b5201"),"vid",ColumnType.CT_GUID,columnFlags.Internal,new ColCFSrcDef{name ="Voucher",type=CFSrcType.vouchers, vouType=const_voutype.sales },AttrSrcType.vouchers),
            new ColDef(new BrColId ("62a0f75d-7599-41bf-a35f-34becf933cab"),"splitId",ColumnType.CT_GUID,columnFlags.Internal,new ColCFSrcDef{name ="Voucher Entries",type = CFSrcType.splits, vouType=const_voutype.sales}),
            new ColDef(new BrColId ("a167f3e8-514e-4c54-9674-6b6a86305757"),"Date",ColumnType.CT_DATE),
            new ColDef(new BrColId ("6b462ae4-f0c9-434c-a110-80080ac5252c"),"Voucher Number",ColumnType.CT_STRING,25),
            new ColDef(new BrColId ("795d4d68-8196-4f9b-bd67-c66ffc73b738"),"Account",ColumnType.CT_ACCOUNT,columnFlags.None,new ColCFSrcDef{name="Account",type=CFSrcType.accounts},AttrSrcType.accounts), 
            new ColDef(new BrColId ("9520a2aa-3d44-4c67-a488-a4b05090c58e"),"Item",ColumnType.CT_ITEM,new ColCFSrcDef{name="Item",type=CFSrcType.items},AttrSrcType.items),  
            new ColDef(new BrColId ("aeb7e5bf-cb4d-41d2-9e3c-abade4ab328b"),"Qty",ColumnType.CT_SQTY,columnFlags.NoTotals),
            new ColDef(new BrColId ("93bb19fa-c491-47db-955b-9c1ca8ace75c"),"Purchase Rate",ColumnType.CT_UAMT,columnFlags.NoTotals),  
            new ColDef(new BrColId ("ce125fb0-61da-4a49-bacd-f86c93dac3db"),"Purchase Amount",ColumnType.CT_SAMT), 
            new ColDef(new BrColId ("aeb7e5bf-cb4d-41d2-9e3c-abade4ab328b"),"Sale Rate",ColumnType.CT_UAMT,columnFlags.NoTotals), 
            new ColDef(new BrColId ("02551531-a7ac-45a2-951e-09814cd20b65"),"Discount",ColumnType.CT_SAMT,columnFlags.NoTotals), 
            new ColDef(new BrColId ("3546a729-bab9-48d4-9e99-ceb4bd5c8dc1"),"Sale Amount",ColumnType.CT_SAMT,columnFlags.NoTotals), 
            new ColDef(new BrColId ("67d87aea-5e27-4c09-ad4d-ae2a688c0239"),"Profit",ColumnType.CT_UAMT),
            new ColDef(new BrColId ("c6362d63-50d0-4d41-a538-c39ad6d38af2"),"Profit Margin",ColumnType.CT_UAMT,columnFlags.NoTotals), 
            new ColDef(new BrColId ("c6362d63-50d0-4d41-a538-c39ad6d38af2"),"Profit Markup",ColumnType.CT_UAMT, columnFlags.NoTotals),
            new ColDef(new BrColId ("d220ee0b-2d1f-4cd6-8bee-db5f530fa229"),"Remark",ColumnType.CT_STRING,250),
            new ColDef(new BrColId ("5752b01f-732e-4f91-a29b-5700efe74473"),"Reference",ColumnType.CT_STRING,30),
            });

            data.Init(new LoadedBrInitParams { colDef = columns, VisibleAttribs = new uint[] { BrAttrIds.Locked, BrAttrIds.Noted, BrAttrIds.Reminded }, isVouList = true, hasCheckboxes = true });
            data.title = const_voutype.GetName(const_voutype.sales) + " Register with Profitability";
            // VoucherLoop walks the sales vouchers in data.prms.dr, the range that a monthly
            // drill-in supplies, and is disposed when the loop ends.
            using (VoucherLoop vl = new VoucherLoop(data.prms.dr, const_voutype.sales))
                while (vl.Read())
                {
                    // info is reused for each voucher, so its header is replaced before the splits
                    // are read again.
                    info.hdr = vl.info;
                    // Only voucher types whose definition has postAcc set are listed. Other
                    // vouchers are passed over before their splits are read.
                    if (GARTEVEX.Core.OLHelper.VouDef.def[info.hdr.type].postAcc)
                    {
                        info.ReadASplits();
                        itemQty = 0;
                        for (j = 0; j < info.aSplit.Count; j++)
                        {
                            #region 0.3.97 Free Qty Correction
                            if (info.aSplit[j].aSplit.Amount > 0)
                            {
                                itemQty += info.aSplit[j].aSplit.Amount;
                            }
                            #endregion
                        }

                        {
                            // A voucher that CanWriteVoucher rejects produces no record.
                            if (data.CanWriteVoucher(info.hdr))
                            {
                                // commonAttr is read once per record and passed with every header
                                // and split cell.
                                uint eAttrib = data.commonAttr;
                                data.BeginRec();
                                data.BeginLine();
                                // The header line writes the ids, date, number and the first
                                // split's account. It then skips the ten columns 6 to 15 and
                                // writes Remark and Reference. Indexing aSplit[0] requires at
                                // least one split.
                                data.Write(vl.info.id, eAttrib);
                                data.Write(vl.info.id, eAttrib);
                                data.Write(info.aSplit[0].aSplit.id, eAttrib);
                                data.Write(vl.info.date, eAttrib);
                                data.Write(vl.info.vounum, eAttrib);
                                data.Write(info.aSplit[0].aSplit.acc, eAttrib);
                                data.Skip();
                                data.Skip();
                                data.Skip();
                                data.Skip();
                                data.Skip();
                                data.Skip();
                                data.Skip();
                                data.Skip();
                                data.Skip();
                                data.Skip();
                                data.Write(vl.info.remark, eAttrib);
                                data.Write(vl.info.refer, eAttrib);
                                data.EndLine();
                                // Attributes are set while the record is still open. They come
                                // from the lock flag, a non-empty note, and any reminder attached
                                // to the voucher.
                                if (vl.info.locked)
                                    data.SetAttribute(BrAttrIds.Locked);
                                if (!string.IsNullOrEmpty(vl.info.note))
                                    data.SetAttribute(BrAttrIds.Noted);

                                if (OLManager.Reminders.GetAttachedReminder(OLManager.Reminders.ObjectTypeVoucher, vl.info.id) != null)
                                    data.SetAttribute(BrAttrIds.Reminded);

                                // The first pass, starting at index 1, emits only splits whose
                                // entry type is SP. All SP lines therefore come before all other
                                // lines, whatever the split order.
                                for (j = 1; j < info.aSplit.Count; j++)
                                    #region 0.3.97 Free Qty Correction
                                    if (info.aSplit[j].aSplit.entryType == GARTEVEX.Core.OLHelper.EntryType.SP)
                                    #endregion
                                    {
                                        #region 0.3.97 Free Qty Correction
                                        // Quantity is the negated enteredQtyAses, so a stored -4
                                        // gives itemQty 4. A zero or negative result sends the
                                        // line down the amount-only branch.
                                        itemQty = -info.aSplit[j].aSplit.enteredQtyAses;
                                        #endregion
                                        data.BeginLine();
                                        #region 0.3.97 Columns fdidfted to accomodate profit
                                        // Cells 0, 2 and 5 are placed directly, which leaves vid,
                                        // date and number empty. SetNextWriteCell(6) makes the
                                        // following Write and Skip calls start at Item.
                                        data.SetCell(0, vl.info.id);
                                        ;
                                        data.SetCell(2, info.aSplit[j].aSplit.id, eAttrib);
                                        data.SetCell(5, info.aSplit[j].aSplit.acc, eAttrib);

                                        data.SetNextWriteCell(6);
                                        #endregion
                                        // A line with no item or no positive quantity skips
                                        // columns 6 to 11, shows only the split amount under Sale
                                        // Amount, and skips the three profit columns.
                                        if (info.aSplit[j].aSplit.item == Guid.Empty || itemQty <= 0)
                                        {
                                            #region 0.3.97 Columns fdidfted to accomodate profit
                                            data.Skip();
                                            data.Skip();
                                            data.Skip();
                                            data.Skip();
                                            data.Skip();
                                            data.Skip();
                                            data.Write(info.aSplit[j].aSplit.Amount, eAttrib);
                                            data.Skip();
                                            data.Skip();
                                            data.Skip();
                                            #endregion
                                        }
                                        else
                                        {
                                            #region 0.3.97 Columns fdidfted to accomodate profit
                                            data.Write(info.aSplit[j].aSplit.item, eAttrib);
                                            data.Write(itemQty, eAttrib);
                                            // The price is looked up for this split's item and
                                            // unit. A zero result is treated as no purchase price,
                                            // which blanks Purchase Rate, Purchase Amount and all
                                            // three profit columns.
                                            purchaseRate = OLManager.plHeaders.GetPurchasePrice(defPrListId, info.aSplit[j].aSplit.item, info.aSplit[j].aSplit.unit);
                                            // The code treats -Amount as the sale value. For
                                            // example, Amount -500, itemQty 4 and purchaseRate 100
                                            // give purchaseValue 400, profit 100, markup
                                            // 100/500*100 = 20 and margin 100/400*100 = 25. The
                                            // check on Amount, together with a positive itemQty
                                            // and a nonzero rate, keeps both divisors nonzero.
                                            if (purchaseRate != 0 && info.aSplit[j].aSplit.Amount != 0)
                                            {

                                                purchaseValue = GARTEVEX.Core.Common.DecimalExtentions.abs(purchaseRate * itemQty);

                                                profit = -info.aSplit[j].aSplit.Amount - purchaseValue;
                                                markup = (profit / -info.aSplit[j].aSplit.Amount) * 100;
                                                margin = (profit / purchaseValue) * 100;
                                            }
                                            if (purchaseRate == 0)
                                            {
                                                data.Skip();
                                                data.Skip();
                                            }
                                            else
                                            {
                                                data.Write(purchaseRate, eAttrib);
                                                data.Write(purchaseValue, eAttrib);
                                            }
                                            data.Write(info.aSplit[j].aSplit.rate, eAttrib);
                                            // Discount is the negated quantity times the sale
                                            // rate, minus the amount. With itemQty 4, rate 130 and
                                            // Amount -500 it is -520 + 500 = -20. A zero rate
                                            // leaves the cell blank.
                                            if (itemQty == 0 || info.aSplit[j].aSplit.rate == 0)
                                            {
                                                data.Skip();
                                            }
                                            else
                                                data.Write(((0 - itemQty) * info.aSplit[j].aSplit.rate) - info.aSplit[j].aSplit.Amount, eAttrib);
                                            // The split amount is written as stored, keeping its
                                            // sign.
                                            data.Write(info.aSplit[j].aSplit.Amount, eAttrib);
                                            if (purchaseRate == 0)
                                            {
                                                data.Skip();
                                                data.Skip();
                                                data.Skip();
                                            }
                                            else
                                            {
                                                // These are written in column order, so the value
                                                // named markup (profit over sale value) fills Profit
                                                // Margin and margin (profit over purchase value)
                                                // fills Profit Markup.
                                                data.Write(profit, eAttrib);
                                                data.Write(markup, eAttrib);
                                                data.Write(margin, eAttrib);
                                            }
                                            #endregion
                                        }
                                        data.EndLine();

                                    }

                                /* charges */
                                for (j = 1; j < info.aSplit.Count; j++)
                                    if (info.aSplit[j].aSplit.entryType != GARTEVEX.Core.OLHelper.EntryType.SP)
                                    {
                                        // The second pass writes every non-SP split as a line
                                        // holding its account, with columns 6 to 11 skipped and
                                        // its amount under Sale Amount.
                                        data.BeginLine();
                                        data.SetCell(0, vl.info.id);
                                        data.SetCell(2, info.aSplit[j].aSplit.id, eAttrib);
                                        data.SetCell(5, info.aSplit[j].aSplit.acc, eAttrib);
                                        data.SetNextWriteCell(6);
                                        data.Skip();
                                        data.Skip();
                                        data.Skip();
                                        data.Skip();
                                        data.Skip();
                                        data.Skip();
                                        data.Write(info.aSplit[j].aSplit.Amount, eAttrib);
                                        data.EndLine();
                                    }

                                // The record closes after both passes, so SP lines and other lines
                                // stay grouped under their voucher's header line.
                                data.EndRec();
                            }
                        }
                    }
                }
        }


        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }

        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return vouListHelper.GetPreview(data);
        }
    }
}
