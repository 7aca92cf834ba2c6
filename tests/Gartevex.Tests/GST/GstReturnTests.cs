/*
 * Checks GST return logic at several levels. The first tests put GstrEntry lists into the static
 * DrillinListData.GSTDetails and read GSTR-3B statements, a state grouping and an HSN summary
 * built from them. Other tests write Excel sheets through XLFile and EPPlus and check their
 * totals, and two post sales vouchers into a new company and read the B2C Large and configurable
 * register browsers. The rest cover VTC's export and import rules, GSTR-2A invoice matching
 * against books, and the GST screen's fitted column widths. Sale builds the entries and Leaf finds
 * a statement's list by title.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.BelsaRen;
using Gartevex.Core.Browsers.Logic;
using Gartevex.Core.Common;
using Gartevex.Core.GST;
using Gartevex.Core.GST.GSTR2A;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.Tests.Browsers;
using OfficeOpenXml;
using Xunit;

namespace Gartevex.Tests.GST
{
    // The GST screen and the return exports rest on the return entries (GstrEntry): the statements
    // split them by the return's filters and group them by state or HSN.
    [Collection("Database")]
    public class GstReturnTests
    {
        /// <summary>
        /// Builds a sale entry (vouType 6) whose IGST rate is split in half for CGST and SGST;
        /// callers pass negative amounts for outward supply, and the voucher number is "S" plus the
        /// amount, for example "S-1000".
        /// </summary>
        static GstrEntry Sale(string state, int partyType, int location, string hsn, decimal igstRate, decimal ases, decimal igst)
        {
            return new GstrEntry
            {
                vouType = 6, state = state, PartyType = partyType, PartyLocatin = location, hsn = hsn,
                vounum = "S" + ases, asesAmt = ases, igst = igst, qty = 1,
                rates = new gstRatesInfo { igst = igstRate, cgst = igstRate / 2, sgst = igstRate / 2, taxability = 0, ratePercent = 100 },
            };
        }

        /// <summary>
        /// Scans only the statement's top-level data for a GSTEntryList with exactly this title and
        /// returns null when none matches, so a missing title fails at the caller's .data.
        /// </summary>
        static GSTEntryList Leaf(GSTStatment st, string title)
        {
            foreach (object o in st.data)
                if (o is GSTEntryList && ((GSTEntryList)o).title == title)
                    return (GSTEntryList)o;
            return null;
        }

        [Fact]
        public void Gstr3BListsInterstateSalesToUnregisteredPartiesBySate()
        {
            // Of the four entries, two are interstate sales to unregistered buyers (Kerala and
            // Goa), one is a local unregistered sale and one is an interstate sale to a registered
            // buyer.
            GstrEntry urdOut = Sale("Kerala", iePartyType.unregistered, iePartyLocatin.outsideState, "1001", 18, -1000, -180);
            GstrEntry urdOut2 = Sale("Goa", iePartyType.unregistered, iePartyLocatin.outsideState, "1001", 18, -500, -90);
            GstrEntry urdLocal = Sale("Maharashtra", iePartyType.unregistered, iePartyLocatin.local, "1001", 18, -300, 0);
            GstrEntry regOut = Sale("Kerala", iePartyType.registered, iePartyLocatin.outsideState, "1001", 18, -700, -126);
            // GSTDetails is static, so each test puts in a new one to keep entries from earlier
            // tests out.
            DrillinListData.GSTDetails = new GSTReturnDetails();
            DrillinListData.GSTDetails.data.AddRange(new[] { urdOut, urdOut2, urdLocal, regOut });

            GSTStatment g3b = DrillinListData.GetGstr3B();
            GSTEntryList urd = Leaf(g3b, "3.2 Interstate supplies made to Unregistered Persons");
            // Section 3.2 keeps only the two unregistered interstate sales, in the order they were
            // added.
            Assert.True(urd.data.SequenceEqual(new[] { urdOut, urdOut2 }));
            // Section 3.1 (a) holds all four, since every entry is a taxable sale.
            Assert.Equal(4, Leaf(g3b, "3.1 (a) Outward taxable supplies (other than zero rated, nil rated and exempted)").data.Count);

            // Grouping the leaf on the state column gives one row per state with its totals.
            GSTStatment byState = new GSTStatment(urd.data, GstrEntry.stateField);
            // The two entries of different states give two rows.
            Assert.Equal(2, byState.GetVisibleCount());
            // Goa was added second but is row 0, so the rows do not follow insertion order.
            Assert.Equal("Goa", byState.GetCellData(0, 0));
            // Column 2 holds Goa's IGST of -90 and column 1 holds Kerala's assessable value of
            // -1000.
            Assert.Equal(-90M, byState.GetCellData(0, 2));
            Assert.Equal("Kerala", byState.GetCellData(1, 0));
            Assert.Equal(-1000M, byState.GetCellData(1, 1));
        }

        [Fact]
        public void HsnSummaryAddsUpLinesOfOneCodeAndRate()
        {
            DrillinListData.GSTDetails = new GSTReturnDetails();
            // Code 1001 appears twice at 18% and once at 12%, and code 2002 once at 5%.
            DrillinListData.GSTDetails.data.AddRange(new[]
            {
                Sale("Goa", 1, 1, "1001", 18, -1000, -180),
                Sale("Goa", 1, 1, "2002", 5, -200, -10),
                Sale("Goa", 1, 1, "1001", 18, -500, -90),
                Sale("Goa", 1, 1, "1001", 12, -100, -12),
            });
            // The filter takes vouType 6 in its first condition set and has nothing in the second.
            GSTFilter sales = new GSTFilter(new[] { new GSTFilterConfition { vouTypes = new HashSet<int> { 6 } } }, new GSTFilterConfition[0]);

            GSTHSNSummary hsn = new GSTHSNSummary("Outward Supply (Sale)", true, sales);

            // The rows are (1001, 12%), (1001, 18%) and (2002, 5%): one code at two rates gives
            // two rows.
            Assert.Equal(3, hsn.GetVisibleCount());
            Assert.Equal("1001", hsn.GetCellData(0, 0));
            // Row 0 is 1001 at 12%, so within one code the lower rate comes first; its value is
            // -100.
            Assert.Equal(-100M, hsn.GetCellData(0, 3));
            Assert.Equal("1001", hsn.GetCellData(1, 0));
            // The two 18% lines merge: quantity 1 + 1 = 2, value -1000 + -500 = -1500, IGST -180 +
            // -90 = -270.
            Assert.Equal(2M, hsn.GetCellData(1, 2));
            Assert.Equal(-1500M, hsn.GetCellData(1, 3));
            Assert.Equal(-270M, hsn.GetCellData(1, 4));
            Assert.Equal("2002", hsn.GetCellData(2, 0));
        }

        [Fact]
        public void DetailSheetTotalsSumItsEntryRowsWhenReadBack()
        {
            XLFile xl = new XLFile();
            xl.exl = new ExcelPackage();
            // The sheet title goes to row 1 and Titles puts the headings on row 3.
            xl.AddWorkSheet("3.2", "Interstate supplies");
            xl.Titles("State\tTaxable Value");
            xl.NL();
            ExcelWorksheet ws = xl.exl.Workbook.Worksheets["3.2"];
            // The two entry values are written straight into rows 4 and 5 of column 2, and the NL
            // calls step past them.
            ws.Cells[4, 2].Value = 1000M;
            ws.Cells[5, 2].Value = 500M;
            xl.NL();
            xl.NL();
            // The total row is row 6: Total(Ccln.none) leaves column 1 without a formula and
            // Total(Ccln.amt) sums column 2.
            xl.Total(Ccln.none);
            xl.Total(Ccln.amt);

            // Saving and reopening checks the formulas as they are stored in the file.
            MemoryStream ms = new MemoryStream();
            xl.exl.SaveAs(ms);
            ms.Position = 0;
            using (ExcelPackage back = new ExcelPackage(ms))
            {
                ExcelWorksheet s = back.Workbook.Worksheets["3.2"];
                Assert.Equal("Interstate supplies", s.Cells[1, 1].Value);
                Assert.Equal("Taxable Value", s.Cells[3, 2].Value);
                Assert.Equal("", s.Cells[6, 1].Formula);
                // EPPlus evaluates formulas only on Calculate, so the total is read after this
                // call: 1000 + 500 = 1500.
                s.Calculate();
                Assert.Equal(1500.0, Convert.ToDouble(s.Cells[6, 2].Value));
            }
        }

        [Fact]
        public void DetailSheetsOfTheGstExportsTotalTheAssessableValueAndTheCess()
        {
            using (TestEngine.NewCompany("GST Export"))
                foreach (Type export in new[] { typeof(GSTR3bExcelExport), typeof(OutwardSupplyExcelExport) })
                {
                    // Each export gets a new workbook with a Summary sheet before its private
                    // static AddDetailsSheet runs.
                    XLFile xl = new XLFile();
                    xl.exl = new ExcelPackage();
                    xl.AddWorkSheet("Summary", "Summary");
                    GSTReturnDetails tbl = new GSTReturnDetails();
                    tbl.data.Add(Sale("Goa", 1, 1, "1001", 18, -1000, -180));
                    tbl.data.Add(Sale("Goa", 1, 1, "1001", 18, -500, -90));
                    // Only the second entry carries cess, -5, so the cess total must come from
                    // that line alone.
                    tbl.data[1].cess = -5;
                    export.GetMethod("AddDetailsSheet", BindingFlags.NonPublic | BindingFlags.Static)
                        .Invoke(null, new object[] { xl, tbl, "Taxable Sale", "Taxable Sale" });
                    ExcelWorksheet s = xl.exl.Workbook.Worksheets["Taxable Sale"];
                    // The totals come out positive although the entries are negative: 1000 + 500 =
                    // 1500, 180 + 90 = 270, and cess 5.
                    s.Calculate();
                    // Headings on row 3, the two entries on rows 4 and 5, the totals on row 6:
                    // column 12 the assessable value, 16 IGST, 19 cess.
                    Assert.Equal(new[] { 1500.0, 270.0, 5.0 }, new[] { 12, 16, 19 }.Select(c => Convert.ToDouble(s.Cells[6, c].Value)));
                }
        }

        /// <summary>
        /// Posts a sales voucher dated 10 May 2024 with a billing state; the party is debited value
        /// × 1.18, sales is credited as an SP line and IGST is credited at 18%. For example, 300000
        /// gives 354000, -300000 and -54000. Returns the voucher's header id.
        /// </summary>
        static Guid UnregisteredSale(Guid party, Guid sales, Guid igst, string state, decimal value)
        {
            VoucherInfo vou = new VoucherInfo(const_voutype.sales, Guid.Empty);
            vou.hdr.date = new DateTime(2024, 5, 10);
            vou.addrBiiling = new AddressInfo();
            vou.addrBiiling.SetDefaults();
            vou.addrBiiling.state = state;
            vou.addrBiiling.partyname = "Buyer";
            CashedASplitInfo line = LedgerTests.Line(sales, -value);
            line.aSplit.entryType = EntryType.SP;
            vou.aSplit.Add(LedgerTests.Line(party, value + value * 0.18m));
            vou.aSplit.Add(line);
            vou.aSplit.Add(LedgerTests.Line(igst, -value * 0.18m));
            VoucherList.Add(vou, true, true, false, false, false);
            return vou.hdr.id;
        }

        [Fact]
        public void B2CLargeListsTheLargeInterstateSaleToAnUnregisteredBuyerOnly()
        {
            using (TestEngine.NewCompany("GST Large"))
            {
                // With the company in Maharashtra, the Karnataka sales are interstate and the
                // Maharashtra sale is local.
                Company.info.addrstate = "Maharashtra";
                OLManager.Companys.Set(Company.info);
                // The GST group created under Duties & Taxes holds the IGST account.
                GSTData.VerifyAndCreateGSTGroup("GST", "Duties & Taxes");
                Guid party = LedgerTests.NewAccount("Buyer", GroupList.PDG_SUNDRY_DEBT, 0m);
                Guid sales = LedgerTests.NewAccount("Sales", GroupList.PDG_SALE, 0m);
                Guid igst = LedgerTests.NewAccount("IGST", OLManager.Groups.GetId("GST"), 0m);
                // Only this 300000 interstate sale is expected in B2C Large; the 10000 Karnataka
                // sale and the local 400000 sale stay out.
                Guid large = UnregisteredSale(party, sales, igst, "Karnataka", 300000m);
                UnregisteredSale(party, sales, igst, "Karnataka", 10000m);
                UnregisteredSale(party, sales, igst, "Maharashtra", 400000m);

                LoadedBrowser b2cl = BrowserManager.Create(new brCreateParams { id = "GSTR1BtoCL", dr = new dateRange(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31)) }, null);
                try
                {
                    Assert.Equal(1, b2cl.numDataLines);
                    // Cell (0, 0) of the only line holds the voucher's header id.
                    Assert.Equal(large, b2cl.GetAbsCellData(0, 0));
                }
                finally
                {
                    b2cl.Destroy();
                }
            }
        }

        [Fact]
        public void AssessableColumnOfTheConfigurableRegisterStaysOutOfOtherAccounts()
        {
            using (TestEngine.NewCompany("GST Register"))
            {
                Guid party = LedgerTests.NewAccount("Buyer", GroupList.PDG_SUNDRY_DEBT, 0m);
                Guid sales = LedgerTests.NewAccount("Sales", GroupList.PDG_SALE, 0m);
                Guid tax = LedgerTests.NewAccount("IGST", GroupList.PDG_DUTIES_TAXES, 0m);
                VoucherInfo vou = new VoucherInfo(const_voutype.sales, Guid.Empty);
                vou.hdr.date = new DateTime(2024, 5, 10);
                CashedASplitInfo line = LedgerTests.Line(sales, -1000m);
                // The sales line is marked assessable and carries a quantity of 10, which the Qty
                // column reads.
                line.aSplit.entryType = EntryType.ASSESABLE;
                line.aSplit.enteredQtyAses = 10m;
                vou.aSplit.Add(LedgerTests.Line(party, 1180m));
                vou.aSplit.Add(line);
                vou.aSplit.Add(LedgerTests.Line(tax, -180m));
                // The party is debited 1180 against 1000 of sales and 180 of tax, so the voucher
                // balances.
                VoucherList.Add(vou, true, true, false, false, false);
                // The columns as the user chose them: the sales account and its assessable quantity.
                typeof(CnfTblRegCol).Assembly.GetType("Gartevex.Core.Browsers.Logic.sale_tbl_cnf")
                    .GetField("cols", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new List<CnfTblRegCol> {
                        new CnfTblRegCol { title = "Sales", colType = CnfTblRegCol.type_acc, ids = { sales } },
                        new CnfTblRegCol { title = "Qty", colType = CnfTblRegCol.type_ases, ids = { sales } } });

                // The register is built after the private static cols field of sale_tbl_cnf is
                // set, so it uses those columns; the field keeps that value after this test.
                LoadedBrowser reg = BrowserManager.Create(new brCreateParams { id = "sale_tbl_cnf", dr = new dateRange(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31)) }, null);
                try
                {
                    // 15 fixed columns, then Sales, Qty and Other Accounts: the tax line only.
                    Assert.Equal(new object[] { -1000m, 10m, -180m }, new[] { 15, 16, 17 }.Select(c => reg.GetAbsCellData(0, c)));
                }
                finally
                {
                    reg.Destroy();
                }
            }
        }

        [Fact]
        public void ExportAndImportDetailsFollowPartyTypeAndGoods()
        {
            // Goods exported need a shipping bill and port code; services do not.
            Assert.True(VTC.IsShippingRequired(VTC.type_Sales, iePartyType.foreign, false, true));
            // The same foreign sale with services, the last argument false, needs no shipping
            // bill.
            Assert.False(VTC.IsShippingRequired(VTC.type_Sales, iePartyType.foreign, false, false));
            Assert.True(VTC.IsPortCodeRequired(VTC.type_Sales, iePartyType.foreign, false, true));
            // A SEZ purchase needs a bill of entry only when made with one.
            Assert.True(VTC.IsBOERequired(VTC.type_Purchase, iePartyType.sez, true, true));
            // Without a bill of entry, the third argument false, the SEZ purchase needs none.
            Assert.False(VTC.IsBOERequired(VTC.type_Purchase, iePartyType.sez, false, true));
            // Zero-rated sales without tax need the LUT/bond.
            Assert.True(VTC.IsLUTBondRequired(VTC.type_Sales, iePartyType.sez, false));
            // A zero-rated sale with tax paid, the third argument true, needs no LUT or bond, and
            // neither does a sale to a registered party.
            Assert.False(VTC.IsLUTBondRequired(VTC.type_Sales, iePartyType.sez, true));
            Assert.False(VTC.IsLUTBondRequired(VTC.type_Sales, iePartyType.registered, false));
        }

        [Fact]
        public void Gstr2AInvoicesPairWithBooksOnGstinAndInvoiceNumber()
        {
            // A GSTR-2A file for period "042018" with three B2B invoices from one supplier GSTIN;
            // X-1 has no item lines.
            JsonValue file = JsonValue.Parse(@"{""fp"":""042018"",""b2b"":[{""ctin"":""27AAAAA0000A1Z5"",""inv"":[
                {""inum"":""INV-007"",""idt"":""05-04-2018"",""val"":1180,""rchrg"":""N"",""itms"":[{""itm_det"":{""iamt"":180}}]},
                {""inum"":""A-9"",""idt"":""06-04-2018"",""val"":590,""rchrg"":""N"",""itms"":[{""itm_det"":{""iamt"":90}}]},
                {""inum"":""X-1"",""idt"":""07-04-2018"",""val"":100,""rchrg"":""N"",""itms"":[]}]}]}");
            GARTEVEX.Core.Common.dateRange dr;
            // Period "042018" gives the range 1 Apr 2018 to 30 Apr 2018, the whole month.
            List<ReconInv> g2 = frmGSTR2A.Get2AInvoices(new List<JsonValue> { file }, out dr);
            Assert.Equal(new DateTime(2018, 4, 1), dr.From);
            Assert.Equal(new DateTime(2018, 4, 30), dr.To);

            // b1 has the GSTIN in lower case and number "7" for "INV-007"; b2 agrees except for
            // IGST, 80 against 90; b3 has X-1's number under another GSTIN.
            ReconInv b1 = new ReconInv { id = Guid.NewGuid(), gstin = "27aaaaa0000a1z5", vNum = "7", date = new DateTime(2018, 4, 5), partyAmount = -1180, igst = 180 };
            ReconInv b2 = new ReconInv { id = Guid.NewGuid(), gstin = "27AAAAA0000A1Z5", vNum = "A-9", date = new DateTime(2018, 4, 6), partyAmount = 590, igst = 80 };
            ReconInv b3 = new ReconInv { id = Guid.NewGuid(), gstin = "29BBBBB0000B1Z5", vNum = "X-1", date = new DateTime(2018, 4, 7), partyAmount = 100 };
            frmGSTR2A.Match(new List<ReconInv> { b1, b2, b3 }, g2);

            // Paired on digits alone, so the pair is a mismatch though every amount agrees.
            Assert.Equal(g2[0].id, b1.matchedTo);
            Assert.True(b1.HasMismatch);
            Assert.Equal(g2[1].id, b2.matchedTo);
            // b2's IGST of 80 against the file's 90 flags the file's invoice as a mismatch.
            Assert.True(g2[1].HasMismatch);
            // Another supplier's invoice of the same number stays unmatched.
            Assert.Equal(Guid.Empty, b3.matchedTo);
            // X-1 in the file stays unmatched as well, because its only candidate in the books has
            // another GSTIN.
            Assert.Equal(Guid.Empty, g2[2].matchedTo);
        }

        [Fact]
        public void EntryListFittedToTheGstScreenHoldsAnAmountInEachAmountColumn()
        {
            using (TestEngine.NewCompany("GST Fit"))
            using (frmGSTScreen f = new frmGSTScreen())
            {
                f.Show();
                Application.DoEvents();
                acEditGrid grid = (acEditGrid)f.Controls.Find("grid", true)[0];
                // Init is private and has overloads, so the one taking grid data, column
                // definitions and a snapshot is picked by its parameter types; it gets an empty
                // "b2b" entry list and no columns or snapshot.
                typeof(acEditGrid).GetMethod("Init", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null,
                    new[] { typeof(IGridData), typeof(List<LccDef>), typeof(GridSnap) }, null)
                    .Invoke(grid, new object[] { new GSTEntryList("b2b", new List<GstrEntry>(), null), null, null });
                // The fitted widths are read back from the grid's config. Each of the amount
                // columns 12, 16, 17, 18 and 19, less 8 px of inset, must fit "40,000.00 Cr" in
                // bold, and the first 20 columns plus the painted strip must fit the client width.
                GridConfig cnf = GridConfig.strtoobj(grid.GetConfig());
                // A cell's text is inset 4 px each side; the selected row is drawn in bold.
                using (Graphics g = grid.CreateGraphics())
                using (Font font = new Font("Microsoft Sans Serif", grid.aqFontSize, FontStyle.Bold))
                    foreach (int c in new[] { 12, 16, 17, 18, 19 })
                        Assert.True(cnf.colcnf[c].Width - 8 >= g.MeasureString("40,000.00 Cr", font).Width, "column " + c + ": " + cnf.colcnf[c].Width + " px");
                // The fitted columns end inside the grid, after the screen's 50 px strip of row marks.
                Assert.True(grid.aqCusPaintWidht + cnf.colcnf.Take(20).Sum(cc => cc.Width) <= grid.ClientSize.Width);
            }
        }
    }
}
