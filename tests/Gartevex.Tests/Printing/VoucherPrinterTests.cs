/*
 * Prints small hand-written formats through VoucherPrinter onto a RecordingSurface and checks the
 * recorded layout page by page. Every format here is 1000 by 1000 units with margins of 100 left
 * and right and 50 top and bottom. That leaves a printable area 800 wide, running from y 50 to
 * 950, and each text line records as 40 high. Print calls PrintNextPage until it returns false and
 * counts the pages; a null voucher is passed where the format uses no voucher data. The last test
 * checks that a bad filter raises an error carrying its line number.
 */
using System;
using System.Linq;
using Gartevex.Printing.VouPrn;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Xunit;

namespace Gartevex.Tests.Printing
{
    // In the database collection: the printer's variables read the open company's year.
    [Collection("Database")]
    public class VoucherPrinterTests
    {
        const string Margins = "left-margin:100\r\ntop-margin:50\r\nright-margin:100\r\nbottom-margin:50\r\n";

        // Vouchers are printed with a company open: its accounting year dates the variables.
        public VoucherPrinterTests()
        {
            // Sets a company only when none is open, so a company already open in the collection
            // keeps its own year.
            if (Company.info == null)
            {
                CompanyInfo info = new CompanyInfo();
                info.SetDefaults();
                info.firstYear = 2024;
                info.numYears = 1;
                Company.info = info;
                // The current year is the company's only year, 2024.
                UserConfigManager.config.curYear = 2024;
            }
        }

        /// <summary>
        /// pages starts at 1 for the first call and grows by one for every call that reports
        /// another page.
        /// </summary>
        static RecordingSurface Print(string src, VoucherInfo vou, out int pages)
        {
            RecordingSurface ps = new RecordingSurface();
            VoucherPrinter vp = new VoucherPrinter(new VouPrnFormat(1000, 1000, src), ps, vou, "Original", null, 1);
            pages = 1;
            while (vp.PrintNextPage())
                pages++;
            return ps;
        }

        [Fact]
        public void TextAndBoxesAreLaidOutFromTheMarginsDownward()
        {
            string src = Margins +
                "header\r\n{\r\n text\r\n {\r\n  id:t1\r\n  text:Title\r\n }\r\n text\r\n {\r\n  below:t1\r\n  y:10\r\n  text:Sub\r\n }\r\n}\r\n" +
                "surface\r\n{\r\n box\r\n {\r\n  width:200\r\n }\r\n}\r\n" +
                "footer\r\n{\r\n text\r\n {\r\n  text:End\r\n }\r\n}\r\n";
            int pages;
            RecordingSurface ps = Print(src, null, out pages);

            Assert.Equal(1, pages);
            RecordingSurface.Item title = ps.Text("Title"), sub = ps.Text("Sub"), end = ps.Text("End");
            // Automatic width runs from the left margin to the right one.
            Assert.Equal(new[] { 100, 50, 800, 40 }, new[] { title.x, title.y, title.w, title.h });
            // "below" places the text under Title's bottom, plus its own y.
            Assert.Equal(100, sub.y);
            // The header is as tall as its lowest element (90); the box takes the automatic 300.
            RecordingSurface.Item box = ps.items.Single(i => i.kind == "box");
            // 140 is the top margin plus the header's 90, since Sub ends at 100 + 40.
            Assert.Equal(new[] { 100, 140, 200, 300 }, new[] { box.x, box.y, box.w, box.h });
            // The footer sits on the bottom margin.
            Assert.Equal(1000 - 50 - 40, end.y);
        }

        [Fact]
        public void RowsThatDoNotFitGoToTheNextPageUnderTheHeader()
        {
            string src = Margins +
                "header\r\n{\r\n text\r\n {\r\n  text:Page {pgnum}\r\n }\r\n}\r\n" +
                "surface\r\n{\r\n height:500\r\n text\r\n {\r\n  text:A\r\n }\r\n}\r\n" +
                "surface\r\n{\r\n height:500\r\n text\r\n {\r\n  text:B\r\n }\r\n}\r\n";
            int pages;
            RecordingSurface ps = Print(src, null, out pages);

            // Each surface is 500 high, and 900 lies between the margins, less the 40-unit header.
            // A fits on page 1, but A plus B (1000) does not, so B starts page 2.
            Assert.Equal(2, pages);
            // Both sit at 90, right under the 40-unit header that starts at the 50-unit top
            // margin.
            Assert.Equal(new[] { 1, 90 }, new[] { ps.Text("A").page, ps.Text("A").y });
            Assert.Equal(new[] { 2, 90 }, new[] { ps.Text("B").page, ps.Text("B").y });
            // {pgnum} is filled in per page, so the second page's header reads Page 2.
            Assert.Equal(2, ps.Text("Page 2").page);
        }

        /// <summary>
        /// Builds a voucher of type 6 with one line per entry type. The first line is 1000, and amt
        /// steps by 100 after every line, so the later lines are -200, -300, -400 and so on.
        /// </summary>
        static VoucherInfo Voucher(params int[] entryTypes)
        {
            VoucherInfo vou = new VoucherInfo();
            vou.hdr.type = 6;
            decimal amt = 100;
            foreach (int t in entryTypes)
            {
                aSplitInfo s = new aSplitInfo();
                s.SetDefaults();
                s.entryType = t;
                s.Amount = vou.aSplit.Count == 0 ? 1000 : -amt;
                amt += 100;
                vou.aSplit.Add(new CashedASplitInfo(s));
            }
            return vou;
        }

        [Fact]
        public void RepeatedSurfacesListOnlyTheirKindOfEntryAndNumberThem()
        {
            string src = Margins +
                "surface\r\n{\r\n repeat:items\r\n text\r\n {\r\n  text:item {srnum}\r\n }\r\n}\r\n" +
                "surface\r\n{\r\n repeat:sundries\r\n text\r\n {\r\n  text:sundry {srnum}\r\n }\r\n}\r\n" +
                "surface\r\n{\r\n repeat:all_cr\r\n text\r\n {\r\n  text:cr {srnum}\r\n }\r\n}\r\n";
            // The party, two sale lines, a tax and a sundry.
            VoucherInfo vou = Voucher(EntryType.Generic, EntryType.SP, EntryType.SP, EntryType.Tax, EntryType.Generic);
            int pages;
            RecordingSurface ps = Print(src, vou, out pages);

            string[] texts = ps.items.Where(i => i.kind == "text").Select(i => i.text).ToArray();
            // items lists the two SP lines, sundries the one Generic line after the party, and
            // all_cr the four lines after the party. {srnum} counts from 1 within each surface.
            Assert.Equal(new[] { "item 1", "item 2", "sundry 1", "cr 1", "cr 2", "cr 3", "cr 4" }, texts);
            // Repeated rows go down the page, each below the one before.
            Assert.True(ps.Text("item 2").y > ps.Text("item 1").y);
        }

        [Fact]
        public void ARepeatFilterOfUnknownTypeIsAnErrorOnItsLine()
        {
            string src = "surface\r\n{\r\n repeat:items\r\n filter\r\n {\r\n  type:bogus\r\n }\r\n}\r\n";
            // The parser throws while the format is being built, and the exception type is checked
            // by name.
            Exception ex = Assert.ThrowsAny<Exception>(() => new VouPrnFormat(1000, 1000, src));
            Assert.Equal("VPFException", ex.GetType().Name);
            // The sixth line of src, counting from 1, is the type:bogus line.
            Assert.Equal(6, (int)ex.GetType().GetField("linenumber").GetValue(ex));
        }
    }
}
