/*
 * Builds a browser listing of vouchers with type code 6 whose bill-to address has no GSTIN and
 * which GSTRHelper.IsB2CS accepts. Each voucher gets one row per distinct pair of total GST rate
 * and goods/service tag. Generate reads vouchers through a VoucherLoop and filters each one. It
 * then folds the voucher's item splits into GSTR1OutInvoiceRecord totals and writes them out in
 * the order of the cols layout. DrillIn and GetPreview pass straight through to vouListHelper.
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
    /// Every member is static, and the only shared state is the column layout, so each call works
    /// on the LoadedBrowser it is given.
    /// </summary>
    public class GSTR1BtoC {
        /// <summary>
        /// Each data.Write in Generate fills the next column in this list, so adding, removing or
        /// reordering an entry means moving the matching Write call too. The first of the two
        /// internal GUID columns is flagged as the row id, and the second is tied to a voucher
        /// source.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("mon", new List<ColDef>() {
            new ColDef(new BrColId(new Guid("88b1810e-d906-4ab5-a3d4-6ffed3025561")), 
                                "VouId", CT.CT_GUID, columnFlags.HasId | columnFlags.Internal),
            new ColDef(new BrColId(new Guid("e815fc7f-bc80-4c94-b5a2-09417eff9b37")), 
                                "vid", CT.CT_GUID, columnFlags.Internal,
                        new ColCFSrcDef{name="Voucher", type = CFSrcType.vouchers, vouType = -1}
            ),
            new ColDef(new BrColId(new Guid("5fa24fd9-f5cf-4bf5-8606-6b0acd181fbc")), "Type", CT.CT_STRING, 60),
            new ColDef(new BrColId(new Guid("b2745a15-ff3a-42cc-b3e6-b187220c31a8")), "State", CT.CT_STRING, 60),
            new ColDef(new BrColId(new Guid("361a769a-a7c6-48dc-9a44-78e81b6fded2")), "Party", CT.CT_STRING, 60),
            new ColDef(new BrColId(new Guid("ef7f4ba1-4a8d-49b8-8269-eff5cc1225ad")), "Invoice No", CT.CT_STRING, 25),
            new ColDef(new BrColId(new Guid("adf09559-71bc-483f-9903-2d2b8a9d924e")), "Date", CT.CT_DATE),
            new ColDef(new BrColId(new Guid("a694a543-7dfd-4f62-92f5-09267c00fbc5")), "Value", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("05a57b5c-c874-4cea-9868-5156596b0275")), "Rate", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("49ec97e6-dd52-4387-aeab-5ecdc2c9cd1e")), "Item Type", CT.CT_STRING, 10),
            new ColDef(new BrColId(new Guid("6e4bb24d-f995-40c3-a182-e1d847bf5622")), "Taxable Value", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("6084bd29-0e94-450f-9dd2-eb46a36d43ef")), "IGST AMT", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("bedd5301-f9a7-4bba-a80d-d7ef67979bf5")), "CGST AMT", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("e294ba26-4d95-4f74-9fc3-f88244c07404")), "SGST AMT", CT.CT_UAMT),
            new ColDef(new BrColId(new Guid("315f4619-9d11-4d4a-b056-f42316fed8a6")), "GSTIN ECommerce", CT.CT_STRING, 60)
        });

        /// <summary>
        /// Running totals for one rate and item-type pair within a single voucher. A fresh list is
        /// built for each voucher, so totals never carry over from one voucher to the next.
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
        /// Looks up the tax group ids once by name and initialises the browser with cols. It then
        /// makes a single pass over the voucher reader, emitting rows as each voucher is finished.
        /// </summary>
        public static void Generate(LoadedBrowser data) {
            VoucherInfo vou = new VoucherInfo();
            var gstinFId = OLManager.CusFldDefs.GetId("GSTIN");
            var hsnSacFId = OLManager.CusFldDefs.GetId("HSN / SAC");
            var gstOutputGrpId = OLManager.Groups.GetId("Gst Out");
            var gstGrpId = OLManager.Groups.GetId("GST");
            // These three groups are the ones GetTaxAndRate is asked about for every split, and
            // the rates they report are added to form a row's rate.
            var gstIGrpId = OLManager.Groups.GetId(GON.Group(GSTTaxType.Integrated));
            var gstCGrpId = OLManager.Groups.GetId(GON.Group(GSTTaxType.Central));
            var gstSGrpId = OLManager.Groups.GetId(GON.Group(GSTTaxType.State));
            // Init runs with the layout before any row is begun or written.
            data.Init(new LoadedBrInitParams { colDef = cols });

            // The using block disposes the loop even if a helper throws partway through.
            using (VoucherLoop ie = new VoucherLoop(data.prms.dr)) {
                while (ie.Read()) {
                    vou.hdr = ie.info;
                    // Cancelled, unposted and non-type-6 vouchers are dropped before their splits
                    // are loaded.
                    if (vou.hdr.IsCanceled || vou.hdr.IsUnposted || vou.hdr.type != 6) continue;
                    // One VoucherInfo instance is reused for every voucher: its header is replaced
                    // first, and only then are the splits read.
                    vou.ReadASplits();
                    if (!GSTRHelper.IsVoucherRelevant(vou, gstGrpId)) continue;
                    // If no address is found, state stays empty and the voucher still goes on to
                    // the IsB2CS test. If a found address has any GSTIN text, the voucher is
                    // skipped outright.
                    var address = OLManager.Addresss.Get(vou.hdr.billAddr);
                    string state = "";
                    if (address != null) {
                        if (!string.IsNullOrEmpty(address.gstnNum)) continue;
                        state = address.state;
                    }
                    // Only vouchers that IsB2CS accepts for this state are kept. After the same
                    // earlier filters, GSTR1BtoCL keeps exactly the ones rejected here.
                    bool isB2CS = GSTRHelper.IsB2CS(vou, state);
                    if (!isB2CS) continue;

                    List<GSTR1OutInvoiceRecord> records = new List<GSTR1OutInvoiceRecord>();
                    foreach (var ase in vou.aSplit) {
                        // Only splits with entryType 1 count toward the totals; all others are
                        // ignored.
                        if (ase.aSplit.entryType != 1) continue;
                        GSTR1OutInvoiceRecord rec = new GSTR1OutInvoiceRecord();
                        decimal gstRate;
                        // rec.Rate starts at zero and each of the three calls adds the rate it
                        // reports, so reported rates of 0, 9 and 9 give 18. The tax amounts are
                        // written straight into rec's fields.
                        GSTRHelper.GetTaxAndRate(vou, ase, gstIGrpId, out gstRate, out rec.IGST);
                        rec.Rate += gstRate;
                        GSTRHelper.GetTaxAndRate(vou, ase, gstCGrpId, out gstRate, out rec.CGST);
                        rec.Rate += gstRate;
                        GSTRHelper.GetTaxAndRate(vou, ase, gstSGrpId, out gstRate, out rec.SGST);
                        rec.Rate += gstRate;
                        // The S or G tag is half of the grouping key, so the same rate on a
                        // service and on a goods item yields two rows.
                        rec.ItemType = OLManager.Items.IsService(ase.aSplit.item) ? "S" : "G";
                        bool found = false;
                        // A record is only added when nothing matches, so at most one existing
                        // record shares the key. Example: splits of 2 × 100 at 18 G, 1 × 50 at 18
                        // G and 3 × 10 at 5 S give two rows: 18 G with taxable value 250 and 5 S
                        // with 30.
                        foreach (var r in records) {
                            if (r.Rate == rec.Rate && r.ItemType == rec.ItemType) {
                                r.IGST += rec.IGST; r.CGST += rec.CGST; r.SGST += rec.SGST;
                                r.TaxableValue += (ase.aSplit.enteredQtyAses * ase.aSplit.rate);
                                found = true;
                            }
                        }
                        if (!found) {
                            // The first split for a key seeds its taxable value with entered
                            // quantity times rate.
                            rec.TaxableValue = ase.aSplit.enteredQtyAses * ase.aSplit.rate;
                            records.Add(rec);
                        }
                    }

                    // Each grouped record becomes its own browser record with one line, and the
                    // voucher-level columns repeat on every row of that voucher.
                    foreach (var rec in records) {
                        data.BeginRec();
                        data.BeginLine();
                        data.Write(ie.info.id); // vouid
                        data.Write(ie.info.id); // instid
                        // The Type column always holds the literal OE.
                        data.Write("OE");
                        // The state text goes through GetStateWithCode, even when it is the empty
                        // string left by a missing address.
                        data.Write(GSTRHelper.GetStateWithCode(state));
                        // Party and Value both come from the first split. The records list is only
                        // non-empty when at least one split exists, so aSplit[0] is always present
                        // here.
                        data.Write(OLManager.Accounts.GetName(vou.aSplit[0].aSplit.acc));
                        data.Write(vou.hdr.vounum);
                        data.Write(vou.hdr.date);
                        data.Write(vou.aSplit[0].aSplit.Amount);
                        data.Write(rec.Rate);
                        data.Write(rec.ItemType);
                        // The totals are written with their sign flipped, so an accumulated
                        // taxable value of -250 shows as 250.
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
        /// Neither drill-in nor preview adds anything of its own; both hand the browser straight to
        /// vouListHelper.
        /// </summary>
        public static brPreviewObject GetPreview(LoadedBrowser data) { return vouListHelper.GetPreview(data); }
    }
}
