/*
 * Builds a browser listing of vouchers with type code 6 whose bill-to address has no GSTIN but
 * which GSTRHelper.IsB2CS rejects. It is the complement of GSTR1BtoC's selection under the same
 * earlier filters. Each voucher's item splits are grouped by total GST rate and goods/service tag.
 * Each group is written as one row, following the order of the cols layout, which has no Type
 * column. Drill-in and preview are delegated to vouListHelper.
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
    /// Holds only the static layout, with all work done in static methods that are given the
    /// browser to fill or read.
    /// </summary>
    public class GSTR1BtoCL {
        /// <summary>
        /// The order here is the order Generate writes values in: State comes right after the two
        /// internal GUID columns, so every later column is one place earlier than in GSTR1BtoC.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("mon", new List<ColDef>() {
            new ColDef(new BrColId(new Guid("b216e55a-18db-4ced-8a60-6dc413811b6d")),
                                "VouId", CT.CT_GUID, columnFlags.HasId | columnFlags.Internal),
            new ColDef(new BrColId(new Guid("190371c8-8ef4-4359-b717-8ad821d5888c")),
                                "vid", CT.CT_GUID, columnFlags.Internal,
                        new ColCFSrcDef{name="Voucher", type = CFSrcType.vouchers, vouType = -1}
            ),
            new ColDef(new BrColId(new Guid("a27a354c-794e-4ec9-9ffc-a12f18cc6347")), "State", CT.CT_STRING, 60),
            new ColDef(new BrColId(new Guid("6050bef5-138c-4f71-8cb9-ee555e7f2566")), "Party", CT.CT_STRING, 60),
            new ColDef(new BrColId(new Guid("9e373bbf-ffb0-4980-8245-7314755ac9c7")), "Invoice No", CT.CT_STRING, 25),
            new ColDef(new BrColId(new Guid("3dee5cb9-776d-4a3f-90b8-ca9d22e2b0be")), "Date", CT.CT_DATE),
            new ColDef(new BrColId(new Guid("7d807552-433b-46bc-a18b-213713c31087")), "Value", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("5cff11c4-6df2-4b3d-8d48-a9acb9a5659b")), "Rate", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("2c5e5fb0-2c14-4fc8-b573-76cab4c52c67")), "Item Type", CT.CT_STRING, 10),
            new ColDef(new BrColId(new Guid("2d929c47-4f55-42ea-ac09-83070e2d6ca6")), "Taxable Value", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("31892c19-e1a2-44fb-85ff-3845e8e5e3d3")), "IGST AMT", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("88c7fef2-39d7-4667-83a2-d519c38a272f")), "CGST AMT", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("4eb1b9f6-2223-4e8b-bd0f-0ed759edefea")), "SGST AMT", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("b5f26d70-c0ff-42f1-91ba-0ecbf4ed85be")), "GSTIN ECommerce", CT.CT_STRING, 60)
        });

        /// <summary>
        /// Per-voucher accumulator keyed on Rate plus ItemType. Its totals stay negative or
        /// positive exactly as summed and are only negated at output.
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
        /// Makes one pass over the vouchers selected by data.prms.dr, writing each voucher's
        /// grouped rows before reading the next one.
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
            // The layout is registered before the first BeginRec.
            data.Init(new LoadedBrInitParams { colDef = cols });

            using (VoucherLoop ie = new VoucherLoop(data.prms.dr)) {
                while (ie.Read()) {
                    vou.hdr = ie.info;
                    // Filtering on the header alone avoids loading splits for cancelled, unposted
                    // or non-type-6 vouchers.
                    if (vou.hdr.IsCanceled || vou.hdr.IsUnposted || vou.hdr.type != 6) continue;
                    // The shared VoucherInfo gets the current header first, then its splits.
                    vou.ReadASplits();
                    if (!GSTRHelper.IsVoucherRelevant(vou, gstGrpId)) continue;
                    // A missing address is not a reason to skip: state stays empty and the voucher
                    // goes on to IsB2CS. Any non-empty GSTIN on the address does skip it.
                    var address = OLManager.Addresss.Get(vou.hdr.billAddr);
                    string state = "";
                    if (address != null) {
                        if (!string.IsNullOrEmpty(address.gstnNum)) continue;
                        state = address.state;
                    }
                    bool isB2CS = GSTRHelper.IsB2CS(vou, state);
                    // This is the reverse test from GSTR1BtoC: a voucher passes only when IsB2CS
                    // returns false.
                    if (isB2CS) continue;

                    List<GSTR1OutInvoiceRecord> records = new List<GSTR1OutInvoiceRecord>();
                    foreach (var ase in vou.aSplit) {
                        // Only entryType 1 splits contribute, so a voucher with none of them
                        // produces no rows at all.
                        if (ase.aSplit.entryType != 1) continue;
                        GSTR1OutInvoiceRecord rec = new GSTR1OutInvoiceRecord();
                        decimal gstRate;
                        // Each call reports one tax group's rate and amount for this split. The
                        // three rates are summed into rec.Rate, so 18 integrated plus 0 and 0 also
                        // gives 18.
                        GSTRHelper.GetTaxAndRate(vou, ase, gstIGrpId, out gstRate, out rec.IGST);
                        rec.Rate += gstRate;
                        GSTRHelper.GetTaxAndRate(vou, ase, gstCGrpId, out gstRate, out rec.CGST);
                        rec.Rate += gstRate;
                        GSTRHelper.GetTaxAndRate(vou, ase, gstSGrpId, out gstRate, out rec.SGST);
                        rec.Rate += gstRate;
                        // The service check decides the S or G tag used both for grouping and for
                        // the Item Type column.
                        rec.ItemType = OLManager.Items.IsService(ase.aSplit.item) ? "S" : "G";
                        bool found = false;
                        // A rate and tag pair can match at most one record, because new records
                        // are added only when nothing matched. Example: two 12 G splits of 1 × 500
                        // and 2 × 250 merge into one row with taxable value 1000.
                        foreach (var r in records) {
                            if (r.Rate == rec.Rate && r.ItemType == rec.ItemType) {
                                r.IGST += rec.IGST; r.CGST += rec.CGST; r.SGST += rec.SGST;
                                r.TaxableValue += (ase.aSplit.enteredQtyAses * ase.aSplit.rate);
                                found = true;
                            }
                        }
                        if (!found) {
                            // An unmatched split starts a new record whose taxable value is its
                            // entered quantity times its rate.
                            rec.TaxableValue = ase.aSplit.enteredQtyAses * ase.aSplit.rate;
                            records.Add(rec);
                        }
                    }

                    // Rows from one voucher share the voucher id, state, party, number, date and
                    // value, and differ only in rate, tag and totals.
                    foreach (var rec in records) {
                        data.BeginRec();
                        data.BeginLine();
                        data.Write(ie.info.id); // vouid
                        data.Write(ie.info.id); // instid
                        data.Write(GSTRHelper.GetStateWithCode(state));
                        // Party and Value come from the first split, which must exist because
                        // records is only filled from splits.
                        data.Write(OLManager.Accounts.GetName(vou.aSplit[0].aSplit.acc));
                        data.Write(vou.hdr.vounum);
                        data.Write(vou.hdr.date);
                        data.Write(vou.aSplit[0].aSplit.Amount);
                        data.Write(rec.Rate);
                        data.Write(rec.ItemType);
                        // The sign is flipped on output, so a summed IGST of -90 is shown as 90.
                        data.Write(0 - rec.TaxableValue);
                        data.Write(0 - rec.IGST);
                        data.Write(0 - rec.CGST);
                        data.Write(0 - rec.SGST);
                        data.EndLine();
                        data.EndRec();
                    }
                }
            }
        }
        // Drill In & Preview
        public static brDrillInAction DrillIn(LoadedBrowser data) { return vouListHelper.DrillIn(data); }
        /// <summary>
        /// Preview, like drill-in, is handled entirely by vouListHelper.
        /// </summary>
        public static brPreviewObject GetPreview(LoadedBrowser data) { return vouListHelper.GetPreview(data); }
    }
}
