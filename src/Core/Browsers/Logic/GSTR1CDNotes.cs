/*
 * Builds a browser listing of vouchers with type code 16 that point back to a source voucher,
 * described in each row as credit-type entries issued for "Sales Return". The bill-to address of
 * the source voucher, not of the note, supplies the GSTIN and state. A note is kept when that
 * GSTIN is present or when IsB2CS accepts the source voucher. The note's own item splits are
 * grouped by total GST rate alone. Each group is written as a row that also shows the source
 * voucher's number and date. Drill-in and preview go through vouListHelper.
 */
using System;
using System.Data.SqlServerCe;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;

using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.Common;
using CT = GARTEVEX.Core.Common.ColumnType;



namespace Gartevex.Core.Browsers.Logic {
    /// <summary>
    /// Only the column layout is shared state, and every method is static.
    /// </summary>
    public class GSTR1CDNotes {
        
        /// <summary>
        /// Generate writes its values in exactly this column order, so both must change together.
        /// The two GUID columns at the top are internal, and the first carries the row id.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("mon", new List<ColDef>() {
            new ColDef(new BrColId(new Guid("82325e15-7633-4f5b-a3de-ef110b634757")), 
                                "VouId", CT.CT_GUID, columnFlags.HasId | columnFlags.Internal),
            new ColDef(new BrColId(new Guid("4a63ec8f-4a93-4a37-b5e1-3259c6835abf")), 
                                "vid", CT.CT_GUID, columnFlags.Internal,
                        new ColCFSrcDef{name="Voucher", type = CFSrcType.vouchers, vouType = -1}
            ),
            new ColDef(new BrColId(new Guid("72fa63c2-99d4-4ce7-adf0-f78092eef2e1")), "GSTIN", CT.CT_STRING, 60),
            new ColDef(new BrColId(new Guid("b8fd7a39-64e5-4241-b0d9-aefb1402c98f")), "Party", CT.CT_STRING, 60),
            new ColDef(new BrColId(new Guid("a24f687c-fc18-41c5-9e70-77a3ff777f72")), "Invoice No", CT.CT_STRING, 25),
            new ColDef(new BrColId(new Guid("27ce6ba9-6af5-4707-af4a-9a309c432cc4")), "Invoice Date", CT.CT_DATE),
            new ColDef(new BrColId(new Guid("9f32b8f5-1316-486c-bfd1-7541022d55ee")), "Vou. No", CT.CT_STRING, 25),
            new ColDef(new BrColId(new Guid("d44d4b8e-039e-446a-be97-f3771e8aae32")), "Vou. Date", CT.CT_DATE),
            new ColDef(new BrColId(new Guid("a55e56ba-dba7-434f-9a8f-6f8534965a0d")), "Type", CT.CT_STRING, 60),
            new ColDef(new BrColId(new Guid("2996c077-5063-451f-80f4-961acc9260b0")), "Reason for Issuing Document", CT.CT_STRING, 60),
            new ColDef(new BrColId(new Guid("52527171-0a95-4c1e-b1f7-09be5c578760")), "State", CT.CT_STRING, 30),
            new ColDef(new BrColId(new Guid("8093f507-21c4-465d-86a2-0cfa09dbfb4e")), "Value", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("d31c070a-4be5-49e4-a6a8-5ae034d4d7a7")), "Rate", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("000cf7d8-fc43-42d0-8933-8c96888bf2c7")), "Taxable Value", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("8ce58e19-c3ea-4c6b-93bc-5ab6d2ec5449")), "IGST AMT", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("6038cd38-fbb7-4066-ba99-21bb508e5ede")), "CGST AMT", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("2a88ae39-1fc3-4596-9299-f3ef86b9c3d8")), "SGST AMT", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("2a88ae39-1fc3-4596-9299-f3ef86b9c3d8")), "Total Tax ", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("132e5c0c-b0b8-4cfa-bf17-c5b9a1aa0328")), "Cess", CT.CT_UAMT)
        });

        /// <summary>
        /// Totals for one rate within a single note. ItemType is never set here, because grouping
        /// ignores goods versus service.
        /// </summary>
        class GSTR1OutInvoiceRecord {
            public string ItemType;
            public decimal TaxableValue;
            public string State;
            public decimal Rate;
            public decimal IGST;
            public decimal SGST;
            public decimal CGST;
        }

        /// <summary>
        /// Loads the tax group ids once, initialises the browser and then scans the voucher reader
        /// a single time. For each kept note it loads a second voucher, the source, alongside it.
        /// </summary>
        public static void Generate(LoadedBrowser data) {
            VoucherInfo vou = new VoucherInfo();
            var gstinFId = OLManager.CusFldDefs.GetId("GSTIN");
            var hsnSacFId = OLManager.CusFldDefs.GetId("HSN / SAC");
            var gstOutputGrpId = OLManager.Groups.GetId("Gst Out");
            var gstGrpId = OLManager.Groups.GetId("GST");
            var gstIGrpId = OLManager.Groups.GetId(GON.Group(GSTTaxType.Integrated));
            var gstCGrpId = OLManager.Groups.GetId(GON.Group(GSTTaxType.Central));
            var gstSGrpId = OLManager.Groups.GetId(GON.Group(GSTTaxType.State));
            // The layout has to be in place before any row is begun.
            data.Init(new LoadedBrInitParams { colDef = cols });

            using (VoucherLoop ie = new VoucherLoop(data.prms.dr))
            {
                while (ie.Read())
                {
                    vou.hdr = ie.info;
                    // Only posted, uncancelled vouchers of type 16 go on to have their splits
                    // read.
                    if (vou.hdr.IsCanceled || vou.hdr.IsUnposted || vou.hdr.type != 16) continue;
                    // The reused VoucherInfo is given the new header before its splits are loaded.
                    vou.ReadASplits();
                    if (!GSTRHelper.IsVoucherRelevant(vou, gstGrpId)) continue;
                    // A note that GetSourceForReturn cannot link to a source, shown by Guid.Empty,
                    // is skipped.
                    var asource = GSTRHelper.GetSourceForReturn(vou);
                    if (asource == Guid.Empty) continue;
                    // A separate VoucherInfo holds the source, so the note in vou keeps its own
                    // header and splits.
                    var source = new VoucherInfo();
                    source.hdr = OLManager.VouHeaders.Get(asource);
                    source.ReadASplits();
                    // GSTIN and state come from the source voucher's bill-to address. With no
                    // address, both stay empty.
                    var sourceaddress = OLManager.Addresss.Get(source.hdr.billAddr);
                    string state = "";
                    string gstin = "";
                    if (sourceaddress != null) { gstin = sourceaddress.gstnNum; state = sourceaddress.state; }
                    bool isB2C = GSTRHelper.IsB2CS(source, state);
                    // A note is skipped only when there is no GSTIN and IsB2CS rejects the source
                    // voucher. Any GSTIN keeps it whatever IsB2CS says.
                    if (string.IsNullOrEmpty(gstin) && !isB2C) continue;

                    List<GSTR1OutInvoiceRecord> records = new List<GSTR1OutInvoiceRecord>();
                    foreach (var ase in vou.aSplit)
                    {
                        // Only the note's own entryType 1 splits are totalled; the source
                        // voucher's splits are loaded but not grouped here.
                        if (ase.aSplit.entryType != 1) continue;
                        GSTR1OutInvoiceRecord rec = new GSTR1OutInvoiceRecord();
                        decimal gstRate;
                        // The three reported rates are summed, so 6 + 6 gives a row rate of 12,
                        // and each tax amount goes straight into rec.
                        GSTRHelper.GetTaxAndRate(vou, ase, gstIGrpId, out gstRate, out rec.IGST);
                        rec.Rate += gstRate;
                        GSTRHelper.GetTaxAndRate(vou, ase, gstCGrpId, out gstRate, out rec.CGST);
                        rec.Rate += gstRate;
                        GSTRHelper.GetTaxAndRate(vou, ase, gstSGrpId, out gstRate, out rec.SGST);
                        rec.Rate += gstRate;
                        bool found = false;
                        foreach (var r in records)
                        {
                            // Rate alone is the key here, so goods and services at the same rate
                            // share one row. Because a record is added only when nothing matched,
                            // no two records ever share a rate.
                            if (r.Rate == rec.Rate)
                            {
                                r.IGST += rec.IGST; r.CGST += rec.CGST; r.SGST += rec.SGST;
                                r.TaxableValue += (ase.aSplit.enteredQtyAses * ase.aSplit.rate);
                                found = true;
                            }
                        }
                        if (!found)
                        {
                            // A split with a new rate starts a record whose taxable value is its
                            // entered quantity times its rate.
                            rec.TaxableValue = ase.aSplit.enteredQtyAses * ase.aSplit.rate;
                            records.Add(rec);
                        }
                    }

                    // Every row of one note repeats the same identity, party, dates and value
                    // columns, and only the rate and tax totals differ.
                    foreach (var rec in records)
                    {
                        data.BeginRec();
                        data.BeginLine();
                        data.Write(ie.info.id); // vouid
                        data.Write(ie.info.id); // instid
                        // The GSTIN written is the source address's value, which may be empty for
                        // a note kept through the IsB2CS branch.
                        data.Write(gstin); // gstin
                        data.Write(OLManager.Accounts.GetName(vou.aSplit[0].aSplit.acc));
                        // Invoice No and Invoice Date refer to the source voucher, while the Vou.
                        // No and Vou. Date that follow refer to the note itself.
                        data.Write(source.hdr.vounum); // Invoice No
                        data.Write(source.hdr.date); // Invoice Date
                        data.Write(vou.hdr.vounum);
                        data.Write(vou.hdr.date);
                        // The Type and Reason columns are the same literals on every row.
                        data.Write("C"); // Type
                        data.Write("Sales Return");// Reason for issuing document
                        data.Write(GSTRHelper.GetStateWithCode(state));
                        // Only Value is sign-flipped here, so a first-split amount of -1180 shows
                        // as 1180. The tax and taxable totals below are written as summed.
                        data.Write(0 - vou.aSplit[0].aSplit.Amount);
                        data.Write(rec.Rate);
                        data.Write(rec.TaxableValue);
                        data.Write(rec.IGST);
                        data.Write(rec.CGST);
                        data.Write(rec.SGST);
                        // Total Tax is the sum of the three amounts, so 60 + 60 + 0 gives 120.
                        data.Write(rec.IGST + rec.CGST + rec.SGST);
                        data.EndLine();
                        data.EndRec();
                    }
                }
            }
        }
        // Drill In & Preview
        public static brDrillInAction DrillIn(LoadedBrowser data) { return vouListHelper.DrillIn(data); }
        /// <summary>
        /// Preview is delegated to vouListHelper in the same way as drill-in.
        /// </summary>
        public static brPreviewObject GetPreview(LoadedBrowser data) { return vouListHelper.GetPreview(data); }
    }
}
