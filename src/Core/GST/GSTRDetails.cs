/*
 * Writes a spreadsheet dump of GST return entries. It has a Details sheet with company name, GSTIN
 * and date range, then an outward sheet and an inward sheet, each with a title row and one row per
 * entry. Export drives the flow and picks entries by voucher type through GSTEntryFilter. Rows are
 * built by sequential calls on one XLFile, so the number and order of cells that WriteEntry writes
 * must match WriteEntryTitles.
 */
using Gartevex.BelsaRen;
using Gartevex.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.GST
{
    public static class GSTRDetails
    {

        /// <summary>
        /// Always fills two cells, the source voucher number and then its date. When there is no
        /// source id or its header is not found, it skips both cells, so the row keeps the same
        /// width.
        /// </summary>
        static void WriteSrcInvNumAndDate(XLFile xl, GstrEntry e)
        {
            if (e.srcVouId != System.Guid.Empty)
            {
                VoucherInfo info = new VoucherInfo();
                info.hdr = OLManager.VouHeaders.Get(e.srcVouId);

                if (info.hdr != null)
                {
                    xl.Write(info.hdr.vounum);
                    xl.WriteDD_MMM_YYYY(info.hdr.date);
                }
                else
                {
                    xl.Skip();
                    xl.Skip();
                }
            }
            else
            {
                xl.Skip();
                xl.Skip();
            }
        }
        /// <summary>
        /// Twenty titles; WriteEntry writes one cell for each, in this order.
        /// </summary>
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
            xl.Title(StrTable.GetString("t_ecom_gstin"));
            xl.NL();
        }
        /// <summary>
        /// isSale chooses the voucher number shown, own number for sales and the party's number
        /// otherwise, and whether amounts go through WriteN or WriteP.
        /// </summary>
        static void WriteEntry(XLFile xl, GstrEntry e, bool isSale)
        {
            xl.WriteDD_MMM_YYYY(e.date);
            xl.Write(const_voutype.GetName(e.vouType));
            xl.WriteVouNum(isSale ? e.vounum : e.partyVounum);
            xl.Write(OLManager.Accounts.GetName(e.party));
            xl.Write(e.partyname);
            xl.Write(e.gstn);
            xl.Write(iePartyLocatin.GetName(e.PartyLocatin));
            xl.WriteState(e.state);
            xl.Write(iePartyType.GetName(e.PartyType));
            // Entries without an item show the account name in this column.
            xl.Write(e.item == System.Guid.Empty ? OLManager.Accounts.GetName(e.acc) : OLManager.Items.GetName(e.item));
            xl.Write(e.hsn);

            if (isSale)
                xl.WriteN(e.asesAmt, Company.info.currencyDigits);
            else
                xl.WriteP(e.asesAmt, Company.info.currencyDigits);

            // Ignored entries blank the seven cells from taxability through cess but still write
            // the e-commerce GSTIN, keeping the row at 20 cells.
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

                // Without rates only the three rate cells are blank; the tax amounts are still
                // written.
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

            xl.Write(e.gstnECom);
            xl.NL();
        }

        /// <summary>
        /// Nothing is written, and Close is not called, when BeginWrite returns false.
        /// </summary>
        public static void Export(GSTReturnDetails data)
        {
            XLFile xl = new XLFile();
            if (xl.BeginWrite(Company.info.name + " - GSTR Dump - " + data.dr.ToStringFileName()))
            {
                xl.AddWorkSheet("Details");
                // Header block: one single-space cell, then rows that each hold an empty first
                // cell, a label, a spacer and the value.
                xl.Write(" ");
                xl.NL();
                xl.NL();
                xl.NL();
                xl.Skip();
                xl.Title("Company Name");
                xl.Title("  ");
                xl.Title(Company.info.name);
                xl.NL();
                xl.Skip();
                xl.Title("GSTIN");
                xl.Title("  ");
                xl.Title(Company.info.gstnNum);
                xl.NL();
                xl.Skip();
                xl.Title("Date Range");
                xl.Title("  ");
                xl.Title(data.dr.ToString());                
                xl.NL();

                xl.AddWorkSheet("All Outward Supplies");
                // Only vouTypes is set, but the filter's defaults still require ignored, nonGstPay
                // and nonPartyPay to be false, so entries with any of those true appear on neither
                // entry sheet.
                var tbl = data.Filter(new GSTEntryFilter() { vouTypes = new System.Collections.Generic.HashSet<int> { 6, 16 }});
                WriteEntryTitles(xl);

                foreach (var e in tbl.data)
                    WriteEntry(xl, e, true);

                xl.AddWorkSheet("All Inward  Supplies");

                // Inward rows use isSale false, so they show the party's voucher number and use
                // WriteP amounts.
                tbl = data.Filter(new GSTEntryFilter() { vouTypes = new System.Collections.Generic.HashSet<int> { 4, 17, 3, 2 } });
                WriteEntryTitles(xl);

                foreach (var e in tbl.data)
                    WriteEntry(xl, e, false);

                xl.Close();
            }
        }
    }
}
