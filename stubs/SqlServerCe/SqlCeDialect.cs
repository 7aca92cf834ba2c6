// Part of the stand-in for SQL Server Compact (see SqlCeConnection.cs): the SQL that Gartevex sends
// to that engine, put into SQLite's dialect, and the values stored and read back in that engine's types.
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    internal static class SqlCeDialect
    {
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
        const string DateFormat = "yyyyMMdd";
        const string DateTimeFormat = "yyyyMMdd HH:mm:ss.fff";
        static readonly string[] ReadFormats = { DateTimeFormat, DateFormat, "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm", "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" };

        static readonly Regex DateTimeLiteral = new Regex(@"'(\d{8}) (\d\d):(\d\d)(?::(\d\d)(?:\.(\d{1,3}))?)?'", RegexOptions.CultureInvariant);
        static readonly Regex NoLock = new Regex(@"\bwith\s*\(\s*nolock\s*\)", I);
        static readonly Regex SchemaTables = new Regex(@"\bINFORMATION_SCHEMA\.TABLES\b", I);
        static readonly Regex SchemaColumns = new Regex(@"\bINFORMATION_SCHEMA\.COLUMNS\b", I);
        static readonly Regex SchemaIndexes = new Regex(@"\bINFORMATION_SCHEMA\.INDEXES\b", I);
        static readonly Regex Top = new Regex(@"^(\s*select\s+(?:distinct\s+)?)top\s*\(?\s*(\d+)\s*\)?\s+(.*?)(;?\s*)$", I | RegexOptions.Singleline);
        static readonly Regex AddConstraint = new Regex(@"^\s*alter\s+table\s+(\[?\w+\]?)\s+add\s+constraint\s+(\[?\w+\]?)\s+(?:unique|primary\s+key)\s*(?:nonclustered\s*|clustered\s*)?(\([^)]*\))\s*;?\s*$", I);
        static readonly Regex DropIndex = new Regex(@"^(\s*drop\s+index\s+)\[?\w+\]?\.(\[?\w+\]?)", I);
        static readonly Regex IndexKind = new Regex(@"^(\s*create\s+(?:unique\s+)?)(?:nonclustered|clustered)\s+(index\b)", I);
        static readonly Regex Ddl = new Regex(@"^\s*(create\s+table|alter\s+table\s+\S+\s+(add|alter\s+column))\b", I);
        static readonly Regex ColumnType = new Regex(@"(?<=[\w\]""]\s+)(datetime|smalldatetime|money|(?:numeric|decimal)(\s*\(\s*\d+\s*(?:,\s*\d+\s*)?\))?|uniqueidentifier|ntext|n?varchar\s*\(\s*(?:\d+|max)\s*\)|n?char\s*\(\s*\d+\s*\))(?=[\s,)]|$)", I);
        static readonly Regex IsNull = new Regex(@"\bisnull\s*\(", I);
        static readonly Regex Len = new Regex(@"\blen\s*\(", I);
        static readonly Regex ConvertCall = new Regex(@"\bconvert\s*\(\s*(\w+)(?:\s*\(\s*[\w\s,]*\))?\s*,", I);
        static readonly Regex GuidText = new Regex(@"^[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12}$");
        static readonly Regex DateText = new Regex(@"^\d{8}( \d\d:\d\d:\d\d\.\d{3})?$");

        /// <summary>One statement (or several) of SQL Server Compact's dialect in SQLite's.</summary>
        internal static string Translate(string sql)
        {
            // SQLite reads without locks taken by other readers, so a table hint means nothing.
            sql = NoLock.Replace(sql, "");
            sql = DateTimeLiteral.Replace(sql, m =>
            {
                DateTime d = DateTime.ParseExact(m.Groups[1].Value, DateFormat, CultureInfo.InvariantCulture)
                    .Add(new TimeSpan(0, int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value), m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : 0,
                        m.Groups[5].Success ? int.Parse(m.Groups[5].Value.PadRight(3, '0')) : 0));
                return "'" + Stored(d) + "'";
            });
            // Only the name columns of SQL Server Compact's INFORMATION_SCHEMA views exist here,
            // so any other column of them, such as DATA_TYPE, is not found.
            sql = SchemaTables.Replace(sql, "(select name collate nocase as TABLE_NAME from sqlite_master where type='table')");
            sql = SchemaColumns.Replace(sql, "(select m.name collate nocase as TABLE_NAME, p.name collate nocase as COLUMN_NAME from sqlite_master m join pragma_table_info(m.name) p where m.type='table')");
            sql = SchemaIndexes.Replace(sql, "(select name collate nocase as INDEX_NAME, tbl_name collate nocase as TABLE_NAME from sqlite_master where type='index')");

            Match c = AddConstraint.Match(sql);
            if (c.Success)
                return "create unique index " + c.Groups[2].Value + " on " + c.Groups[1].Value + " " + c.Groups[3].Value;
            sql = DropIndex.Replace(sql, "$1$2");
            sql = IndexKind.Replace(sql, "$1$2");
            if (Ddl.IsMatch(sql))
            {
                // Only an added column's type can be given; SQLite keeps the type it has.
                if (Regex.IsMatch(sql, @"^\s*alter\s+table\s+\S+\s+alter\s+column\b", I))
                    return "select 0";
                sql = ColumnType.Replace(sql, m => StoredType(m.Value));
            }

            sql = Top.Replace(sql, "$1$3 limit $2$4");
            sql = IsNull.Replace(sql, "ifnull(");
            sql = Len.Replace(sql, "length(");
            sql = ConvertCall.Replace(sql, "ce_convert('$1',");
            return sql;
        }

        /// <summary>The SQLite column type that keeps a SQL Server type's values in order and its
        /// comparisons case-blind: dates as text, amounts as reals, text without case.</summary>
        static string StoredType(string type)
        {
            string t = type.ToLowerInvariant();
            if (t.EndsWith("datetime"))
                return "datetime_text";
            if (t == "money")
                return "money_real";
            if (t.StartsWith("numeric") || t.StartsWith("decimal"))
                return "numeric_real" + type.Substring(7);
            return type + " collate nocase";
        }

        static string Stored(DateTime d) => d.ToString(d.TimeOfDay == TimeSpan.Zero ? DateFormat : DateTimeFormat, CultureInfo.InvariantCulture);

        /// <summary>A parameter's value in the form it is stored in.</summary>
        internal static object ToStored(object v)
        {
            switch (v)
            {
                case null: return DBNull.Value;
                case Guid g: return g.ToString();
                case bool b: return b ? 1 : 0;
                case DateTime d: return Stored(d);
                // Decimals are kept as doubles, so a value needing more than about 15 significant
                // digits does not come back exact, unlike SQL Server Compact's exact numeric and
                // money.
                case decimal m: return (double)m;
                case Enum e: return Convert.ToInt64(e, CultureInfo.InvariantCulture);
                default: return v;
            }
        }

        /// <summary>A stored value typed after the column's declared type; for an expression, after the
        /// value's own form (counts as int, amounts as decimal, dates and ids as DateTime and Guid).</summary>
        internal static object FromStored(string declType, object v)
        {
            string t = (declType ?? "").ToLowerInvariant();
            if (t.StartsWith("uniqueidentifier"))
                return v is Guid ? v : new Guid(Convert.ToString(v, CultureInfo.InvariantCulture));
            if (t == "bit")
                return v is bool ? v : Convert.ToInt64(v, CultureInfo.InvariantCulture) != 0;
            if (t.StartsWith("datetime"))
                return v is DateTime ? v : ParseDate(Convert.ToString(v, CultureInfo.InvariantCulture));
            if (t.StartsWith("money") || t.StartsWith("numeric") || t.StartsWith("decimal"))
                return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
            if (t == "int" || t == "integer" || t == "smallint" || t == "tinyint")
                return Convert.ToInt32(v, CultureInfo.InvariantCulture);
            if (t.Length > 0)
                return v;
            switch (v)
            {
                case long l when l >= int.MinValue && l <= int.MaxValue: return (int)l;
                case double d: return (decimal)d;
                case string s when GuidText.IsMatch(s): return new Guid(s);
                case string s when DateText.IsMatch(s) && DateTime.TryParseExact(s, ReadFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d): return d;
                default: return v;
            }
        }

        static DateTime ParseDate(string s) => DateTime.ParseExact(s.Trim(), ReadFormats, CultureInfo.InvariantCulture, DateTimeStyles.None);

        /// <summary>The SQL Server type name that a declared column type stands for.</summary>
        internal static string TypeName(string declType)
        {
            string t = declType ?? "";
            int u = t.IndexOf('_');
            return u > 0 && (t.EndsWith("_text") || t.Contains("_real")) ? t.Substring(0, u) : t;
        }

        internal static Type FieldType(string declType)
        {
            string t = (declType ?? "").ToLowerInvariant();
            if (t.StartsWith("uniqueidentifier")) return typeof(Guid);
            if (t == "bit") return typeof(bool);
            if (t.StartsWith("datetime")) return typeof(DateTime);
            if (t.StartsWith("money") || t.StartsWith("numeric") || t.StartsWith("decimal")) return typeof(decimal);
            if (t == "int" || t == "integer") return typeof(int);
            return null;
        }

        internal static void RegisterFunctions()
        {
            SqliteFunction.RegisterFunction(typeof(GetDateFunction));
            SqliteFunction.RegisterFunction(typeof(NewIdFunction));
            SqliteFunction.RegisterFunction(typeof(CharIndexFunction));
            SqliteFunction.RegisterFunction(typeof(ConvertFunction));
        }

        [SqliteFunction(Name = "getdate", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class GetDateFunction : SqliteFunction
        {
            /// <summary>
            /// getdate gives the local time as stored text rather than as a datetime value, and at
            /// exact midnight in the short yyyyMMdd form.
            /// </summary>
            public override object Invoke(object[] args) => Stored(DateTime.Now);
        }

        [SqliteFunction(Name = "newid", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class NewIdFunction : SqliteFunction
        {
            public override object Invoke(object[] args) => Guid.NewGuid().ToString();
        }

        /// <summary>charindex(find, text): the 1-based place of find in text, 0 when it is not there.</summary>
        [SqliteFunction(Name = "charindex", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class CharIndexFunction : SqliteFunction
        {
            /// <summary>
            /// Takes no third start argument, which SQL Server Compact's CHARINDEX accepts, and
            /// always ignores case.
            /// </summary>
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull || args[1] is DBNull)
                    return DBNull.Value;
                return Convert.ToString(args[1], CultureInfo.InvariantCulture).IndexOf(Convert.ToString(args[0], CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase) + 1;
            }
        }

        /// <summary>convert(type, value) as ce_convert('type', value).</summary>
        [SqliteFunction(Name = "ce_convert", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class ConvertFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                object v = args[1];
                if (v is DBNull)
                    return v;
                string t = Convert.ToString(args[0], CultureInfo.InvariantCulture).ToLowerInvariant();
                if (t.Contains("char") || t.Contains("text"))
                    return v is byte[] ? (object)v : Convert.ToString(v, CultureInfo.InvariantCulture);
                if (t.Contains("int") || t == "bit")
                    return Convert.ToInt64(v, CultureInfo.InvariantCulture);
                if (t == "money" || t == "numeric" || t == "decimal" || t == "float" || t == "real")
                    return Convert.ToDouble(v, CultureInfo.InvariantCulture);
                // Other types, such as datetime, come back unconverted, where SQL Server Compact's
                // CONVERT turns the value into that type.
                return v;
            }
        }
    }
}
