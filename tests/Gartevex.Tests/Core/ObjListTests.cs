/*
 * Tests of the OLManager lists against a new company database, each opened by
 * TestEngine.NewCompany in a using block. Records go in through the lists' add and apply methods
 * and come back through their lookups, such as GetActiveTaxGroup, GetRatesForItem and GetCellData.
 * The tests cover dated tax groups and GST rates, name search, reminder order, and amounts with a
 * fraction under a culture whose decimal separator is a comma. Every test class in the "Database"
 * collection runs one test at a time, because the lists are reached as static members of
 * OLManager.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using Xunit;

namespace Gartevex.Tests.Core
{
    // The lists of a new company read and write its tables.
    [Collection("Database")]
    public class ObjListTests
    {
        [Fact]
        public void BufferedListsAreTheOnesGetObjListResolves()
        {
            // Only the engine is started here; no company is opened for this test.
            TestEngine.Start();
            // The two arrays are paired by position, so their lengths must match.
            Assert.Equal(OLManager.bufferedTables.Length, OLManager.bufferedLists.Length);
            foreach (string name in OLManager.bufferedTables)
            {
                Assert.Contains(name, OLManager.allTables);
                // The lookup takes the upper-cased name, so each buffered table must be found
                // whatever the case of its entry.
                Assert.NotNull(OLManager.GetObjList(name.ToUpper()));
            }
            // A name outside the buffered set, here "osbref", resolves to null; the test of bill
            // references reaches that list through OLManager.osbRefs.
            Assert.Null(OLManager.GetObjList("osbref"));
        }

        /// <summary>
        /// Returns the id that the group holds after gcAdd.
        /// </summary>
        static Guid NewGroup(string name)
        {
            TaxGroupInfo g = new TaxGroupInfo();
            g.SetDefaults();
            g.name = name;
            OLManager.TaxGroups.gcAdd(g);
            return g.id;
        }

        /// <summary>
        /// Returns the item object rather than its id, so the tax test can read taxCat from it
        /// after TaxCats.Apply.
        /// </summary>
        static ItemInfo NewItem(string name)
        {
            ItemInfo item = new ItemInfo();
            item.SetDefaults();
            item.name = name;
            OLManager.Items.gcAdd(item);
            return item;
        }

        [Fact]
        public void ItemsWithTheSameDatedTaxGroupsShareOneCategory()
        {
            using (TestEngine.NewCompany("Lists"))
            {
                // Both lists are cached before any record is added to them.
                OLManager.Items.CacheList();
                OLManager.TaxGroups.CacheList();
                // sale and calc are fresh Guids that match no stored record; the entry below only
                // links them under VAT 12.
                Guid vat5 = NewGroup("VAT 5"), vat12 = NewGroup("VAT 12"), sale = Guid.NewGuid(), calc = Guid.NewGuid();
                // Only VAT 12 gets an entry, mapping sale to calc, which GetActiveCalc reads back
                // on d2.
                OLManager.TaxGroupEntrys.AddNew(new TaxGroupEntryInfo() { taxGroup = vat12, spType = sale, taxcalc = calc });
                DateTime d1 = new DateTime(2024, 4, 1), d2 = new DateTime(2024, 7, 1);
                ItemInfo a = NewItem("A"), b = NewItem("B");
                // Both items get the same history: VAT 5 from d1, then VAT 12 from d2.
                foreach (ItemInfo item in new ItemInfo[] { a, b })
                {
                    OLManager.TaxCats.Apply(item.id, vat5, d1);
                    OLManager.TaxCats.Apply(item.id, vat12, d2);
                }
                // Identical histories must give one shared category id that is not empty.
                Assert.NotEqual(Guid.Empty, a.taxCat);
                Assert.Equal(a.taxCat, b.taxCat);
                // Before d1 no group is in force, so the result is Guid.Empty; the day before d2
                // still falls in VAT 5's span.
                Assert.Equal(Guid.Empty, OLManager.TaxCats.GetActiveTaxGroup(a.taxCat, d1.AddDays(-1)));
                Assert.Equal(vat5, OLManager.TaxCats.GetActiveTaxGroup(a.taxCat, d2.AddDays(-1)));
                Assert.Equal(calc, OLManager.TaxCats.GetActiveCalc(a.taxCat, sale, d2));
                // Four applications on two dates give each date once, in ascending order.
                Assert.Equal(new List<DateTime> { d1, d2 }, OLManager.TaxCats.GetApplyDates());

                // Clearing B's change on d2 leaves B with VAT 5 alone. That history differs from
                // A's, so B moves to another category, while A keeps VAT 12 from d2.
                OLManager.TaxCats.ClearCalcOnDate(b.id, d2);
                Assert.NotEqual(a.taxCat, b.taxCat);
                Assert.Equal(vat5, OLManager.TaxCats.GetActiveTaxGroup(b.taxCat, d2));
                Assert.Equal(vat12, OLManager.TaxCats.GetActiveTaxGroup(a.taxCat, d2));
            }
        }

        // Typing an item's whole name in the item box picks it and keeps the whole list.
        [Fact]
        public void ItemSearchByAnExactNamePicksItAndKeepsAllRows()
        {
            using (TestEngine.NewCompany("Lists"))
            {
                OLManager.Items.CacheList();
                ItemInfo widget = NewItem("Widget");
                NewItem("Gadget");
                Guid id;
                // The exact name is passed both as the search condition and as the typed text; the
                // out id receives the matching item's id.
                OLManager.Items.EnableMatchingNameCodeList(new ComboSearchCondition("Widget"), new SelectionCriteria(scType.all), "Widget", out id);
                Assert.Equal(widget.id, id);
                // A count of 2 shows that Gadget is still listed after the match.
                Assert.Equal(2, OLManager.Items.GetVisibleCount());
            }
        }

        [Fact]
        public void GstRateInForceIsTheLatestStartedOnOrBefore()
        {
            using (TestEngine.NewCompany("Lists"))
            {
                // No item record exists for this id; the rates are kept under the id alone.
                Guid item = Guid.NewGuid();
                DateTime d1 = new DateTime(2024, 4, 1), d2 = new DateTime(2024, 10, 1);
                gstRatesInfo r5 = new gstRatesInfo();
                r5.SetDefaults();
                // The rates are passed out of date order: r5 starts on d2 and r12 on d1.
                r5.fromDate = d2;
                // CGST 2.5 plus SGST 2.5 reads back as an IGST rate of 5, while r12 sets its IGST
                // of 12 directly.
                r5.cgst = 2.5m; r5.sgst = 2.5m;
                gstRatesInfo r12 = new gstRatesInfo();
                r12.SetDefaults();
                r12.fromDate = d1;
                r12.igst = 12;
                OLManager.gstRatess.ApplyRateList(item, new List<gstRatesInfo> { r5, r12 });

                // No rate starts on or before the day before d1, so the result is null. The day
                // before d2 gets r12, and d2 itself gets r5 because a start date counts as in
                // force.
                Assert.Null(OLManager.gstRatess.GetRatesForItem(item, d1.AddDays(-1)));
                Assert.Equal(12m, OLManager.gstRatess.GetRatesForItem(item, d2.AddDays(-1)).GetIGSTRate());
                Assert.Equal(5m, OLManager.gstRatess.GetRatesForItem(item, d2).GetIGSTRate());
                // GetRateList returns the rates in date order, so d1 comes first even though r5
                // was passed first.
                Assert.Equal(d1, OLManager.gstRatess.GetRateList(item)[0].fromDate);

                gstRatesInfo prev, cur;
                DateTime prevDate;
                // For d2, cur is the rate starting on d2 and prevDate is the start of the rate
                // before it, d1.
                OLManager.gstRatess.GetRates(item, d2, out prev, out prevDate, out cur);
                Assert.Equal(d1, prevDate);
                Assert.Equal(5m, cur.GetIGSTRate());
                // Removing the rate that starts on d2 leaves r12 in force on that day.
                OLManager.gstRatess.ClearRatesOnDate(item, d2);
                Assert.Equal(12m, OLManager.gstRatess.GetRatesForItem(item, d2).GetIGSTRate());
            }
        }

        // A bill reference keeps its paise where the decimal separator is a comma.
        [Fact]
        public void BillReferenceAmountSavesUnderACommaCulture()
        {
            using (TestEngine.NewCompany("Lists"))
            {
                // The current culture is saved, and the finally block restores it, so later tests
                // on this thread do not inherit the German format.
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    osbRefInfo r = new osbRefInfo();
                    r.SetDefaults();
                    r.osAmt = 1250.75m;
                    OLManager.osbRefs.AddNew(r);
                    // Reading back after both AddNew and Set checks that an insert and an update
                    // each keep the fraction.
                    Assert.Equal(1250.75m, OLManager.osbRefs.Get(r.id).osAmt);
                    r.osAmt = 400.5m;
                    OLManager.osbRefs.Set(r);
                    Assert.Equal(400.5m, OLManager.osbRefs.Get(r.id).osAmt);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            }
        }

        // A journal with paise posts its amount to the accounts' totals under a comma culture.
        [Fact]
        public void JournalWithPaisePostsUnderACommaCulture()
        {
            using (TestEngine.NewCompany("Lists"))
            {
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    // The accounts and the journal come from the helpers of Browsers.LedgerTests.
                    Guid owner = Browsers.LedgerTests.NewAccount("Owner", GroupList.PDG_CAP, 0m);
                    Guid rent = Browsers.LedgerTests.NewAccount("Rent", GroupList.PDG_INDIRECT_EXP, 0m);
                    Browsers.LedgerTests.Journal(new DateTime(2024, 5, 10), rent, owner, 1250.75m);
                    // Rent's closing balance after the journal date must equal the whole amount,
                    // fraction included.
                    Assert.Equal(1250.75m, OLManager.Accounts.GetClosingBalance(rent, new DateTime(2024, 6, 30)));
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            }
        }

        [Fact]
        public void RemindersListInOrderOfTheDaysLeft()
        {
            using (TestEngine.NewCompany("Lists"))
            {
                // The offsets are out of order and include a date in the past, three days before
                // the default due date.
                foreach (int days in new int[] { 10, 2, -3, 9 })
                {
                    ReminderInfo r = ReminderList.GetNewReminder();
                    r.duedate = r.duedate.AddDays(days);
                    OLManager.Reminders.AddNew(r);
                }
                // The list is reloaded only after all four reminders are added.
                OLManager.Reminders.ReloadReminders();
                OLManager.Reminders.Enable(3, true);
                List<object> dueIn = new List<object>();
                for (int i = 0; i < OLManager.Reminders.GetVisibleCount(); i++)
                    dueIn.Add(OLManager.Reminders.GetCellData(i, 1));
                // Column 1 holds the days left as text. The overdue reminder comes first as "Over
                // due 3", then 2, 9 and 10 in ascending order.
                Assert.Equal(new List<object> { "Over due 3", "2", "9", "10" }, dueIn);
            }
        }

        // Data > Taxes opens the sale and the purchase calculations each with its own side.
        [Fact]
        public void TaxCalcListOfASideShowsOnlyItsCalculations()
        {
            using (TestEngine.NewCompany("Lists"))
            {
                // With only the purchase side selected, a new company shows exactly one
                // calculation.
                OLManager.TaxCalcs.Enable(new SelectionCriteria(scType.spType) { isPurc = true });
                Assert.Equal(1, OLManager.TaxCalcs.GetVisibleCount());
                Assert.Equal("No Tax (Purchase)", OLManager.TaxCalcs.GetCellData(0, 0));
            }
        }

        [Fact]
        public void TaxCalcPreviewNamesTheAssessableValue()
        {
            using (TestEngine.NewCompany("Lists"))
            {
                TaxCalcInfo info = new TaxCalcInfo();
                info.SetDefaults();
                TaxCalcEnrty e = new TaxCalcEnrty() { percent = 9 };
                // An empty Guid in ascsValAcc makes the entry's base show as "Assessable Value" in
                // the preview, giving "@ 9% on Assessable Value".
                e.ascsValAcc.Add(Guid.Empty);
                info.taxCalc.entries.Add(e);
                Assert.Contains("@ 9% on Assessable Value\n", info.GetPreviewSML());
            }
        }
    }
}
