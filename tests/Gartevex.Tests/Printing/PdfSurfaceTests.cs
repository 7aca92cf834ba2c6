/*
 * Draws one page through PDFSurface and saves it, then reads the file back as text and checks the
 * PDF structure by pattern. The checks cover the header and trailer and the page tree. They also
 * cover escaped text strings, and whether the cross-reference offsets land on their objects and
 * startxref lands on the table.
 */
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Gartevex.Printing.Other;
using Gartevex.Printing.VouPrn;
using GARTEVEX.Core.Browsers.Printing;
using Xunit;

namespace Gartevex.Tests.Printing
{
    [Collection("Printing")]
    public class PdfSurfaceTests
    {
        [Fact]
        public void APrintedPageIsSavedAsAPdfThatReadsBack()
        {
            string file = Path.Combine(TestEngine.NewDirectory("pdf"), "page.pdf");
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                PDFSurface ps = new PDFSurface(g, new Font("Arial", 9));
                ps.BeginPage(2480, 3508);
                VPBoxInfo box = new VPBoxInfo() { border = true, l_border = true, t_border = true, r_border = true, b_border = true };
                ps.AddText("Total (Rs.) due", new AqFont("Arial", 12), Color.Black, 100, 100, 2000, 60, HorizontalAlignment.Left, 5, box);
                // Too long for 300 units: it wraps onto more lines.
                ps.AddText("one two three four five six seven eight", new AqFont("Arial", 9), Color.Black, 100, 300, 300, 400, HorizontalAlignment.Left, 0, null);
                ps.EndPage();
                ps.SavePDF(file);
            }
            byte[] bytes = File.ReadAllBytes(file);
            // Code page 1252 maps each byte to one char, so string offsets equal byte offsets and
            // the xref offsets can be used directly with Substring.
            string pdf = Encoding.GetEncoding(1252).GetString(bytes);

            Assert.StartsWith("%PDF-1.4", pdf);
            Assert.EndsWith("%%EOF\n", pdf);
            Assert.Contains("/Type /Pages /Kids [ ", pdf);
            Assert.Contains("/Count 1 ", pdf);
            // Parentheses inside a PDF string are escaped with a backslash, so (Rs.) appears as
            // \(Rs.\).
            Assert.Contains("(Total \\(Rs.\\) due) Tj", pdf);
            // At least three shown strings: the first text plus the wrapped lines of the second,
            // which must number two or more.
            Assert.True(Regex.Matches(pdf, @"\) Tj").Count >= 3);
            // Every cross-reference entry points at the start of its object.
            Match xref = Regex.Match(pdf, @"xref\n0 (\d+)\n0000000000 65535 f \n((\d{10}) 00000 n \n)+");
            Assert.True(xref.Success);
            // Objects are numbered from 1, and entry k must point at "k 0 obj". After the loop, n
            // is one more than the number of in-use entries, which matches the table's count that
            // includes free entry 0.
            int n = 1;
            foreach (Capture c in xref.Groups[3].Captures)
            {
                Assert.StartsWith(n + " 0 obj", pdf.Substring(int.Parse(c.Value)));
                n++;
            }
            Assert.Equal(int.Parse(xref.Groups[1].Value), n);
            Match start = Regex.Match(pdf, @"startxref\n(\d+)\n%%EOF");
            // startxref holds the byte offset of the xref keyword.
            Assert.StartsWith("xref", pdf.Substring(int.Parse(start.Groups[1].Value)));
        }
    }
}
