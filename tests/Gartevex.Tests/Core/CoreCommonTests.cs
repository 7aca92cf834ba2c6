/*
 * Checks helpers for dates, text and grids, plus a failing schema step and the string table. The
 * date checks cover the split of a range into leading days, whole months and trailing days,
 * quarters and next/previous ranges under an April start, and typed date parsing. The other checks
 * cover GSTIN validation, the holding back of voucher-count events while UI updates are suspended,
 * EditGridData totals, sorting and finding, and the presence of looked-up string ids. Several
 * tests change static state (Company.info, UserConfigManager.config, Options.IsDateMMDDYY,
 * EngineEvents handlers) and set it themselves before use.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Xunit;

namespace Gartevex.Tests.Core
{
    // Reports read totals over a date range in three parts (leading days, whole months, trailing
    // days), the canned ranges follow the company's accounting year, and typed dates and GSTINs
    // are checked by Util.
    public class CoreCommonTests
    {
        /// <summary>
        /// With months counted 0..11, startMonth 3 gives an April start, as the quarter test bears
        /// out; curYear sets the year in which the canned ranges are built.
        /// </summary>
        static void AprilToMarchYear(int year)
        {
            Company.info = new CompanyInfo();
            Company.info.startMonth = 3;
            Company.info.firstYear = year;
            UserConfigManager.config.curYear = year;
        }

        [Fact]
        public void DateRangeSplitsIntoDailyMonthlyAndDailyParts()
        {
            // The range runs from the 10th of one month to the 20th of the month two later. The
            // leading days run to the first month's end, and the middle month is the only whole
            // one. mFrom and mTo are both that month's first day, so mTo names the last whole
            // month rather than its end. The trailing days start on the first of the last month.
            var c = new dateRange(new DateTime(2024, 4, 10), new DateTime(2024, 6, 20)).chunks;
            Assert.True(c.d1Required && c.mRequired && c.d2Required);
            Assert.Equal(new DateTime(2024, 4, 30), c.d1To);
            Assert.Equal(new DateTime(2024, 5, 1), c.mFrom);
            Assert.Equal(new DateTime(2024, 5, 1), c.mTo);
            Assert.Equal(new DateTime(2024, 6, 1), c.d2From);

            // A range that starts on a month's first day and ends on a month's last day needs no
            // daily parts; over twelve whole months, mTo is the first day of the twelfth.
            var whole = new dateRange(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31)).chunks;
            Assert.False(whole.d1Required || whole.d2Required);
            Assert.Equal(new DateTime(2025, 3, 1), whole.mTo);

            // A range inside one month that stops short of the month's end is all leading days,
            // with no whole month and no trailing part; d1To is the range's own end.
            var inMonth = new dateRange(new DateTime(2024, 4, 1), new DateTime(2024, 4, 15)).chunks;
            Assert.True(inMonth.d1Required && !inMonth.mRequired && !inMonth.d2Required);
            Assert.Equal(new DateTime(2024, 4, 15), inMonth.d1To);
        }

        [Fact]
        public void CannedRangesFollowTheAccountingYear()
        {
            AprilToMarchYear(2024);
            // Quarters are counted from 0 within the accounting year, so 3 is the last three
            // months, which fall in the next calendar year.
            dateRange q4 = dateRange.Quarter(3);
            Assert.Equal(new DateTime(2025, 1, 1), q4.From);
            Assert.Equal(new DateTime(2025, 3, 31), q4.To);
            // A date in the last month of the accounting year belongs to the year in which that
            // accounting year started; the year string is that year followed by the last two
            // digits of the next.
            Assert.Equal(2024, Util.GetAccountingYear(new DateTime(2025, 3, 31)));
            Assert.Equal("2024-25", Util.GetCurYearString());

            dateRange next, prev;
            // The last quarter has no next range within the year, so next comes back null, and
            // prev is the quarter before it.
            q4.GetNextPrevRange(out next, out prev);
            Assert.Null(next);
            Assert.Equal(new DateTime(2024, 10, 1), prev.From);
            Assert.Equal(new DateTime(2024, 12, 31), prev.To);
        }

        [Fact]
        public void TypedDatesAreReadAgainstTheReferenceDate()
        {
            DateTime refDate = new DateTime(2024, 7, 15), dt;
            // With day-first order, a single number is a day in the reference date's month and
            // year, two numbers are day and month in its year, and a month name with a two-digit
            // year is read in full.
            Options.IsDateMMDDYY = false;
            Assert.True(Util.TryParseDate("5", out dt, refDate));
            Assert.Equal(new DateTime(2024, 7, 5), dt);
            Assert.True(Util.TryParseDate("3/2", out dt, refDate));
            Assert.Equal(new DateTime(2024, 2, 3), dt);
            Assert.True(Util.TryParseDate("1-apr-25", out dt, refDate));
            Assert.Equal(new DateTime(2025, 4, 1), dt);
            // A day that does not exist in the month makes parsing fail.
            Assert.False(Util.TryParseDate("31/2/2024", out dt, refDate));
            // Month-first order reads the same digits the other way round; the flag is reset
            // before the assert so that a failure does not leave it month-first.
            Options.IsDateMMDDYY = true;
            Assert.True(Util.TryParseDate("3/2/2024", out dt, refDate));
            Options.IsDateMMDDYY = false;
            Assert.Equal(new DateTime(2024, 3, 2), dt);
        }

        [Fact]
        public void GstinIsCheckedForLengthPatternAndState()
        {
            string msg;
            // The valid number has 15 characters. Dropping its last character gives the length
            // error, a letter among the digits gives the format error, and changing only the two
            // leading digits gives the state mismatch; each error is returned through msg as an id
            // string.
            Assert.True(Util.ValidateGSTN("27AAAAA0000A1Z5", "Maharashtra", out msg));
            Assert.False(Util.ValidateGSTN("27AAAAA0000A1Z", "Maharashtra", out msg));
            Assert.Equal("n_gstin_len", msg);
            Assert.False(Util.ValidateGSTN("27AAAAA00X0A1Z5", "Maharashtra", out msg));
            Assert.Equal("n_gstin_format", msg);
            Assert.False(Util.ValidateGSTN("29AAAAA0000A1Z5", "Maharashtra", out msg));
            Assert.Equal("n_gstin_statemm", msg);
        }

        [Fact]
        public void CountChangesWaitWhileUIUpdatesAreSuspended()
        {
            // The counters record how often each event fires; the handlers are removed in the
            // finally so they do not count events raised by later tests.
            int vou = 0, edited = 0;
            EngineStateChangeEvent onVou = () => vou++, onEdited = () => edited++;
            EngineEvents.OnVouCountChanged += onVou;
            EngineEvents.OnCompanyEdited += onEdited;
            try
            {
                // While updates are suspended, the two voucher-count changes are held back and
                // come out as a single event on resume, but the company-edited event fires at
                // once.
                EngineEvents.SuspendUIUpdates();
                EngineEvents.VouCountChanged();
                EngineEvents.VouCountChanged();
                EngineEvents.CompanyEdited();
                Assert.Equal(0, vou);
                Assert.Equal(1, edited);
                EngineEvents.ResumeUIUpdates();
                Assert.Equal(1, vou);
            }
            finally
            {
                EngineEvents.OnVouCountChanged -= onVou;
                EngineEvents.OnCompanyEdited -= onEdited;
            }
        }

        [Fact]
        public void EditGridDataTotalsSortsAndFindsRows()
        {
            var d = new EditGridData();
            // The first column holds names and the second amounts, which GetTotal sums: 10 + 5.5 =
            // 15.5.
            d.Init(new List<GridColumn> { new GridColumn { Title = "t_name", type = ColumnType.CT_STRING }, new GridColumn { Title = "ct_amt", type = ColumnType.CT_UAMT } });
            // Each row's key is given to BegingRow; the second row also carries an error on column
            // 1.
            d.BegingRow(1); d.AddCell("b"); d.AddCell(10m); d.EndRow();
            d.BegingRow(2); d.AddCell("a"); d.AddCell(5.5m); d.SetRowError("e_x", 1); d.EndRow();
            Assert.Equal(15.5m, d.GetTotal(1));
            // Sorting on column 0 ascending puts the "a" row first, and its key 2 and its error
            // move with it; Find(1) then reports the "b" row at index 1.
            d.Sort(new[] { 0, -1 }, new[] { false, false });
            Assert.Equal(2, d.GetKey(0));
            Assert.Equal("e_x", d.GetRowError(0));
            Assert.Equal(1, d.Find(1));
        }

        // A schema step that fails (run as the upgrade of an older company runs it) is passed on,
        // so the upgrade is not recorded as done.
        [Fact]
        public void FailedSchemaStepIsPassedOn()
        {
            using (Gartevex.Tests.TestEngine.NewCompany("Delta"))
            {
                Type t = typeof(DataBase).Assembly.GetType("GARTEVEX.Core.Database.dbDelta");
                // With the condition none, no table check stands before the command, so the update
                // runs and fails on the missing table.
                object step = Activator.CreateInstance(t, 10180025, DeltaCondition.none, "", "", "update tblNoSuchTable set x=0");
                // Invoke wraps the step's exception in TargetInvocationException, so the
                // underlying failure is read from InnerException.
                var ex = Assert.Throws<System.Reflection.TargetInvocationException>(() => t.GetMethod("Run").Invoke(step, new object[] { false }));
                Assert.Contains("tblNoSuchTable", ex.InnerException.Message);
            }
        }

        // Texts the program looks up by id: the voucher forms' titles (built from the type) and
        // the bank, saved report, quantity, Internet and registration type texts.
        [Fact]
        public void LookedUpTextsAreInTheStringTable()
        {
            List<string> ids = new List<string> { "frm_sel_bank", "UseAccount", "AskAccount", "e_invalid_qty", "e_no_inet", "Registration Types" };
            // Every voucher type whose short name is not "unknown" needs a "frm…vou" title id, so
            // adding a type without its title fails here.
            for (int t = 0; t < const_voutype.numTypes; t++)
                if (const_voutype.GetShortName(t) != "unknown")
                    ids.Add("frm" + const_voutype.GetShortName(t) + "vou");
            foreach (string id in ids)
                Assert.True(Gartevex.Core.Common.StrTable.HasString(id), id);
        }
    }
}
