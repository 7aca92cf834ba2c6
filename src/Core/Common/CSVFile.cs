using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Gartevex.Core.Common
{
    /// <summary>
    /// Writes a comma separated file cell by cell; a cell with a comma, a quote or a line break is
    /// quoted, its quotes doubled.
    /// </summary>
    public class CSVFile
    {
        private StreamWriter writer;
        private List<string> cells;
        private int row;

        private CSVFile(StreamWriter writer)
        {
            this.writer = writer;
            cells = new List<string>();
            // The row count starts at 1 and each EndRow adds one.
            row = 1;
        }

        /// <summary>
        /// Asks the user where to write the file (UIProvider.GetCSVFileName); null when the user
        /// cancels or the file cannot be created. fileName is the title the file stands for.
        /// </summary>
        public static CSVFile Get(string fileName)
        {
            string path = Gartevex.Core.UIProvider.UIProvider.GetCSVFileName();
            if (string.IsNullOrEmpty(path))
                return null;
            try
            {
                // An existing file is overwritten. Encoding.UTF8 makes the writer put a byte order
                // mark first.
                return new CSVFile(new StreamWriter(path, false, Encoding.UTF8));
            }
            catch (Exception ex)
            {
                // The error is shown here, so callers only have to check for null.
                Gartevex.Core.UIProvider.UIProvider.ShowError(ex.Message);
                return null;
            }
        }

        public void Add(string str)
        {
            // A null value is written as an empty cell.
            if (str == null) str = "";
            // For example, say "hi" becomes "say ""hi""" and a,b becomes "a,b".
            if (str.IndexOfAny(new char[] { ',', '"', '\n', '\r' }) != -1)
                str = "\"" + str.Replace("\"", "\"\"") + "\"";
            cells.Add(str);
        }

        public void EndRow()
        {
            writer.WriteLine(string.Join(",", cells.ToArray()));
            cells.Clear();
            row++;
        }

        /// <summary>
        /// The number of the row being written, counting from 1.
        /// </summary>
        public int GetRow()
        {
            return row;
        }

        public void Close()
        {
            // A row that was never ended is written out before closing, so its cells are not lost.
            if (cells.Count > 0)
                EndRow();
            writer.Close();
        }
    }
}
