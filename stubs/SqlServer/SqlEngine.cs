// Part of the stand-in for SQL Server used on machines that cannot have SQL Server: runs T-SQL
// batches on a SQLite file (Microsoft.Data.Sqlite) and returns results typed as SQL Server would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    public sealed class SqlStubException : Exception
    {
        public int Number;
        public SqlStubException(int number, string message) : base(message) { Number = number; }
    }

    public sealed class StatementResult
    {
        public ResultSet Rows;
        public int RowsAffected = -1;
    }

    public sealed class ResultSet
    {
        public List<string> Names = new();
        public List<Type> Types = new();
        public List<object[]> Rows = new();
    }

    public sealed class SqlEngine
    {
        readonly string connectionString;

        public SqlEngine(string dataFile, string schemaFile)
        {
            connectionString = new SqliteConnectionStringBuilder { DataSource = dataFile, Pooling = false, DefaultTimeout = 30 }.ToString();
            bool isNew = !File.Exists(dataFile);
            try
            {
                using var session = OpenSession();
                session.Raw("PRAGMA journal_mode=WAL");
                if (isNew)
                {
                    string schema = Regex.Replace(File.ReadAllText(schemaFile), @"^\s*GO\s*$", ";", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                    session.Execute("BEGIN TRANSACTION;\n" + schema + "\n;COMMIT", null);
                }
            }
            catch
            {
                if (isNew)
                    foreach (var f in new[] { dataFile, dataFile + "-wal", dataFile + "-shm" }) File.Delete(f);
                throw;
            }
        }

        public SqlSession OpenSession() => new SqlSession(connectionString);
    }

    public sealed class SqlSession : IDisposable
    {
        readonly SqliteConnection con;
        long? scopeIdentity, identity;   // scope_identity() of the current batch, @@IDENTITY of the session

        internal SqlSession(string connectionString)
        {
            con = new SqliteConnection(connectionString);
            con.Open();
            // numeric like SQL Server's (its type is numeric(38,0)); CAST(... AS int) makes it int
            con.CreateFunction("scope_identity", () => (double?)scopeIdentity);
            // Both functions return a double, so reading scope_identity() or @@IDENTITY gives a
            // double, where SQL Server gives a decimal.
            con.CreateFunction("_identity", () => (double?)identity);
            // text columns are declared COLLATE NOCASE; fold all letters (æ/Æ too), not only ASCII
            con.CreateCollation("NOCASE", (a, b) => string.CompareOrdinal(a.ToLowerInvariant(), b.ToLowerInvariant()));
            Raw("PRAGMA busy_timeout=30000; PRAGMA synchronous=NORMAL");
        }

        public void Dispose() => con.Dispose();

        internal void Raw(string sql)
        {
            using var cmd = con.CreateCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
        }

        public List<StatementResult> Execute(string sql, IReadOnlyDictionary<string, object> parameters)
        {
            var pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (parameters != null) foreach (var p in parameters) pars[p.Key] = p.Value;
            var statements = TSqlTranslator.Translate(sql);    // the whole batch is parsed before anything runs
            scopeIdentity = null;
            var results = new List<StatementResult>();
            foreach (var st in statements) results.Add(st.Sql == null ? new StatementResult() : Run(st, pars));
            return results;
        }

        StatementResult Run(Stmt st, Dictionary<string, object> pars)
        {
            using var cmd = con.CreateCommand();
            cmd.CommandText = st.Sql;
            foreach (var name in st.Params)
            {
                if (!pars.TryGetValue(name, out var v)) throw new SqlStubException(137, "Must declare the scalar variable \"" + name + "\".");
                cmd.Parameters.AddWithValue(name, ToDb(v));
            }
            var result = new StatementResult();
            try
            {
                using (var r = cmd.ExecuteReader())
                {
                    if (r.FieldCount > 0) result.Rows = Read(r);
                    if (st.Kind == "INSERT" || st.Kind == "UPDATE" || st.Kind == "DELETE") result.RowsAffected = r.RecordsAffected;
                }
                if (st.Kind == "INSERT" && result.RowsAffected > 0 && HasIdentity(st.Table))
                {
                    using var id = con.CreateCommand();
                    id.CommandText = "SELECT last_insert_rowid()";
                    scopeIdentity = identity = (long)id.ExecuteScalar();
                }
            }
            catch (SqliteException e) { throw Map(e); }
            return result;
        }

        bool HasIdentity(string table)
        {
            using var cmd = con.CreateCommand();
            cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name=$t COLLATE NOCASE AND sql LIKE '%AUTOINCREMENT%'";
            cmd.Parameters.AddWithValue("$t", table ?? "");
            return (long)cmd.ExecuteScalar() > 0;
        }

        /// <summary>
        /// A decimal parameter goes in as a double, so digits beyond double precision are lost,
        /// unlike SQL Server's exact decimal.
        /// </summary>
        static object ToDb(object v) => v switch
        {
            null or DBNull => DBNull.Value,
            bool b => b ? 1L : 0L,
            DateTime d => d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
            decimal m => (double)m,
            float f => (double)f,
            Guid g => g.ToString().ToUpperInvariant(),
            char c => c.ToString(),
            _ => v,
        };

        static ResultSet Read(SqliteDataReader r)
        {
            var rs = new ResultSet();
            int n = r.FieldCount;
            var decl = new string[n];
            for (int i = 0; i < n; i++)
            {
                string name = r.GetName(i);
                // an unnamed expression (COUNT(*), CAST(...), 1, 'x') has no name in SQL Server
                rs.Names.Add(name.Length == 0 || char.IsDigit(name[0]) || name[0] == '@' || name.IndexOfAny("()'+*/%|&^<>=,".ToCharArray()) >= 0 ? "" : name);
                try { decl[i] = r.GetDataTypeName(i).Split('(')[0].Trim().ToUpperInvariant(); } catch (InvalidOperationException) { decl[i] = ""; }
            }
            var raw = new List<object[]>();
            while (r.Read())
            {
                var row = new object[n];
                r.GetValues(row);
                raw.Add(row);
            }
            for (int i = 0; i < n; i++) rs.Types.Add(TypeOf(decl[i], raw.Select(x => x[i])));
            foreach (var row in raw)
            {
                for (int i = 0; i < n; i++) row[i] = Convert(row[i], rs.Types[i]);
                rs.Rows.Add(row);
            }
            return rs;
        }

        static readonly Regex DateText = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d(\.\d+)?$");

        // The declared column type decides; an expression (no declared type) goes by its values
        // (text stored as 'yyyy-MM-dd HH:mm:ss[.fff]' is a datetime, e.g. GETDATE() or MAX(Oprettet)).
        static Type TypeOf(string decl, IEnumerable<object> values)
        {
            switch (decl)
            {
                case "BIGINT": return typeof(long);
                case "SMALLINT": return typeof(short);
                case "TINYINT": return typeof(byte);
                case "BIT": return typeof(bool);
                case "DATETIME": case "DATETIME2": case "SMALLDATETIME": case "DATE": return typeof(DateTime);
                case "FLOAT": case "DOUBLE": return typeof(double);
                case "DECIMAL": case "NUMERIC": case "MONEY": case "SMALLMONEY": return typeof(decimal);
                case "BINARY": case "VARBINARY": case "IMAGE": return typeof(byte[]);
                case "UNIQUEIDENTIFIER": case "XML": return typeof(string);
                case "INT": case "INTEGER": return values.All(v => v is not long l || (l >= int.MinValue && l <= int.MaxValue)) ? typeof(int) : typeof(long);
                case "REAL": case "TEXT": case "BLOB": case "": break;
                default: if (decl.Contains("CHAR")) return typeof(string); break;
            }
            var first = values.FirstOrDefault(v => v is not DBNull);
            if (first is double) return typeof(double);
            if (first is string) return values.All(v => v is DBNull || v is string t && DateText.IsMatch(t)) ? typeof(DateTime) : typeof(string);
            if (first is byte[]) return typeof(byte[]);
            return values.All(v => v is not long l || (l >= int.MinValue && l <= int.MaxValue)) ? typeof(int) : typeof(long);
        }

        static object Convert(object v, Type type)
        {
            if (v is DBNull || v.GetType() == type) return v;
            var inv = CultureInfo.InvariantCulture;
            if (v is string blank && blank.Trim().Length == 0 && type != typeof(string) && type != typeof(byte[]))
                v = type == typeof(DateTime) ? "1900-01-01" : "0";     // as SQL Server converts ''
            try
            {
                if (type == typeof(bool)) return v is string s ? s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) : System.Convert.ToDouble(v, inv) != 0;
                if (type == typeof(DateTime)) return DateTime.Parse((string)v, inv);
                if (type == typeof(string)) return System.Convert.ToString(v, inv);
                return System.Convert.ChangeType(v, type, inv);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                throw new SqlStubException(245, "Conversion failed when converting the value '" + v + "' to data type " + type.Name + ".");
            }
        }

        static SqlStubException Map(SqliteException e)
        {
            var m = Regex.Match(e.Message, @"^SQLite Error \d+: '(.*)'\.$", RegexOptions.Singleline);
            string msg = m.Success ? m.Groups[1].Value : e.Message;
            (string pattern, int number, string text)[] map =
            {
                (@"^no such table: (?:main\.)?(.+)$", 208, "Invalid object name '{1}'."),
                (@"^no such column: (?:.+\.)?(.+)$", 207, "Invalid column name '{1}'."),
                (@"^table \S+ has no column named (.+)$", 207, "Invalid column name '{1}'."),
                (@"^ambiguous column name: (?:.+\.)?(.+)$", 209, "Ambiguous column name '{1}'."),
                (@"^near ""(.*)"": syntax error$", 102, "Incorrect syntax near '{1}'."),
                (@"^incomplete input$", 102, "Incorrect syntax near the end of the batch."),
                (@"^no such function: (.+)$", 195, "'{1}' is not a recognized built-in function name."),
                (@"^table (?:main\.)?(\S+) already exists$", 2714, "There is already an object named '{1}' in the database."),
                (@"^UNIQUE constraint failed: (\w+)\.(.+)$", 2627, "Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key in object 'dbo.{1}'."),
                (@"^NOT NULL constraint failed: (\w+)\.(\w+)$", 515, "Cannot insert the value NULL into column '{2}', table '{1}'; column does not allow nulls. INSERT fails."),
                (@"^(\d+) values for (\d+) columns$", 110, "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement."),
                (@"^database is locked$", 1222, "Lock request time out period exceeded."),
            };
            foreach (var (pattern, number, text) in map)
            {
                var x = Regex.Match(msg, pattern);
                if (x.Success) return new SqlStubException(number, Regex.Replace(text, @"\{(\d)\}", g => x.Groups[int.Parse(g.Groups[1].Value)].Value));
            }
            // An error not in the map keeps the SQLite text and number 50000, not the number SQL
            // Server would raise.
            return new SqlStubException(50000, msg);
        }
    }
}
