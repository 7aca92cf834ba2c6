/*
 * Builds GSTR-3B spreadsheets from a GSTReturnDetails set, in two forms. ExportDetails writes a
 * new workbook. It has a Summary sheet with one row per return section, a separate daily URD
 * sheet, and a detail sheet per section, and it accumulates liability and credit totals for a
 * closing difference block. Export opens a template workbook from the data folder, writes section
 * totals into fixed template cells, and saves a copy under a new name. Both methods take every
 * figure from data.Filter with a GSTFilter or a custom GSTEntryFilter, then read the filtered
 * set's totals or entries. The three private helpers must agree on one 22-column detail layout.
 */
using System.Collections.Generic;
using Gartevex.BelsaRen;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.Core.Common;
using Gartevex.Core.OLHelper;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.GST
{
    /// <summary>
    /// Stateless; every method takes the XLFile or the data it works on as a parameter, so calls
    /// share no state between exports.
    /// </summary>
    public static class GSTR3bExcelExport
    {
        /// <summary>
        /// Writes the 22 header cells of a detail sheet and ends the row. The column order must
        /// match WriteEntry cell for cell and WriteEntryTotals call for call, or headers, values
        /// and totals drift apart.
        /// </summary>
        private static void WriteEntryTitles(XLFile xl)
        {
            xl.Title(StrTable.GetString("t_date"));
            xl.Title(StrTable.GetString("ct_vou_type"));
            xl.Title(StrTable.GetString("t_vnum"));
            xl.Title(StrTable.GetString("t_acc"));
            xl.Title(StrTable.GetString("t_party_name"));
            xl.Title(StrTable.GetString("t_gstn_num"));
            xl.Title(StrTable.GetString("t_party_loc"));
            xl.Title(StrTable.GetString("t_state"));
            xl.Title(StrTable.GetString("t_party_type"));
            xl.Title(StrTable.GetString("t_item_acc"));
            xl.Title(StrTable.GetString("t_hsn"));
            xl.Title(StrTable.GetString("t_ases_val"));
            xl.Title(StrTable.GetString("t_txbl"));
            xl.Title(StrTable.GetString("t_gst_rate"));
            xl.Title(StrTable.GetString("t_cess_rate"));
            xl.Title(StrTable.GetString("t_igst"));
            xl.Title(StrTable.GetString("t_cgst"));
            xl.Title(StrTable.GetString("t_sgst"));
            xl.Title(StrTable.GetString("t_cess"));
            // These two headers are literal text, unlike the string-table lookups around them.
            xl.Title("Is RCM");
            xl.Title("No ITC");
            xl.Title(StrTable.GetString("t_ecom_gstin"));
            xl.NL();
        }
        /// <summary>
        /// Writes one total cell per detail column, 22 in all, with no NL afterwards. Only column
        /// 12 (assessable value) and columns 16 to 19 (IGST, CGST, SGST, cess) use Ccln.amt; text,
        /// rate and flag columns use Ccln.none.
        /// </summary>
        private static void WriteEntryTotals(XLFile xl)
        {
            xl.Total(Ccln.none);
            xl.Total(Ccln.none);
            xl.Total(Ccln.none);
            xl.Total(Ccln.none);
            xl.Total(Ccln.none);
            xl.Total(Ccln.none);
            xl.Total(Ccln.none);
            xl.Total(Ccln.none);
            xl.Total(Ccln.none);
            xl.Total(Ccln.none);
            xl.Total(Ccln.none);
            xl.Total(Ccln.amt);
            xl.Total(Ccln.none);
            xl.Total(Ccln.none);
            xl.Total(Ccln.none);
            xl.Total(Ccln.amt);
            xl.Total(Ccln.amt);
            xl.Total(Ccln.amt);
            xl.Total(Ccln.amt);
            xl.Total(Ccln.none);
            xl.Total(Ccln.none);
            xl.Total(Ccln.none);
        }
        /// <summary>
        /// Writes one detail row of exactly 22 cells, matching WriteEntryTitles. Every branch below
        /// emits the same number of cells, using Skip where a value is absent, so the trailing RCM,
        /// No-ITC and e-commerce columns always land in the same place.
        /// </summary>
        private static void WriteEntry(XLFile xl, GstrEntry e)
        {
            // Sales and sale returns (outward supplies, kept as credits) are written with WriteN
            // and the other voucher types with WriteP, both for the assessable value and for the
            // tax amounts.
            bool otherType = (e.vouType == const_voutype.sales || e.vouType == const_voutype.saleRet);

            // Column 1. The next ten writes fill the descriptive columns up to HSN, column 11.
            xl.WriteDD_MMM_YYYY(e.date);
            xl.Write(const_voutype.GetName(e.vouType));
            // Outward vouchers show their own number. Other vouchers show the party's voucher
            // number.
            xl.WriteVouNum((e.vouType == const_voutype.sales ||
                            e.vouType == const_voutype.saleRet) ? e.vounum : e.partyVounum);
            xl.Write(OLManager.Accounts.GetName(e.party));
            xl.Write(e.partyname);
            xl.Write(e.gstn);
            xl.Write(iePartyLocatin.GetName(e.PartyLocatin));
            xl.WriteState(e.state);
            xl.Write(iePartyType.GetName(e.PartyType));
            // When the entry has no item (empty Guid), the account name fills the item/account
            // column instead of an item name.
            xl.Write(e.item == System.Guid.Empty ? OLManager.Accounts.GetName(e.acc) : OLManager.Items.GetName(e.item));
            xl.Write(e.hsn);
            // Column 12, the assessable value. This uses the same WriteN/WriteP choice as the tax
            // amounts, and it is written even for ignored entries.
            if (otherType)
                xl.WriteN(e.asesAmt, Company.info.currencyDigits);
            else
                xl.WriteP(e.asesAmt, Company.info.currencyDigits);
            // An ignored entry keeps its descriptive columns and assessable value, but its seven
            // tax columns (taxability, two rates, four amounts) are left blank.
            if (e.ignored)
            {
                // Seven skips here equal the three rate cells plus four amount cells of the else
                // branch. Changing either side alone shifts the last three columns.
                xl.Skip();
                xl.Skip();
                xl.Skip();
                xl.Skip();
                xl.Skip();
                xl.Skip();
                xl.Skip();
            }
            else
            {
                // Taxability and the two rate columns come from e.rates. When it is null, those
                // three cells are skipped and the four tax amounts are still written.
                if (null != e.rates)
                {
                    xl.Write(ieTaxability.GetName(e.rates.taxability));
                    // Rates are always written with WriteP and a digits argument of -1, whatever
                    // the voucher type; only money columns follow the sales/return sign choice.
                    xl.WriteP(e.rates.GetIGSTRate(), -1);
                    xl.WriteP(e.rates.GetCESSRate(), -1);
                }
                else
                {
                    xl.Skip();
                    xl.Skip();
                    xl.Skip();
                }

                // Columns 16 to 19, the ones WriteEntryTotals totals with Ccln.amt.
                if (otherType)
                {
                    xl.WriteN(e.igst, Company.info.currencyDigits);
                    xl.WriteN(e.cgst, Company.info.currencyDigits);
                    xl.WriteN(e.sgst, Company.info.currencyDigits);
                    xl.WriteN(e.cess, Company.info.currencyDigits);
                }
                else
                {
                    xl.WriteP(e.igst, Company.info.currencyDigits);
                    xl.WriteP(e.cgst, Company.info.currencyDigits);
                    xl.WriteP(e.sgst, Company.info.currencyDigits);
                    xl.WriteP(e.cess, Company.info.currencyDigits);
                }
            }
            // Flags come out as "Yes" or an empty cell, not as true/false.
            xl.Write(e.isRCM ? "Yes" : "");
            xl.Write(e.isNoITC ? "Yes" : "");
            xl.Write(e.gstnECom);
            // Ends the row, so each GstrEntry occupies exactly one spreadsheet row.
            xl.NL();
        }
        /// <summary>
        /// Adds a "Details" link cell after the current summary row's values, then writes the full
        /// detail sheet for tbl. Push before AddWorkSheet and Pop after the totals bracket the
        /// detail sheet, so the caller's following NL continues on the summary sheet. The tab name
        /// is wrapped in single quotes in the link target because Excel requires this for sheet
        /// names containing spaces, and most names passed here have spaces.
        /// </summary>
        private static void AddDetailsSheet(XLFile xl, GSTReturnDetails tbl, string tabName, string title)
        {
            // Summary rows fill eight cells (section, label, taxable value, four taxes, total).
            // This skip leaves one empty cell before the link.
            xl.Skip();
            xl.ButtonLink("'" + tabName + "'!A1", "Details");
            xl.Push();
            xl.AddWorkSheet(tabName, title);
            WriteEntryTitles(xl);
            // An empty filtered set still produces a sheet with headers and a totals row.
            foreach (GstrEntry e in tbl.data)
                WriteEntry(xl, e);
            WriteEntryTotals(xl);
            xl.Pop();
        }

        /// <summary>
        /// Writes the detailed workbook for one period. The Summary sheet is built row by row: a
        /// three-line header, the column titles, then one row per section. Each row reads a fresh
        /// filtered subset into pv and usually adds its detail sheet. Liability and credit are
        /// summed along the way for the closing block. Rows appear in GSTR-3B section order.
        /// Reordering blocks only reorders rows and tabs, but moving a block past the footer would
        /// leave its totals out of the difference.
        /// </summary>
        public static void ExportDetails(GSTReturnDetails data)
        {
            XLFile xl = new XLFile();
            // The file name combines the company name and the date range's file-name form. If
            // BeginWrite returns false, the method returns without writing or showing anything.
            if (xl.BeginWrite(Company.info.name + " - GSTR3b Details - " + data.dr.ToStringFileName()))
            {
                // Summary is added first, so it is the first tab, and the writes that follow go to
                // it.
                xl.AddWorkSheet("Summary", "Summary");

                // Each header line starts with a skip, so company name, GSTIN and the date range
                // sit in the second column, under "Details".
                xl.Skip();
                xl.Write(Company.info.name);
                xl.NL();
                xl.Skip();
                xl.Write(Company.info.gstnNum);
                xl.NL();
                xl.Skip();
                xl.Write(data.dr.ToString());
                xl.NL();
                xl.NL();
                // The leading tab leaves the first title cell blank; that column holds section
                // codes such as "3.1(a)".
                xl.Titles("\tDetails\tTaxable Value\tIGST\tCGST\tSGST\tCESS\tTotal Tax");
                xl.NL();

                // The daily URD sheet is written between Push and Pop, so afterwards the summary
                // rows start on the row left by the NL after the titles. This sheet gets no link
                // from the summary.
                xl.Push();
                xl.AddWorkSheet("daily urd", "Daily URD Purchases");
                xl.Titles("Date\tAmout\tLiable for RCM\tIGST\tCGST\tSGST\tCess");
                xl.NL();
                foreach (URDLiablity e in data.dailyUrd)
                {
                    xl.WriteDD_MMM_YYYY(e.date);
                    xl.WriteP(e.assValue, Company.info.currencyDigits);
                    // The liability columns are filled only when the URDRCM company setting is on
                    // and the day's assessable value is strictly above 5000. A day of exactly 5000
                    // shows just date and amount; 5000.01 fills all seven columns.
                    if (CompSettingManager.settings.URDRCM && e.assValue > 5000)
                    {
                        xl.WriteP(e.assValue, Company.info.currencyDigits);
                        xl.WriteP(e.igst, Company.info.currencyDigits);
                        xl.WriteP(e.cgst, Company.info.currencyDigits);
                        xl.WriteP(e.sgst, Company.info.currencyDigits);
                        xl.WriteP(e.cess, Company.info.currencyDigits);
                    }
                    xl.NL();
                }
                // Six total cells: none for the date column and amount totals for the next five
                // columns.
                xl.Total(Ccln.none);
                xl.Total(Ccln.amt);
                xl.Total(Ccln.amt);
                xl.Total(Ccln.amt);
                xl.Total(Ccln.amt);
                xl.Total(Ccln.amt);
                xl.Pop();

                // Running per-tax totals for the closing block. Liability gets taxable-sale and
                // net RCM amounts; credit gets the two ITC rows. No other row changes them.
                decimal tLiablityIGST = 0;
                decimal tLiablityCGST = 0;
                decimal tLiablitySGST = 0;
                decimal tLiablityCESS = 0;

                decimal tCreditIGST = 0;
                decimal tCreditCGST = 0;
                decimal tCreditSGST = 0;
                decimal tCreditCESS = 0;

                // pv is reused for every section. Each block overwrites it with a new Filter
                // result before reading totals.
                GSTReturnDetails pv = data.Filter(GSTFilter.gstr3b_taxable_sale);
                xl.Write("3.1(a)");
                xl.Write("Outward Taxable supplies");
                // Only this row reads the Fwd variants of the tax totals. The later rows use the
                // plain TotalIGST/TotalCGST/TotalSGST/TotalCess.
                xl.WriteN(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.WriteN(pv.TotalIGSTFwd, Company.info.currencyDigits);
                xl.WriteN(pv.TotalCGSTFwd, Company.info.currencyDigits);
                xl.WriteN(pv.TotalSGSTFwd, Company.info.currencyDigits);
                xl.WriteN(pv.TotalCessFwd, Company.info.currencyDigits);
                xl.WriteN(pv.TotalIGSTFwd + pv.TotalCGSTFwd + pv.TotalSGSTFwd + pv.TotalCessFwd, Company.info.currencyDigits);
                // Subtracted, while RCM amounts below are added. This mirrors the WriteN used for
                // outward rows against WriteP for inward ones, so both enter the liability with
                // the same sense.
                tLiablityIGST -= pv.TotalIGSTFwd;
                tLiablityCGST -= pv.TotalCGSTFwd;
                tLiablitySGST -= pv.TotalSGSTFwd;
                tLiablityCESS -= pv.TotalCessFwd;
                AddDetailsSheet(xl, pv, "Taxable Sale", "GSTR3b 3.1(a) : Taxable Sale");
                xl.NL();

                // Zero-rated supplies are shown and detailed but do not enter the liability
                // totals.
                pv = data.Filter(GSTFilter.gstr3b_zerorated_sale);
                xl.Write("3.1(b)");
                xl.Write("Outward Taxable supplies (zero rated)");
                xl.WriteN(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.WriteN(pv.TotalIGST, Company.info.currencyDigits);
                xl.WriteN(pv.TotalCGST, Company.info.currencyDigits);
                xl.WriteN(pv.TotalSGST, Company.info.currencyDigits);
                xl.WriteN(pv.TotalCess, Company.info.currencyDigits);
                xl.WriteN(pv.TotalIGST + pv.TotalCGST + pv.TotalSGST + pv.TotalCess, Company.info.currencyDigits);
                AddDetailsSheet(xl, pv, "Zero Rated", "GSTR3b 3.1(b) : Outward Taxable supplies (zero rated)");
                xl.NL();

                // Only an assessable value is shown. The five skips blank the four tax columns and
                // the total so the Details link stays in the same column as on taxed rows.
                pv = data.Filter(GSTFilter.gstr3b_nullexmpt_sale);
                xl.Write("3.1(c)");
                xl.Write("Nil rated and Exempted Sale");
                xl.WriteN(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.Skip();
                xl.Skip();
                xl.Skip();
                xl.Skip();
                xl.Skip();
                AddDetailsSheet(xl, pv, "Nil Exempt", "GSTR3b 3.1(c) : Nil rated and Exempted Sale");
                xl.NL();

                // The net RCM row adds to liability but gets no detail sheet. Its breakdown
                // follows in three indented rows, each with its own sheet.
                pv = data.Filter(GSTFilter.gstr3b_RCMNet);
                xl.Write("3.1(d)");
                xl.Write("Inward supplies liable to reverse charge");
                xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.WriteP(pv.TotalIGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalSGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCess, Company.info.currencyDigits);
                xl.WriteP(
                    pv.TotalIGST + pv.TotalCGST + pv.TotalSGST + pv.TotalCess, Company.info.currencyDigits);
                tLiablityIGST += pv.TotalIGST;
                tLiablityCGST += pv.TotalCGST;
                tLiablitySGST += pv.TotalSGST;
                tLiablityCESS += pv.TotalCess;
                xl.NL();
                    // These sub-rows skip the section column to sit under the label, and they do
                    // not touch the liability totals; only the net row above does.
                    pv = data.Filter(GSTFilter.gstr3b_RCMfromURD);
                    xl.Skip();
                    xl.Write("From URD suppliers");
                    xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);
                    xl.WriteP(pv.TotalIGST, Company.info.currencyDigits);
                    xl.WriteP(pv.TotalCGST, Company.info.currencyDigits);
                    xl.WriteP(pv.TotalSGST, Company.info.currencyDigits);
                    xl.WriteP(pv.TotalCess, Company.info.currencyDigits);
                    xl.WriteP(
                        pv.TotalIGST + pv.TotalCGST + pv.TotalSGST + pv.TotalCess, Company.info.currencyDigits);
                    AddDetailsSheet(xl, pv, "RCM URD", "GSTR3b 3.1(d) : Inward supplies liable to reverse charge (URD)");
                xl.NL();
                    pv = data.Filter(GSTFilter.gstr3b_RCMfromRD);
                    xl.Skip();
                    xl.Write("From Registered suppliers");
                    xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);
                    xl.WriteP(pv.TotalIGST, Company.info.currencyDigits);
                    xl.WriteP(pv.TotalCGST, Company.info.currencyDigits);
                    xl.WriteP(pv.TotalSGST, Company.info.currencyDigits);
                    xl.WriteP(pv.TotalCess, Company.info.currencyDigits);
                    xl.WriteP(
                        pv.TotalIGST + pv.TotalCGST + pv.TotalSGST + pv.TotalCess, Company.info.currencyDigits);
                    AddDetailsSheet(xl, pv, "RCM RD", "GSTR3b 3.1(d) : Inward supplies liable to reverse charge (RD)");
                xl.NL();
                    pv = data.Filter(GSTFilter.gstr3b_RCMImpService);
                    xl.Skip();
                    xl.Write("Import of Service");
                    xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);
                    xl.WriteP(pv.TotalIGST, Company.info.currencyDigits);
                    xl.WriteP(pv.TotalCGST, Company.info.currencyDigits);
                    xl.WriteP(pv.TotalSGST, Company.info.currencyDigits);
                    xl.WriteP(pv.TotalCess, Company.info.currencyDigits);
                    xl.WriteP(
                        pv.TotalIGST + pv.TotalCGST + pv.TotalSGST + pv.TotalCess, Company.info.currencyDigits);
                    AddDetailsSheet(xl, pv, "Import of Service", "GSTR3b 3.1(d) : Import of Service");
                xl.NL();

                // Like 3.1(c), only the assessable value is written, with five skips keeping the
                // link column aligned.
                pv = data.Filter(GSTFilter.gstr3b_non_gst_sale);
                xl.Write("3.1(e)");
                xl.Write("Non-GST Sale");
                xl.WriteN(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.Skip();
                xl.Skip();
                xl.Skip();
                xl.Skip();
                xl.Skip();
                AddDetailsSheet(xl, pv, "Non-GST Sale", "GSTR3b 3.1(e) : Non-GST Sale");
                xl.NL();

                // Both 3.2 rows report interstate sales by party type. Neither changes the
                // liability or credit totals.
                pv = data.Filter(GSTFilter.gstr3b_urd_sale);
                xl.Write("3.2)");
                xl.Write("Interstate URD Sale");
                xl.WriteN(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.WriteN(pv.TotalIGST, Company.info.currencyDigits);
                xl.WriteN(pv.TotalCGST, Company.info.currencyDigits);
                xl.WriteN(pv.TotalSGST, Company.info.currencyDigits);
                xl.WriteN(pv.TotalCess, Company.info.currencyDigits);
                xl.WriteN(pv.TotalIGST + pv.TotalCGST + pv.TotalSGST + pv.TotalCess, Company.info.currencyDigits);
                AddDetailsSheet(xl, pv, "Interstate URD Sale", "GSTR3b 3.2 : Interstate URD Sale");
                xl.NL();

                pv = data.Filter(GSTFilter.gstr3b_comp_sale);
                xl.Write("3.2)");
                xl.Write("Interstate Composition Sale");
                xl.WriteN(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.WriteN(pv.TotalIGST, Company.info.currencyDigits);
                xl.WriteN(pv.TotalCGST, Company.info.currencyDigits);
                xl.WriteN(pv.TotalSGST, Company.info.currencyDigits);
                xl.WriteN(pv.TotalCess, Company.info.currencyDigits);
                xl.WriteN(pv.TotalIGST + pv.TotalCGST + pv.TotalSGST + pv.TotalCess, Company.info.currencyDigits);
                AddDetailsSheet(xl, pv, "Interstate Composition Sale", "GSTR3b 3.2 : Interstate Composition Sale");
                xl.NL();

                // Import rows are display-only here; the credit totals come only from the two rows
                // at 4 (A) 3 and 4 (A) 5.
                pv = data.Filter(GSTFilter.gstr3b_ImpGoods);
                xl.Write("4 (A) 1");
                xl.Write("Import of Goods");
                xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.WriteP(pv.TotalIGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalSGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCess, Company.info.currencyDigits);
                xl.WriteP(pv.TotalIGST + pv.TotalCGST + pv.TotalSGST + pv.TotalCess, Company.info.currencyDigits);
                AddDetailsSheet(xl, pv, "Import of Goods", "4 (A) 1 : Import of Goods");
                xl.NL();

                pv = data.Filter(GSTFilter.gstr3b_ImpService);
                xl.Write("4 (A) 2");
                xl.Write("Import of Services");
                xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.WriteP(pv.TotalIGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalSGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCess, Company.info.currencyDigits);
                xl.WriteP(pv.TotalIGST + pv.TotalCGST + pv.TotalSGST + pv.TotalCess, Company.info.currencyDigits);
                AddDetailsSheet(xl, pv, "Import of Services", "4 (A) 2 : Import of Services");
                xl.NL();

                // First of the two rows feeding the credit totals.
                pv = data.Filter(GSTFilter.gstr3b_Inword_RCM);
                xl.Write("4 (A) 3");
                xl.Write("ITC on RCM Purchases");
                xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.WriteP(pv.TotalIGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalSGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCess, Company.info.currencyDigits);
                xl.WriteP(pv.TotalIGST + pv.TotalCGST + pv.TotalSGST + pv.TotalCess, Company.info.currencyDigits);
                tCreditIGST += pv.TotalIGST;
                tCreditCGST += pv.TotalCGST;
                tCreditSGST += pv.TotalSGST;
                tCreditCESS += pv.TotalCess;
                AddDetailsSheet(xl, pv, "ITC on RCM Purchases", "GSTR3b 4 (A) 3 : Inward supplies liable to reverse charge where ITC is applicable");
                xl.NL();

                // Second and last row feeding the credit totals.
                pv = data.Filter(GSTFilter.gstr3b_AllOtherITC);
                xl.Write("4 (A) 5");
                xl.Write("All other ITC");
                xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.WriteP(pv.TotalIGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalSGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCess, Company.info.currencyDigits);
                xl.WriteP(pv.TotalIGST + pv.TotalCGST + pv.TotalSGST + pv.TotalCess, Company.info.currencyDigits);
                tCreditIGST += pv.TotalIGST;
                tCreditCGST += pv.TotalCGST;
                tCreditSGST += pv.TotalSGST;
                tCreditCESS += pv.TotalCess;
                AddDetailsSheet(xl, pv, "All other ITC", "GSTR3b 4 (A) 5 : All other ITC");
                xl.NL();

                // Shown for reference only; ineligible ITC is not added to the credit totals.
                pv = data.Filter(GSTFilter.gstr3b_no_itc_sale);
                xl.Write("4 (D) 1");
                xl.Write("Ineligible ITC");
                xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.WriteP(pv.TotalIGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalSGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCess, Company.info.currencyDigits);
                xl.WriteP(pv.TotalIGST + pv.TotalCGST + pv.TotalSGST + pv.TotalCess, Company.info.currencyDigits);
                AddDetailsSheet(xl, pv, "Ineligible ITC", "GSTR3b 4 (D) 1 : Ineligible ITC");
                xl.NL();

                // Section 5 is split into four rows, exempt and non-GST purchases, each interstate
                // and intrastate, showing only the assessable value.
                pv = data.Filter(GSTFilter.gstr3b_OS_nil_composition_exempt);
                xl.Write("5");
                xl.Write("Exempt Interstate Purchases");
                xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.Skip();
                xl.Skip();
                xl.Skip();
                xl.Skip();
                xl.Skip();
                AddDetailsSheet(xl, pv, "Exempt Interstate Purchases", "GSTR3b 5 : Exempt Interstate Purchases");
                xl.NL();
                pv = data.Filter(GSTFilter.gstr3b_Local_nil_composition_exempt);
                xl.Write("5");
                xl.Write("Exempt Intrastate Purchases");
                xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.Skip();
                xl.Skip();
                xl.Skip();
                xl.Skip();
                xl.Skip();
                AddDetailsSheet(xl, pv, "Exempt Intrastate Purchases", "GSTR3b 5 : Exempt Intrastate Purchases");
                xl.NL();

                pv = data.Filter(GSTFilter.gstr3b_OS_nonGST);
                xl.Write("5");
                xl.Write("Non-GST Interstate Purchases");
                xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.Skip();
                xl.Skip();
                xl.Skip();
                xl.Skip();
                xl.Skip();
                AddDetailsSheet(xl, pv, "Non-GST Interstate Purchases", "GSTR3b 5 : Non-GST Interstate Purchases");
                xl.NL();
                pv = data.Filter(GSTFilter.gstr3b_Local_nonGST);
                xl.Write("5");
                xl.Write("Non-GST Intrastate Purchases");
                xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.Skip();
                xl.Skip();
                xl.Skip();
                xl.Skip();
                xl.Skip();
                AddDetailsSheet(xl, pv, "Non-GST Intrastate Purchases", "GSTR3b 5 : Non-GST Intrastate Purchases");
                xl.NL();
            {
                // The two NLs leave a gap under the section rows before the reconciliation block.
                xl.NL();
                xl.NL();
                xl.AddHeading("Following figure are difference between Tax Liability and Tax Credit for selected period only.", 12, false, 8);
                xl.AddHeading("These figures do not include opening balances.", 12, false, 8);

                xl.Skip();
                xl.Write("Liability");
                xl.Skip();
                // The third-column skip puts these figures under the IGST..Total Tax headers,
                // level with the section rows above.
                xl.WriteP(tLiablityIGST, Company.info.currencyDigits);
                xl.WriteP(tLiablityCGST, Company.info.currencyDigits);
                xl.WriteP(tLiablitySGST, Company.info.currencyDigits);
                xl.WriteP(tLiablityCESS, Company.info.currencyDigits);
                xl.WriteP(tLiablityIGST+
                    tLiablityCGST+
                    tLiablitySGST+
                    tLiablityCESS, Company.info.currencyDigits);
                xl.NL();
                xl.Skip();
                xl.Write("Tax Credit");
                xl.Skip();
                xl.WriteP(tCreditIGST, Company.info.currencyDigits);
                xl.WriteP(tCreditCGST, Company.info.currencyDigits);
                xl.WriteP(tCreditSGST, Company.info.currencyDigits);
                xl.WriteP(tCreditCESS, Company.info.currencyDigits);
                xl.WriteP(tCreditIGST +
                    tCreditCGST +
                    tCreditSGST +
                    tCreditCESS, Company.info.currencyDigits);
                xl.NL();
                xl.Skip();
                xl.Write("Difference");
                xl.Skip();
                // Difference is liability minus credit per tax. For example, with taxable-sale
                // IGST Fwd of -1800 and net RCM IGST of 200, liability is 2000; with ITC of 500
                // and 300, the difference is 1200.
                xl.WriteP(tLiablityIGST - tCreditIGST, Company.info.currencyDigits);
                xl.WriteP(tLiablityCGST - tCreditCGST, Company.info.currencyDigits);
                xl.WriteP(tLiablitySGST - tCreditSGST, Company.info.currencyDigits);
                xl.WriteP(tLiablityCESS - tCreditCESS, Company.info.currencyDigits);
                xl.WriteP(
                    tLiablityIGST +
                    tLiablityCGST +
                    tLiablitySGST +
                    tLiablityCESS
                    - (
                    tCreditIGST +
                    tCreditCGST +
                    tCreditSGST +
                    tCreditCESS
                    )
                    ,
                    Company.info.currencyDigits);
                xl.NL();
            }
                // Close is reached only when BeginWrite succeeded, after all sheets are written.
                xl.Close();
            }
        }
        /// <summary>
        /// Fills a copy of the offline GSTR-3B utility workbook kept in the data folder. The
        /// template is opened, section totals are written into fixed cells of its second sheet, and
        /// the result is saved under a name built from the date range and company. Every Goto
        /// target is tied to that template's layout, so replacing the template means rechecking
        /// each coordinate.
        /// </summary>
        public static void Export(GSTReturnDetails data)
        {
            XLFile xl = new XLFile();
            // Ensures the data folder exists before Open looks for the template inside it.
            Util.ConfirmDirectoryPresent(Util.GartevexDataFolder);
            if (xl.Open(Util.GartevexDataFolder + "GSTR3B_Excel_Utility_V4.0.xlsm"))
            {
                // All writes below go to this sheet; its index is tied to the template's sheet
                // order.
                xl.SelectWorkSheet(2);

                xl.Goto(3, 5);
                xl.Write(Company.info.gstnNum);

                xl.Goto(3, 6);
                xl.Write(Company.info.name);



                // Like the 3.1(a) summary row in ExportDetails, this writes the assessable value
                // and the Fwd tax totals into consecutive cells starting at this position.
                xl.Goto(3, 11);
                GSTReturnDetails pv = data.Filter(GSTFilter.gstr3b_taxable_sale);
                xl.WriteN(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.WriteN(pv.TotalIGSTFwd, Company.info.currencyDigits);
                xl.WriteN(pv.TotalCGSTFwd, Company.info.currencyDigits);
                xl.WriteN(pv.TotalSGSTFwd, Company.info.currencyDigits);
                xl.WriteN(pv.TotalCessFwd, Company.info.currencyDigits);


                // Only the assessable value and IGST are written for zero-rated supplies; the
                // neighbouring template cells are left as they are.
                xl.Goto(3, 12);
                pv = data.Filter(GSTFilter.gstr3b_zerorated_sale);
                xl.WriteN(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.WriteN(pv.TotalIGST, Company.info.currencyDigits);


                xl.Goto(3, 13);
                pv = data.Filter(GSTFilter.gstr3b_nullexmpt_sale);
                xl.WriteN(pv.TotalAsesAmt, Company.info.currencyDigits);


                // Only the net RCM totals go to the template; the URD/registered/import sub-splits
                // from ExportDetails are not written.
                xl.Goto(3, 14);
                pv = data.Filter(GSTFilter.gstr3b_RCMNet);
                xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);
                xl.WriteP(pv.TotalIGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalSGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCess, Company.info.currencyDigits);


                xl.Goto(3, 15);
                pv = data.Filter(GSTFilter.gstr3b_non_gst_sale);
                xl.WriteN(pv.TotalAsesAmt, Company.info.currencyDigits);

                // Interstate URD Sale/Composition
                GSTEntryFilter URDComp = new GSTEntryFilter() {
                    vouTypes = new HashSet<int>() { const_voutype.sales, const_voutype.saleRet },
                    PartyTypes = new HashSet<int>() { iePartyType.unregistered, iePartyType.composition, iePartyType.Government },
                    PartyLocatins = new HashSet<int>() { iePartyLocatin.outsideState },
                    taxability = new HashSet<int>() { ieTaxability.taxable },
                };
                pv = data.Filter(URDComp);
                // Sorting by state makes the state rows come out in state order, because data1s
                // keeps each state in the order it is first met.
                pv.Sort(GstrEntry.stateField);

                // The list keeps output order and the dictionary finds a state's accumulator. Both
                // hold the same StateSupplyURDComp objects, so adding to one found through the map
                // updates the list entry. A null state would throw, since Dictionary keys cannot
                // be null.
                List<StateSupplyURDComp> data1s = new List<StateSupplyURDComp>();
                Dictionary<string, StateSupplyURDComp> data1Map = new Dictionary<string, StateSupplyURDComp>();

                foreach (GstrEntry a in pv.data)
                {
                    StateSupplyURDComp entry;
                    if (!data1Map.ContainsKey(a.state))
                    {
                        entry = new StateSupplyURDComp();
                        entry.state = a.state;
                        data1Map[a.state] = entry;
                        data1s.Add(entry);
                    }
                    entry = data1Map[a.state];
                    // Government parties add into the same URD columns as unregistered ones. For
                    // example, unregistered 100 and government 50 for one state with composition
                    // 200 give UrdAssVal 150 and CompAssVal 200 on a single row.
                    if (a.PartyType == iePartyType.unregistered)
                    {
                        entry.UrdAssVal += a.asesAmt;
                        entry.UrdIgst += a.igst;
                    }
                    if (a.PartyType == iePartyType.Government)
                    {
                        entry.UrdAssVal += a.asesAmt;
                        entry.UrdIgst += a.igst;
                    }
                    if (a.PartyType == iePartyType.composition)
                    {
                        entry.CompAssVal += a.asesAmt;
                        entry.CompIgst += a.igst;
                    }
                }

                // One template row per state, starting here: a skipped first cell, the state, then
                // URD value, URD IGST, composition value and composition IGST. No rows are written
                // when the filter matches nothing.
                xl.Goto(1, 79);
                foreach (StateSupplyURDComp e in data1s)
                {
                    xl.Skip();
                    xl.WriteState(e.state);
                    xl.WriteN(e.UrdAssVal, Company.info.currencyDigits);
                    xl.WriteN(e.UrdIgst, Company.info.currencyDigits);
                    xl.WriteN(e.CompAssVal, Company.info.currencyDigits);
                    xl.WriteN(e.CompIgst, Company.info.currencyDigits);
                    xl.NL();
                }


                // Interstate and intrastate exempt purchases go to two adjacent cells; the non-GST
                // pair below follows the same pattern.
                xl.Goto(4, 39);
                pv = data.Filter(GSTFilter.gstr3b_OS_nil_composition_exempt);
                xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);
                pv = data.Filter(GSTFilter.gstr3b_Local_nil_composition_exempt);
                xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);
                
                xl.Goto(4, 40);
                pv = data.Filter(GSTFilter.gstr3b_OS_nonGST);
                xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);
                pv = data.Filter(GSTFilter.gstr3b_Local_nonGST);
                xl.WriteP(pv.TotalAsesAmt, Company.info.currencyDigits);


                // Imports carry only IGST and cess, so the two skips leave the CGST and SGST cells
                // of the template row untouched.
                xl.Goto(3, 22);
                pv = data.Filter(GSTFilter.gstr3b_ImpGoods);
                xl.WriteP(pv.TotalIGST, Company.info.currencyDigits);
                xl.Skip();
                xl.Skip();
                xl.WriteP(pv.TotalCess, Company.info.currencyDigits);

                xl.Goto(3, 23);

                pv = data.Filter(GSTFilter.gstr3b_ImpService);
                xl.WriteP(pv.TotalIGST, Company.info.currencyDigits);
                xl.Skip();
                xl.Skip();
                xl.WriteP(pv.TotalCess, Company.info.currencyDigits);


                // The two ITC rows and the ineligible row each write IGST, CGST, SGST and cess
                // into four consecutive template cells.
                xl.Goto(3, 24);
                pv = data.Filter(GSTFilter.gstr3b_Inword_RCM);
                xl.WriteP(pv.TotalIGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalSGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCess, Company.info.currencyDigits);

                xl.Goto(3, 26);
                pv = data.Filter(GSTFilter.gstr3b_AllOtherITC);
                xl.WriteP(pv.TotalIGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalSGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCess, Company.info.currencyDigits);

                xl.Goto(3, 32);
                pv = data.Filter(GSTFilter.gstr3b_no_itc_sale);
                xl.WriteP(pv.TotalIGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalSGST, Company.info.currencyDigits);
                xl.WriteP(pv.TotalCess, Company.info.currencyDigits);

                // Saves as a macro-enabled .xlsm under a date-range and company name, with an
                // Excel file filter; the template file itself is not the save target named here.
                xl.SaveAndClose("GSTR3b - " +
                    data.dr.ToStringFileName()
                    + " - " + Company.info.name + ".xlsm", "Excel File (*.xlsm)|*.xlsm");
            }
            else
            {
                // Shown when Open fails, giving the full expected template path; nothing is
                // written in this case.
                MsgBox.Show("e_str", new object[] { 
                    "Cannot find/read file" + "\n" + Util.GartevexDataFolder + "GSTR3B_Excel_Utility_V4.0.xlsm" + "\n" + "\n"
                    + "Make sure that the file is present."
                });

            }
        }
    }
}
