using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.Core.Common;
using Gartevex.Engine.ExpEval;

namespace Gartevex.Engine
{
    /// <summary>
    /// A CSV template is a CSV file laid out as a report. Running it writes a copy of it where the
    /// user picks, with every cell that starts with '=' replaced by the value of the expression
    /// after it. In an expression a name in brackets, such as [Cash], is the closing balance of
    /// that account at the end of the current accounting year (debit positive), so
    /// "=[Sales] + [Sales Return]" gives net sales. A cell whose expression fails shows "#" and the
    /// reason.
    /// </summary>
    public static class CSVTmpl
    {
        public static void RunTemplate(string fileName)
        {
            List<List<string>> rows = Read(File.ReadAllText(fileName));
            // The output is named after the template without its extension; a null file means
            // nothing is written.
            CSVFile fl = CSVFile.Get(Path.GetFileNameWithoutExtension(fileName));
            if (fl == null)
                return;
            // Every cell uses the same date, the end of the whole current year.
            DateTime ason = dateRange.WholeYear().To;
            foreach (List<string> row in rows)
            {
                foreach (string cell in row)
                    fl.Add(cell.StartsWith("=") ? Evaluate(cell.Substring(1), ason) : cell);
                fl.EndRow();
            }
            fl.Close();
        }

        internal static string Evaluate(string expr, DateTime ason)
        {
            Expression ex = new Expression(expr);
            ex.EvaluateParameter += delegate (string name, ParameterArgs args)
            {
                // An unknown account sets no result, so the expression fails with "Parameter ...
                // was not defined." and the cell shows it after '#'.
                Guid acc = OLManager.Accounts.GetIdFromDatabase(name);
                if (acc != Guid.Empty)
                    args.Result = OLManager.Accounts.GetClosingBalance(acc, ason);
            };
            try
            {
                // InvariantCulture writes 1234.5, never a culture's 1234,5.
                return Convert.ToString(ex.Evaluate(), CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                // Any failure, in parsing or in evaluating, becomes this cell's text; the other
                // cells still run.
                return "#" + e.Message;
            }
        }

        /// <summary>
        /// The rows of a CSV text: cells split at commas, a quoted cell may hold commas, line breaks
        /// and doubled quotes.
        /// </summary>
        internal static List<List<string>> Read(string text)
        {
            List<List<string>> rows = new List<List<string>>();
            List<string> row = new List<string>();
            StringBuilder cell = new StringBuilder();
            // A quote outside quoting starts it even mid-cell: ab"c,d"e reads as one cell abc,de.
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    // Inside quotes a doubled quote is one quote: "a""b" reads a"b.
                    if (c != '"')
                        cell.Append(c);
                    else if (i + 1 < text.Length && text[i + 1] == '"')
                        cell.Append(text[++i]);
                    else
                        quoted = false;
                }
                else if (c == '"')
                    quoted = true;
                else if (c == ',')
                {
                    row.Add(cell.ToString());
                    cell.Length = 0;
                }
                else if (c == '\n' || c == '\r')
                {
                    // \r\n is one break; a lone \r or \n also ends the row.
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                        i++;
                    row.Add(cell.ToString());
                    cell.Length = 0;
                    rows.Add(row);
                    row = new List<string>();
                }
                else
                    cell.Append(c);
            }
            // A last row with no line break is kept; text ending in a break adds no empty row, and
            // empty text gives no rows.
            if (cell.Length > 0 || row.Count > 0)
            {
                row.Add(cell.ToString());
                rows.Add(row);
            }
            return rows;
        }
    }
}
