/*
 * Builds a daybook browser that lists vouchers with their entries and each entry's batch name and
 * dates. Generate reads vouchers from the browser's data reader and drops those that
 * CanWriteVoucher rejects. It writes one line per entry, filling cells with Write or Skip strictly
 * in the column order declared in cols. The "view" option decides whether each line is its own
 * record or all of a voucher's lines share one record. Drill-in and preview are passed to the
 * shared voucher-list helper.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using System.Data.SqlClient;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    static class db_batchdet
    {
        public static string accessId = "db_reg";

        public static int version = 1;

        /// <summary>
        /// Generate and WriteBatchDetails fill cells by position, so column order is a contract.
        /// Every line writes or skips exactly 22 cells. Adding, removing or reordering a column
        /// needs a matching Write/Skip change.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("det", new List<ColDef>{
            new ColDef(new BrColId(new Guid("35312e45-5461-4970-a525-e8d19eff2818")), "VouId", ColumnType.CT_GUID, columnFlags.Internal | columnFlags.HasId),
            new ColDef(new BrColId(new Guid("7c4155d7-3416-4734-9fbc-715193b13d84")), "vid", ColumnType.CT_GUID, columnFlags.Internal, new ColCFSrcDef{name = "Voucher",type=CFSrcType.vouchers,vouType=-1}, AttrSrcType.vouchers),
            new ColDef(new BrColId(new Guid("709c3ba0-9ef9-4856-b877-4ac749aa096c")), "splitId", ColumnType.CT_GUID, columnFlags.Internal, new ColCFSrcDef{name = "Voucher Entries",type = CFSrcType.splits,vouType = -1}),

            new ColDef(new BrColId(new Guid("5852e19f-e765-4a5c-9de1-ef6b9559f1eb")), "Date", ColumnType.CT_DATE),
            new ColDef(new BrColId(new Guid("ae7ea69c-1000-40fd-931f-ce3e9b420cdd")), "Voucher Number", ColumnType.CT_STRING, 25),
            new ColDef(new BrColId(new Guid("cc23c3eb-de96-4b4d-9a74-15d9f9c524ae")), "Party's Voucher Number", ColumnType.CT_STRING, 25),
            new ColDef(new BrColId(new Guid("d7093777-6632-48b0-928b-cff5ab321e8e")), "Type", ColumnType.CT_VOUTYPE),
            new ColDef(new BrColId(new Guid("5ff4bfcf-ff0e-48c6-96eb-1bcf67a12f21")), "Custom Vou Name", ColumnType.CT_CUSVTYPE),
            new ColDef(new BrColId(new Guid("051dc713-429a-489f-ad29-b6a1c859d8aa")), "Account", ColumnType.CT_ACCOUNT, columnFlags.None, new ColCFSrcDef{name = "Account",type=CFSrcType.accounts}, AttrSrcType.accounts),
            new ColDef(new BrColId(new Guid("5d913fb3-eb55-43b5-9a3d-11302be6d32e")), "Item", ColumnType.CT_ITEM, new ColCFSrcDef{name = "Item",type = CFSrcType.items}, AttrSrcType.items),
            new ColDef(new BrColId(new Guid("f2609a8d-19c1-4fa0-941d-b5792eec76ec")), "Qty", ColumnType.CT_SQTY),
            new ColDef(new BrColId(new Guid("88a4f9c3-eb7f-40a7-a7b1-a55c446d46e7")), "Rate", ColumnType.CT_UAMT, columnFlags.NoTotals),
            new ColDef(new BrColId(new Guid("ced1f3df-7cbb-4ff9-bbd9-a5cb42ac3e43")), "Discount", ColumnType.CT_SAMT, columnFlags.NoTotals),
            new ColDef(new BrColId(new Guid("2d652d7c-e1f5-48c8-b451-eca857b84177")), "Item Entry Remark", ColumnType.CT_STRING, 250),
            new ColDef(new BrColId(new Guid("85f4a9b1-5554-4886-b554-ddc83d4bc1ab")), "Amount", ColumnType.CT_SAMT, columnFlags.NoTotals),
            new ColDef(new BrColId(new Guid("807545f4-076c-41fd-a182-d8458b990278")), "Voucher Amount", ColumnType.CT_UAMT, columnFlags.NoTotals),
            new ColDef(new BrColId(new Guid("4372b1d2-b91e-441c-9481-ad852c7f1721")), "Remark", ColumnType.CT_STRING, 250),
            new ColDef(new BrColId(new Guid("9d4976b1-08d7-41ed-a6ac-b8d7f58b2f0a")), "Reference", ColumnType.CT_STRING, 30),

            new ColDef(new BrColId(new Guid("4fcda020-0f8b-475d-b573-4d4c91ba337b")), "bid", ColumnType.CT_GUID, columnFlags.Internal, new ColCFSrcDef{name = "Batches",type = CFSrcType.batches,vouType=0}),
            new ColDef(new BrColId(new Guid("07a81f1d-1caa-4a7f-9368-72fbee3c2b1b")), "Batch Name", ColumnType.CT_STRING, 60),
            new ColDef(new BrColId(new Guid("d81e1373-a096-48a0-a506-ecdd1022bc6b")), "Manufacturing Date", ColumnType.CT_DATE),
            new ColDef(new BrColId(new Guid("831e1c76-c371-4014-a38c-7a88c232b17a")), "Expiry Date", ColumnType.CT_DATE),

        });
        /// <summary>
        /// Generate tests the stored value, not the title: only "split" turns on per-line records.
        /// </summary>
        public static BroserOptDef[] options = new BroserOptDef[] { 
            new BroserOptDef{id="view",defval = "vou",vals = new List<BroserOptVal>{new BroserOptVal{title= "Keep voucher entries together",val="vou"},new BroserOptVal{title="Do not keep voucher entries together",val="split"}}}
        };
        public static void Generate(LoadedBrowser data)
        {
            VoucherInfo voucherInfo = new VoucherInfo();
            data.Init(new LoadedBrInitParams
            {
                colDef = cols,
                VisibleAttribs = new uint[] { 8, 32, 16 },
                isVouList = true,
                hasCheckboxes = true
            });
            data.title = "Daybook (With Batch Details)";
            int i;
            decimal amount;
            // True only for the "split" value. With the default "vou" it is false, so a voucher's
            // lines share one record and header cells appear only on its first line.
            bool keepEntriesTogether = data.optVals["view"] == "split";

            using (GARTEVEX.Core.ObjList.VoucherLoop vl = new GARTEVEX.Core.ObjList.VoucherLoop(data.prms.dr))
            {
                while (vl.Read())
                {
                    // The single VoucherInfo instance is reused for every voucher; its header is
                    // replaced before its entries are read.
                    voucherInfo.hdr = vl.info;
                    voucherInfo.ReadASplits();

                    // Unposted or canceled vouchers pass a fixed nonzero flag value with each cell
                    // write; all others pass 0.
                    uint extraFlags = (uint)(voucherInfo.hdr.IsUnposted || voucherInfo.hdr.IsCanceled ? 0x100008 : 0);

                    // Voucher Amount sums only the positive entry amounts; e.g. entries 500, -300
                    // and -200 give 500.
                    amount = 0;
                    for (i = 0; i < voucherInfo.aSplit.Count; i++)
                    {
                        if (voucherInfo.aSplit[i].aSplit.Amount > 0)
                        {
                            amount += voucherInfo.aSplit[i].aSplit.Amount;
                        }
                    }


                    // A rejected voucher produces no record and no lines.
                    if (data.CanWriteVoucher(voucherInfo.hdr))
                    {
                        if (!keepEntriesTogether)
                        {
                            data.BeginRec();
                        }
                        // Two passes write each entry exactly once, with index 0 always first.
                        // Pass 0 takes entry 0 and every entry whose entryType is nonzero; pass 1
                        // takes the remaining entryType 0 entries. E.g. types [0,1,0,2] print in
                        // the order 0, 1, 3, 2.
                        for (int retrievalDrCr = 0; retrievalDrCr < 2; retrievalDrCr++)
                        {
                            for (i = 0; i < voucherInfo.aSplit.Count; i++)
                            {
                                if ((retrievalDrCr == 0 && (voucherInfo.aSplit[i].aSplit.entryType != 0 || i == 0)) || (retrievalDrCr == 1 && voucherInfo.aSplit[i].aSplit.entryType == 0 && i != 0))
                                {
                                    // Entry 0 is always written first, so i == 0 marks the
                                    // voucher's first line. A record is opened here only in
                                    // per-line mode, because otherwise one was opened before the
                                    // passes.
                                    if (i == 0 || keepEntriesTogether)
                                    {
                                        //When Spltting, begin record at every entry 
                                        if (keepEntriesTogether == true)
                                        {
                                            data.BeginRec();
                                        }
                                    }

                                    data.BeginLine();

                                    // VouId is filled on every line. vid and the header cells
                                    // below are filled only on the first line or in per-line mode,
                                    // and are skipped otherwise so column positions stay aligned.
                                    data.Write(vl.info.id, extraFlags);
                                    if (i == 0 || keepEntriesTogether)
                                    {
                                        data.Write(vl.info.id, extraFlags);
                                    }
                                    else
                                    {
                                        data.Skip();
                                    }


                                    // splitId is filled on every line and names the entry itself.
                                    data.Write(voucherInfo.aSplit[i].aSplit.id, extraFlags);

                                    if (i == 0 || keepEntriesTogether)
                                    {

                                        data.Write(vl.info.date, extraFlags);
                                        data.Write(vl.info.vounum, extraFlags);
                                        data.Write(vl.info.partyVounum, extraFlags);
                                        data.Write(vl.info.type, extraFlags);
                                        data.Write(vl.info.cvId, extraFlags);
                                    }
                                    else
                                    {
                                        data.Skip();
                                        data.Skip();
                                        data.Skip();
                                        data.Skip();
                                        data.Skip();
                                    }

                                    data.Write(voucherInfo.aSplit[i].aSplit.acc, extraFlags);

                                    // An entry without an item skips all five item cells: Item,
                                    // Qty, Rate, Discount and Item Entry Remark.
                                    if (voucherInfo.aSplit[i].aSplit.item == Guid.Empty)
                                    {
                                        data.Skip();
                                        data.Skip();
                                        data.Skip();
                                        data.Skip();
                                        data.Skip();
                                    }
                                    else
                                    {
                                        data.Write(voucherInfo.aSplit[i].aSplit.item, extraFlags);
                                        data.Write(voucherInfo.aSplit[i].aSplit.qty, extraFlags);
                                        data.Write(voucherInfo.aSplit[i].aSplit.rate, extraFlags);
                                        // Discount is derived as qty × rate − Amount, e.g. 10 × 5
                                        // − 45 = 5. It is left blank when qty or rate is zero.
                                        if (voucherInfo.aSplit[i].aSplit.qty == 0 || voucherInfo.aSplit[i].aSplit.rate == 0)
                                        {
                                            data.Skip();
                                        }
                                        else
                                        {
                                            data.Write(voucherInfo.aSplit[i].aSplit.qty * voucherInfo.aSplit[i].aSplit.rate - voucherInfo.aSplit[i].aSplit.Amount, extraFlags);
                                        }
                                        data.Write(voucherInfo.aSplit[i].aSplit.remark, extraFlags);
                                    }
                                    data.Write(voucherInfo.aSplit[i].aSplit.Amount, extraFlags);


                                    if (i == 0 || keepEntriesTogether)
                                    {
                                        // The voucher-level cells (Voucher Amount, Remark,
                                        // Reference) follow the same first-line rule as the header
                                        // cells.
                                        data.Write(amount, extraFlags);
                                        data.Write(vl.info.remark, extraFlags);
                                        data.Write(vl.info.refer, extraFlags);
                                    }
                                    else
                                    {
                                        data.Skip();
                                        data.Skip();
                                        data.Skip();
                                    }

                                    // Always fills the last four columns, even when the entry has
                                    // no batch.
                                    WriteBatchDetails(data, voucherInfo.aSplit[i].aSplit.batchId);

                                    data.EndLine();

                                    // In per-line mode each line closes the record it opened
                                    // above.
                                    if (keepEntriesTogether)
                                    {
                                        data.EndRec();
                                    }

                                }
                            }
                        }
                        if (!keepEntriesTogether)
                        {
                            data.EndRec(); //When NOT Spltting, end record only after full vou
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the batch id even when it is empty. It then writes name, manufacturing date and
        /// expiry date from the batch list, or three skips when the id is empty or the lookup
        /// returns null. Unlike Generate, it writes these cells without the unposted/canceled flag.
        /// </summary>
        private static void WriteBatchDetails(LoadedBrowser data, Guid id)
        {
            GARTEVEX.Core.ObjList.BatchInfo info = null;
            if (id != Guid.Empty)
            {
                info = GARTEVEX.Core.ObjList.OLManager.Batchs.Get(id);
            }
            data.Write(id);
            if (info == null)
            {
                data.Skip();
                data.Skip();
                data.Skip();
                return;
            }
            data.Write(info.name);
            data.Write(info.mfgDate);
            data.Write(info.expDate);
        }

        #region IDrillable Members

        /// <summary>
        /// Process drill-in for this browser
        /// </summary>
        /// <param name="data">browser data</param>
        /// <returns>Drill-in action to perform</returns>
        public static GARTEVEX.Core.Browsers.brDrillInAction DrillIn(GARTEVEX.Core.Browsers.LoadedBrowser data)
        {
            // Handled entirely by the shared voucher-list helper; this browser adds no logic of
            // its own.
            return vouListHelper.DrillIn(data);
        }

        #endregion

        #region IPreviewable Members

        /// <summary>
        /// Gets preview data and action for this browser
        /// </summary>
        /// <param name="data">browser data</param>
        /// <returns>Preview data and action</returns>
        public static GARTEVEX.Core.Browsers.brPreviewObject GetPreview(GARTEVEX.Core.Browsers.LoadedBrowser data)
        {
            // Delegates in the same way as DrillIn.
            return vouListHelper.GetPreview(data);
        }

        #endregion
    }
}
