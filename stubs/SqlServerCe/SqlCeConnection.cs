// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which runs on Windows only. It offers
// the members that Gartevex calls and hands the work on to SQLite through Mono.Data.Sqlite: the SQL
// the program sends is turned into SQLite's dialect (SqlCeDialect) and values come back typed as the
// engine would hand them (SqlCeDataReader). The database password in the connection string is not used.
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        internal SqliteConnection Inner;
        string connStr;

        static SqlCeConnection()
        {
            SqlCeDialect.RegisterFunctions();
        }

        public SqlCeConnection() : this("")
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>The database file that a SQL Server Compact connection string names (Data Source).</summary>
        internal static string FileOf(string connectionString)
        {
            Match m = Regex.Match(connectionString ?? "", @"(?:^|;)\s*Data\s*Source\s*=\s*(?:""([^""]*)""|'([^']*)'|([^;]*))", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new ArgumentException("The connection string names no Data Source.");
            string path = (m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value).Trim();
            if (Path.DirectorySeparatorChar == '/')
                path = path.Replace('\\', '/');
            return path;
        }

        public override string ConnectionString
        {
            get { return connStr; }
            set
            {
                connStr = value ?? "";
                Inner = connStr.Length == 0 ? new SqliteConnection() : new SqliteConnection("Data Source=" + FileOf(connStr) + ";Version=3;FailIfMissing=True");
            }
        }

        public override string Database => "";

        public override string DataSource => connStr.Length == 0 ? "" : FileOf(connStr);

        /// <summary>
        /// This stub reports a fixed version, while SQL Server Compact reports its engine's own.
        /// </summary>
        public override string ServerVersion => "4.0";

        public override ConnectionState State => Inner.State;

        public override event StateChangeEventHandler StateChange
        {
            add { Inner.StateChange += value; }
            remove { Inner.StateChange -= value; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public override void Open()
        {
            Inner.Open();
            using (SqliteCommand c = Inner.CreateCommand())
            {
                c.CommandText = "PRAGMA case_sensitive_like = 0";
                c.ExecuteNonQuery();
            }
        }

        public override void Close() => Inner.Close();

        public new SqlCeTransaction BeginTransaction() => new SqlCeTransaction(this, Inner.BeginTransaction());

        /// <summary>
        /// The isolation level is ignored here, while SQL Server Compact applies the level it is
        /// given.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => BeginTransaction();

        public new SqlCeCommand CreateCommand() => new SqlCeCommand { Connection = this };

        protected override DbCommand CreateDbCommand() => CreateCommand();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
