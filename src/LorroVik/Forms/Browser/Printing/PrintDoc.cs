/*
 * Adapts a ReportPrinter to the PrintDocument pipeline. The constructor subscribes to PrintPage.
 * SetConfig applies printer name, copies and paper size. Each page event hands drawing to the
 * ReportPrinter, whose return value decides whether printing continues.
 */
using System.Drawing.Printing;
using Gartevex.Browsers.Printing;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.Browser.Printing
{
    public class PrintDoc : PrintDocument
    {
        private ReportPrinter rp;

        public PrintDoc(ReportPrinter rp)
        {
            this.rp = rp;
            PrintPage += PrintNextPage;
        }

        public void SetConfig(ReportConfig cnf, int numCopies)
        {
            PrinterSettings.PrinterName = cnf.prName;
            PrinterSettings.Copies = (short)numCopies;
            DefaultPageSettings.PaperSize = new PaperSize("", cnf.prWidth / 3, cnf.prHeight / 3);
            DefaultPageSettings.PaperSize.RawKind = Util.GetPaperSizeRawKind(cnf.prWidth, cnf.prHeight);
            DefaultPageSettings.Landscape = Util.IsPaperLandscape(cnf.prWidth, cnf.prHeight);
        }

        private void PrintNextPage(object sender, PrintPageEventArgs e)
        {
            // Document units are 1/300 inch, so the ReportPrinter draws in those units whatever
            // the device resolution.
            e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Document;
            // Returning false ends the print job after this page.
            e.HasMorePages = rp.PrintNextPage(e.Graphics);
        }

    }
}
