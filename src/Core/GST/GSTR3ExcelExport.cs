/*
 * Builds Excel workbooks for GST returns from a GSTReturnDetails set: a full GSTR-1 workbook, a
 * smaller IFF workbook with only the registered-party invoice and note sheets, and a purchase
 * register. Each public Export opens a file through XLFile.BeginWrite, adds worksheets in a fixed
 * order and finishes with Close. Every sheet writer appends cells to the same open XLFile in row
 * order, so the sequence of Write, Skip and NL calls decides which column each value lands in.
 * Data sheets select entries with a GSTFilter, order them with SortAndGroup and then write one row
 * per resulting entry.
 */
using System;
using System.Collections.Generic;
using Gartevex.BelsaRen;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace Gartevex.Core.GST
{
    /// <summary>
    /// The sheet writers are private and expect Export or ExportIFF to have called BeginWrite
    /// already; each starts its own worksheet, so the call order in those two methods sets the
    /// sheet order of the workbook.
    /// </summary>
    public static class GSTR1ExcelExport
    {
        /// <summary>
        /// Fills the B2B sheet with the entries matching GSTFilter.gstr1_b2b, sorted and grouped
        /// with the same key list passed twice, and writes one row per resulting entry in the
        /// column order of the headers.
        /// </summary>
        static void b2b(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("b2b,sez,de");
            // The title cell and three NL calls put blank rows between the sheet title and the
            // header row; the other sheet writers repeat this layout.
            xl.Write("Summary For B2B(4)"); xl.NL(); xl.NL(); xl.NL();
            // Headers are passed as one tab-separated string, so the column order here must match
            // the order of the Write calls in the loop below.
            xl.Titles("GSTIN/UIN of Recipient\tReceiver Name\tInvoice Number\tInvoice date" +
                "\tInvoice Value\tPlace Of Supply\tReverse Charge\tApplicable % of Tax Rate\tInvoice Type\tE-Commerce GSTIN" +
                "\tRate\tTaxable Value\tCess Amount");
            xl.NL();

            var res = data.Filter(GSTFilter.gstr1_b2b);
            res = res.SortAndGroup(new int[] { -12, 14, -10 },
                new int[] { -12, 14, -10 });
            foreach (var e in res.data)
            {
                // For vouType 6 or 16 the entry's own vounum is written, for any other type the
                // party's partyVounum; e.g. an entry with vouType 16 writes vounum. The sheets
                // below repeat this choice.
                xl.Write(e.gstn); xl.Write(e.partyname); xl.WriteVouNum(e.vouType == 6 || e.vouType == 16? e.vounum: e.partyVounum);
                xl.WriteDD_MMM_YYYY(e.date);xl.WriteP(e.invValue, Company.info.currencyDigits);xl.WriteState(e.state);
                // The empty string fills the Applicable % of Tax Rate column so that the invoice
                // type name lands under Invoice Type.
                xl.Write(e.isRCM ? "Y" : "N");xl.Write("");
                // The Rate column takes the IGST rate from the entry's rates.
                xl.Write(ieInvoiceType.GetName(e.invType));xl.Write(e.gstnECom);xl.WriteA(e.rates.GetIGSTRate());
                xl.WriteN(e.asesAmt, Company.info.currencyDigits); 
                // Cess is the last column, so a zero cess just ends the row without writing that
                // cell.
                if (e.cess != 0) xl.Write(e.cess.aAmt());
                xl.NL();
            }
        }
        /// <summary>
        /// Adds the B2BA sheet with its title and column headers only; no data rows are written and
        /// data is not read.
        /// </summary>
        static void b2b_a(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("b2ba");
            xl.Write("Summary For B2BA"); xl.NL(); xl.NL(); xl.NL();
            xl.Titles("GSTIN/UIN of Recipient\tReceiver Name\tOriginal Invoice Number\tOriginal Invoice date" +
                "\tRevised Invoice Number\tRevised Invoice date\tInvoice Value\tPlace Of Supply\tReverse Charge\tApplicable % of Tax Rate\tInvoice Type\tE-Commerce GSTIN" +
                "\tRate\tTaxable Value\tCess Amount");
            xl.NL();
       }
        /// <summary>
        /// Same flow as b2b using GSTFilter.gstr1_B2CLarge, but without recipient GSTIN and name,
        /// and with E-Commerce GSTIN as the last column.
        /// </summary>
        static void b2cLarge(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("b2cl");
            xl.Write("Summary For B2CL(5)"); xl.NL(); xl.NL(); xl.NL();
            xl.Titles("Invoice Number\tInvoice date" +
                "\tInvoice Value\tPlace Of Supply\tApplicable % of Tax Rate\tRate\tTaxable Value\tCess Amount\tE-Commerce GSTIN");
            xl.NL();

            var res = data.Filter(GSTFilter.gstr1_B2CLarge);
            res = res.SortAndGroup(new int[] { -12, 14, -10 },
                new int[] { -12, 14, -10 });
            foreach (var e in res.data)
            {
                xl.WriteVouNum(e.vouType == 6 || e.vouType == 16 ? e.vounum : e.partyVounum);
                xl.WriteDD_MMM_YYYY(e.date); xl.WriteP(e.invValue, Company.info.currencyDigits); xl.WriteState(e.state);
                xl.Write("");
                xl.WriteA(e.rates.GetIGSTRate());
                xl.WriteN(e.asesAmt, Company.info.currencyDigits);
                // Skip stands in for a zero cess here because E-Commerce GSTIN follows; without it
                // the GSTIN would shift left into the Cess Amount column.
                if (e.cess != 0) xl.Write(e.cess.aAmt());
                else xl.Skip();
                xl.Write(e.gstnECom);
                xl.NL();
            }
        }
        /// <summary>
        /// Adds the B2CLA sheet with title and headers only; no rows follow.
        /// </summary>
        static void b2cLarge_a(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("b2cla");
            xl.Write("Summary For B2CLA"); xl.NL(); xl.NL(); xl.NL();
            xl.Titles("Original Invoice Number\tOriginal Invoice date\tOriginal Place Of Supply" +
                "\tRevised Invoice Number\tRevised Invoice date\tInvoice Value" +
                "\tApplicable % of Tax Rate\tRate\tTaxable Value\tCess Amount\tE-Commerce GSTIN");
            xl.NL();
        }
        /// <summary>
        /// Fills the B2CS sheet from GSTFilter.gstr1_B2CSmall, sorted and grouped on a four-key
        /// list, one row per resulting entry.
        /// </summary>
        static void b2cSmall(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("b2cs");
            xl.Write("Summary For B2CS(7)"); xl.NL(); xl.NL(); xl.NL();
            xl.Titles("Type\tPlace Of Supply\tApplicable % of Tax Rate\tRate" +
                "\tTaxable Value\tCess Amount\tE-Commerce GSTIN");
            xl.NL();

            var res = data.Filter(GSTFilter.gstr1_B2CSmall);
            res = res.SortAndGroup(new int[] { -11, 7, 14, 20 },
                new int[] { -11, 7, 14, 20 });
            foreach (var e in res.data)
            {
                // The Type cell is E when the entry is marked isECom and OE otherwise.
                xl.Write(e.isECom ? "E" : "OE");
                // The empty cell between place of supply and rate fills the Applicable % of Tax
                // Rate column.
                xl.WriteState(e.state);  xl.Write("");  xl.WriteA(e.rates.GetIGSTRate());
                xl.WriteN(e.asesAmt, Company.info.currencyDigits);
                // As in b2cLarge, Skip keeps E-Commerce GSTIN in its own column when cess is zero.
                if (e.cess != 0) xl.Write(e.cess.aAmt());
                else xl.Skip();
                xl.Write(e.gstnECom);
                xl.NL();
            }
        }
        /// <summary>
        /// Adds the B2CSA sheet with title and headers only.
        /// </summary>
        static void b2cSmall_a(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("b2csa");
            xl.Write("Summary For B2CSA"); xl.NL(); xl.NL(); xl.NL();
            xl.Titles("Financial Year\tOriginal Month\tPlace Of Supply\tType" +
                "\tApplicable % of Tax Rate\tRate\tTaxable Value\tCess Amount\tE-Commerce GSTIN");
            xl.NL();
        }

        /// <summary>
        /// Writes exactly two cells for an entry's source voucher: its number and date, looked up
        /// through OLManager.VouHeaders by srcVouId. When srcVouId is Guid.Empty or the lookup
        /// returns null, two Skip calls take their place, so the cells written after this call keep
        /// their columns in every case.
        /// </summary>
        static void WriteSrcInvNumAndDate(XLFile xl, GstrEntry e)
        {
            if (e.srcVouId != Guid.Empty)
            {
                // Only hdr is filled on the VoucherInfo; the number and date are read from that
                // header.
                var vi = new VoucherInfo();
                vi.hdr = OLManager.VouHeaders.Get(e.srcVouId);
                if (vi.hdr != null)
                {
                    xl.Write(vi.hdr.vounum); xl.WriteDD_MMM_YYYY(vi.hdr.date);
                }
                else
                { xl.Skip(); xl.Skip(); }
            }
            else
            { xl.Skip(); xl.Skip(); }
        }

        /// <summary>
        /// Fills the CDNR sheet from GSTFilter.gstr1_cdnr, sorted and grouped on two keys, one row
        /// per entry.
        /// </summary>
        static void CrNoreReg(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("cdnr");
            xl.Write("Summary For CDNR(9B)"); xl.NL(); xl.NL(); xl.NL();
            xl.Titles("GSTIN/UIN of Recipient\tReceiver Name\tNote Number" +
                "\tNote Date\tNote Type\tPlace Of Supply\tReverse Charge\tNote Supply Type" +
                "\tNote Value\tApplicable % of Tax Rate\tRate\tTaxable Value\tCess Amount");
            xl.NL();

            var res = data.Filter(GSTFilter.gstr1_cdnr);
            res = res.SortAndGroup(new int[] { -12, 14 },
                new int[] { -12, 14 });
            foreach (var e in res.data)
            {
                xl.Write(e.gstn); xl.Write(e.partyname); 
                xl.WriteVouNum(e.vouType == 6 || e.vouType == 16 ? e.vounum : e.partyVounum);
                xl.WriteDD_MMM_YYYY(e.date);
                // Note Type is written as C on every row, whatever the entry.
                xl.Write("C");
                xl.WriteState(e.state);
                xl.Write(e.isRCM ? "Y" : "N");
                // The Note Supply Type column takes the invoice type name from ieInvoiceType.
                xl.Write(ieInvoiceType.GetName(e.invType)); 
                // Here invValue goes through WriteN and asesAmt through WriteP, the reverse of the
                // invoice sheets above.
                xl.WriteN(e.invValue, Company.info.currencyDigits);
                // The empty string fills the Applicable % of Tax Rate column before the rate.
                xl.Write("");
                xl.WriteA(e.rates.GetIGSTRate());
                xl.WriteP(e.asesAmt, Company.info.currencyDigits); 
                if (e.cess != 0) xl.Write(e.cess.aAmt()); else xl.Skip();
                xl.NL();
            }
        }
        /// <summary>
        /// Adds the CDNRA sheet with title and headers only.
        /// </summary>
        static void CrNoreReg_a(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("cdnra");
            xl.Write("Summary For CDNRA"); xl.NL(); xl.NL(); xl.NL();
            xl.Titles("GSTIN/UIN of Recipient\tReceiver Name\tOriginal Note Number" +
                "\tOriginal Note Date\tRevised Note Number\tRevised Note Date"+
                "\tNote Type\tPlace Of Supply\tReverse Charge\tNote Supply Type" +
                "\tNote Value\tApplicable % of Tax Rate\tRate\tTaxable Value\tCess Amount");
            xl.NL();
        }

        /// <summary>
        /// Fills the CDNUR sheet from GSTFilter.gstr1_cdnur with the CrNoreReg row layout minus
        /// GSTIN, receiver name, reverse charge and supply type, plus a leading UR Type cell.
        /// </summary>
        static void CrNoreUrd(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("cdnur");
            xl.Write("Summary For CDNUR(9B)"); xl.NL(); xl.NL(); xl.NL();
            xl.Titles("UR Type\tNote Number" +
                "\tNote Date\tNote Type\tPlace Of Supply" +
                "\tNote Value\tApplicable % of Tax Rate\tRate\tTaxable Value\tCess Amount");
            xl.NL();

            var res = data.Filter(GSTFilter.gstr1_cdnur);
            res = res.SortAndGroup(new int[] { -12, 14 },
                new int[] { -12, 14 });
            foreach (var e in res.data)
            {
                // UR Type is written as B2CL on every row, whatever the entry.
                xl.Write("B2CL"); 
                xl.WriteVouNum(e.vouType == 6 || e.vouType == 16 ? e.vounum : e.partyVounum);
                xl.WriteDD_MMM_YYYY(e.date);
                xl.Write("C");
                xl.WriteState(e.state);
                xl.WriteN(e.invValue, Company.info.currencyDigits);
                xl.Write("");
                xl.WriteA(e.rates.GetIGSTRate());
                xl.WriteP(e.asesAmt, Company.info.currencyDigits); if (e.cess != 0) xl.Write(e.cess.aAmt()); else xl.Skip();
                xl.NL();
            }
        }
        /// <summary>
        /// Adds the CDNURA sheet with title and headers only.
        /// </summary>
        static void CrNoreUrd_a(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("cdnura");
            xl.Write("Summary For CDNURA"); xl.NL(); xl.NL(); xl.NL();
            xl.Titles("UR Type\tOriginal Note Number\tOriginal Note Date\tRevised Note Number" +
                "\tRevised Note Date\tNote Type\tPlace Of Supply" +
                "\tNote Value\tApplicable % of Tax Rate\tRate\tTaxable Value\tCess Amount");
            xl.NL();
        }

        /// <summary>
        /// Fills the EXP sheet from GSTFilter.gstr1_export, sorted and grouped on two keys; the
        /// Export Type cell holds the invoice type name, followed by the invoice, port code and
        /// shipping bill fields.
        /// </summary>
        static void exp(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("exp");
            xl.Write("Summary For EXP(6)"); xl.NL(); xl.NL(); xl.NL();
            xl.Titles("Export Type\tInvoice Number\tInvoice date" +
                "\tInvoice Value\tPort Code\tShipping Bill Number\tShipping Bill Date" +
                "\tRate\tTaxable Value\tCess Amount");
            xl.NL();

            var res = data.Filter(GSTFilter.gstr1_export);
            res = res.SortAndGroup(new int[] { -12, 14 },
                new int[] { -12, 14 });
            foreach (var e in res.data)
            {
                xl.Write(ieInvoiceType.GetName(e.invType));
                xl.WriteVouNum(e.vouType == 6 || e.vouType == 16 ? e.vounum : e.partyVounum);
                xl.WriteDD_MMM_YYYY(e.date);
                xl.WriteP(e.invValue, Company.info.currencyDigits);
                xl.Write(e.iePortCode);
                // Shipping bill number and date come from ieBillNum and ieDate, separate from the
                // invoice number and date written before them.
                xl.Write(e.ieBillNum); xl.WriteDD_MMM_YYYY(e.ieDate);
                xl.WriteA(e.rates.GetIGSTRate());
                xl.WriteN(e.asesAmt, Company.info.currencyDigits);
                // Cess is the last column, so a zero cess ends the row without that cell.
                if (e.cess != 0) xl.Write(e.cess.aAmt());
                xl.NL();
            }
        }
        /// <summary>
        /// Adds the EXPA sheet with title and headers only.
        /// </summary>
        static void exp_a(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("expa");
            xl.Write("Summary For EXPA"); xl.NL(); xl.NL(); xl.NL();
            xl.Titles("Export Type\tOriginal Invoice Number\tOriginal Invoice date" +
                "\tRevised Invoice Number\tRevised Invoice date" +
                "\tInvoice Value\tPort Code\tShipping Bill Number\tShipping Bill Date" +
                "\tRate\tTaxable Value\tCess Amount");
            xl.NL();
        }
        /// <summary>
        /// Adds the advance-received sheet with title and headers only; no rows are written.
        /// </summary>
        static void at(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("at");
            xl.Write("Summary For Advance Received (11B)"); xl.NL(); xl.NL(); xl.NL();
            xl.Titles("Place Of Supply\tApplicable % of Tax Rate\tRate" +
                "\tGross Advance Received\tCess Amount");
            xl.NL();
        }
        /// <summary>
        /// Adds the amended advance-received sheet with title and headers only.
        /// </summary>
        static void at_a(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("ata");
            xl.Write("Summary For Amended Tax Liability(Advance Received)");
            xl.NL(); xl.NL(); xl.NL();
            xl.Titles("Financial Year\tOriginal Month\tOriginal Place Of Supply" +
                "\tApplicable % of Tax Rate\tRate" +
                "\tGross Advance Received\tCess Amount");
            xl.NL();
        }
        /// <summary>
        /// Adds the advance-adjusted sheet with title and headers only.
        /// </summary>
        static void atadj(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("atadj");
            xl.Write("Summary For Advance Adjusted (11B)");
            xl.NL(); xl.NL(); xl.NL();
            xl.Titles("Place Of Supply\tApplicable % of Tax Rate\tRate" +
                "\tGross Advance Adjusted\tCess Amount");
            xl.NL();
        }
        /// <summary>
        /// Adds the amended advance-adjusted sheet with title and headers only.
        /// </summary>
        static void atadj_a(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("atadja");
            xl.Write("Summary For Amendement Of Adjustment Advances");
            xl.NL(); xl.NL(); xl.NL();
            xl.Titles("Financial Year\tOriginal Month\tOriginal Place Of Supply" +
                "\tApplicable % of Tax Rate\tRate" +
                "\tGross Advance Adjusted\tCess Amount");
            xl.NL();
        }

        /// <summary>
        /// Fills the four-row nil, exempt and non-GST summary. One GSTEntryFilter is reused: each
        /// row sets party types and location, then three Filter calls with taxability 2, 1 and 3
        /// write the TotalAsesAmt of each result under Nil Rated, Exempted and Non-GST, in that
        /// column order.
        /// </summary>
        static void exemp(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("exemp");
            xl.Write("Summary For Nil rated, exempted and non GST outward supplies (8)");
            xl.NL(); xl.NL(); xl.NL();
            xl.Titles("Description\tNil Rated Supplies" +
                "\tExempted (other than nil rated/non GST supply )\tNon-GST supplies");
            xl.NL();

            var f = new GSTEntryFilter();
            // vouTypes 6 and 16 and vouHasTaxEntry false stay set for all four rows; only
            // PartyTypes, PartyLocatins and taxability change below.
            f.vouTypes = new HashSet<int> { 6, 16 }; f.PartyTypes = new HashSet<int> { 1, 3 };
            f.vouHasTaxEntry = false;
            f.PartyLocatins = new HashSet<int> { 1 };/*inter state*/
            xl.Write("Inter-State supplies to registered persons");
            // Each Filter call reads the filter fields as they stand at that moment, so taxability
            // must be set before the call; e.g. this line totals entries with party type 1 or 3,
            // location 1 and taxability 2.
            f.taxability = new HashSet<int> { 2 }; var res = data.Filter(f); xl.WriteN(res.TotalAsesAmt, Company.info.currencyDigits);
            f.taxability = new HashSet<int> { 1 }; res = data.Filter(f); xl.WriteN(res.TotalAsesAmt, Company.info.currencyDigits);
            f.taxability = new HashSet<int> { 3 }; res = data.Filter(f); xl.WriteN(res.TotalAsesAmt, Company.info.currencyDigits);
            
            xl.NL(); xl.Write("Intra-State supplies to registered persons");
            // Only the location changes for the second row; PartyTypes is still {1, 3} from above.
            f.PartyLocatins = new HashSet<int> { 0 };/*intra state*/
            f.taxability = new HashSet<int> { 2 }; res = data.Filter(f); xl.WriteN(res.TotalAsesAmt, Company.info.currencyDigits);
            f.taxability = new HashSet<int> { 1 }; res = data.Filter(f); xl.WriteN(res.TotalAsesAmt, Company.info.currencyDigits);
            f.taxability = new HashSet<int> { 3 }; res = data.Filter(f); xl.WriteN(res.TotalAsesAmt, Company.info.currencyDigits);

            // PartyTypes switches to {0, 2} and stays so for the last two rows; location is set
            // back to 1 so the third row does not inherit the intra-state value left by the second
            // row.
            f.PartyTypes = new HashSet<int> { 0, 2 };/*all non-dealers*/
            f.PartyLocatins = new HashSet<int> { 1 };/*inter state*/
            xl.NL(); xl.Write("Inter-State supplies to unregistered persons");
            f.taxability = new HashSet<int> { 2 }; res = data.Filter(f); xl.WriteN(res.TotalAsesAmt, Company.info.currencyDigits);
            f.taxability = new HashSet<int> { 1 }; res = data.Filter(f); xl.WriteN(res.TotalAsesAmt, Company.info.currencyDigits);
            f.taxability = new HashSet<int> { 3 }; res = data.Filter(f); xl.WriteN(res.TotalAsesAmt, Company.info.currencyDigits);

            xl.NL(); xl.Write("Intra-State supplies to unregistered persons");
            // Only the location changes for the last row; PartyTypes is still {0, 2}.
            f.PartyLocatins = new HashSet<int> { 0 };/*intra state*/
            f.taxability = new HashSet<int> { 2 }; res = data.Filter(f); xl.WriteN(res.TotalAsesAmt, Company.info.currencyDigits);
            f.taxability = new HashSet<int> { 1 }; res = data.Filter(f); xl.WriteN(res.TotalAsesAmt, Company.info.currencyDigits);
            f.taxability = new HashSet<int> { 3 }; res = data.Filter(f); xl.WriteN(res.TotalAsesAmt, Company.info.currencyDigits);

            // The final NL ends the fourth summary row.
            xl.NL();
        }

        /// <summary>
        /// Writes an HSN summary sheet from a ready HSNSummary list, in list order with no filter
        /// or sort; the sheet name is a parameter so Export can add one sheet for B2B and one for
        /// B2C data.
        /// </summary>
        static void hsn(XLFile xl, HSNSummary hsnData, string workSheetName)
        {
            xl.AddWorkSheet(workSheetName);
            xl.Write("Summary For HSN(12)"); xl.NL(); xl.NL(); xl.NL();
            xl.Titles("HSN\tDescription\tUQC" +
                "\tTotal Quantity\tTotal Value\tRate\tTaxable Value\tIntegrated Tax Amount" +
                "\tCentral Tax Amount\tState/UT Tax Amount\tCess Amount");
            xl.NL();

            foreach (var e in hsnData.list)
            {
                xl.Write(e.HSNCode); xl.Write(e.Description); xl.Write(e.UQC);
                // Quantity gets -1 as the digit argument, while money columns use
                // Company.info.currencyDigits.
                xl.WriteN(e.TotalQuantity, -1); xl.WriteN(e.TotalValue, Company.info.currencyDigits);
                xl.WriteP(e.Rate, Company.info.currencyDigits); xl.WriteN(e.TaxableValue, Company.info.currencyDigits);
                xl.WriteN(e.IGST, Company.info.currencyDigits);
                xl.WriteN(e.CGST, Company.info.currencyDigits); xl.WriteN(e.SGST, Company.info.currencyDigits); xl.WriteN(e.CESS, Company.info.currencyDigits);
                xl.NL();
            }
        }

        /// <summary>
        /// Adds the documents-issued sheet with title and headers only.
        /// </summary>
        static void docs(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("docs");
            xl.Write("Summary of documents issued during the tax period (13)"); xl.NL(); xl.NL(); xl.NL();
            xl.Titles("Nature  of Document\tSr. No. From\tSr. No. To\tTotal Number\tCancelled");
            xl.NL();
        }

        /// <summary>
        /// Adds a sheet holding a single cell with the text master and no header row.
        /// </summary>
        static void master(XLFile xl, GSTReturnDetails data)
        {
            xl.AddWorkSheet("master");
            xl.Write("master");
        }

        /// <summary>
        /// Builds the full GSTR-1 workbook. If BeginWrite returns false nothing is written and the
        /// method returns. Otherwise the Help sheet with the company name comes first, then each
        /// section followed by its amendment sheet, the exemption sheet, two HSN sheets, docs and
        /// master, and Close ends the file.
        /// </summary>
        public static void Export(GSTReturnDetails data)
        {
            var xl = new XLFile();
            // The file name joins the company name, the return label and the date range formatted
            // by ToStringFileName.
            if (!xl.BeginWrite(Company.info.name + " - GSTR1 - " + data.dr.ToStringFileName()))
                return;

            xl.AddWorkSheet("Help"); xl.Write(" "); xl.NL(); xl.NL(); xl.NL();
            // Skip leaves the row's first cell empty, so the company name label, a spacer title
            // and the name itself start from the second column.
            xl.Skip(); xl.Title("Company Name");xl.Title("  ");xl.Title(Company.info.name);
            
            b2b(xl, data); b2b_a(xl, data);
            b2cLarge(xl, data); b2cLarge_a(xl, data);
            b2cSmall(xl, data); b2cSmall_a(xl, data);
            CrNoreReg(xl, data); CrNoreReg_a(xl, data);
            CrNoreUrd(xl, data); CrNoreUrd_a(xl, data);
            exp(xl, data); exp_a(xl, data);
            at(xl, data); at_a(xl, data);
            atadj(xl, data); atadj_a(xl, data);
            exemp(xl, data); 
            hsn(xl, data.hsnB2b, "hsn(b2b)");hsn(xl, data.hsnB2c, "hsn(b2c)");
            docs(xl, data);
            master(xl, data);
            xl.Close();
        }

        /// <summary>
        /// Builds a smaller workbook with the same Help sheet but only the B2B and CDNR sheets and
        /// their amendment sheets, using the same filters and layout as Export.
        /// </summary>
        public static void ExportIFF(GSTReturnDetails data)
        {
            var xl = new XLFile();
            if (!xl.BeginWrite(Company.info.name + " - IFF - " + data.dr.ToStringFileName()))
                return;

            xl.AddWorkSheet("Help"); xl.Write(" "); xl.NL(); xl.NL(); xl.NL();
            xl.Skip(); xl.Title("Company Name"); xl.Title("  "); xl.Title(Company.info.name);

            b2b(xl, data); b2b_a(xl, data);
            

            CrNoreReg(xl, data); CrNoreReg_a(xl, data);
            xl.Close();
        }
    }

    



    /// <summary>
    /// Writes a purchase register workbook: a Read Me sheet with one instruction line, then a sheet
    /// with company header cells, column titles and one row per purchase entry.
    /// </summary>
    public static class PurchaseRegisterExcelExport
    {
        /// <summary>
        /// Writes one purchase row of eleven cells in the header's column order and ends it with
        /// NL; amounts use Company.info.currencyDigits.
        /// </summary>
        static void WriteEntry(XLFile xl, GstrEntry e)
        {
            xl.Write(e.gstn); xl.Write(e.partyname);
            xl.Write(ieInvoiceType.GetPurcRegName(e.invType));
            // Document type is Invoice for vouType 4, 14 or 15 and Debit Note for any other type;
            // e.g. vouType 5 gives Debit Note.
            xl.Write(e.vouType == 4 || e.vouType == 14 || e.vouType == 15 ? "Invoice" : "Debit Note");
            // Same number rule as the GSTR-1 sheets: vouType 6 or 16 uses vounum, any other type
            // the supplier's partyVounum.
            xl.WriteVouNum((e.vouType == 6 || e.vouType == 16) ? e.vounum : e.partyVounum);
            // Dates here use a day/month/year form with slashes, unlike the day-month-name form of
            // the GSTR-1 sheets.
            xl.WriteDD_MM_YYYYWithSlash(e.date);
            xl.WriteP(e.asesAmt, Company.info.currencyDigits);
            xl.WriteP(e.igst, Company.info.currencyDigits);
            xl.WriteP(e.cgst, Company.info.currencyDigits);
            xl.WriteP(e.sgst, Company.info.currencyDigits);
            xl.WriteP(e.cess, Company.info.currencyDigits);
            xl.NL();
        }

        /// <summary>
        /// Filters with GSTFilter.purc_reg and sorts and groups on one key before any sheet is
        /// written; a false BeginWrite returns with no sheets added.
        /// </summary>
        public static void Export(GSTReturnDetails data)
        {
            var xl = new XLFile();
            if (!xl.BeginWrite(Company.info.name + " - Purchase Register - " + data.dr.ToStringFileName()))
                return;

            var res = data.Filter(GSTFilter.purc_reg);
            res = res.SortAndGroup(new int[] { -12 },
                new int[] { -12 });

            xl.AddWorkSheet("Read Me");
            xl.NL();
            xl.NL();
            xl.Write("please specify the Financial Year and Tax Period on the next tab (Purchase Register) before importing in offline matching tool");
            xl.AddWorkSheet("Purchase Register");
            // Header block: GSTIN and financial-year labels on the first row, trade name and
            // tax-period labels on the second, each row starting after one skipped cell; no value
            // follows the financial-year or tax-period labels, which the Read Me text asks the
            // user to fill in.
            xl.Skip(); xl.Write("GSTIN of recipient*:");
            xl.Write(Company.info.gstnNum); xl.Write("Financial year* :");
            xl.NL(); xl.Skip();
            xl.Write("Trade/Legal name:");
            xl.Write(Company.info.name); xl.Write("Tax period* : ");
            xl.NL();
            xl.NL();
            // Three NL calls leave blank rows between the header block and the column titles.
            xl.NL();

            xl.Titles("GSTIN of supplier *\tTrade/Legal name\tType of inward supplies *\tDocument type *" +
                "\tDocument number *\tDocument date *\tTaxable value (₹) *"+
                 "\tIntegrated tax (₹) \tCentral tax (₹) \tState/ UT tax (₹)\tCess (₹)"
                );
            xl.NL();
            // Each filtered entry becomes one row through WriteEntry, in the sorted order.
            foreach (var e in res.data)
                WriteEntry(xl, e);
            xl.Close();
        }
    }
}
