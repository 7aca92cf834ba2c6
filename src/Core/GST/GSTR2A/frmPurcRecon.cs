/*
 * Runs when the form loads: it asks for an .xlsx file, reads its invoices into the inherited g2
 * list through ReadB2B, sets the inherited dr range from their months and then calls Reconcile.
 * ReadB2B finds the heading row by its supplier GSTIN text and maps the other columns with FindCol
 * keyword matches. It merges rows that share a GSTIN and invoice number into one ReconInv. GetNum
 * and GetText turn a missing column (-1) or an empty cell into 0 or "", so a heading that is not
 * found leaves its field empty instead of failing. A cancelled dialog or a failed read closes the
 * form before Reconcile is reached.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Common;
using OfficeOpenXml;

namespace Gartevex.Core.GST.GSTR2A
{
    /// <summary>
    /// Reconciles the purchases in the books with the GSTR-2A workbook downloaded from the portal
    /// (its B2B sheet), the same way frmGSTR2A does with the JSON files. The sheet's columns are
    /// found by their headings; a row per rate of an invoice is summed into the invoice. The
    /// period is the whole months the invoice dates fall in.
    /// </summary>
    public class frmPurcRecon : frmGSTR2A
    {
        public frmPurcRecon()
        {
            // The file is asked for on Load, so a cancel or a read failure closes the form before
            // anything is reconciled.
            this.Load += new EventHandler(frmPurcRecon_Load);
        }

        private void frmPurcRecon_Load(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel File (*.xlsx)|*.xlsx";
            // Any result other than OK closes the form, and g2 and dr are not set by this handler.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                Close();
                return;
            }
            try
            {
                // ReadB2B takes every value it needs out of the cells, so the package can be
                // disposed as soon as it returns.
                using (ExcelPackage xl = new ExcelPackage(new FileInfo(dlg.FileName)))
                    g2 = ReadB2B(xl);
            }
            catch (Exception)
            {
                // Any exception is caught here, whether from opening the package or from ReadB2B,
                // and is reported with the file name.
                MsgBox.Show("@The file {0} could not be read as a GSTR2A workbook.", dlg.FileName);
                Close();
                return;
            }
            // dr is cleared so that the range comes only from this file's invoices; if the file
            // has no invoices, dr stays null when Reconcile runs.
            dr = null;
            foreach (ReconInv inv in g2)
            {
                // An invoice of 15 March gives 1 March to 31 March, because the first of the next
                // month less one day is the month's last day.
                DateTime from = new DateTime(inv.date.Year, inv.date.Month, 1);
                DateTime to = from.AddMonths(1).AddDays(-1);
                // The range only widens: a March invoice followed by a May invoice gives 1 March
                // to 31 May, and April is included even with no invoices.
                dr = dr == null ? new dateRange(from, to)
                    : new dateRange(from < dr.From ? from : dr.From, to > dr.To ? to : dr.To);
            }
            Reconcile();
        }

        /// <summary>
        /// Returns the first column, in the dictionary's enumeration order, whose heading contains
        /// every word, ignoring case; the order of the words does not matter. Returns -1 if none
        /// matches, so a broad word such as "name" can land on an earlier column that also contains
        /// it.
        /// </summary>
        static int FindCol(Dictionary<int, string> heads, params string[] words)
        {
            foreach (KeyValuePair<int, string> h in heads)
            {
                bool all = true;
                foreach (string w in words)
                    all &= h.Value.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0;
                if (all)
                    return h.Key;
            }
            return -1;
        }

        static decimal GetNum(ExcelWorksheet ws, int row, int col)
        {
            if (col < 0 || ws.Cells[row, col].Value == null)
                return 0;
            decimal d;
            // NumberStyles.Float allows a sign, a decimal point and an exponent but no thousands
            // separators, so a text cell "1,234.50" yields 0, while a numeric cell 1234.5 is
            // converted with the invariant culture and parses.
            return decimal.TryParse(Convert.ToString(ws.Cells[row, col].Value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        static string GetText(ExcelWorksheet ws, int row, int col)
        {
            return col < 0 || ws.Cells[row, col].Value == null ? "" : Convert.ToString(ws.Cells[row, col].Value, CultureInfo.InvariantCulture).Trim();
        }

        /// <summary>
        /// The invoices of the B2B sheet (or of the first sheet that has a "GSTIN of supplier"
        /// heading). The rows under the headings are read until the GSTIN column is empty.
        /// </summary>
        internal static List<ReconInv> ReadB2B(ExcelPackage xl)
        {
            // Invoices are added in the row order of their first row.
            List<ReconInv> list = new List<ReconInv>();
            foreach (ExcelWorksheet ws in xl.Workbook.Worksheets)
            {
                if (ws.Dimension == null)
                    continue;
                int headRow = -1, gstinCol = -1;
                // Only the first 20 rows are searched. The break leaves the column loop, and
                // headRow >= 0 then ends the row loop, so the first matching cell wins.
                for (int r = 1; r <= Math.Min(ws.Dimension.End.Row, 20) && headRow < 0; r++)
                    for (int c = 1; c <= ws.Dimension.End.Column; c++)
                        if (GetText(ws, r, c).IndexOf("GSTIN of supplier", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            headRow = r;
                            gstinCol = c;
                            break;
                        }
                if (headRow < 0)
                    continue;
                // Headings may take two rows (a group heading over its parts), so both are read.
                Dictionary<int, string> heads = new Dictionary<int, string>();
                for (int c = 1; c <= ws.Dimension.End.Column; c++)
                    heads[c] = GetText(ws, headRow, c) + " " + GetText(ws, headRow + 1, c);
                // Each field takes the first heading that contains all of its words, across the
                // joined two heading rows.
                int colNum = FindCol(heads, "invoice", "number");
                int colDate = FindCol(heads, "invoice", "date");
                int colVal = FindCol(heads, "invoice", "value");
                int colPos = FindCol(heads, "place of supply");
                int colRcm = FindCol(heads, "reverse charge");
                int colName = FindCol(heads, "name");
                int colIgst = FindCol(heads, "integrated");
                int colCgst = FindCol(heads, "central");
                int colSgst = FindCol(heads, "state/ut tax");
                int colCess = FindCol(heads, "cess");
                Dictionary<string, ReconInv> byNum = new Dictionary<string, ReconInv>();
                // Scanning starts on the row just under the heading, since that row may be the
                // second heading row; its GSTIN cell is then a sub-heading or empty and is
                // skipped.
                for (int r = headRow + 1; r <= ws.Dimension.End.Row; r++)
                {
                    string gstin = GetText(ws, r, gstinCol);
                    // Only 15-character GSTINs make invoice rows. Other text is skipped, and an
                    // empty GSTIN below the first data row ends the sheet.
                    if (gstin.Length != 15)
                    {
                        if (gstin == "" && r > headRow + 1)
                            break;
                        continue;
                    }
                    string num = GetText(ws, r, colNum);
                    // The tab joins GSTIN and number, and upper-casing merges "inv1" and "INV1"
                    // from the same supplier, while the same number from two suppliers stays two
                    // invoices.
                    string key = gstin.ToUpper() + "\t" + num.ToUpper();
                    ReconInv inv;
                    if (!byNum.TryGetValue(key, out inv))
                    {
                        inv = new ReconInv();
                        inv.isFromGstr2A = true;
                        inv.id = Guid.NewGuid();
                        inv.gstin = gstin;
                        inv.vNum = num;
                        inv.partyname = GetText(ws, r, colName);
                        // The date may be a DateTime, an OLE Automation serial number or text in
                        // one of the listed formats; anything else leaves the date unset.
                        object d = colDate < 0 ? null : ws.Cells[r, colDate].Value;
                        DateTime dt;
                        if (d is DateTime)
                            inv.date = (DateTime)d;
                        else if (d is double)
                            inv.date = DateTime.FromOADate((double)d);
                        else if (DateTime.TryParseExact(GetText(ws, r, colDate), new string[] { "dd-MM-yyyy", "dd/MM/yyyy", "dd-MMM-yyyy", "dd-MMM-yy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                            inv.date = dt;
                        // Value, name, date, place of supply and reverse charge come only from an
                        // invoice's first row; later rows add only taxes.
                        inv.partyAmount = GetNum(ws, r, colVal);
                        string pos = GetText(ws, r, colPos);
                        int code;
                        // A place of supply starting "27-" gives state code 27; text that is
                        // shorter or non-numeric gives 0.
                        inv.stateCode = pos.Length >= 2 && int.TryParse(pos.Substring(0, 2), out code) ? code : 0;
                        // Both "Y" and "Yes" mark reverse charge.
                        inv.isRCM = GetText(ws, r, colRcm).StartsWith("Y", StringComparison.OrdinalIgnoreCase);
                        inv.invType = "R";
                        byNum[key] = inv;
                        list.Add(inv);
                    }
                    // Tax is summed across all rows of the invoice; a column that is not found
                    // adds 0.
                    inv.igst += GetNum(ws, r, colIgst);
                    inv.cgst += GetNum(ws, r, colCgst);
                    inv.sgst += GetNum(ws, r, colSgst);
                    inv.cess += GetNum(ws, r, colCess);
                }
                // Only the first sheet with the heading is read, even if it yields no invoices.
                break;
            }
            return list;
        }
    }
}
