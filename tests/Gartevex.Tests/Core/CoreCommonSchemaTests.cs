/*
 * Checks the list of schema steps that bring an older company's database up to date, reaching
 * dbDelatList and dbDelta by name through reflection. The first test walks the static list. It
 * requires versions that never decrease, and a table or column name wherever a step's condition
 * needs one. It then ties IsDataUpdateRequired to the last version. The second test creates a bare
 * database and runs hand-made steps, each guarding a create table, to see which conditions let the
 * command through.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using GARTEVEX.Core.Database;
using Xunit;

namespace Gartevex.Tests.Core
{
    // Opening an older company runs the schema steps (dbDelatList) newer than its data version;
    // each step runs only when its condition holds in the company's database.
    [Collection("Database")]
    public class CoreCommonSchemaTests
    {
        /// <summary>
        /// The internal types are looked up by name in the assembly that holds DataBase.
        /// </summary>
        static readonly Assembly app = typeof(DataBase).Assembly;

        [Fact]
        public void SchemaStepsAreInVersionOrderAndNameWhatTheyCheck()
        {
            IList list = (IList)app.GetType("GARTEVEX.Core.Database.dbDelatList").GetField("list").GetValue(null);
            Type t = app.GetType("GARTEVEX.Core.Database.dbDelta");
            FieldInfo cond = t.GetField("cond", BindingFlags.NonPublic | BindingFlags.Instance);
            // prev starts at 0, so equal versions pass and several steps may share one version.
            int prev = 0;
            foreach (object d in list)
            {
                int version = (int)t.GetField("version").GetValue(d);
                Assert.True(version >= prev, "step " + version + " after " + prev);
                prev = version;
                DeltaCondition c = (DeltaCondition)cond.GetValue(d);
                if (c != DeltaCondition.none)
                    Assert.NotEqual("", (string)t.GetField("table").GetValue(d));
                if (c == DeltaCondition.column_exsists || c == DeltaCondition.column_not_exsists)
                    Assert.NotEqual("", (string)t.GetField("column").GetValue(d));
            }
            // After the loop prev holds the highest version: a company one below it still needs
            // the update, and a company at it does not.
            Assert.True(DataBase.IsDataUpdateRequired(prev - 1));
            Assert.False(DataBase.IsDataUpdateRequired(prev));
        }

        [Fact]
        public void SchemaStepRunsOnlyWhenItsConditionHolds()
        {
            string dir = TestEngine.NewDirectory("schema");
            DataPath.DataDirectory = dir;
            DataPath.CurrentDatabase = "schema";
            DataBase.Create();
            DataBase.Open();
            try
            {
                Type t = app.GetType("GARTEVEX.Core.Database.dbDelta");
                // Builds a step with version 1 and the given condition, table, column and command
                // through its constructor.
                Func<DeltaCondition, string, string, string, object> step = (c, table, column, cmd) =>
                    Activator.CreateInstance(t, 1, c, table, column, cmd);
                MethodInfo run = t.GetMethod("Run");
                Func<string, bool> exists = table => DataBase.IntQuery(
                    "select count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME='" + table + "'") > 0;

                // tblNone is absent, so table_exsists blocks the create. table_not_exsists then
                // creates tblA. Because tblA has column x, column_not_exsists blocks the creation
                // of tblB and column_exsists lets it run.
                run.Invoke(step(DeltaCondition.table_exsists, "tblNone", "", "create table tblA (x int)"), new object[] { false });
                Assert.False(exists("tblA"));
                run.Invoke(step(DeltaCondition.table_not_exsists, "tblA", "", "create table tblA (x int)"), new object[] { false });
                Assert.True(exists("tblA"));
                run.Invoke(step(DeltaCondition.column_not_exsists, "tblA", "x", "create table tblB (x int)"), new object[] { false });
                Assert.False(exists("tblB"));
                run.Invoke(step(DeltaCondition.column_exsists, "tblA", "x", "create table tblB (x int)"), new object[] { false });
                Assert.True(exists("tblB"));
            }
            finally
            {
                DataBase.Close();
                try { Directory.Delete(dir, true); } catch (Exception) { }
            }
        }
    }
}
