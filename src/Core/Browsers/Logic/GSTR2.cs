/*
 * Builds a report of inward GST entries with one row per entry line. Relevance is tested against
 * the "Gst In" group, and tax rates and amounts come from the groups named "IGST In", "CGST In"
 * and "SGST In". It walks the vouchers read from the browser's reader and drops canceled and
 * unposted ones and those that are not relevant to the input group. For each SP split of the
 * vouchers that remain, it writes one record in the order of the static column layout. DrillIn and
 * GetPreview delegate to vouListHelper.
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
    public class GSTR2
    {
        /// <summary>
        /// The column order here is the order in which Generate fills cells, one Write or Skip per
        /// column. The three internal guid columns come first, and the visible ones follow.
        /// </summary>
        static brColumnLayout cols=new brColumnLayout("mon",new List<ColDef>(){
            new ColDef(new BrColId(new Guid("84e1e750-18c0-40c3-8741-73049435fd78")),"VouId",ColumnType.CT_GUID,columnFlags.Internal|columnFlags.HasId),
            new ColDef(new BrColId(new Guid("4bef855d-2f29-4198-b98a-68334ea38a6d")),"vid",ColumnType.CT_GUID,columnFlags.Internal,
                new ColCFSrcDef(){ name="Voucher", type=CFSrcType.vouchers, vouType=-1 }
                ),
            new ColDef(new BrColId(new Guid("f151a56e-de50-4910-8cd5-539240388f45")),"splitId",ColumnType.CT_GUID,columnFlags.Internal,
                new ColCFSrcDef(){ name="Voucher Entries", type=CFSrcType.splits, vouType=-1 }
                ),
            new ColDef(new BrColId(new Guid("bae3a001-6443-4359-a0d1-472465b1ba8c")),"GSTN",ColumnType.CT_STRING,60),
            new ColDef(new BrColId(new Guid("d2f47710-4c65-456f-80aa-1edd1fec6258")),"Party",ColumnType.CT_STRING,60),
            new ColDef(new BrColId(new Guid("39985e6a-5118-447d-b335-71d6f094ed3a")),"State",ColumnType.CT_STRING,30),
            new ColDef(new BrColId(new Guid("b70ac6a8-7719-4282-a365-5d339249c19d")),"Invoice No",ColumnType.CT_STRING,25),
            new ColDef(new BrColId(new Guid("508bad57-a60f-4ae4-b90f-b2d9010351b8")),"Date",ColumnType.CT_DATE),
            new ColDef(new BrColId(new Guid("868a836d-f78d-48fa-94ea-e4757fdd6063")),"Value",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("1b72344d-89bc-419c-a6d5-0b4d28888bae")),"HSN/SAC",ColumnType.CT_STRING,60),
            new ColDef(new BrColId(new Guid("cadf0a5d-a579-46a9-b50b-83eaf0e142fc")),"Item Type",ColumnType.CT_STRING,10),
            new ColDef(new BrColId(new Guid("ae7f3b32-2bb5-4a1a-9edf-0dcd3f13db77")),"Taxable Value",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("9146899e-b40d-4a7d-a465-4a4ff756b5c9")),"IGST Rate",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("c5628af5-880b-4459-91b3-7796bee18b71")),"IGST AMT",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("7c4b7239-8845-4541-8a6a-9b2ae785705b")),"CGST Rate",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("2aaffe5d-e6c4-4e0e-b7bd-fa8a9ef806f7")),"CGST AMT",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("aa02b06d-d60b-4d40-b730-b1668c6e0751")),"SGST Rate",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("b77271be-6710-42d5-b866-0766907e99ce")),"SGST AMT",ColumnType.CT_UAMT),

        });
        
        public static void Generate(LoadedBrowser data)
        {
                // A single VoucherInfo is reused across the loop, with a new header and a fresh
                // ReadASplits call for each voucher.
                VoucherInfo info = new VoucherInfo();

                Guid gstinCFid = OLManager.CusFldDefs.GetId("GSTIN");
                Guid hsnSacCFid = OLManager.CusFldDefs.GetId("HSN / SAC");

                // Input groups are looked up by fixed name once, before any voucher is read. gstIn
                // is only used to decide whether a voucher counts.
                Guid gstIn = OLManager.Groups.GetId("Gst In");
                Guid igstIn = OLManager.Groups.GetId("IGST In");
                Guid cgstIn = OLManager.Groups.GetId("CGST In");
                Guid sgstIn = OLManager.Groups.GetId("SGST In");

                // The browser is given the layout before the first record.
                data.Init(new LoadedBrInitParams() { colDef = cols });

                using (VoucherLoop loop = new VoucherLoop(data.prms.dr))
                {
                    decimal r, a;

                    while (loop.Read())
                    {
                        info.hdr = loop.info;
                        // Canceled and unposted vouchers are skipped before their splits are
                        // loaded.
                        if (info.hdr.IsCanceled || info.hdr.IsUnposted)
                            continue;
                        info.ReadASplits();

                        // The relevance test is given the voucher info after ReadASplits, so it
                        // runs with the splits loaded.
                        if (!GSTRHelper.IsVoucherRelevant(info, gstIn))
                            continue;
                        foreach (CashedASplitInfo asi in info.aSplit)
                        {
                            // Rows come only from SP entries.
                            if (asi.aSplit.entryType != EntryType.SP)
                                continue;

                            // Each SP split produces exactly one record with a single line.
                            data.BeginRec();
                            data.BeginLine();

                            // The voucher id is written twice, once into the internal HasId column
                            // and once into the vid column.
                            data.Write(loop.info.id);//Voucher ID
                            data.Write(loop.info.id);//visible Voucher id
                            // The party is taken from the first split, so it is the same on every
                            // row of a voucher.
                            data.Write(asi.aSplit.id); //Entry's Split id
                            // The GSTIN comes from the custom field attached to the voucher's
                            // billing address.
                            GSTRHelper.WriteCustomFileColumn(data, gstinCFid, info.hdr.billAddr);//GSTIN
                            data.Write(OLManager.Accounts.GetName(info.aSplit[0].aSplit.acc)); // Party
                            // State is not filled in this report.
                            data.Skip();//State
                            data.Write(info.hdr.vounum);//Invoice No
                            data.Write(info.hdr.date);//Date

                            // A split without an item skips the Value, HSN/SAC and Item Type
                            // cells, which keeps Taxable Value and the tax columns aligned.
                            if (asi.aSplit.item == Guid.Empty)
                            {
                                data.Skip();
                                data.Skip();
                                data.Skip();
                            }
                            else
                            {
                                // Value is quantity times rate; for example, 4 at 25 gives 100. It
                                // is computed apart from the Amount used for Taxable Value.
                                data.Write(asi.aSplit.enteredQtyAses*asi.aSplit.rate);
                                GSTRHelper.WriteCustomFileColumn(data, hsnSacCFid, asi.aSplit.item);
                                // Item Type is "S" for a service item and "G" otherwise.
                                if (OLManager.Items.IsService(asi.aSplit.item))
                                    data.Write("S");
                                else
                                    data.Write("G");
                            }


                            // The split's Amount is written as the taxable value whether or not
                            // the split has an item.
                            data.Write(asi.aSplit.Amount); //Taxable Value

                            // Each tax group yields a rate and an amount for this split, written
                            // as a pair.
                            GSTRHelper.GetTaxAndRate(info, asi, igstIn, out r, out a);
                            data.Write(r);//IGST Rate
                            data.Write(a);//IGST A

                            GSTRHelper.GetTaxAndRate(info, asi, cgstIn, out r, out a);
                            data.Write(r);//CGST Rate
                            data.Write(a);//CGST A

                            GSTRHelper.GetTaxAndRate(info, asi,sgstIn, out r, out a);
                            data.Write(r);
                            data.Write(a);


                            // The line is closed before its record.
                            data.EndLine();
                            data.EndRec();
                        }
                    }
                }
        }

        /// <summary>
        /// Drill-in is handled by the shared voucher-list helper.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }

        /// <summary>
        /// Preview is handled by the shared voucher-list helper.
        /// </summary>
        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return vouListHelper.GetPreview(data);
        }

    }
}
