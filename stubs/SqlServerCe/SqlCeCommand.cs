// Part of the stand-in for SQL Server Compact (see SqlCeConnection.cs).
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Each execute builds a new SQLite command from the translated text, the set transaction and
    /// the parameters, prefixing '@' to names that lack a prefix.
    /// </summary>
    public sealed class SqlCeCommand : DbCommand
    {
        SqlCeConnection conn;
        SqlCeTransaction tran;
        readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand()
        {
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            conn = connection;
        }

        public override string CommandText { get; set; }

        public override int CommandTimeout { get; set; }

        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new SqlCeConnection Connection
        {
            get { return conn; }
            set { conn = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return conn; }
            set { conn = (SqlCeConnection)value; }
        }

        public new SqlCeTransaction Transaction
        {
            get { return tran; }
            set { tran = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return tran; }
            set { tran = (SqlCeTransaction)value; }
        }

        protected override DbParameterCollection DbParameterCollection => parameters;

        protected override DbParameter CreateDbParameter() => new SqlCeParameter();

        /// <summary>The SQLite command that runs this one's text, translated, with its parameters.</summary>
        SqliteCommand Build()
        {
            if (conn == null)
                throw new InvalidOperationException("The command has no connection.");
            SqliteCommand c = conn.Inner.CreateCommand();
            // CommandType is never read, so TableDirect text runs as SQL, unlike SQL Server
            // Compact, which opens the named table.
            c.CommandText = SqlCeDialect.Translate(CommandText ?? "");
            if (tran != null)
                c.Transaction = tran.Inner;
            foreach (SqlCeParameter p in parameters)
            {
                string name = p.ParameterName ?? "";
                if (name.Length > 0 && name[0] != '@' && name[0] != ':' && name[0] != '$')
                    name = "@" + name;
                c.Parameters.Add(new SqliteParameter(name, SqlCeDialect.ToStored(p.Value)));
            }
            return c;
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand c = Build())
                return c.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand c = Build())
            using (SqliteDataReader r = c.ExecuteReader())
            {
                if (!r.Read())
                    return null;
                return SqlCeDataReader.Typed(r, 0);
            }
        }

        public new SqlCeDataReader ExecuteReader() => new SqlCeDataReader(Build().ExecuteReader());

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => new SqlCeDataReader(Build().ExecuteReader(behavior));

        public override void Prepare()
        {
        }

        public override void Cancel()
        {
        }
    }
}
