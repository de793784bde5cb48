// Stand-in for Microsoft Jet OLE DB 4.0 (System.Data.OleDb on .mdb files), for machines that cannot have Jet
// (Mono's OleDb is not implemented). Compiled into the program, so its own OleDb calls land here. An .mdb file
// is a SQLite file here, opened with Mono.Data.Sqlite; columns use Jet type names (INTEGER/COUNTER, YESNO,
// DATETIME, TEXT, MEMO). Jet's "INSERT INTO T IN '<file>' SELECT ..." attaches the other file; a missing target
// table is made with the source table's columns.
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;
        private string file;

        public OleDbConnection(string connectionString)
        {
            file = JetPath(Regex.Match(connectionString, "Data source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim());
        }

        internal static string JetPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        public void Open()
        {
            if (!File.Exists(file)) throw new FileNotFoundException("Could not find file '" + file + "'.");
            Sqlite = new SqliteConnection("Data Source=" + file);
            Sqlite.Open();
        }

        public void Close()
        {
            if (Sqlite != null) Sqlite.Dispose();
            Sqlite = null;
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class OleDbCommand : IDisposable
    {
        private string sql;

        public OleDbConnection Connection { get; set; }

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            this.sql = sql;
            Connection = connection;
        }

        private int Run(string text)
        {
            using (SqliteCommand command = new SqliteCommand(text, Connection.Sqlite)) return command.ExecuteNonQuery();
        }

        public int ExecuteNonQuery()
        {
            Match m = Regex.Match(sql, @"^\s*INSERT\s+INTO\s+\[?(\w+)\]?\s+IN\s+'((?:[^']|'')*)'\s+(SELECT\s.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success) return Run(sql);
            string table = m.Groups[1].Value;
            Run("ATTACH DATABASE '" + OleDbConnection.JetPath(m.Groups[2].Value) + "' AS jetin");
            try
            {
                string columns = "";
                using (SqliteCommand command = new SqliteCommand("SELECT count(*) FROM jetin.sqlite_master WHERE type = 'table' AND name = @t COLLATE NOCASE", Connection.Sqlite))
                {
                    command.Parameters.AddWithValue("@t", table);
                    if (Convert.ToInt32(command.ExecuteScalar()) == 0)
                        using (SqliteCommand info = new SqliteCommand("PRAGMA main.table_info([" + table + "])", Connection.Sqlite))
                        using (SqliteDataReader r = info.ExecuteReader())
                            while (r.Read()) columns += (columns == "" ? "" : ", ") + "[" + r["name"] + "] " + r["type"];
                }
                if (columns != "") Run("CREATE TABLE jetin.[" + table + "] (" + columns + ")");
                return Run("INSERT INTO jetin.[" + table + "] " + m.Groups[3].Value);
            }
            finally
            {
                Run("DETACH DATABASE jetin");
            }
        }

        public void Dispose()
        {
        }
    }

    public class OleDbDataAdapter
    {
        private string sql;
        private OleDbConnection connection;

        public OleDbDataAdapter(string sql, OleDbConnection connection)
        {
            this.sql = sql;
            this.connection = connection;
        }

        // Jet has no 64-bit integers: its Long Integer and AutoNumber columns come out as int.
        public int Fill(DataSet dataSet, string srcTable)
        {
            DataTable table = dataSet.Tables.Add(srcTable);
            using (SqliteCommand command = new SqliteCommand(sql, connection.Sqlite))
            using (SqliteDataReader r = command.ExecuteReader())
            {
                for (int i = 0; i < r.FieldCount; i++)
                    table.Columns.Add(r.GetName(i), r.GetFieldType(i) == typeof(long) ? typeof(int) : r.GetFieldType(i));
                object[] values = new object[r.FieldCount];
                while (r.Read())
                {
                    r.GetValues(values);
                    table.Rows.Add(values);
                }
            }
            return table.Rows.Count;
        }
    }
}
