/*
 * Builds a browser report of sales-return credit notes whose source invoice was billed to an
 * address without a GSTIN and which GSTRHelper.IsB2CL accepts. Generate walks the vouchers from
 * data.prms.dr and keeps posted, non-cancelled sale returns that are relevant to the GST group.
 * For each one it follows GetSourceForReturn to the original voucher and reads that voucher's bill
 * address and state. The return's SP entries are grouped by the sum of their IGST, CGST and SGST
 * rates, and each group is written as one record whose Write calls follow the order of the cols
 * layout. DrillIn and GetPreview pass the browser to vouListHelper.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.Common;
namespace Gartevex.Core.Browsers.Logic
{
    public class GSTR1CDNotesURDLarge
    {
        /// <summary>
        /// Column layout given to data.Init before any row is written; each row's Write and Skip
        /// calls fill these columns strictly in list order, so adding or moving a ColDef means
        /// changing the writes in Generate to match. The first two columns both receive the return
        /// voucher's id, and vid is also exposed as a Voucher custom-field source.
        /// </summary>
        private static brColumnLayout cols = new brColumnLayout("mon", new List<ColDef>() { new ColDef(new BrColId(new Guid("82325e15-7633-4f5b-a3de-ef110b634757")), "VouId", ColumnType.CT_GUID,  columnFlags.Internal | columnFlags.HasId),
								new ColDef(new BrColId(new Guid("4a63ec8f-4a93-4a37-b5e1-3259c6835abf")), "vid", ColumnType.CT_GUID,  columnFlags.Internal, new ColCFSrcDef() {name="Voucher",type=CFSrcType.vouchers, vouType = -1}),
                                new ColDef(new BrColId(new Guid("a24f687c-fc18-41c5-9e70-77a3ff777f72")), "UR Type", ColumnType.CT_STRING,  25),
                                new ColDef(new BrColId(new Guid("b8fd7a39-64e5-4241-b0d9-aefb1402c98f")), "Party", ColumnType.CT_STRING,  60),
                                new ColDef(new BrColId(new Guid("a24f687c-fc18-41c5-9e70-77a3ff777f72")), "Invoice No", ColumnType.CT_STRING,  25),
								new ColDef(new BrColId(new Guid("27ce6ba9-6af5-4707-af4a-9a309c432cc4")), "Invoice Date", ColumnType.CT_DATE),
								new ColDef(new BrColId(new Guid("a55e56ba-dba7-434f-9a8f-6f8534965a0d")), "Type", ColumnType.CT_STRING,  60),
                                new ColDef(new BrColId(new Guid("9f32b8f5-1316-486c-bfd1-7541022d55ee")), "Vou. No", ColumnType.CT_STRING,  25),
								new ColDef(new BrColId(new Guid("d44d4b8e-039e-446a-be97-f3771e8aae32")), "Vou. Date", ColumnType.CT_DATE),
								new ColDef(new BrColId(new Guid("2996c077-5063-451f-80f4-961acc9260b0")), "Reason for Issuing Document", ColumnType.CT_STRING,  60),																
								new ColDef(new BrColId(new Guid("52527171-0a95-4c1e-b1f7-09be5c578760")), "State", ColumnType.CT_STRING,  30),                                
                                new ColDef(new BrColId(new Guid("8093f507-21c4-465d-86a2-0cfa09dbfb4e")), "Value", ColumnType.CT_UAMT),                                
                                new ColDef(new BrColId(new Guid("d31c070a-4be5-49e4-a6a8-5ae034d4d7a7")), "Rate", ColumnType.CT_UAMT),                                
                                new ColDef(new BrColId(new Guid("000cf7d8-fc43-42d0-8933-8c96888bf2c7")), "Taxable Value", ColumnType.CT_UAMT),
                                new ColDef(new BrColId(new Guid("8ce58e19-c3ea-4c6b-93bc-5ab6d2ec5449")), "IGST AMT", ColumnType.CT_UAMT),
                                new ColDef(new BrColId(new Guid("6038cd38-fbb7-4066-ba99-21bb508e5ede")), "CGST AMT", ColumnType.CT_UAMT),
                                new ColDef(new BrColId(new Guid("2a88ae39-1fc3-4596-9299-f3ef86b9c3d8")), "SGST AMT", ColumnType.CT_UAMT),
                                new ColDef(new BrColId(new Guid("2a88ae39-1fc3-4596-9299-f3ef86b9c3d8")), "Total Tax ", ColumnType.CT_UAMT),
                                new ColDef(new BrColId(new Guid("132e5c0c-b0b8-4cfa-bf17-c5b9a1aa0328")), "Cess", ColumnType.CT_UAMT),
                                new ColDef(new BrColId(new Guid("52527171-0a95-4c1e-b1f7-09be5c578760")), "Pre GST", ColumnType.CT_STRING,  30)
                                });


        /// <summary>
        /// Accumulator for one output row: all SP entries of a return with the same combined rate
        /// are summed into one instance, keyed by Rate.
        /// </summary>
        private class GSTR1OutInvoiceRecord
        {
            public String ItemType;
            public decimal TaxableValue;
            public String State;
            /// <summary>
            /// Rate holds the sum of the IGST, CGST and SGST rates found for an entry (e.g. 0 + 9 +
            /// 9 = 18), and the three tax fields hold the matching amounts.
            /// </summary>
            public decimal Rate,IGST, SGST,CGST;
        }

        /// <summary>
        /// Fills data with one record per rate group of each qualifying sales return; vInfo is
        /// reused for every voucher, so its header is replaced and its splits are re-read on each
        /// pass.
        /// </summary>
        public static void Generate(LoadedBrowser data)
        {
            VoucherInfo vInfo = new VoucherInfo();

            Guid cfGSTNNo = OLManager.CusFldDefs.GetId("GSTIN");
            Guid cfItemHSN = OLManager.CusFldDefs.GetId("HSN / SAC");
            var outGstGrId = OLManager.Groups.GetId("Gst Out");
            var gstGrId = OLManager.Groups.GetId("GST");
            // Tax group ids come from the group names GON builds for each GST tax type; they
            // select which tax lines GetTaxAndRate reads for an entry.
            var iGstGrId = OLManager.Groups.GetId(GON.Group(GSTTaxType.Integrated));
            var cGstGrId = OLManager.Groups.GetId(GON.Group(GSTTaxType.Central));
            var sGstGrId = OLManager.Groups.GetId(GON.Group(GSTTaxType.State));

            // Init must run before the loop so that the writes below map onto cols.
            data.Init(new LoadedBrInitParams() { colDef = cols });

            using (VoucherLoop loop = new VoucherLoop(data.prms.dr))
            {
                while (loop.Read())
                {
                    vInfo.hdr = loop.info;
                    if (vInfo.hdr.IsCanceled || vInfo.hdr.IsUnposted)
                        continue;

                    // Only sales returns are listed; every other voucher type is passed over
                    // before its splits are read.
                    if (vInfo.hdr.type != const_voutype.saleRet)
                        continue;

                    vInfo.ReadASplits();
                    // Splits are loaded first because the relevance check receives vInfo and is
                    // made against the GST group.
                    if (GSTRHelper.IsVoucherRelevant(vInfo, gstGrId) == false)
                        continue;

                    // The return is tied to its original invoice; a return with no source
                    // (Guid.Empty) produces no rows.
                    Guid refVouId = GSTRHelper.GetSourceForReturn(vInfo);
                    if (refVouId == Guid.Empty)
                        continue;
                    
                    // The source voucher gets its own VoucherInfo, so vInfo keeps the return's
                    // header and splits.
                    var refVouInfo = new VoucherInfo();
                    refVouInfo.hdr = OLManager.VouHeaders.Get(refVouId);
                    refVouInfo.ReadASplits();

                    // If no address is found for the source's bill address, refState stays empty
                    // and the return still goes to the IsB2CL test.
                    var refAddInfo = OLManager.Addresss.Get(refVouInfo.hdr.billAddr);
                    string refState = "";
                        if (refAddInfo != null) 
                    {
                        // A source invoice billed to an address with any GSTIN is left out, so
                        // only addresses without one get through.
                        if (String.IsNullOrEmpty(refAddInfo.gstnNum) == false)
                            continue;

                        refState = refAddInfo.state;
                    }

                    // The B2CL test is made on the source invoice and its state, not on the return
                    // itself.
                    if (GSTRHelper.IsB2CL(refVouInfo, refState))
                        {
                        List<GSTR1OutInvoiceRecord> gstrOutInvs = new List<GSTR1OutInvoiceRecord>();
                        foreach (var aSplit in vInfo.aSplit)
                        {
                            // Only SP entries feed the rate groups; other entry types add nothing.
                            if (aSplit.aSplit.entryType != EntryType.SP)
                                continue;

                            var GSTOutRecord = new GSTR1OutInvoiceRecord();
                            decimal rate;

                            // Each of the three calls writes its tax amount straight into the
                            // record and returns a rate that is added to Rate; an entry with IGST
                            // 0%, CGST 9% and SGST 9% ends with Rate 18.
                            GSTRHelper.GetTaxAndRate(vInfo, aSplit, iGstGrId, out rate, out GSTOutRecord.IGST);
                            GSTOutRecord.Rate += rate;

                            GSTRHelper.GetTaxAndRate(vInfo, aSplit, cGstGrId, out rate, out GSTOutRecord.CGST);
                            GSTOutRecord.Rate += rate;

                            GSTRHelper.GetTaxAndRate(vInfo, aSplit, sGstGrId, out rate, out GSTOutRecord.SGST);
                            GSTOutRecord.Rate += rate;

                            bool found = false;
                            // Groups match on exact decimal Rate. A record is added only when no
                            // group matches, so the rates in the list stay distinct and at most
                            // one group absorbs an entry.
                            foreach (var t in gstrOutInvs)
                            {
                                if (t.Rate == GSTOutRecord.Rate)
                                {
                                    t.IGST += GSTOutRecord.IGST;
                                    t.CGST += GSTOutRecord.CGST;
                                    t.SGST += GSTOutRecord.SGST;
                                    // Taxable value is quantity times unit rate, not the entry's
                                    // Amount: two entries at Rate 18, of 2 × 100 and 1 × 50, give
                                    // one row with 250.
                                    t.TaxableValue += aSplit.aSplit.enteredQtyAses * aSplit.aSplit.rate;
                                    found = true;
                                }
                            }
                            if (found == false)
                            {
                                GSTOutRecord.TaxableValue = aSplit.aSplit.enteredQtyAses * aSplit.aSplit.rate;
                                gstrOutInvs.Add(GSTOutRecord);
                            }
                        }

                        // Each rate group becomes its own record, so a return with both 5% and 18%
                        // entries shows as two rows that share the same voucher details.
                        foreach (var t in gstrOutInvs)
                        {
                            data.BeginRec();
                            if (true)
                            {
                                data.BeginLine();
                                // Writes run in cols order; the voucher id fills both the VouId
                                // column and the hidden vid column.
                                data.Write(loop.info.id);
                                data.Write(loop.info.id);				//Hidden
                                data.Write("B2CL");                     // UR Type
                                // Party name comes from the account of the return's first split,
                                // whichever entries made up this group.
                                data.Write(OLManager.Accounts.GetName(vInfo.aSplit[0].aSplit.acc));
                                // Invoice number and date are those of the source invoice; voucher
                                // number and date below are the return's own.
                                data.Write(refVouInfo.hdr.vounum);
                                data.Write(refVouInfo.hdr.date);
                                data.Write("C");
                                data.Write(vInfo.hdr.vounum);
                                data.Write(vInfo.hdr.date);
                                data.Write("Sales Return");		//Reason for Issuing Document   
								
                                // State comes from the source bill address; with no address it is
                                // built from the empty refState.
                                data.Write(GSTRHelper.GetStateWithCode(refState));
                                // Value is the first split's Amount with its sign reversed, and
                                // every rate row of the return repeats it.
                                data.Write((decimal)0 -vInfo.aSplit[0].aSplit.Amount);
                                data.Write(t.Rate);
                                data.Write(t.TaxableValue);
                                data.Write(t.IGST);
                                data.Write(t.CGST);
                                data.Write(t.SGST);
                                // Total Tax is the row's three tax amounts added together.
                                data.Write(t.IGST + t.CGST + t.SGST);                               
                                // Skip passes over the Cess column so that "N" falls into Pre GST,
                                // the last column.
                                data.Skip();
                                data.Write("N");                             
                                data.EndLine();
                            }
                            data.EndRec();
                        }
                        }
                    }
                }
            }
            

        /// <summary>
        /// Drill-in and preview are handed unchanged to vouListHelper, which the GSTR2 browsers use
        /// as well.
        /// </summary>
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
