/*
 * Builds an outward GST report at invoice level for sales vouchers only. It merges each invoice's
 * SP splits into one row per pair of total tax rate and goods/service type. A voucher is skipped
 * when it is canceled, unposted or not a sales voucher, when IsVoucherRelevant rejects it for the
 * "GST" group, or when its billing address is missing or has no GSTIN. For each remaining invoice,
 * a fresh list of GSTR1OutInvoiceRecord buckets is filled, and then one record per bucket is
 * written. Each such record has taxable value and tax amounts negated, the state with its code,
 * reverse charge "N" and invoice type "Regular". DrillIn and GetPreview delegate to vouListHelper.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.Common;
using Microsoft.SqlServer.Server;

namespace Gartevex.Core.Browsers.Logic
{
    public class GSTR1OutInv
    {
        /// <summary>
        /// Accumulator for one bucket within a single invoice. Rate is the sum of the IGST, CGST
        /// and SGST rates of the split that created the bucket, and TaxableValue and the tax
        /// amounts grow as matching splits are folded in.
        /// </summary>
        class GSTR1OutInvoiceRecord
        {
            public string ItemType;
            public decimal TaxableValue;
            public string State;
            public decimal Rate;
            public decimal IGST;
            public decimal SGST;
            public decimal CGST;
        }
        /// <summary>
        /// Unlike the per-line layouts, there is no split id column, since one row here can combine
        /// several splits.
        /// </summary>
        static brColumnLayout cols=new brColumnLayout("mon",new List<ColDef>(){
            new ColDef(new BrColId(new Guid("2c352244-5af4-4a72-a329-d0c95bcda8ff")),"VouId",ColumnType.CT_GUID,columnFlags.Internal|columnFlags.HasId),
            new ColDef(new BrColId(new Guid("de45bb3f-9dee-4e48-b620-5af97ea2dabb")),"vid",ColumnType.CT_GUID,columnFlags.Internal,
                new ColCFSrcDef(){ name="Voucher", type=CFSrcType.vouchers, vouType=-1 }
                ),
            new ColDef(new BrColId(new Guid("622db341-f574-4e90-8b59-2739e4d29e22")),"GSTIN",ColumnType.CT_STRING,60),
            new ColDef(new BrColId(new Guid("128e63f3-1a1b-4d03-a436-47f8f77d4ce8")),"Party",ColumnType.CT_STRING,60),
            new ColDef(new BrColId(new Guid("fb2cdd52-92bf-4eeb-9e50-29e9c7df8103")),"Invoice No",ColumnType.CT_STRING,25),
            new ColDef(new BrColId(new Guid("0cfbc85d-3a79-47fc-ae76-c0859f49a9c6")),"Date",ColumnType.CT_DATE),
            new ColDef(new BrColId(new Guid("9fa33a60-49c3-44fe-b75d-94701deea462")),"Value",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("6aacaa9d-a741-4997-86f6-b37b4fff4f70")),"Rate",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("860fabcc-8b4b-4c4c-a357-7c7d49215865")),"Item Type",ColumnType.CT_STRING,10),
            new ColDef(new BrColId(new Guid("fbce64e5-f011-4439-87db-fcedd13e10c2")),"Taxable Value",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("9e7b6d74-e174-43bf-8e17-f3da00729d5b")),"State",ColumnType.CT_STRING,30),
            new ColDef(new BrColId(new Guid("26fc9755-4f9f-44b6-ac7f-b81dad2e16d9")),"Reverse Charge",ColumnType.CT_STRING,30),
            new ColDef(new BrColId(new Guid("bfea63d5-6ee6-4f50-81f4-1a75f1278749")),"Invoice Type",ColumnType.CT_STRING,30),
            new ColDef(new BrColId(new Guid("4805c14d-fa40-44b5-b9d3-e01899668169")),"GSTIN ECommerce",ColumnType.CT_STRING,60),
            new ColDef(new BrColId(new Guid("7aa8b466-41c4-477f-9b78-b3f56a6c913f")),"IGST AMT",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("006e8b7b-ea79-486a-b70b-a37578b2e4e7")),"CGST AMT",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("7bccdf6f-d995-45d2-9113-2718de7dc860")),"SGST AMT",ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("e3f8e8ee-7ba6-45e4-b33b-1743f9cdf128")),"Cess",ColumnType.CT_UAMT),
        });
        
        public static void Generate(LoadedBrowser data)
        {
                VoucherInfo info = new VoucherInfo();

                
                Guid gstinCFid = OLManager.CusFldDefs.GetId("GSTIN");
                Guid hsnSacCFid = OLManager.CusFldDefs.GetId("HSN / SAC");

                Guid gstNumGid = OLManager.Groups.GetId("Gst Out");
                // Relevance is tested against the group named "GST", while the tax amounts come
                // from the three GON tax-type groups.
                Guid gstOut = OLManager.Groups.GetId("GST");
                Guid igst = OLManager.Groups.GetId(GON.Group(GSTTaxType.Integrated));
                Guid cgst = OLManager.Groups.GetId(GON.Group(GSTTaxType.Central));
                Guid sgst = OLManager.Groups.GetId(GON.Group(GSTTaxType.State));

                data.Init(new LoadedBrInitParams() { colDef=cols });

                using (VoucherLoop loop = new VoucherLoop(data.prms.dr))
                {
                    decimal r;
                    bool flag;
                    AddressInfo addr;
                    List<GSTR1OutInvoiceRecord> list;
                    GSTR1OutInvoiceRecord rec;
                    
                    while (loop.Read())
                    {
                        info.hdr = loop.info;
                        if (info.hdr.IsCanceled || info.hdr.IsUnposted)
                            continue;
                        // Only sales vouchers go on to the split read.
                        if (info.hdr.type!=const_voutype.sales)
                            continue;
                        info.ReadASplits();

                        if (!GSTRHelper.IsVoucherRelevant(info, gstOut))
                            continue;
                        // The address is fetched once per voucher. A missing address or an empty
                        // GSTIN drops the whole invoice, and the same addr supplies the GSTIN and
                        // state on every row written below.
                        addr =  OLManager.Addresss.Get(info.hdr.billAddr);
                        if (addr == null || string.IsNullOrEmpty(addr.gstnNum))
                            continue;
                        //load all splits, if rate group matches add up the amounts otherwise add a new record
                        list = new List<GSTR1OutInvoiceRecord>();
                        // The list is created anew for each voucher, so buckets never mix across
                        // invoices.
                        foreach (CashedASplitInfo asi in info.aSplit)
                        {
                            if (asi.aSplit.entryType != EntryType.SP)
                                continue;
                            // A new record starts at zero, so Rate ends as the sum of the three
                            // group rates. For example, IGST 18 with CGST and SGST at 0 gives 18,
                            // and CGST 9 plus SGST 9 also gives 18; both therefore land in the
                            // same bucket when the item type matches.
                            rec = new GSTR1OutInvoiceRecord();
                            // The amount out-parameters write straight into the record's IGST,
                            // CGST and SGST fields.
                            GSTRHelper.GetTaxAndRate(info, asi, igst, out r, out rec.IGST);
                            rec.Rate += r;
                            GSTRHelper.GetTaxAndRate(info, asi, cgst, out r, out rec.CGST);
                            rec.Rate += r;
                            GSTRHelper.GetTaxAndRate(info, asi, sgst, out r, out rec.SGST);
                            rec.Rate += r;

                            // The bucket key is Rate together with this "S" or "G" flag from
                            // IsService.
                            rec.ItemType = OLManager.Items.IsService(asi.aSplit.item) ? "S" : "G";
                            flag = false;
                            // List entries are unique by Rate and ItemType, because a record is
                            // added only when none matched. At most one entry therefore absorbs
                            // the split.
                            foreach (var l in list)
                            {
                                if (l.Rate == rec.Rate && l.ItemType==rec.ItemType)
                                {
                                    l.IGST += rec.IGST;
                                    l.CGST += rec.CGST;
                                    l.SGST += rec.SGST;
                                    // On a match, the split's quantity times rate is added to the
                                    // bucket; for example, 2 at 500 adds 1000. rec is then
                                    // dropped.
                                    l.TaxableValue += asi.aSplit.enteredQtyAses*asi.aSplit.rate;
                                    flag = true;
                                }
                            }
                            
                            // When no bucket matched, rec becomes a new bucket. Its taxable value
                            // is set here because the merge branch did not set it.
                            if (!flag)
                            {
                                rec.TaxableValue = asi.aSplit.enteredQtyAses*asi.aSplit.rate;
                                list.Add(rec);
                            }
                        }

                        // Each bucket becomes one row, so the invoice-wide cells (GSTIN, party,
                        // number, date, Value) repeat on every row of the voucher.
                        foreach (var l in list)
                        {
                            data.BeginRec();
                            data.BeginLine();

                            data.Write(loop.info.id);//Voucher ID
                            data.Write(loop.info.id);//visible Voucher id
                            data.Write(addr.gstnNum);//GSTIN
                            data.Write(OLManager.Accounts.GetName(info.aSplit[0].aSplit.acc)); // Party
                            data.Write(info.hdr.vounum);//Invoice No
                            data.Write(info.hdr.date);//Date
                            // Value is the Amount of the voucher's first split, the same on each
                            // of its rows, whereas Rate, Item Type and Taxable Value belong to the
                            // bucket.
                            data.Write(info.aSplit[0].aSplit.Amount);//Value
                            data.Write(l.Rate);
                            data.Write(l.ItemType);
                            // A bucket with taxable value 1000 is written as -1000.
                            data.Write(0-l.TaxableValue);
                            //the reason we are doing this is to reverse the sales voucher
                            data.Write(GSTRHelper.GetStateWithCode(addr.state));
                            // Reverse Charge, Invoice Type and the e-commerce GSTIN get the same
                            // fixed values on every row.
                            data.Write("N");
                            data.Write("Regular");
                            data.Write("");
                            // The tax amounts get the same sign flip as the taxable value; for
                            // example, an IGST of 180 is written as -180.
                            data.Write(0 - l.IGST);
                            data.Write(0- l.CGST);
                            data.Write(0 - l.SGST);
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
