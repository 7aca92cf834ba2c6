/*
 * Builds the empty GSTR-2 workbook in the offline template's layout. PrepareTemplate adds a Help
 * sheet first and then one sheet per table, each through AddSheet. AddSheet writes the table title
 * into A1 and lays its heading lists side by side on row HEADER_ROW. Apart from titles and
 * headings, the only content written is the two row labels of the exemp sheet, on the two rows
 * below its headings.
 */
using OfficeOpenXml;

namespace Gartevex.BelsaRen
{
    /// <summary>
    /// The GSTR-2 (inward supplies) workbook in the layout of the return's offline template: one
    /// sheet per table, with its title on row 1 and its column headings on row 4, the same layout
    /// GSTR1Excel writes. Call PrepareTemplate after BeginWrite and before Close.
    /// </summary>
    public class GSTR2Excel : BelsaRenOld
    {
        /// <summary>
        /// Headings go on row 4, so rows 2 and 3 stay empty under the title. The exemp labels are
        /// placed at HEADER_ROW + 1 and + 2, so they move with it if it changes.
        /// </summary>
        const int HEADER_ROW = 4;

        /// <summary>
        /// These ITC headings are shared by the tables whose rows carry all four taxes. AddSheet
        /// appends them after the table's own headings, so in b2b (13 own headings) they fill
        /// columns 14 to 18. imps and impg write their own shorter ITC lists, with only the
        /// integrated tax and cess columns.
        /// </summary>
        static readonly string[] itcAvailed = new string[]
        {
            "Eligibility For ITC", "Availed ITC Integrated Tax", "Availed ITC Central Tax",
            "Availed ITC State/UT Tax", "Availed ITC Cess"
        };

        /// <summary>
        /// Adds every sheet of the template, in the order of the return's tables. The table of
        /// nil rated, exempted and non-GST supplies also gets its two fixed rows.
        /// </summary>
        internal void PrepareTemplate()
        {
            // Help is added first, so it comes before every table sheet. The single space in A1 is
            // its only content.
            exl.Workbook.Worksheets.Add("Help").Cells[1, 1].Value = " ";
            AddSheet("b2b", "Summary Of Supplies From Registered Suppliers B2B(3)",
                new string[] { "GSTIN of Supplier", "Invoice Number", "Invoice date", "Invoice Value", "Place Of Supply",
                    "Reverse Charge", "Invoice Type", "Rate", "Taxable Value", "Integrated Tax Paid", "Central Tax Paid",
                    "State/UT Tax Paid", "Cess Paid" }, itcAvailed);
            AddSheet("b2bur", "Summary Of Supplies From Unregistered Suppliers B2BUR(4B)",
                new string[] { "Supplier Name", "Invoice Number", "Invoice date", "Invoice Value", "Place Of Supply",
                    "Supply Type", "Rate", "Taxable Value", "Integrated Tax Paid", "Central Tax Paid",
                    "State/UT Tax Paid", "Cess Paid" }, itcAvailed);
            AddSheet("imps", "Summary For IMPS (4C)",
                new string[] { "Invoice Number of Reg Recipient", "Invoice Date", "Invoice Value", "Place Of Supply",
                    "Rate", "Taxable Value", "Integrated Tax Paid", "Cess Paid", "Eligibility For ITC",
                    "Availed ITC Integrated Tax", "Availed ITC Cess" });
            AddSheet("impg", "Summary For IMPG (5)",
                new string[] { "Port Code", "Bill Of Entry Number", "Bill Of Entry Date", "Bill Of Entry Value",
                    "Document type", "GSTIN Of SEZ Supplier", "Rate", "Taxable Value", "Integrated Tax Paid", "Cess Paid",
                    "Eligibility For ITC", "Availed ITC Integrated Tax", "Availed ITC Cess" });
            AddSheet("cdnr", "Summary For CDNR(6C)",
                new string[] { "GSTIN of Supplier", "Note/Refund Voucher Number", "Note/Refund Voucher date",
                    "Invoice/Advance Payment Voucher Number", "Invoice/Advance Payment Voucher date", "Pre GST",
                    "Document Type", "Reason For Issuing document", "Supply Type", "Note/Refund Voucher Value", "Rate",
                    "Taxable Value", "Integrated Tax Paid", "Central Tax Paid", "State/UT Tax Paid", "Cess Paid" }, itcAvailed);
            AddSheet("cdnur", "Summary For CDNUR(6C)",
                new string[] { "Note/Voucher Number", "Note/Voucher date", "Invoice/Advance Payment Voucher number",
                    "Invoice/Advance Payment Voucher date", "Pre GST", "Document Type", "Reason For Issuing document",
                    "Supply Type", "Invoice Type", "Note/Voucher Value", "Rate", "Taxable Value", "Integrated Tax Paid",
                    "Central Tax Paid", "State/UT Tax Paid", "Cess Paid" }, itcAvailed);
            AddSheet("at", "Summary For Tax Liability on Advance Paid under reverse charge(10 A)",
                new string[] { "Place Of Supply", "Supply Type", "Rate", "Gross Advance Paid", "Cess Amount" });
            AddSheet("atadj", "Summary For Adjustment of advance tax paid earlier for reverse charge supplies (10 B)",
                new string[] { "Place Of Supply", "Supply Type", "Rate", "Gross Advance Paid to be Adjusted", "Cess Adjusted" });
            // This sheet is kept so its two fixed row labels can be written below the headings.
            ExcelWorksheet ws = AddSheet("exemp", "Summary For Composition, Nil rated, exempted and non GST inward supplies (7)",
                new string[] { "Description", "Composition taxable person", "Nil Rated Supplies",
                    "Exempted (other than nil rated/non GST supply )", "Non-GST supplies" });
            // Row 5 holds the inter-state label and row 6 the intra-state label, directly under
            // the headings.
            ws.Cells[HEADER_ROW + 1, 1].Value = "Inter-State supplies";
            ws.Cells[HEADER_ROW + 2, 1].Value = "Intra-state supplies";
            AddSheet("itcr", "Summary Input Tax credit Reversal/Reclaim (11)",
                new string[] { "Description for reversal of ITC", "To be added or reduced from output liability",
                    "ITC Integrated Tax Amount", "ITC Central Tax Amount", "ITC State/UT Tax Amount", "ITC Cess Amount" });
            AddSheet("hsnsum", "Summary For HSN(13)",
                new string[] { "HSN", "Description", "UQC", "Total Quantity", "Total Value", "Taxable Value",
                    "Integrated Tax Amount", "Central Tax Amount", "State/UT Tax Amount", "Cess Amount" });
        }

        /// <summary>
        /// Adds a sheet with its title and, on the heading row, the headings of each list in turn.
        /// </summary>
        ExcelWorksheet AddSheet(string name, string title, params string[][] headings)
        {
            // Each call adds a new sheet by name, so every table needs its own name.
            ExcelWorksheet ws = exl.Workbook.Worksheets.Add(name);
            ws.Cells[1, 1].Value = title;
            // col keeps running across the lists, so each list starts in the column after the
            // previous one ends. Given no lists, only the title is written.
            int col = 1;
            foreach (string[] list in headings)
                foreach (string h in list)
                    ws.Cells[HEADER_ROW, col++].Value = h;
            return ws;
        }
    }
}
