// Part of the stand-in for SQL Server Compact (see SqlCeConnection.cs).
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>Creates the database file that a connection string names.</summary>
    public sealed class SqlCeEngine : IDisposable
    {
        readonly string connStr;

        public SqlCeEngine(string connectionString)
        {
            connStr = connectionString;
        }

        /// <summary>Makes a new, empty database file; fails, as the engine does, when the file exists.</summary>
        public void CreateDatabase()
        {
            string path = SqlCeConnection.FileOf(connStr);
            if (File.Exists(path))
                throw new InvalidOperationException("The database file already exists: " + path);
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            SqliteConnection.CreateFile(path);
        }

        public void Dispose()
        {
        }
    }
}
