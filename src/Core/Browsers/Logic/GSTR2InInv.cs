/*
 * Builds a browser listing with one row per SP entry of every posted, non-cancelled voucher that
 * GSTRHelper.IsVoucherRelevant accepts for the "Gst In" group, whatever its voucher type. Generate
 * walks data.prms.dr with a VoucherLoop, loads each voucher's splits and writes, per entry, the
 * ids, bill-address GSTIN, party, voucher number and date, item value, HSN/SAC and goods or
 * service flag, and then the IGST, CGST and SGST rate and amount pairs. Writes must keep the order
 * of cols. DrillIn and GetPreview defer to vouListHelper.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    public class GSTR2InInv
    {

        /// <summary>
        /// Eighteen columns filled strictly in list order; the first three hold the voucher id
        /// twice and then the entry id, and vid and splitId are exposed as Voucher and Voucher
        /// Entries custom-field sources.
        /// </summary>
        private static brColumnLayout cols = new brColumnLayout("mon", new List<ColDef>() {
								new ColDef(new BrColId(new Guid("84e1e750-18c0-40c3-8741-73049435fd78")), "VouId", ColumnType.CT_GUID,  columnFlags.Internal | columnFlags.HasId),
								new ColDef(new BrColId(new Guid("4bef855d-2f29-4198-b98a-68334ea38a6d")), "vid", ColumnType.CT_GUID,  columnFlags.Internal, new ColCFSrcDef() {name="Voucher",type=CFSrcType.vouchers, vouType = -1}),
								new ColDef(new BrColId(new Guid("f151a56e-de50-4910-8cd5-539240388f45")), "splitId", ColumnType.CT_GUID,  columnFlags.Internal, new ColCFSrcDef() {name="Voucher Entries",type=CFSrcType.splits, vouType = -1}),                                
                                new ColDef(new BrColId(new Guid("bae3a001-6443-4359-a0d1-472465b1ba8c")), "GSTN", ColumnType.CT_STRING,  60),
                                new ColDef(new BrColId(new Guid("d2f47710-4c65-456f-80aa-1edd1fec6258")), "Party", ColumnType.CT_STRING,  60),
                                new ColDef(new BrColId(new Guid("39985e6a-5118-447d-b335-71d6f094ed3a")), "State", ColumnType.CT_STRING,  30),
								new ColDef(new BrColId(new Guid("b70ac6a8-7719-4282-a365-5d339249c19d")), "Invoice No", ColumnType.CT_STRING,  25),
								new ColDef(new BrColId(new Guid("508bad57-a60f-4ae4-b90f-b2d9010351b8")), "Date", ColumnType.CT_DATE),
								new ColDef(new BrColId(new Guid("868a836d-f78d-48fa-94ea-e4757fdd6063")), "Value", ColumnType.CT_UAMT),
								new ColDef(new BrColId(new Guid("1b72344d-89bc-419c-a6d5-0b4d28888bae")), "HSN/SAC", ColumnType.CT_STRING,  60),																
								new ColDef(new BrColId(new Guid("cadf0a5d-a579-46a9-b50b-83eaf0e142fc")), "Item Type", ColumnType.CT_STRING,  10),								
                                new ColDef(new BrColId(new Guid("ae7f3b32-2bb5-4a1a-9edf-0dcd3f13db77")), "Taxable Value", ColumnType.CT_UAMT),                                
                                new ColDef(new BrColId(new Guid("9146899e-b40d-4a7d-a465-4a4ff756b5c9")), "IGST Rate", ColumnType.CT_UAMT),                                
                                new ColDef(new BrColId(new Guid("c5628af5-880b-4459-91b3-7796bee18b71")), "IGST AMT", ColumnType.CT_UAMT),
                                new ColDef(new BrColId(new Guid("7c4b7239-8845-4541-8a6a-9b2ae785705b")), "CGST Rate", ColumnType.CT_UAMT),
								new ColDef(new BrColId(new Guid("2aaffe5d-e6c4-4e0e-b7bd-fa8a9ef806f7")), "CGST AMT", ColumnType.CT_UAMT),
								new ColDef(new BrColId(new Guid("aa02b06d-d60b-4d40-b730-b1668c6e0751")), "SGST Rate", ColumnType.CT_UAMT),
								new ColDef(new BrColId(new Guid("b77271be-6710-42d5-b866-0766907e99ce")), "SGST AMT", ColumnType.CT_UAMT),
								});

		/// <summary>
		/// Writes one record per SP entry of each relevant voucher; vInfo is reused across
		/// vouchers, so its header is reset and its splits are re-read every pass.
		/// </summary>
		public static void Generate(LoadedBrowser data)
        {
            VoucherInfo vInfo = new VoucherInfo();

            Guid cfGSTNNo = OLManager.CusFldDefs.GetId("GSTIN");
            Guid cfItemHSN = OLManager.CusFldDefs.GetId("HSN / SAC");
            // Gst In is used for the relevance test, and the other three group ids choose the tax
            // lines GetTaxAndRate reads.
            Guid gstGrId = OLManager.Groups.GetId("Gst In");
			Guid iGstGrId = OLManager.Groups.GetId("IGST In");
			Guid cGstGrId = OLManager.Groups.GetId("CGST In");
			Guid sGstGrId = OLManager.Groups.GetId("SGST In");

			data.Init(new LoadedBrInitParams() { colDef = cols });

            using (VoucherLoop loop = new VoucherLoop(data.prms.dr))
            {
                while (loop.Read())
                {
                    vInfo.hdr = loop.info;
                    if (vInfo.hdr.IsCanceled || vInfo.hdr.IsUnposted)
                        continue;

                    // The relevance check and the entry loop both use the splits loaded here, so
                    // this read must come first.
                    vInfo.ReadASplits();
                    if (GSTRHelper.IsVoucherRelevant(vInfo,gstGrId) == false)
                        continue;
                   
					foreach (var aSplit in vInfo.aSplit)
					{
						// Only SP entries become rows.
						if (aSplit.aSplit.entryType != EntryType.SP)
							continue;
						
						data.BeginRec();
						data.BeginLine();
						data.Write(loop.info.id);
						data.Write(loop.info.id);				//Hidden
						// The hidden split column gets the id of the line being written.
						data.Write(aSplit.aSplit.id);	//Hidden
                        
                        // The GSTN column is filled from the GSTIN custom field of the bill
                        // address.
                        GSTRHelper.WriteCustomFileColumn(data, cfGSTNNo, vInfo.hdr.billAddr);
                        // Party comes from the first split's account and is the same on every row
                        // of the voucher.
                        data.Write(OLManager.Accounts.GetName(vInfo.aSplit[0].aSplit.acc));
                        // Nothing is written to State; Skip only moves on to Invoice No.
                        data.Skip();
                        data.Write(vInfo.hdr.vounum);
                        data.Write(vInfo.hdr.date);
                        // An entry with no item skips Value, HSN/SAC and Item Type all at once, so
                        // the tax columns stay in place.
                        if (aSplit.aSplit.item == Guid.Empty)
                        {
                            data.Skip();
                            data.Skip();
                            data.Skip();
                        }
                        else
                        {
                            // Value is quantity times unit rate (e.g. 4 × 25 = 100); the entry's
                            // Amount goes to Taxable Value below.
                            data.Write(aSplit.aSplit.enteredQtyAses * aSplit.aSplit.rate);
                            GSTRHelper.WriteCustomFileColumn(data, cfItemHSN, aSplit.aSplit.item);
							// S marks a service item and G any other item.
							if (OLManager.Items.IsService(aSplit.aSplit.item))
								data.Write("S");
							else
								data.Write("G");
						}
						data.Write(aSplit.aSplit.Amount);
                        decimal rate, amt;

                        // rate and amt are overwritten by each call, so each pair is written
                        // before the next tax group is read.
                        GSTRHelper.GetTaxAndRate(vInfo, aSplit, iGstGrId, out rate, out amt);
						data.Write(rate);
						data.Write(amt);

						GSTRHelper.GetTaxAndRate(vInfo, aSplit, cGstGrId, out rate, out amt);
						data.Write(rate);
						data.Write(amt);

						GSTRHelper.GetTaxAndRate(vInfo, aSplit, sGstGrId, out rate, out amt);
						data.Write(rate);
						data.Write(amt);

						data.EndLine();
						data.EndRec();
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
