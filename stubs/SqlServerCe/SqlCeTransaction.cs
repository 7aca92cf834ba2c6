// Part of the stand-in for SQL Server Compact (see SqlCeConnection.cs).
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeTransaction : DbTransaction
    {
        readonly SqlCeConnection conn;
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection conn, SqliteTransaction inner)
        {
            this.conn = conn;
            Inner = inner;
        }

        protected override DbConnection DbConnection => conn;

        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;

        public override void Commit() => Inner.Commit();

        /// <summary>SQLite has written the transaction to the file when Commit returns, whatever the mode.</summary>
        public void Commit(CommitMode mode) => Inner.Commit();

        public override void Rollback() => Inner.Rollback();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
