/*
 * Builds an outward supply workbook. Its Summary sheet has one totals row per group, b2b and b2c,
 * and each row links to a details sheet that lists that group's entries and ends with a totals
 * row. Export filters the data once per group and writes the summary figures from the filtered
 * totals. It then calls AddDetailsSheet, which creates and fills the detail sheet between Push and
 * Pop, before Export moves on to the next summary row. WriteEntryTitles, WriteEntry and
 * WriteEntryTotals share one 22-column layout and must stay in step.
 */
using Gartevex.BelsaRen;
using Gartevex.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.GST
{
    public static class OutwardSupplyExcelExport
    {
        static void WriteEntryTitles(XLFile xl)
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
            xl.Title("Is RCM");
            xl.Title("No ITC");
            xl.Title(StrTable.GetString("t_ecom_gstin"));
            xl.NL();
        }

        /// <summary>
        /// One call per title column, in the same order. 4 is passed for the assessable value and
        /// the four tax amount columns, and -1 for the rest, so adding or moving a column means
        /// changing this list too.
        /// </summary>
        static void WriteEntryTotals(XLFile xl)
        {
            xl.Total(-1);
            xl.Total(-1);
            xl.Total(-1);
            xl.Total(-1);
            xl.Total(-1);
            xl.Total(-1);
            xl.Total(-1);
            xl.Total(-1);
            xl.Total(-1);
            xl.Total(-1);
            xl.Total(-1);
            xl.Total(4);
            xl.Total(-1);
            xl.Total(-1);
            xl.Total(-1);
            xl.Total(4);
            xl.Total(4);
            xl.Total(4);
            xl.Total(4);
            xl.Total(-1);
            xl.Total(-1);
            xl.Total(-1);
        }

        static void WriteEntry(XLFile xl, GstrEntry e)
        {
            // Sales are voucher types 6 and 16, the set the GSTR dump puts on its outward sheet.
            // They show their own voucher number and WriteN amounts; other types show the party's
            // number and WriteP amounts.
            bool isSale = e.vouType == 6 || e.vouType == 16;

            xl.WriteDD_MMM_YYYY(e.date);
            xl.Write(const_voutype.GetName(e.vouType));
            xl.WriteVouNum(e.vouType == 6 || e.vouType == 16 ? e.vounum : e.partyVounum);
            xl.Write(OLManager.Accounts.GetName(e.party));
            xl.Write(e.partyname);
            xl.Write(e.gstn);
            xl.Write(iePartyLocatin.GetName(e.PartyLocatin));
            xl.WriteState(e.state);
            xl.Write(iePartyType.GetName(e.PartyType));
            xl.Write(e.item == System.Guid.Empty ? OLManager.Accounts.GetName(e.acc) : OLManager.Items.GetName(e.item));
            xl.Write(e.hsn);

            if (isSale)
                xl.WriteN(e.asesAmt, Company.info.currencyDigits);
            else
                xl.WriteP(e.asesAmt, Company.info.currencyDigits);

            // Ignored entries blank the seven cells from taxability through cess. The RCM, no-ITC
            // and e-commerce cells are still written, so the row stays at 22 cells.
            if (e.ignored)
            {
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

                if (e.rates == null)
                {
                    xl.Skip();
                    xl.Skip();
                    xl.Skip();
                }
                else
                {
                    xl.Write(ieTaxability.GetName(e.rates.taxability));
                    xl.WriteP(e.rates.GetIGSTRate(), -1);
                    xl.WriteP(e.rates.GetCESSRate(), -1);
                }
                if (isSale)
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
            // Flags appear as Yes or as an empty cell, never as False.
            xl.Write(e.isRCM ? "Yes" : "");
            xl.Write(e.isNoITC ? "Yes" : "");
            xl.Write(e.gstnECom);
            xl.NL();
        }
        /// <summary>
        /// Writes a link cell, after one skipped cell on the caller's current row, that points at
        /// A1 of the new sheet. The quotes around tabName let sheet names contain spaces. Push and
        /// Pop bracket the new sheet, and Export keeps writing summary rows right after this
        /// returns.
        /// </summary>
        static void AddDetailsSheet(XLFile xl, GSTReturnDetails tbl, string tabName, string title)
        {
            xl.Skip();
            xl.ButtonLink("'" + tabName + "'!A1", "Details");
            xl.Push();
            xl.AddWorkSheet(tabName, title);
            WriteEntryTitles(xl);

            foreach (var e in tbl.data)
                WriteEntry(xl, e);
            WriteEntryTotals(xl);
            xl.Pop();
        }

        public static void Export(GSTReturnDetails data)
        {
            XLFile xl = new XLFile();
            // Nothing is written, and Close is not called, when BeginWrite returns false.
            if (xl.BeginWrite(Company.info.name + " - Outward Supply - " + data.dr.ToStringFileName()))
            {
                xl.AddWorkSheet("Summary", "Summary");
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
                // Seven headings: each group row below writes one label and six amounts to match
                // them.
                xl.Titles("Details\tTaxable Value\tIGST\tCGST\tSGST\tCESS\tTotal Tax");
                xl.NL();

                // Totals come from the filtered set, so each row sums only its group's entries.
                GSTReturnDetails finalData = data.Filter(gc.f1B2BAll);

                xl.Write("b2b (Sale to Registered Customers)");
                xl.WriteN(finalData.TotalAsesAmt, Company.info.currencyDigits);
                xl.WriteN(finalData.TotalIGST, Company.info.currencyDigits);
                xl.WriteN(finalData.TotalCGST, Company.info.currencyDigits);
                xl.WriteN(finalData.TotalSGST, Company.info.currencyDigits);
                xl.WriteN(finalData.TotalCess, Company.info.currencyDigits);
                // Total Tax adds the four tax totals: for example, IGST 0, CGST 90, SGST 90 and
                // cess 10 give 190. The taxable value is not included.
                xl.WriteN(finalData.TotalIGST + finalData.TotalCGST + finalData.TotalSGST + finalData.TotalCess, Company.info.currencyDigits);

                // Called after the row's seven cells, so the link sits at the end of the same
                // summary row.
                AddDetailsSheet(xl, finalData, "b2b", "Sale to Registered Customers");

                xl.NL();

                // Filtered again from the full data, not from the b2b result.
                finalData = data.Filter(gc.f1B2CAll);

                xl.Write("b2c (Sale to Unregistered Customers)");
                xl.WriteN(finalData.TotalAsesAmt, Company.info.currencyDigits);
                xl.WriteN(finalData.TotalIGST, Company.info.currencyDigits);
                xl.WriteN(finalData.TotalCGST, Company.info.currencyDigits);
                xl.WriteN(finalData.TotalSGST, Company.info.currencyDigits);
                xl.WriteN(finalData.TotalCess, Company.info.currencyDigits);
                xl.WriteN(finalData.TotalIGST + finalData.TotalCGST + finalData.TotalSGST + finalData.TotalCess, Company.info.currencyDigits);

                AddDetailsSheet(xl, finalData, "b2c", "Sale to Unregistered Customers");

                xl.NL();

                xl.Close();
            }
        }
    }
}
