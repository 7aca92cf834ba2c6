/*
 * Writes exported browser data to either a CSV file or a spreadsheet, as chosen in an export
 * dialog. Begin shows the dialog and returns an instance only when the user confirms and the
 * target can be opened. Callers then add headings, titles and cells in row order, call EndRow
 * between rows, and call End to close. Every method branches on opt.isCSV and uses the one writer
 * field that was set. AddTab and AddSum therefore do nothing for CSV. Amount and quantity writers
 * keep the cell count fixed by writing blanks for zero values or for the unused half of
 * DrCrAmt/CrDrAmt column pairs.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.BelsaRen;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Common
{
    public class  ExportFile
    {
        CSVFile fl;
        XLFile xl;
        ExportOptions opt;
        /// <summary>
        /// Cache of indent strings keyed by indent level, created and used only for spreadsheet
        /// output.
        /// </summary>
        Dictionary<int, string> indentVals;
        private ExportFile(ExportOptions opt, string fileName)
        {
            this.opt = opt;
           
            if (opt.isCSV)
            {
                fl = CSVFile.Get(fileName);
                
            }
            else
            {
                xl = new XLFile();
                  indentVals = new Dictionary<int, string>();
                // If the spreadsheet cannot be opened, xl is reset to null, which IsCreated
                // reports so that Begin returns null.
                if (!xl.BeginWrite(fileName))
                    xl = null;
            }
        }

        bool IsCreated()
        {
            if (opt.isCSV) return fl != null;
            return xl != null;
        }

        /// <summary>
        /// Returns null when the dialog is not confirmed with OK or the file could not be created,
        /// so callers must check for null before writing.
        /// </summary>
        public static ExportFile Begin(string fileName)
        {
            ExportFile r = null;
            frmExport f = new frmExport();
            if (f.ShowDialog() == DialogResult.OK)
            {
                r = new ExportFile(f.result, fileName);
                if (!r.IsCreated()) r = null;
            }
            return r;
        }

        /// <summary>
        /// Closes whichever writer was opened, so it relies on an instance returned by Begin.
        /// </summary>
        public void End()
        {
            if (opt.isCSV) fl.Close();
            else xl.Close();
        }

        internal void AddTab(string name)
        {
            if (opt.isCSV) return;
            xl.AddWorkSheet(name);
        }

        internal void EndRow()
        {
            if (opt.isCSV) fl.EndRow();
            else xl.NL();
        }


        public void AddHeading(string heading, int font,bool isBold,int nCol)
        {
            if (opt.isCSV)
            {
                fl.Add(heading);
                return;
            }
            xl.AddHeading(heading, font, isBold, nCol);
        }

        internal void AddTitle(string title, string left, string right)
        {
            if (opt.isCSV)
            {
                // CSV output writes the title joined with each side as two separate entries,
                // matching the two spreadsheet title calls.
                fl.Add(title + left);
                fl.Add(title + right);
                return;
            }
            xl.Title(title + left);
            xl.Title(title + right);
        }

        internal void AddTitle(string title)
        {
            if (opt.isCSV)
            {
                fl.Add(title);
                return;
            }
            xl.Title(title );
        }


        internal void WriteSAmt(decimal amt, columnConfigFlags splitFlags, uint attrb)
        {
            // With neither split flag set, one signed cell is written. With DrCrAmt, a positive
            // amount fills the first cell and leaves the second blank; otherwise the first cell is
            // blank and the negated amount goes in the second, so -250 gives a blank then 250.
            // CrDrAmt puts negatives first instead. If both flags are set, DrCrAmt decides.
            if ((splitFlags & (columnConfigFlags.DrCrAmt | columnConfigFlags.CrDrAmt)) == 0)
            {
                // Under zeroAsBlank a zero becomes a blank cell, so the column position still
                // advances.
                if (amt == 0 && UserConfigManager.config.zeroAsBlank)
                {
                    Skip();
                }
                else if (opt.isCSV)
                {
                    fl.Add(DecimalExtentions.sAmt(amt));
                }
                else
                {
                    // Bit 2 of the attributes is passed to the spreadsheet writer as a flag, and
                    // the company's currency digits set the decimals.
                    xl.WriteSignedAmt(amt, Company.info.currencyDigits ,(attrb&2)!=0);
                }
            }
            else
            {
                if ((splitFlags & columnConfigFlags.DrCrAmt) != 0)
                {
                    if (amt > 0)
                    {
                        WriteUAmt(amt,attrb);
                        Skip();
                    }
                    else
                    {
                        Skip();
                        // A zero amount also lands here and becomes a blank followed by 0, or two
                        // blanks when zeroAsBlank is set.
                        WriteUAmt(0 - amt,attrb);
                    }
                }
                else
                {
                    if (amt < 0)
                    {
                        WriteUAmt(0 - amt,attrb);
                        Skip();
                    }
                    else
                    {
                        Skip();
                        WriteUAmt(amt,attrb);
                    }
                }
            }
        }

        internal void WriteUAmt(decimal amt, uint attrb)
        {
            if (amt == 0 && UserConfigManager.config.zeroAsBlank)
            {
                Skip();
            }
            else
            {
                if (opt.isCSV)
                {
                    fl.Add(DecimalExtentions.uAmt(amt));
                }
                else
                {
                    xl.WriteUnsignedAmt(amt, Company.info.currencyDigits,(attrb&2)!=0);
                }
            }
        }

        internal void WriteRate(decimal amt, uint attrb)
        {
            if (amt == 0 && UserConfigManager.config.zeroAsBlank)
            {
                Skip();
            }
            else
            {
                if (opt.isCSV)
                {
                    fl.Add(DecimalExtentions.ToStrTrim(amt));
                }
                else
                {
                    xl.WriteRate(amt, Company.info.currencyDigits,(attrb&2)!=0);
                }
            }
        }

        /// <summary>
        /// Uses the same column logic as WriteSAmt, but the spreadsheet gets the caller's digit
        /// count; CSV still formats through sAmt and uAmt.
        /// </summary>
        internal void WriteSQty(decimal amt, columnConfigFlags splitFlags, int digits, uint attrb)
        {
            if ((splitFlags & (columnConfigFlags.DrCrAmt | columnConfigFlags.CrDrAmt)) == 0)
            {
                if (amt == 0 && UserConfigManager.config.zeroAsBlank)
                {
                    Skip();
                }
                else if (opt.isCSV)
                {
                    fl.Add(DecimalExtentions.sAmt(amt));
                }
                else
                {
                  
                    xl.WriteQty(amt, digits,(attrb&2)!=0 );
                }
            }
            else
            {
                if ((splitFlags & columnConfigFlags.DrCrAmt) != 0)
                {
                    if (amt > 0)
                    {
                        WriteUQty(amt, digits, attrb);
                        Skip();
                    }
                    else
                    {
                        Skip();
                        WriteUQty(0 - amt, digits, attrb);
                    }
                }
                else
                {
                    if (amt < 0)
                    {
                       WriteUQty(0 - amt, digits, attrb);
                        Skip();
                    }
                    else
                    {
                        Skip();
                        WriteUQty(amt, digits, attrb);
                    }
                }
            }
        }


        internal void WriteUQty(decimal amt, int digits, uint attrb)
        {

            if (amt == 0 && UserConfigManager.config.zeroAsBlank)
            {
                Skip();
            }
            else
            {
                if (opt.isCSV)
                {
                    fl.Add(DecimalExtentions.uAmt(amt));
                }
                else
                {

                    xl.WriteQty(amt, digits,(attrb&2)!=0 );
                }
            }
        }

        internal void WriteString(string str,uint attrb)
        {
            if (opt.isCSV)
            {
                fl.Add(str);
            }
            else
            {
                // Bits 24 to 27 hold the indent level. Attributes 0x03000002 give level 3, an
                // indent of six spaces, and set the bit 2 flag.
                int indent = (int)(attrb&0x0F000000)>>24;
                if (!this.indentVals.ContainsKey(indent))
                    indentVals[indent] = GetIndentString(indent);
                xl.WriteString(str,(attrb&2)!=0, indentVals[indent]);
            }
        }

        /// <summary>
        /// Builds two spaces per level, so the highest level, 15, gives 30 spaces.
        /// </summary>
        string GetIndentString(int indent)
        {
            string r = "";
            for (int i = 0; i < indent; i++)
                r += "  ";
            return r; 
        }

        internal void Skip()
        {
            // A CSV skip adds an empty field so the later cells keep their columns.
            if (opt.isCSV) fl.Add("");
            else xl.Skip();
        }

        internal int GetRow()
        {
            if (opt.isCSV) return fl.GetRow();
            return xl.GetRow();
        }

        internal void AddSum(int firstRow)
        {
            if (opt.isCSV) return;
            xl.AddSum(firstRow);
        }
    }

    /// <summary>
    /// Holds the choice made in the export dialog: isCSV selects the CSV writer, and otherwise the
    /// spreadsheet writer is used.
    /// </summary>
    public class ExportOptions
    {
        public bool isCSV;

        public ExportOptions()
        {

        }
    }
}
