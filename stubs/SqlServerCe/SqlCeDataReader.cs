// Part of the stand-in for SQL Server Compact (see SqlCeConnection.cs).
using System.Collections;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>Reads SQLite rows and hands back each value typed as SQL Server Compact would:
    /// Guid, bool, DateTime, decimal, int or string, after the column's declared type.</summary>
    public sealed class SqlCeDataReader : DbDataReader
    {
        readonly SqliteDataReader r;

        internal SqlCeDataReader(SqliteDataReader r)
        {
            this.r = r;
        }

        /// <summary>The value of column i of the current row, typed after its declared type.</summary>
        internal static object Typed(SqliteDataReader r, int i)
        {
            if (r.IsDBNull(i))
                return DBNull.Value;
            return SqlCeDialect.FromStored(r.GetDataTypeName(i), r.GetValue(i));
        }

        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override int Depth => 0;
        public override int FieldCount => r.FieldCount;
        public override bool HasRows => r.HasRows;
        public override bool IsClosed => r.IsClosed;
        public override int RecordsAffected => r.RecordsAffected;

        public override object GetValue(int ordinal) => Typed(r, ordinal);
        /// <summary>
        /// Each typed getter converts the value with Convert, so GetInt32 on a text column holding
        /// "5" gives 5. SQL Server Compact's reader throws InvalidCastException when the column is
        /// not of the asked type.
        /// </summary>
        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(GetValue(ordinal));
        public override byte GetByte(int ordinal) => Convert.ToByte(GetValue(ordinal));
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => r.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => Convert.ToChar(GetValue(ordinal));
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => r.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => SqlCeDialect.TypeName(r.GetDataTypeName(ordinal));
        public override DateTime GetDateTime(int ordinal) => (DateTime)GetValue(ordinal);
        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(GetValue(ordinal));
        public override double GetDouble(int ordinal) => Convert.ToDouble(GetValue(ordinal));
        public override Type GetFieldType(int ordinal) => SqlCeDialect.FieldType(r.GetDataTypeName(ordinal)) ?? r.GetFieldType(ordinal);
        public override float GetFloat(int ordinal) => Convert.ToSingle(GetValue(ordinal));
        public override Guid GetGuid(int ordinal)
        {
            object v = GetValue(ordinal);
            return v is Guid g ? g : new Guid(Convert.ToString(v));
        }
        public override short GetInt16(int ordinal) => Convert.ToInt16(GetValue(ordinal));
        public override int GetInt32(int ordinal) => Convert.ToInt32(GetValue(ordinal));
        public override long GetInt64(int ordinal) => Convert.ToInt64(GetValue(ordinal));
        public override string GetName(int ordinal) => r.GetName(ordinal);
        public override int GetOrdinal(string name) => r.GetOrdinal(name);
        public override string GetString(int ordinal) => Convert.ToString(GetValue(ordinal));
        public override bool IsDBNull(int ordinal) => r.IsDBNull(ordinal);
        public override DataTable GetSchemaTable() => r.GetSchemaTable();

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++)
                values[i] = GetValue(i);
            return n;
        }

        public override bool NextResult() => r.NextResult();
        public override bool Read() => r.Read();
        public override void Close() => r.Close();
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                r.Dispose();
            base.Dispose(disposing);
        }
    }
}
