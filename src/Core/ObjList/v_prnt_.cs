/*
 * Holds the settings for printing voucher copies and the print document that drives a
 * VoucherPrinter page by page. VPFCopyInfo stores a copy name and whether that copy prints
 * automatically or on demand, saved as a tab-separated line. SelPrnFmtInfo pairs a chosen format
 * with a copy name and printer. PrintDoc is set up by SetConfig and then, on each PrintPage event,
 * hands the page graphics to the voucher printer until it reports no more pages.
 */
using System;
using System.Data.Common;
using System.Drawing.Printing;
using System.Windows.Forms;

using Gartevex.Printing.VouPrn;

using GARTEVEX;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;

namespace GARTEVEX.Core.ObjList
{
    [Serializable]
    public class VPFCopyInfo
    {
        public string name;
        public bool autoPrint;
        public bool manualPrint;

        /// <summary>
        /// A new copy prints only on demand until changed.
        /// </summary>
        public VPFCopyInfo()
        {
            autoPrint = false;
            manualPrint = true;
        }

        /// <summary>
        /// Reads text in the form "name\tY\tN"; any flag other than "Y" is false. Too few fields or
        /// a null string end in the catch and give null.
        /// </summary>
        public static VPFCopyInfo strToObj(string str)
        {
            try
            {
                VPFCopyInfo ci = new VPFCopyInfo();
                string[] sp = str.Split('\t');
                ci.name = sp[0];
                ci.autoPrint = sp[1] == "Y";
                ci.manualPrint = sp[2] == "Y";
                return ci;
            }
            catch
            {
                return null;
            }
        }
        public string objToStr()
        {
            return name + "\t" + (autoPrint ? "Y" : "N") + "\t" + (manualPrint ? "Y" : "N");
        }
        /// <summary>
        /// A copy named "Office" with both flags shows "Office (automatic and manual)"; with
        /// neither flag it shows "never".
        /// </summary>
        public override string ToString()
        {
            string str = name + " (";
            if (autoPrint)
            {
                if (manualPrint)
                    str += "automatic and manual";
                else
                    str += "automatic";
            }
            else if (manualPrint)
            {
                str += "manual";
            }
            else
            {
                str += "never";
            }
            str += ")";
            return str;
        }
    }
    public class SelPrnFmtInfo
    {
        public VPFmtInfo fmt;
        public string copyName;
        public string printer;
        public bool printVou;
    }
    public class PrintDoc : PrintDocument
    {
        private VoucherPrinter vp;


        public PrintDoc(VoucherPrinter vp)
        {
            this.vp = vp;
            PrintPage += new PrintPageEventHandler(this.PrintNextPage);
        }

        public void SetConfig(string prName, int prWidth, int prHeight)
        {

            PrinterSettings.PrinterName = prName;
            // PaperSize takes hundredths of an inch, so dividing by 3 fits sizes given in the
            // 1/300-inch document units that PrintNextPage draws in. For example, 2550 by 3300
            // becomes 850 by 1100, an 8.5 by 11 inch sheet.
            DefaultPageSettings.PaperSize = new PaperSize("", prWidth / 3, prHeight / 3);
            DefaultPageSettings.PaperSize.RawKind = Util.GetPaperSizeRawKind(prWidth, prHeight);

            DefaultPageSettings.Landscape = Util.IsPaperLandscape(prWidth, prHeight);
            // Zero margins put the drawing origin at the paper edge.
            DefaultPageSettings.Margins.Left = 0;
            DefaultPageSettings.Margins.Top = 0;
            DefaultPageSettings.Margins.Right = 0;
            DefaultPageSettings.Margins.Bottom = 0;
        }

        private void PrintNextPage(object sender, PrintPageEventArgs e)
        {
            // Sets document units before handing over the graphics, so the printer draws in 1/300
            // inch.
            e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Document;
            vp.SetDC(e.Graphics);
            e.HasMorePages = vp.PrintNextPage();
        }
    }
}
