/*
 * Builds a tabular ledger for one account: one row per voucher in the range that posts to it, with
 * the voucher's header fields, its net amount to this account, a running balance, and one column
 * per counter-account holding what that voucher posted there. Generate makes two passes over the
 * vouchers. The first collects every other account that shares a voucher with this one and passes
 * the set to OLManager.Accounts.Enable. The second builds columns from the visible accounts and
 * writes the rows after an opening-balance row. DrillIn reuses the voucher-list helper and points
 * account edits at this ledger's account.
 */
using System;
using System.Collections.Generic;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    internal static class TabLedger
    {
        /// <summary>
        /// The single extra progress step shown while the ledger is computed.
        /// </summary>
        public static string[] GetAdditionalSteps(LoadedBrowser data)
        {
            return new string[] { "Computing" };
        }
        public static void Generate(LoadedBrowser data)
        {
            AccountInfo accInfo = (AccountInfo)OLManager.Accounts.gcGet(data.prms.accId);
            decimal netamt, runningBal;
            VoucherInfo vouInfo = new VoucherInfo();

            if (accInfo != null)
            {

                // Restored before both passes, since each pass filters vouchers through
                // data.CanWriteVoucher.
                data.RestoreFilter();
                int i;
                bool b;
                Dictionary<Guid, int> positionOf_accId;
                List<ColDef> cols;

                {
                    // An id-hash criterion; counter-account ids are added to idHash, and the
                    // HashSet keeps each id once however many vouchers share it.
                    SelectionCriteria sc2 = new SelectionCriteria(scType.obj_hash);
                    sc2.idHash = new HashSet<Guid>();

                    using (VoucherLoop loop = new VoucherLoop(data.prms.dr))
                    {
                        while (loop.Read())
                        {
                            vouInfo.hdr = loop.info;
                            // Only vouchers whose type posts to accounts and that pass the browser
                            // filter count; the second pass applies the same test, so both passes
                            // see the same vouchers.
                            if (VouDef.def[vouInfo.hdr.type].postAcc && data.CanWriteVoucher(vouInfo.hdr))
                            {
                                vouInfo.ReadASplits();
                                b = false;

                                for (i = 0; i < vouInfo.aSplit.Count; i++)
                                    if (vouInfo.aSplit[i].aSplit.acc == accInfo.id)
                                    {
                                        b = true;  // Current accounts splits are involved. Only then other account ids are of interest!
                                        break;
                                    }

                                if (b)
                                    for (i = 0; i < vouInfo.aSplit.Count; i++)
                                        if (vouInfo.aSplit[i].aSplit.acc != accInfo.id)
                                            sc2.idHash.Add(vouInfo.aSplit[i].aSplit.acc);
                            }
                        }
                    }
                    // Must run before the column loop below, which adds one column per account
                    // reported by GetVisibleCount and GetId.
                    OLManager.Accounts.Enable(sc2);
                }

                cols = new List<ColDef>();

                for (i = 0; i < fixedCols.Length; i++)
                    cols.Add(fixedCols[i]);

                positionOf_accId = new Dictionary<Guid, int>();

                for (i = 0; i < OLManager.Accounts.GetVisibleCount(); i++)
                {
                    // Maps an account id to its grid column; with 9 fixed columns, visible account
                    // 0 lands in column 9 and account 1 in column 10.
                    positionOf_accId[OLManager.Accounts.GetId(i)] = i + fixedCols.Length;
                    cols.Add(new ColDef(new BrColId(OLManager.Accounts.GetId(i)), OLManager.Accounts.GetName(OLManager.Accounts.GetId(i)), ColumnType.CT_SAMT));
                }

                // One top row stays fixed; it is the opening-balance row written next.
                data.Init(new LoadedBrInitParams { colDef = new brColumnLayout("", cols), nLinesTotals = 2, isVouList = true, hasCheckboxes = true, topFixedRows = 1 });

                data.title = "Tabular Ledger for '" + accInfo.name + "'";
                // One slot per account column; a slot index is the column index minus
                // fixedCols.Length.
                decimal[] allotted = new decimal[cols.Count - fixedCols.Length];

                runningBal = OLManager.Accounts.GetOpeningBalance(accInfo.id, data.prms.dr.From);
                data.BeginRec();
                data.BeginLine();
                // Marking this row with the account-edit row id lets DrillIn answer it with
                // data.prms.accId.
                data.SetCell(0, LoadedBrowser.guidRowId_EditAcc);
                data.SetCell(1, Guid.Empty, (uint)cellFlags.SubTotals);
                // The opening balance fills both Amount (7) and Balance (8), and runningBal starts
                // from the same value.
                data.SetCell(7, runningBal);
                data.SetCell(8, runningBal);
                data.EndLine();
                data.EndRec();

                using (VoucherLoop loop = new VoucherLoop(data.prms.dr))
                {
                    while (loop.Read())
                    {
                        vouInfo.hdr = loop.info;
                        if (VouDef.def[vouInfo.hdr.type].postAcc && data.CanWriteVoucher(vouInfo.hdr))
                        {
                            vouInfo.ReadASplits();
                            b = false;

                            for (i = 0; i < vouInfo.aSplit.Count; i++)
                                if (vouInfo.aSplit[i].aSplit.acc == accInfo.id)
                                {
                                    b = true;
                                    break;
                                }

                            if (b)
                            {
                                //Add Row
                                data.BeginRec();
                                data.BeginLine();
                                data.Write(vouInfo.hdr.id);        // 0 TL.VouId 
                                data.Write(vouInfo.hdr.date);      // 1 TL.Date 
                                data.Write(vouInfo.hdr.vounum);    // 2 TL.Vou Num
                                data.Write(vouInfo.hdr.type);      // 3 TL.Type
                                data.Write(vouInfo.hdr.cvId);      // 4 TL.vou name
                                data.Write(vouInfo.hdr.remark);    // 5 TL.Remark
                                data.Write(vouInfo.hdr.refer);     // 6 TL.Reference

                                netamt = 0;
                                // Cleared for each voucher so amounts never carry over from the
                                // previous row.
                                System.Array.Clear(allotted, 0, allotted.Length);

                                for (i = 0; i < vouInfo.aSplit.Count; i++)
                                {
                                    // Splits to this account add up to netamt; splits to other
                                    // accounts go to their column only if that account has one,
                                    // and are otherwise left out of the row.
                                    if (vouInfo.aSplit[i].aSplit.acc == accInfo.id)
                                        netamt += vouInfo.aSplit[i].aSplit.Amount;
                                    else if (positionOf_accId.ContainsKey(vouInfo.aSplit[i].aSplit.acc))
                                        allotted[positionOf_accId[vouInfo.aSplit[i].aSplit.acc] - fixedCols.Length] += vouInfo.aSplit[i].aSplit.Amount;
                                }

                                for (i = 0; i < allotted.Length; i++)
                                {
                                    // Zero sums leave the cell empty. Example: a voucher with +200
                                    // to this account and −200 to Cash gives netamt 200, −200
                                    // under Cash, and moves a running balance of 1000 to 1200.
                                    if (allotted[i] != 0)
                                        data.SetCell(i + fixedCols.Length, allotted[i]);    // 9.. TL.Allotted Ledger
                                }

                                runningBal += netamt;

                                data.Write(netamt);       // 7 TL.Amount
                                data.Write(runningBal);   // 8 TL.Balance
                                data.EndLine();
                                data.EndRec();
                            }
                        }
                    }
                }
            }
        }
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction ret;

            ret = vouListHelper.DrillIn(data);

            // The shared helper sets no id for account-edit rows, so this ledger's account is
            // filled in.
            if (ret.type == brDrillInActionType.editacc)
                ret.id = data.prms.accId;

            return ret;
        }
        public static int version = 0;
        public static SelectionCriteria accIdSC = SelectionCriteria.all;
        /// <summary>
        /// Nine fixed columns, 0 to 8; account columns are appended after them at run time, so the
        /// indices 7 and 8 and the offset fixedCols.Length used above depend on this order.
        /// </summary>
        static ColDef[] fixedCols =
        {
 	        	new ColDef( new BrColId(new Guid("beda6875-4480-44fd-8c3b-ecf995e847f4")), "VouId", ColumnType.CT_GUID, columnFlags.HasId | columnFlags.Internal ), // 0
                new ColDef( new BrColId(new Guid("ae418c97-4601-47a3-bf56-b1c68d4b72b7")), "Date", ColumnType.CT_DATE ), // 1
                new ColDef( new BrColId(new Guid("b79b4f6d-aec7-4c31-8018-bbdac5c78d96")), "Voucher Number", ColumnType.CT_STRING, 25), // 2 
                new ColDef( new BrColId(new Guid("64144a09-46b2-4c3c-8a62-f54d26425eb2")), "Type", ColumnType.CT_VOUTYPE ), // 3
                new ColDef( new BrColId(new Guid("ccd8035c-7f64-46a6-a549-92b6bd9dc724")), "Custom Vou Name", ColumnType.CT_CUSVTYPE ), // 4
                new ColDef( new BrColId(new Guid("8cd09d35-c99f-4f27-8468-477dae669b3c")), "Remark", ColumnType.CT_STRING, 250 ), // 5
                new ColDef( new BrColId(new Guid("ab68e740-e204-4584-ad70-97a4ff374cec")), "Reference", ColumnType.CT_STRING, 30 ), // 6
                new ColDef( new BrColId(new Guid("a1869490-c7a5-44ab-a6b4-0e328ecfce6f")), "Amount", ColumnType.CT_SAMT ), // 7
                new ColDef( new BrColId(new Guid("149bd2c4-8b3b-49c5-a7f6-a85977aa5572")), "Balance", ColumnType.CT_SAMT, columnFlags.NoTotals )  // 8
                // X .. Account name
        };
    }
}
