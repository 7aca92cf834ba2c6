/*
 * Builds the acclist report for a new company holding a Cash Box account, opens frmPrintRpt on it
 * and calls its private PDF handler by reflection. A timer answers the save dialog, and the test
 * then reads the saved file back as text. The report data is destroyed in a finally block even if
 * printing throws. The asserted strings (company name, report title and account name) show that
 * the header and rows reached the PDF.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Forms.Browser.Printing;
using Xunit;

namespace Gartevex.Tests.Printing
{
    // The print window of a report (frmPrintRpt) opens on the installed printers (the PDF
    // queue of stubs/PdfPrinter) and its PDF button writes the report to the file named in the
    // save dialog.
    [Collection("Database")]
    public class ReportPdfTests
    {
        [Fact]
        public void TheAccountListPrintsToAPdfFileFromThePrintWindow()
        {
            using (TestEngine.NewCompany("Pdf Traders"))
            {
                AccountInfo a = new AccountInfo();
                a.SetDefaults();
                a.name = "Cash Box";
                a.parent = GroupList.PDG_CASH;
                OLManager.Accounts.gcAdd(a);
                LoadedBrowser data = BrowserManager.Create(new brCreateParams { id = "acclist", dr = new dateRange(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31)) }, null);
                string file = Path.Combine(TestEngine.NewDirectory("pdf"), "report.pdf");
                try
                {
                    using (frmPrintRpt f = new frmPrintRpt(data))
                    {
                        f.Show();
                        // The save dialog is answered as a user does: the file name, then Save.
                        Timer answer = new Timer { Interval = 200 };
                        answer.Tick += (s, e) =>
                        {
                            // Until the dialog is open, the tick returns without doing anything
                            // and the timer keeps polling every 200 ms.
                            Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Text == "Save As");
                            if (dlg == null)
                                return;
                            answer.Stop();
                            // The first drop-down combo that accepts typing receives the full path
                            // before Save is clicked.
                            dlg.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                            dlg.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                        };
                        answer.Start();
                        // cmdPDF_Click is private, so it is invoked by reflection with a null
                        // sender and empty event args.
                        typeof(frmPrintRpt).GetMethod("cmdPDF_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
                        answer.Dispose();
                    }
                }
                finally
                {
                    data.Destroy();
                }
                // Read as code page 1252, so text objects such as (Cash Box) Tj can be matched as
                // plain strings.
                string pdf = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(file));
                Assert.StartsWith("%PDF-1.4", pdf);
                Assert.Contains("(Pdf Traders) Tj", pdf);
                Assert.Contains("(Account List - Accountwise) Tj", pdf);
                Assert.Contains("(Cash Box) Tj", pdf);
            }
        }
    }
}
