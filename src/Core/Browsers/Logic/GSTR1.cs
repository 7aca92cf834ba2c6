/*
 * Builds a report of outward GST entries with one row per entry line. It walks the vouchers read
 * from the browser's data reader and skips canceled and unposted ones, as well as those that
 * GSTRHelper.IsVoucherRelevant rejects for the "Gst Out" group. For each SP split of the vouchers
 * that remain, it writes one record in the order of the static column layout. A row holds the
 * voucher and split ids, the GSTIN custom field of the billing address, party, invoice number and
 * date, and item value, HSN/SAC and goods/service flag. It also holds the taxable amount and a
 * rate and amount for each of the three outward tax groups. DrillIn and GetPreview hand off to
 * vouListHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.Common;
using Microsoft.SqlServer.Server;

namespace Gartevex.Core.Browsers.Logic
{
    public class GSTR1
    {
        /// <summary>
        /// One static layout is shared by every call. The first three columns are internal guid
        /// columns: the voucher id carrying HasId, then the voucher and split custom-field sources.
        /// Generate fills cells in exactly this order with one Write or Skip per column, so any
        /// column added or moved here needs its call moved to match.
        /// </summary>
        static brColumnLayout cols=new brColumnLayout("mon",new List<ColDef>(){
            new ColDef(new BrColId(new Guid("654eb3c4-765c-44ce-bbda-9cb678dbdb32")),"VouId",ColumnType.CT_GUID,columnFlags.Internal|columnFlags.HasId),
            new ColDef(new BrColId(new Guid("b1077fb6-e413-48d1-be4f-3e6867e31e16")),"vid",ColumnType.CT_GUID,columnFlags.Internal,
                new ColCFSrcDef(){ name="Voucher", type=CFSrcType.vouchers, vouType=-1 }
                ),
            new ColDef(new BrColId(new Guid("f487576d-9a50-49a1-b9ee-ee2d905289fc")),"splitId",ColumnType.CT_GUID,columnFlags.Internal,
                new ColCFSrcDef(){ name="Voucher Entries", type=CFSrcType.splits, vouType=-1 }
                ),
            new ColDef(new BrColId(new Guid("e494fffc-6ac9-48e6-a618-5f6a9f5a99d7")),"GSTN",ColumnType.CT_STRING,60),
            new ColDef(new BrColId(new Guid("b7594bdf-310a-4e22-9874-0a8da17239df")),"Party",ColumnType.CT_STRING,60),
            new ColDef(new BrColId(new Guid("a0d6ecc6-cd26-477a-a614-2e9717100806")),"State",ColumnType.CT_STRING,30),
            new ColDef(new BrColId(new Guid("d5c433b5-1a2d-4406-b8a2-41770f88ecb4")),"Invoice No",ColumnType.CT_STRING,25),
            new ColDef(new BrColId(new Guid("810fec27-f034-475e-b48f-cf344e0ebea7")),"Date",ColumnType.CT_DATE),
            new ColDef(new BrColId(new Guid("e848f97f-948d-4cc4-8d06-4ee7a863ebb4")),"Value",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("cfcbf3e1-b79c-462b-92d8-c3cac3570874")),"HSN/SAC",ColumnType.CT_STRING,60),
            new ColDef(new BrColId(new Guid("2146001d-6816-41ac-9f94-b28b40599c49")),"Item Type",ColumnType.CT_STRING,10),
            new ColDef(new BrColId(new Guid("30646f30-f904-4167-bdda-ba1e49d00691")),"Taxable Value",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("399aeb65-da5b-4930-a992-e033dc147b07")),"IGST Rate",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("820c79e9-a404-46b9-8de1-6c8e313811af")),"IGST AMT",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("40dc5df6-d81e-41a1-880d-089b982c0147")),"CGST Rate",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("13b34c59-82e9-40d0-8de7-bc27dd867f0b")),"CGST AMT",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("3e60f1a5-54e6-42f4-a026-1727ae421069")),"SGST Rate",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("502e02e1-c88e-41c8-9898-f62ae15b46aa")),"SGST AMT",ColumnType.CT_UAMT),

        });
        
        public static void Generate(LoadedBrowser data)
        {
                // One VoucherInfo is reused for every voucher. Its header is reassigned and
                // ReadASplits is called again on each pass of the loop.
                VoucherInfo info = new VoucherInfo();

                // Custom-field ids are looked up by name once per run, before the loop. GSTIN is
                // read through the billing address and HSN/SAC through the split's item.
                Guid gstinCFid = OLManager.CusFldDefs.GetId("GSTIN");
                Guid hsnSacCFid = OLManager.CusFldDefs.GetId("HSN / SAC");

                // gstOut decides whether a voucher is taken at all. The three tax-type groups come
                // from GON.Group, and each is queried per split for a rate and an amount.
                Guid gstOut = OLManager.Groups.GetId("Gst Out");
                Guid igstOut = OLManager.Groups.GetId(GON.Group(GSTTaxType.Integrated));
                Guid cgstOut = OLManager.Groups.GetId(GON.Group(GSTTaxType.Central));
                Guid sgstOut = OLManager.Groups.GetId(GON.Group(GSTTaxType.State));

                // The layout is handed to the browser before any record is written.
                data.Init(new LoadedBrInitParams() { colDef=cols });

                // The using block disposes the loop both when the reader runs out and when an
                // exception leaves the method.
                using (VoucherLoop loop = new VoucherLoop(data.prms.dr))
                {
                    // r and a are reused as out slots, holding the rate and amount of each tax
                    // group in turn.
                    decimal r, a;

                    while (loop.Read())
                    {
                        info.hdr = loop.info;
                        // Canceled and unposted vouchers are dropped before their splits are read.
                        if (info.hdr.IsCanceled || info.hdr.IsUnposted)
                            continue;
                        info.ReadASplits();

                        // The relevance check is given the voucher info after ReadASplits, so it
                        // runs with that voucher's splits loaded.
                        if (!GSTRHelper.IsVoucherRelevant(info, gstOut))
                            continue;
                        foreach (CashedASplitInfo asi in info.aSplit)
                        {
                            // Only SP entries become rows; every other entry type in the voucher
                            // is skipped.
                            if (asi.aSplit.entryType != EntryType.SP)
                                continue;

                            // Each SP split produces exactly one record holding one line.
                            data.BeginRec();
                            data.BeginLine();

                            // The voucher id fills two columns: the internal HasId column and the
                            // vid column tied to the voucher custom-field source.
                            data.Write(loop.info.id);//Voucher ID
                            data.Write(loop.info.id);//visible Voucher id
                            // The party comes from the first split of the voucher, not from the
                            // current line, so every row of one voucher repeats the same party
                            // here; the split id is the current line's.
                            data.Write(asi.aSplit.id); //Entry's Split id
                            GSTRHelper.WriteCustomFileColumn(data, gstinCFid, info.hdr.billAddr);//GSTIN
                            data.Write(OLManager.Accounts.GetName(info.aSplit[0].aSplit.acc)); // Party
                            // The State cell is left empty in this report.
                            data.Skip();//State
                            data.Write(info.hdr.vounum);//Invoice No
                            data.Write(info.hdr.date);//Date

                            // Without an item, the Value, HSN/SAC and Item Type cells are skipped,
                            // so Taxable Value still lands in its own column.
                            if (asi.aSplit.item == Guid.Empty)
                            {
                                data.Skip();
                                data.Skip();
                                data.Skip();
                            }
                            else
                            {
                                // Value is quantity times rate; for example, enteredQtyAses 3 at
                                // rate 150 gives 450. This is computed separately from the split's
                                // Amount, which is written as Taxable Value.
                                data.Write(asi.aSplit.enteredQtyAses*asi.aSplit.rate);
                                GSTRHelper.WriteCustomFileColumn(data, hsnSacCFid, asi.aSplit.item);
                                // Item Type is "S" when the item is a service and "G" otherwise.
                                if (OLManager.Items.IsService(asi.aSplit.item))
                                    data.Write("S");
                                else
                                    data.Write("G");
                            }


                            data.Write(asi.aSplit.Amount); //Taxable Value

                            // Each call looks up this split's rate and amount for one tax group,
                            // and the pair is written rate first, then amount.
                            GSTRHelper.GetTaxAndRate(info, asi, igstOut, out r, out a);
                            data.Write(r);//IGST Rate
                            data.Write(a);//IGST A

                            GSTRHelper.GetTaxAndRate(info, asi, cgstOut, out r, out a);
                            data.Write(r);//CGST Rate
                            data.Write(a);//CGST A

                            // SGST rate and amount, written last to match the two final columns.
                            GSTRHelper.GetTaxAndRate(info, asi,sgstOut, out r, out a);
                            data.Write(r);
                            data.Write(a);//sgst


                            // The line and the record are closed in reverse order of how they were
                            // opened.
                            data.EndLine();
                            data.EndRec();
                        }
                    }
                }
        }

        /// <summary>
        /// Drill-in is delegated to the shared voucher-list handling.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }

        /// <summary>
        /// Preview is delegated to the shared voucher-list handling as well.
        /// </summary>
        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return vouListHelper.GetPreview(data);
        }

    }
}
