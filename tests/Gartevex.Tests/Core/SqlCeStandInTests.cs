/*
 * Creates a fresh database in a new directory with a single datetime column, then inserts three
 * text literals: midnight and half past ten on one day, and midnight of the next. Queries compare
 * the column with shorter literals and check the counts, the minimum and the top value. The
 * finally block closes the database and removes the directory whether or not the asserts pass.
 */
using System;
using System.IO;
using GARTEVEX.Core.Database;
using Xunit;

namespace Gartevex.Tests.Core
{
    // The SQL Server Compact stand-in: the program writes dates as 'yyyyMMdd HH:mm:ss.fff' literals
    // and compares them with date-only ones; they must order and compare as datetimes do.
    [Collection("Database")]
    public class SqlCeStandInTests
    {
        [Fact]
        public void DateLiteralsWithTimesCompareAsDatetimes()
        {
            string dir = TestEngine.NewDirectory("sqlce");
            // The path and database name are set before Create and Open.
            DataPath.DataDirectory = dir;
            DataPath.CurrentDatabase = "dates";
            DataBase.Create();
            DataBase.Open();
            try
            {
                DataBase.NonQuery("create table tblT (d datetime not null)");
                foreach (string d in new[] { "20240510 00:00:00.000", "20240510 10:30:00.000", "20240511 00:00:00.000" })
                    DataBase.NonQuery("insert into tblT (d) values ('" + d + "')");

                // A date-only literal means midnight, so equality matches only the first row and
                // not the 10:30 one.
                Assert.Equal(1, DataBase.IntQuery("select count(*) from tblT where d = '20240510'"));
                // '10:30' without seconds equals 10:30:00, so only the midnight row lies before
                // it.
                Assert.Equal(1, DataBase.IntQuery("select count(*) from tblT where d < '20240510 10:30'"));
                // The bound is inclusive: the 10:30 row and the next day's row.
                Assert.Equal(2, DataBase.IntQuery("select count(*) from tblT where d >= '20240510 10:30:00.000'"));
                // Strictly after midnight, the earliest row is the 10:30 one.
                Assert.Equal(new DateTime(2024, 5, 10, 10, 30, 0), DataBase.DateQuery("select min(d) from tblT where d > '20240510'"));
                Assert.Equal(new DateTime(2024, 5, 11), DataBase.DateQuery("select top 1 d from tblT order by d desc"));
            }
            finally
            {
                DataBase.Close();
                // A failed deletion is ignored so that it cannot replace the test's own result.
                try { Directory.Delete(dir, true); } catch (Exception) { }
            }
        }
    }
}
