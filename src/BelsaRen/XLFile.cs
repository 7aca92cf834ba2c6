/*
 * Writes reports into Excel workbooks through EPPlus using a cell cursor, where x is the column
 * and y the row, both starting at 1. Each Write, Title, Total and similar call fills the cell at
 * the cursor and moves one column right, while NL returns to column 1 of the next row, so a report
 * is produced row by row. A session starts with BeginWrite or Open, adds or selects a worksheet,
 * writes, and ends with Close or SaveAndClose, which save and then open the file with the system's
 * default handler. Push and Pop keep a stack of sheet-and-cursor positions for moving between
 * sheets. BelsaRenOld covers only the file lifecycle.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GARTEVEX.Core.Common;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine;
using System.Drawing;

namespace Gartevex.BelsaRen
{
    public class XLFile
    {
        /// <summary>
        /// Package for the whole session; null until BeginWrite or Open succeeds.
        /// </summary>
        public ExcelPackage exl;        
        /// <summary>
        /// Path that Close launches after saving; only BeginWrite sets it.
        /// </summary>
        string filename;
        /// <summary>
        /// Sheet that every write targets; AddWorkSheet, SelectWorkSheet and Pop set it.
        /// </summary>
        ExcelWorksheet ws;
        /// <summary>
        /// 1-based column of the next write.
        /// </summary>
        int x;
        /// <summary>
        /// 1-based row of the next write.
        /// </summary>
        int y;
        /// <summary>
        /// Saved positions, newest at index 0.
        /// </summary>
        List<XLPos> stack;

        public XLFile() 
        {
            stack= new List<XLPos>();
        }

        /// <summary>
        /// Saves the current sheet and cursor; pair it with Pop to return after writing elsewhere.
        /// </summary>
        public void Push()
        {
            stack.Insert(0, new XLPos(ws, x, y));
        }

        public void Pop()
        {
            // Popping with an empty stack does nothing.
            if (stack.Count > 0)
            {
                // The sheet being left gets its columns fitted to its content before the saved
                // position replaces it.
                FitColumns();

                ws = stack[0].ws;
                x = stack[0].x;
                y = stack[0].y;
                stack.RemoveAt(0);
            }
        }

        /// <summary>
        /// Loads an existing workbook; returns false when the file is missing or cannot be opened,
        /// discarding the error. The filename field is left unchanged.
        /// </summary>
        public bool Open(string filename)
        {
            try
            {
                if (!File.Exists(filename))
                {
                    return false;
                }

                FileInfo fl = new FileInfo(filename);
                exl = new ExcelPackage(fl);

                return true;
            }
            catch (Exception)
            {
            } 

            return false;
        }

        public void Goto(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// Asks the user for a target path, removes any existing file there and creates a new
        /// package for it. The result is true whenever a package exists, including one left from an
        /// earlier call.
        /// </summary>
        public bool BeginWrite(string filename)
        {
            SaveFileDialog Svf = new SaveFileDialog();

            Svf.Filter = "Excel File (*.xlsx)|*.xlsx";
            Svf.FileName= Util.GetSafeFilename(filename);

            if (Svf.ShowDialog() == DialogResult.OK)
            {
                // we do not allow overwrite when the file is open
                if (File.Exists(Svf.FileName))
                {   
                    try 
                    {
                        File.Delete(Svf.FileName);
                    }
                    catch (Exception)
                    {
                        MsgBox.Show("e_xl_no_overrite",new object[]{Svf.FileName});
                        return false;
                    }                    
                }

                FileInfo fl = new FileInfo(Svf.FileName);
                this.filename = Svf.FileName;                

                // Second check on the same path; a failure here returns false without a message.
                if (fl.Exists)
                {
                    try
                    {
                        fl.Delete();
                    }
                    catch (Exception)
                    {
                        return false;                        
                    }

                    fl = new FileInfo(Svf.FileName);
                }
                // Nothing is written to disk until Close saves the package.
                exl = new ExcelPackage(fl);
            }

            return (exl!=null);
        }

        void CloseWorkSheet()
        {
            if (ws != null)
                FitColumns();
        }

        /// <summary>
        /// Fits the current sheet, saves and disposes the package, then launches the saved file; a
        /// failure to launch is ignored.
        /// </summary>
        public void Close()
        {
            CloseWorkSheet();

            if (exl != null)
            {
                exl.Save();
                exl.Dispose();

                try
                {
                    System.Diagnostics.Process.Start(filename);
                }
                catch { }
            }
        }

        /// <summary>
        /// Saves a copy to a path chosen with the given dialog filter, then launches it. Unlike
        /// Close, the current sheet is not fitted first, and a cancelled dialog leaves the package
        /// open.
        /// </summary>
        public void SaveAndClose(string filename,string filter)
        {            
            if (exl != null)
            {
                SaveFileDialog Svf = new SaveFileDialog();
                Svf.Filter = filter;
                Svf.FileName = GARTEVEX.Core.Common.Util.GetSafeFilename (filename);
                if (Svf.ShowDialog() == DialogResult.OK)
                {
                    FileInfo fl = new FileInfo(Svf.FileName);
                    exl.SaveAs(fl);
                    exl.Dispose();

                    System.Diagnostics.Process.Start(Svf.FileName);
                }
            }
        }

        /// <summary>
        /// Makes an existing worksheet current by index and moves the cursor to A1.
        /// </summary>
        public void SelectWorkSheet(int num)
        {
            ws = exl.Workbook.Worksheets[num];
            x = 1;
            y = 1;
        }

        /// <summary>
        /// Creates and selects a new sheet. Double quotes and apostrophes become spaces, and a
        /// single pass replacing two spaces with one halves runs of spaces, so three spaces become
        /// two.
        /// </summary>
        public void AddWorkSheet(string name, string title)
        {
            name = name.Replace("\"", " ");
            name = name.Replace("'", " ");
            name = name.Replace("  ", " ");

            // Fits the outgoing sheet before ws is replaced.
            CloseWorkSheet();

            // An empty name gets a numbered default: with two sheets already present, the new one
            // is "Sheet 3".
            if (name == "")
            {
                name = "Sheet " + (exl.Workbook.Worksheets.Count + 1);
            }

            ws = exl.Workbook.Worksheets.Add(name);
            x = 1;
            y = 1;

            // The title spans A1:G1 in 14pt bold and two rows are skipped, so writing starts in
            // row 3 with row 2 blank.
            if (title != null)
            {
                ws.Cells["A1:G1"].Merge = true;
                ws.Cells[y, x].Value = title;
                ws.Cells[y, x].Style.Font.Size = 14;
                ws.Cells[y, x].Style.Font.Bold = true;

                y++;
                y++;
            }
        }

        /// <summary>
        /// In this variant the title is not merged and the cursor always moves to row 2. When
        /// tab-separated headings are given they fill row 2, and writing then starts in row 3.
        /// </summary>
        public void AddWorkSheet(string name, string title, string headings)
        {
            name = name.Replace("\"", " ");
            name = name.Replace("'", " ");
            name = name.Replace("  ", " ");

            CloseWorkSheet();

            if (name == "")
            {
                name = "Sheet " + (exl.Workbook.Worksheets.Count + 1);
            }

            ws = exl.Workbook.Worksheets.Add(name);
            x = 1;
            y = 1;

            if (title != null)
            {
                ws.Cells[y, x].Value = title;
                ws.Cells[y, x].Style.Font.Size = 14;
                ws.Cells[y, x].Style.Font.Bold = true;
            }

            NL();

            if (headings != null)
            {
                Titles(headings);
                NL();
            }
        }

        /// <summary>
        /// Writes a heading merged across columns 1 to nCol of the current row (4 when nCol is -1),
        /// then moves down one row without resetting the column.
        /// </summary>
        public void AddHeading(string heading, int font, bool isBold, int nCol)
        {
            if (nCol == -1)
                nCol = 4;

            ws.Cells[y, 1, y, nCol].Merge = true;
            ws.Cells[y, x].Value = heading;
            ws.Cells[y, x].Style.Font.Size = font;

            if (isBold)
            {
                ws.Cells[y, x].Style.Font.Bold = true;
            }

            y++;
        }

        

        public void AddWorkSheet(string name)
        {
            AddWorkSheet(name, null);
        }

        internal void Write(string val)
        {
            ws.Cells[y, x].Value = val;

            x++;
        }

        /// <summary>
        /// The "@" format marks the cell as text, so Excel keeps the value as typed instead of
        /// converting it to a number.
        /// </summary>
        internal void WriteVouNum(string val)
        {
            ws.Cells[y, x].Style.Numberformat.Format = "@";
            ws.Cells[y, x].Value = val;
            x++;
        }

        /// <summary>
        /// Dates are stored as formatted text rather than Excel dates, so in the sheet they sort
        /// and compare as strings.
        /// </summary>
        internal void WriteDD_MMM_YYYY(DateTime val)
        {
            ws.Cells[y, x].Style.Numberformat.Format = "@";
            ws.Cells[y, x].Value = Util.DateToDD_MMM_YYYYFmt(val);
            x++;
        }

        internal void WriteDD_MM_YYYY(DateTime val)
        {
            ws.Cells[y, x].Style.Numberformat.Format = "@";
            ws.Cells[y, x].Value = Util.DateToDD_MM_YYYYFmt(val);
            x++;
        }

        internal void WriteDD_MM_YYYYWithSlash(DateTime val)
        {
            ws.Cells[y, x].Style.Numberformat.Format = "@";
            ws.Cells[y, x].Value = Util.DateToDD_MM_YYYYFmtWithSlash(val);
            x++;
        }

        /// <summary>
        /// Writes the magnitude: both 250 and -250 are stored as 250.
        /// </summary>
        internal void WriteA(decimal val)
        {
            ws.Cells[y, x].Value = Math.Abs(val);
            x++;
        }

        /// <summary>
        /// digits indexes Util.excelNumberFormat; -1 keeps the default format.
        /// </summary>
        internal void WriteA(decimal val, int digits)
        {
            ws.Cells[y, x].Value = Math.Abs(val);

            if (digits != -1)
            {
                ws.Cells[y, x].Style.Numberformat.Format = Util.excelNumberFormat[digits];
            }

            x++;
        }

        /// <summary>
        /// Writes the negated value, so -250 appears as 250 and 250 as -250.
        /// </summary>
        internal void WriteN(decimal val, int digits)
        {
            ws.Cells[y, x].Value = 0 - val;

            if (digits != -1)
            {
                ws.Cells[y, x].Style.Numberformat.Format = Util.excelNumberFormat[digits];
            }

            x++;
        }

        /// <summary>
        /// Writes the value unchanged, with the same digits rule as WriteA.
        /// </summary>
        internal void WriteP(decimal val, int digits)
        {
            ws.Cells[y, x].Value = val;

            if (digits != -1)
            {
                ws.Cells[y, x].Style.Numberformat.Format = Util.excelNumberFormat[digits];
            }

            x++;
        }

        /// <summary>
        /// Writes the state as a two-digit code, a dash and the name; e.g. code 7 and name X give
        /// "07-X". An unknown state (code -1) leaves the cell empty but still advances, keeping
        /// columns aligned.
        /// </summary>
        internal void WriteState(string val)
        {
            int code = IndianStates.GetCode(val);
            if (code != -1)
            {
                ws.Cells[y, x].Value = IndianStates.GetCode(val).ToString("00") + "-" + val;
            }

            x++;
        }

        /// <summary>
        /// Dimension is null on a sheet with no cells, leaving AutoFit no range to work on.
        /// </summary>
        void FitColumns()
        {
            if (ws.Dimension != null)
            {
                ws.Cells[ws.Dimension.Address].AutoFitColumns();
            }
        }

        public void NL()
        {
            x = 1;
            y++;            
        }

        public void Skip()
        {
            x++;
        }

        /// <summary>
        /// Writes one heading cell per tab-separated part, left to right.
        /// </summary>
        public void Titles(string val)
        {
            string[] strs = val.Split('\t');
            foreach (string str in strs)
                Title(str);
        }

        public void Title(string val)
        {
            Title(val, -1);
        }

        /// <summary>
        /// When width is -1 it is derived from the text: "Amount" has 6 characters, 6 × 1.2 = 7.2,
        /// truncated to 7. The width applies to the whole column.
        /// </summary>
        public void Title(string val, int width)
        {
            if (width == -1)
            {
                width = (int)(val.Length*1.2);
            }

            ws.Column(x).Width = width;

            ws.Cells[y, x].Value = val;
            ws.Cells[y, x].Style.Font.Bold = true;
            ws.Cells[y, x].Style.Font.Bold = true;
            ws.Cells[y, x].Style.Border.Top.Style = ExcelBorderStyle.Thin;
            ws.Cells[y, x].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
            
            x++;
        }

        /// <summary>
        /// Writes a bold, bordered total cell. With fromRow set and the cursor past row 4, it sums
        /// the current column from fromRow to the row above: fromRow 3, row 10, column 5 gives
        /// sum(E3:E9). Otherwise the cell is styled but left empty.
        /// </summary>
        public void Total(int fromRow)
        {
            if (fromRow != -1 && y > 4)
            {
                string cols = ws.Cells[fromRow, x].Address + ":" + ws.Cells[y - 1, x].Address;
                ws.Cells[y, x].Formula = "sum(" + cols + ")";
            }

            ws.Cells[y, x].Style.Font.Bold = true;
            ws.Cells[y, x].Style.Font.Bold = true;
            ws.Cells[y, x].Style.Border.Top.Style = ExcelBorderStyle.Thin;
            ws.Cells[y, x].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
            x++;
        }

        /// <summary>
        /// Writes a hyperlink styled as a centred button, white text on dark blue.
        /// </summary>
        internal void ButtonLink(string addr,string text)
        {
            ws.Cells[y, x].Hyperlink = new ExcelHyperLink(addr, text);
            ws.Cells[y, x].Style.Fill.PatternType = ExcelFillStyle.Solid;
            ws.Cells[y, x].Style.Fill.BackgroundColor.SetColor(Color.DarkBlue);
            ws.Cells[y, x].Style.Font.Color.SetColor(Color.White);
            ws.Cells[y, x].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            x++;
        }

        /// <summary>
        /// Doubles the current row's height without moving the cursor.
        /// </summary>
        internal void DoubleHeightRow()
        {
            ws.Row(y).Height = 2 * ws.Row(y).Height;
        }

        /// <summary>
        /// Bold is optional; digits indexes Util.excelSignedNum, and -1 keeps the default format.
        /// </summary>
        internal void WriteSignedAmt(decimal val, int digits, bool isBold)
        {
            ws.Cells[y, x].Value =  val;
            if (isBold)
            {
                ws.Cells[y, x].Style.Font.Bold = true;
            }

            if (digits != -1)
            {
                ws.Cells[y, x].Style.Numberformat.Format = Util.excelSignedNum[digits];
            }

            x++;
        }

        /// <summary>
        /// Same as WriteSignedAmt but formats from Util.excelUnsignedNum.
        /// </summary>
        internal void WriteUnsignedAmt(decimal val, int digits, bool isBold)
        {
            ws.Cells[y, x].Value = val;
            if (isBold)
            {
                ws.Cells[y, x].Style.Font.Bold = true;
            }

            if (digits != -1)
            {
                ws.Cells[y, x].Style.Numberformat.Format = Util.excelUnsignedNum[digits];
            }

            x++;
        }

        /// <summary>
        /// digits is not used, so the rate keeps the default number format.
        /// </summary>
        internal void WriteRate(decimal val, int digits, bool isBold)
        {
            ws.Cells[y, x].Value = val;
            if (isBold)
            {
                ws.Cells[y, x].Style.Font.Bold = true;
            }

            x++;
        }

        /// <summary>
        /// Formats from Util.excelQty when digits is not -1.
        /// </summary>
        internal void WriteQty(decimal val, int digits, bool isBold)
        {
            ws.Cells[y, x].Value = val;
            if (isBold)
            {
                ws.Cells[y, x].Style.Font.Bold = true;
            }

            if (digits != -1)
            {
                ws.Cells[y, x].Style.Numberformat.Format = Util.excelQty[digits];
            }

            x++;
        }

        /// <summary>
        /// indent is prepended to the text, so the indentation is part of the cell value.
        /// </summary>
        internal void WriteString(string val, bool isBold, string indent)
        {
            ws.Cells[y, x].Value = indent + val;
            if (isBold)
            {
                ws.Cells[y, x].Style.Font.Bold = true;
            }

            x++;
        }

        /// <summary>
        /// The current row; recording it before the data rows gives the first-row argument for
        /// Total or AddSum.
        /// </summary>
        internal int GetRow()
        {
            return y;
        }

        /// <summary>
        /// Like Total but without the row-4 check and without bold: it adds borders, plus the sum
        /// formula when firstRow is not -1.
        /// </summary>
        internal void AddSum(int firstRow)
        {
            if (firstRow != -1)
            {
                string cols = ws.Cells[firstRow, x].Address + ":" + ws.Cells[y - 1, x].Address;
                ws.Cells[y, x].Formula = "sum(" + cols + ")";
            }

            ws.Cells[y, x].Style.Border.Top.Style = ExcelBorderStyle.Thin;
            ws.Cells[y, x].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
            x++;
        }
    }

    /// <summary>
    /// Snapshot that Push stores and Pop restores.
    /// </summary>
    public class XLPos
    {
        public ExcelWorksheet ws;
        public int x;
        public int y;

        public XLPos(ExcelWorksheet ws, int x, int y)
        {
            this.ws = ws;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Keeps only the file lifecycle. It uses the same save-dialog and replace steps as
    /// XLFile.BeginWrite but without filename cleaning or an error message. Its Close saves,
    /// disposes and launches the file without catching launch failures.
    /// </summary>
    public class BelsaRenOld
    {
        protected ExcelPackage exl;

        string filename;
        ExcelWorksheet ws;
        int x;
        int y;

        public bool BeginWrite(string filename)
        {
            SaveFileDialog Svf = new SaveFileDialog();

            Svf.Filter = "Excel File (*.xlsx)|*.xlsx";
            Svf.FileName = filename;

            if (Svf.ShowDialog() == DialogResult.OK)
            {
                FileInfo fl = new FileInfo(Svf.FileName);
                this.filename = Svf.FileName;

                if (fl.Exists)
                {
                    try
                    {
                        fl.Delete();
                    }
                    catch (Exception)
                    {
                        return false;
                    }

                    fl = new FileInfo(Svf.FileName);
                }
                exl = new ExcelPackage(fl);
            }

            return (exl != null);
        }

        public void Close()
        {
            if (exl != null)
            {
                exl.Save();
                exl.Dispose();
                System.Diagnostics.Process.Start(filename);
            }
        }
    }
}
