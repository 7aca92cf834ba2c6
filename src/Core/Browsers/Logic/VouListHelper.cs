/*
 * Fills a voucher list browser with one record for each voucher that touches a given account, and
 * keeps a running total as it goes. InitData must run first: it picks a column layout from the
 * "mode" option and stores each column's index in the static ci_ fields that the writers use.
 * GenerateLedgerFast reads each voucher's splits and merges them per account. It finds the
 * accounts on the opposite side of the listed account and writes a single line, a detailed line or
 * a multi-line record through WriteDetailedRecord and WriteShortRecord. The column indexes and the
 * running balance are static, so they are shared by all calls.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    /// <summary>
    /// Isolated logic for the VouList browser
    /// </summary>
    static class VoulistHelper
    {
        #region columns

        /// <summary>
        /// Column layout for the "det" and "compact" modes. Its order must match the indexes
        /// InitData assigns, from 0 for VouId to 10 for Reference.
        /// </summary>
        static brColumnLayout colsAllVou = new brColumnLayout("AllVou",
            new List<ColDef>(
                new ColDef[]{
                    new ColDef(new BrColId(new Guid("943ec551-e4bf-4692-a8aa-29adc9f45b14")), "VouId", ColumnType.CT_GUID, columnFlags.Internal | columnFlags.HasId),
                    new ColDef (new BrColId(new Guid("ea934063-df55-4545-ba4c-da69897b9134")), "vid",ColumnType.CT_GUID,columnFlags.Internal, new ColCFSrcDef{name = "Voucher", vouType = -1,@type = CFSrcType.vouchers},AttrSrcType.vouchers),
                    new ColDef (new BrColId(new Guid("4b00ca37-2f47-45ac-9ad7-d3a76bb84293")), "Date",ColumnType.CT_DATE),
                    new ColDef (new BrColId(new Guid("a7392584-5757-4750-9e22-adc44fa1802d")), "Voucher Number",ColumnType.CT_STRING,25),
                    new ColDef (new BrColId(new Guid("e7503e48-377d-4515-bedc-cf4b64cc46d1")), "Party's Voucher Number",ColumnType.CT_STRING,25),
                    new ColDef (new BrColId(new Guid("08c9cee2-95f9-48f8-92de-3f4eafa27457")), "Type",ColumnType.CT_VOUTYPE),
                    new ColDef (new BrColId(new Guid("c78a68c6-cde6-40d1-a766-c7c55ff73e17")), "Custom Vou Name",ColumnType.CT_CUSVTYPE),
                    new ColDef (new BrColId(new Guid("382ead58-dfa6-4c30-9527-354ae6aa0b73")), "Account",ColumnType.CT_ACCOUNT,new ColCFSrcDef{name = "Account",type = CFSrcType.accounts},AttrSrcType.accounts),
                    new ColDef (new BrColId(new Guid("a8d481c6-9620-4f6c-b95b-f3ac3654d7ce")), "Amount", ColumnType.CT_SAMT,columnFlags.NoTotals),
                    new ColDef (new BrColId(new Guid("48e86385-3edb-4e3d-b288-c1247943d06c")), "Remark",ColumnType.CT_STRING,250),
                    new ColDef (new BrColId(new Guid("f74567fa-273c-48cf-8169-00a268d3efd8")), "Reference",ColumnType.CT_STRING,30)
                }
                )
            );

        /// <summary>
        /// Layout for the "itemdet" mode. It matches colsAllVou but inserts Item, Qty and Rate
        /// after Account, so indexes run from 0 to 13.
        /// </summary>
        static brColumnLayout colsAllVouItem = new brColumnLayout("colsAllVouItem",
            new List<ColDef>(
                new ColDef[]{
                    new ColDef (new BrColId(new Guid("4190d6eb-c093-4021-8c27-1725c76dfaa2")), "VouId",ColumnType.CT_GUID, columnFlags.Internal | columnFlags.HasId),
                    new ColDef (new BrColId(new Guid("72254018-1db8-415a-887e-b4d1c57266e9")), "vid",ColumnType.CT_GUID,columnFlags.Internal, new ColCFSrcDef{name = "Voucher", vouType = -1,@type = CFSrcType.vouchers},AttrSrcType.vouchers),
                    new ColDef (new BrColId(new Guid("4b00ca37-2f47-45ac-9ad7-d3a76bb84293")), "Date",ColumnType.CT_DATE),
                    new ColDef (new BrColId(new Guid("81c12281-bb34-4f5c-a114-756732ff093e")), "Voucher Number",ColumnType.CT_STRING,25),
                    new ColDef (new BrColId(new Guid("e7503e48-377d-4515-bedc-cf4b64cc46d1")), "Party's Voucher Number",ColumnType.CT_STRING,25),
                    new ColDef (new BrColId(new Guid("07b13b42-3980-4295-90a2-10a3f8de9490")), "Type",ColumnType.CT_VOUTYPE),
                    new ColDef (new BrColId(new Guid("03871ab5-c151-48dd-b79e-8902ec37ef0d")), "Custom Vou Name",ColumnType.CT_CUSVTYPE),
                    new ColDef (new BrColId(new Guid("fb08d23f-7ac1-498b-ac08-fbe2f538d5cd")), "Account",ColumnType.CT_ACCOUNT,new ColCFSrcDef{name = "Account",type = CFSrcType.accounts},AttrSrcType.accounts),
                    new ColDef (new BrColId(new Guid("cdafd85d-997d-4023-8c17-0676e31c300e")), "Item",ColumnType.CT_ITEM, new ColCFSrcDef{name = "Item",type = CFSrcType.items},AttrSrcType.items),
                    new ColDef (new BrColId(new Guid("3cfd9ef3-add1-47be-93cc-e574708b7b13")), "Qty",ColumnType.CT_UQTY, columnFlags.NoTotals),
                    new ColDef (new BrColId(new Guid("6e29e0e8-0a88-47ca-bfb3-cb113be0d9c7")), "Rate",ColumnType.CT_UAMT, columnFlags.NoTotals),
                    new ColDef (new BrColId(new Guid("f9a19eb8-997b-4bae-8877-a0b7aa1447a5")), "Amount", ColumnType.CT_SAMT,columnFlags.NoTotals),
                    new ColDef (new BrColId(new Guid("48e86385-3edb-4e3d-b288-c1247943d06c")), "Remark",ColumnType.CT_STRING,250),
                    new ColDef (new BrColId(new Guid("97193b0f-e58d-4204-8d56-222913cc66dc")), "Reference",ColumnType.CT_STRING,30)
                }
                )
            );

        #endregion

        /// <summary>
        /// Cell indexes into the active layout, set by InitData. ci_item, ci_qty and ci_rate are
        /// only assigned in itemdet mode, and every write to them is guarded by the same mode
        /// check.
        /// </summary>
        static int ci_vouId             ;
        static int ci_vouIdCfSrc        ;
        static int ci_date              ;
        static int ci_vnum              ;
        static int ci_party_vnum        ;
        static int ci_type              ;
        static int ci_vou_name          ;
        static int ci_acc               ;
        static int ci_item              ;
        static int ci_qty               ;
        static int ci_rate              ;
        static int ci_amt               ;
        static int ci_bal               ;
        static int ci_rem               ;
        static int ci_ref               ;
        /// <summary>
        /// Running total of written amounts. It is reset to zero at the start of GenerateLedgerFast
        /// and added to by the writers.
        /// </summary>
        static decimal bal;

        /// <summary>
        /// Writes one line for a non-listed account inside a multi-line record. Only the voucher
        /// id, account, optional item detail and amount are set, so the header columns stay empty.
        /// </summary>
        static void WriteShortRecord(LoadedBrowser data,VoucherInfo vou, Guid acc, decimal amt,bool isBadVouDet, aSplitInfo itemdet, bool ShowAmt)
        {
            data.BeginLine();
            // The only shown caller passes isBadVouDet as true, so these lines never change bal.
            if (!(data.hasNoEffect || isBadVouDet))bal += amt;
            data.SetCell(ci_vouId, vou.hdr.id);
            // By operator precedence this is !isBadVouDet ? 0 : (32 | (ShowAmt ? 64 : 0)). A
            // flagged line with ShowAmt true adds 96 to the common attributes, with ShowAmt false
            // it adds 32, and an unflagged line adds nothing.
            data.SetCell(ci_acc, acc, data.commonAttr | (uint)(!isBadVouDet ? 0 : 32 | (ShowAmt ? 64 : 0)) );

            // The item cells exist only in the itemdet layout, so the mode check keeps their
            // indexes from being used with the smaller layout.
            if (itemdet != null && data.optVals["mode"] == "itemdet")
            {
                    data.SetCell(ci_item, itemdet.item, data.commonAttr);
                    data.SetCell(ci_qty, itemdet.qty, data.commonAttr);
                    data.SetCell(ci_rate, itemdet.rate, data.commonAttr);
            }
            if (!isBadVouDet)
            {
                data.SetCell(ci_amt, amt, data.commonAttr);
            }
            else
            {
                // Flagged lines write the amount through SetCellGivenAttr, with 8 ORed into the
                // common attributes, instead of the plain SetCell.
                data.SetCellGivenAttr(ci_amt, amt, data.commonAttr | 8u);
            }
            
                
            data.EndLine();
        }

        /// <summary>
        /// Writes a full voucher line: header fields, the account passed in, optional item detail
        /// and the amount. The amount is added to the running total unless the browser has no
        /// effect.
        /// </summary>
        static void WriteDetailedRecord( LoadedBrowser data,VoucherInfo vou, Guid acc, decimal amt, aSplitInfo itemdet,bool isBadVouHeader)
        {
            data.BeginLine();
            if (!data.hasNoEffect) bal += amt;
            // Locked vouchers get line attribute 8, vouchers with a note get 32, and vouchers with
            // an attached reminder get 16. These are the same values InitData lists in
            // VisibleAttribs.
            if (vou.hdr.locked) data.SetAttribute(8u);
            if (!string.IsNullOrEmpty(vou.hdr.note)) data.SetAttribute(32u);
            if (OLManager.Reminders.GetAttachedReminder(OLManager.Reminders.ObjectTypeVoucher, vou.hdr.id) != null) data.SetAttribute(16u);

            data.SetCell(ci_vouId, vou.hdr.id);
            data.SetCell(ci_vouIdCfSrc, vou.hdr.id);
            data.SetCell(ci_date, vou.hdr.date, data.commonAttr);
            data.SetCell(ci_vnum, vou.hdr.vounum, data.commonAttr);
            data.SetCell(ci_party_vnum, vou.hdr.partyVounum, data.commonAttr);
            data.SetCell(ci_type, vou.hdr.type, data.commonAttr);
            data.SetCell(ci_vou_name, vou.hdr.cvId, data.commonAttr);
            // WriteMultiLineRecord passes isBadVouHeader as true for the listed account's own
            // lines, so their account cell gets 0x7000 ORed into its attributes.
            data.SetCell(ci_acc, acc, data.commonAttr | (uint)(isBadVouHeader ? 0x7000 : 0));

            if (itemdet != null && data.optVals["mode"] == "itemdet")
            {
                data.SetCell(ci_item, itemdet.item, data.commonAttr);
                data.SetCell(ci_qty, itemdet.qty, data.commonAttr);
                data.SetCell(ci_rate, itemdet.rate, data.commonAttr);
            }
            
            data.SetCell(ci_amt, amt, data.commonAttr);
            data.SetCell(ci_rem, vou.hdr.remark, data.commonAttr);
            data.SetCell(ci_ref, vou.hdr.refer, data.commonAttr);
            
            data.EndLine();
        }

        /// <summary>
        /// Picks the column layout from the "mode" option and numbers the columns in layout order.
        /// It must run before any writer, because the writers address cells through the ci_ fields.
        /// </summary>
        internal static void InitData(LoadedBrowser data)
        {
            int i = 0;
            LoadedBrInitParams prms = new LoadedBrInitParams()
            {
                colDef = data.optVals["mode"] == "itemdet" ? colsAllVouItem : colsAllVou,
                VisibleAttribs = new uint[] { 8u, 32u, 16u },
                isVouList = true,
                hasCheckboxes = true,
                topFixedRows = 0,
                entryName = "Vouchers" 
            };
            // Indexes are handed out in sequence. Outside itemdet mode, ci_acc is 7, ci_amt is 8
            // and ci_ref is 10, matching the 11 columns of colsAllVou. In itemdet mode, item, qty
            // and rate take 8 to 10, which pushes amount to 11 and reference to 13, matching the
            // 14 columns of colsAllVouItem.
            ci_vouId            = i++;                     
            ci_vouIdCfSrc       = i++;                     
            ci_date             = i++;                     
            ci_vnum             = i++;                     
            ci_party_vnum       = i++;                     
            ci_type             = i++;                     
            ci_vou_name         = i++;                     
            ci_acc              = i++;
            if (data.optVals["mode"] == "itemdet")
            {
                ci_item         = i++;
                ci_qty          = i++;
                ci_rate         = i++;
            }
            ci_amt              = i++;                     
            ci_rem              = i++;                     
            ci_ref              = i++;
            // Links the account column to the amount column by index. The layout object is the
            // shared static one, so each call rewrites this link for the current mode.
            prms.colDef.coldef[ci_acc].AppendAmtSrcCol = ci_amt;
            data.Init(prms);
        }

        /// <summary>
        /// Writes one voucher as several lines. Every entry of the listed account gets a detailed
        /// line first, then every other account gets a short line with its item detail.
        /// </summary>
        static void WriteMultiLineRecord(LoadedBrowser data,VoucherInfo vou, List<aSplitInfo> conEntrys, Guid accId, bool ShowAmt)
        {
            for (int i = 0; i < conEntrys.Count; i++)
            {
                if (conEntrys[i].acc == accId)
                {
                    WriteDetailedRecord(data, vou, conEntrys[i].acc, conEntrys[i].Amount, null, true);
                }
            }

            for (int i = 0; i < conEntrys.Count; i++)
            {
                if (conEntrys[i].acc != accId)
                {
                    WriteShortRecord(data, vou, conEntrys[i].acc, conEntrys[i].Amount, true, conEntrys[i], ShowAmt);
                }
            }
        }

        /// <summary>
        /// Writes a record for every voucher of accId that has a merged entry for accId and that
        /// CanWriteVoucher accepts. csId and csGrpId only decide ShowAmt, which is true when both
        /// are Guid.Empty.
        /// </summary>
        internal static void GenerateLedgerFast(LoadedBrowser data, Guid accId, Guid csId, Guid csGrpId)
        {
            int matchingEntries;
            Guid otherAcc;

            List< aSplitInfo> conEntrys = new List<aSplitInfo>();
            Dictionary<Guid, aSplitInfo> entrys = new Dictionary<Guid,aSplitInfo>();
            aSplitInfo visAccRow;
            AccountInfo acc = (AccountInfo)OLManager.Accounts.gcGet(accId);
            // One VoucherInfo is reused for every voucher: its header and splits are replaced on
            // each read, and the per-voucher collections are cleared.
            VoucherInfo vou = new VoucherInfo();
            bal = 0;
            // The voucher loop is disposed when the using block ends, including when a writer
            // throws.
            using (VoucherLoop vLoop = new VoucherLoop(data.prms.dr, accId))
            {
                while (vLoop.Read())
                {
                    vou.hdr = vLoop.info;
                    vou.ReadASplits();
                    entrys.Clear();
                    conEntrys.Clear();

                    //by order, lhs then rhs then contra
                    for (int i = 0; i < vou.aSplit.Count; i++)
                    {
                        // Type 1 splits are merged per account into new entries with fresh ids.
                        // For example, two type 1 splits for one account of 100 and 50 become a
                        // single entry of 150. In itemdet mode they are instead added unmerged
                        // with their item details and are not keyed in entrys.
                        if (vou.aSplit[i].aSplit.entryType == 1)
                        {
                            if (data.optVals["mode"] != "itemdet")
                            {
                                if (!entrys.ContainsKey(vou.aSplit[i].aSplit.acc))
                                {
                                    entrys[vou.aSplit[i].aSplit.acc] = new aSplitInfo();
                                    entrys[vou.aSplit[i].aSplit.acc].SetDefaults();
                                    entrys[vou.aSplit[i].aSplit.acc].id = Guid.NewGuid();
                                    entrys[vou.aSplit[i].aSplit.acc].acc = vou.aSplit[i].aSplit.acc;
                                    conEntrys.Add(entrys[vou.aSplit[i].aSplit.acc]);
                                }
                                entrys[vou.aSplit[i].aSplit.acc].Amount += vou.aSplit[i].aSplit.Amount;
                            }
                            else
                            {
                                conEntrys.Add(vou.aSplit[i].aSplit);
                            }
                        }
                    }
                    // Type 2 splits, then type 0 splits, are merged into the same per-account
                    // entries. An account seen earlier keeps its first position in conEntrys and
                    // only accumulates the amount.
                    for (int i = 0; i < vou.aSplit.Count; i++)
                    {
                        if (vou.aSplit[i].aSplit.entryType == 2)
                        {
                            if (!entrys.ContainsKey(vou.aSplit[i].aSplit.acc))
                            {
                                entrys[vou.aSplit[i].aSplit.acc] = new aSplitInfo();
                                entrys[vou.aSplit[i].aSplit.acc].SetDefaults();
                                entrys[vou.aSplit[i].aSplit.acc].id = Guid.NewGuid();
                                entrys[vou.aSplit[i].aSplit.acc].acc = vou.aSplit[i].aSplit.acc;
                                conEntrys.Add(entrys[vou.aSplit[i].aSplit.acc]);
                            }
                            entrys[vou.aSplit[i].aSplit.acc].Amount += vou.aSplit[i].aSplit.Amount;
                        }
                    }
                    for (int i = 0; i < vou.aSplit.Count; i++)
                    {
                        if (vou.aSplit[i].aSplit.entryType == 0)
                        {
                            if (!entrys.ContainsKey(vou.aSplit[i].aSplit.acc))
                            {
                                entrys[vou.aSplit[i].aSplit.acc] = new aSplitInfo();
                                entrys[vou.aSplit[i].aSplit.acc].SetDefaults();
                                entrys[vou.aSplit[i].aSplit.acc].id = Guid.NewGuid();
                                entrys[vou.aSplit[i].aSplit.acc].acc = vou.aSplit[i].aSplit.acc;
                                conEntrys.Add(entrys[vou.aSplit[i].aSplit.acc]);
                            }
                            entrys[vou.aSplit[i].aSplit.acc].Amount += vou.aSplit[i].aSplit.Amount;
                        }
                    }

                    // Vouchers with no merged entry keyed by the listed account write nothing.
                    if (entrys.ContainsKey(accId))
                    {
                        visAccRow = entrys[accId];
                        matchingEntries = 0;
                        otherAcc = Guid.Empty;


                        // Counts the entries on the opposite side of the listed account and keeps
                        // the first one in conEntrys order. If the listed account holds -500 and
                        // entries B +300 and C +200 follow, matchingEntries is 2 and otherAcc is
                        // B. The listed account's own entry never counts, and a zero balance is
                        // treated as non-negative, so negative entries are counted.
                        foreach (aSplitInfo s in conEntrys)
                        {
                            if (visAccRow.Amount < 0)
                            {
                                if (s.Amount > 0)
                                {
                                    if (otherAcc == Guid.Empty) otherAcc = s.acc;
                                    matchingEntries++;
                                }
                            }
                            else
                            {
                                if (s.Amount < 0)
                                {
                                    if (otherAcc == Guid.Empty) otherAcc = s.acc;
                                    matchingEntries++;
                                }
                            }
                        }

                        if (data.optVals["mode"] == "det" || data.optVals["mode"] == "itemdet")
                        {
                            // For sales and purchases where the first split belongs to the listed
                            // account, more than two splits give a multi-line record. Exactly two
                            // splits give one detailed line showing otherAcc, with the second
                            // split as item detail. Otherwise one detailed line shows the first
                            // split's account.
                            if (VouDef.def[vou.hdr.type].kind == VouKind.sale || VouDef.def[vou.hdr.type].kind == VouKind.purc)
                            {
                                if (visAccRow != null && data.CanWriteVoucher(vou.hdr))
                                {
                                    data.BeginRec();
                                    if (vou.aSplit[0].aSplit.acc == acc.id)
                                    {
                                        if (vou.aSplit.Count > 2)
                                        {
                                            WriteMultiLineRecord(data, vou, conEntrys, acc.id,(csId == Guid.Empty && csGrpId == Guid.Empty) );
                                        }
                                        else
                                        {
                                            data.BeginRec();
                                              WriteDetailedRecord(data, vou, otherAcc, visAccRow.Amount, vou.aSplit[1].aSplit, false);
                                            data.EndRec();
                                        }
                                    }
                                    else
                                    {
                                        data.BeginRec();
                                        // Item detail is null here, so no item cells are written
                                        // even in itemdet mode.
                                        WriteDetailedRecord(data, vou, vou.aSplit[0].aSplit.acc, visAccRow.Amount, null, false);
                                        data.EndRec();
                                    }
                                    data.EndRec();
                                }
                            }
                            else if (data.CanWriteVoucher(vou.hdr))
                            {
                                data.BeginRec();
                                // For other voucher kinds, exactly one opposite-side entry gives a
                                // single detailed line naming it. Zero or several give the
                                // multi-line form.
                                if (matchingEntries == 1)
                                {
                                    WriteDetailedRecord(data, vou, otherAcc, visAccRow.Amount,null, false);
                                }
                                else
                                {
                                    WriteMultiLineRecord(data, vou, conEntrys, acc.id, (csId == Guid.Empty && csGrpId == Guid.Empty));
                                }
                                data.EndRec();
                            }
                        }
                        else if (data.CanWriteVoucher(vou.hdr))
                        {
                            data.BeginRec();
                            WriteDetailedRecord(data, vou, otherAcc, visAccRow.Amount, null, false);
                            data.EndRec();
                        }
                    }
                }
            }
        }

    }
}
