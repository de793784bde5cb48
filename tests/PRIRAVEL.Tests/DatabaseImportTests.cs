/*
 * Checks the import of a client database: each test seeds server rows through Ui.Query, writes a
 * client .mdb with the Sqlite helper, then drives frmSyncronize by clicking Browse (answered with
 * the .mdb path), ticking a user and clicking Import, and finally reads the server tables, the
 * local PRIRAVEL2.mdb and the copied files. A six-character tag cut from a new GUID makes this
 * run's user names and file names distinct, so rows left by earlier runs cannot match the checks.
 * Both tests delete PRIRAVEL2.mdb in the start-up folder before importing, so the state of that
 * file is shared between them.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PRIRAVEL.Tests
{
    public class DatabaseImportTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for every test, so Ui.LogIn runs before each
        /// one.
        /// </summary>
        public DatabaseImportTests() { Ui.LogIn(); }

        /// <summary>Runs SQL on an .mdb, a SQLite file for the Jet stand-in, through Mono.Data.Sqlite (which the program loads); returns the first column.</summary>
        static object[] Sqlite(string file, string sql)
        {
            // The connection type is looked up by its assembly-qualified name and built through
            // Activator, so the test project needs no compile-time reference to Mono.Data.Sqlite;
            // opening a Data Source that does not exist yet creates the file.
            using (var con = (IDbConnection)Activator.CreateInstance(Type.GetType("Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite"), "Data Source=" + file))
            {
                con.Open();
                // The tests pass several statements separated by semicolons in one command text,
                // namely the CREATE TABLEs of ClientTables followed by the INSERTs.
                var cmd = con.CreateCommand();
                cmd.CommandText = sql;
                var table = new DataTable();
                using (var reader = cmd.ExecuteReader()) table.Load(reader);
                // CREATE and INSERT return no result set, so the DataTable has no columns and an
                // empty array comes back; for a SELECT only the first column of each row is kept,
                // such as the Overskrift values read from PRIRAVEL2.mdb.
                return table.Columns.Count == 0 ? new object[0] : table.Rows.Cast<DataRow>().Select(r => r[0]).ToArray();
            }
        }

        /// <summary>The tables of a client database that the import reads.</summary>
        const string ClientTables = @"CREATE TABLE Kontakt (RowGUID INTEGER, Navn TEXT, Pwd TEXT, UserNote MEMO, IndexInformation INTEGER);
                    CREATE TABLE Information (RowGUID INTEGER, ProjectID INTEGER, Procestrin INTEGER, Overskrift TEXT, Attribut2 TEXT, Attribut16 TEXT);
                    CREATE TABLE InformationTilknytning (RowGUID INTEGER, ParentID INTEGER, ChildID INTEGER);
                    CREATE TABLE Hyperlinks (RowGUID INTEGER, InformationID INTEGER, Link TEXT);
                    CREATE TABLE Billeder (RowGUID INTEGER, InformationID INTEGER, Overskrift TEXT);
                    CREATE TABLE Dokumenter (RowGUID INTEGER, InformationID INTEGER, Overskrift TEXT);
                    ";

        /// <summary>
        /// Two server users start with the note 'old', and one server idea (Procestrin 2) has the
        /// first user in Attribut2; the client's Kontakt rows carry new notes and IndexInformation
        /// values, plus a third contact, and the browse list must show only the first two users.
        /// </summary>
        [Fact]
        public void ImportFromClientDatabaseUpdatesTickedUsersCopiesRowsAndFiles()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            string anna = "Anna " + tag, bo = "Bo " + tag;
            Ui.Query("INSERT INTO Kontakt (Navn, Pwd, UserNote) VALUES (@A, 'a', 'old'), (@B, 'b', 'old')", ("@A", anna), ("@B", bo));
            Ui.Query("INSERT INTO Information (ProjectID, Procestrin, Overskrift, Attribut2) VALUES (@P, 2, 'server idea', @A)", ("@P", frmLogin.ProjectID), ("@A", anna));
            // MAX(RowGUID) finds the row just inserted, because the tag makes its Attribut2 unique
            // to this run.
            var idea = Convert.ToInt64(Ui.Scalar("SELECT MAX(RowGUID) FROM Information WHERE Attribut2 = @A", ("@A", anna)));

            var dir = Path.Combine(Path.GetTempPath(), "client" + tag);
            Directory.CreateDirectory(Path.Combine(dir, "billeder"));
            Directory.CreateDirectory(Path.Combine(dir, "dokumenter"));
            File.WriteAllText(Path.Combine(dir, "billeder", tag + "_foto.png"), "picture");
            File.WriteAllText(Path.Combine(dir, "dokumenter", tag + "_notat.txt"), "document");
            var mdb = Path.Combine(dir, "client.mdb");
            // The client input gets RowGUID idea + 1000000 so that it cannot share the idea's ID,
            // and the client picture points at that input; the client idea reuses the server
            // idea's RowGUID.
            Sqlite(mdb, ClientTables + $@"INSERT INTO Kontakt VALUES (1, '{anna}', 'a', 'client note', 7), (2, '{bo}', 'b', 'bo note', 3), (3, 'Carl', '', NULL, 0);
                    INSERT INTO Information VALUES ({idea + 1000000}, 1, 1, 'client input', NULL, NULL), ({idea}, 1, 2, 'client idea', '{anna}', NULL);
                    INSERT INTO Billeder VALUES (1, {idea + 1000000}, '{tag}_foto.png')");
            // The local file is removed first so that after the import it holds only this run's
            // rows.
            var local = Path.Combine(Application.StartupPath, "PRIRAVEL2.mdb");
            File.Delete(local);

            var form = new frmSyncronize();
            form.Show();
            Ui.Answering(() => Ui.Find<Button>(form, "cmdBrowse").PerformClick(), mdb);
            var users = Ui.Find<CheckedListBox>(form, "clbResponsible");
            Assert.Equal(new object[] { anna, bo }, users.Items.Cast<object>());
            // Only the first user is ticked, so the second user's note and IndexInformation must
            // stay as they were.
            users.SetItemChecked(0, true);
            // An empty result means the import showed no message at all.
            Assert.Empty(Ui.Answering(() => Ui.Find<Button>(form, "cmdImport").PerformClick()));
            var log = Ui.Find<TextBox>(form, "txtResult").Text;
            foreach (var line in new[] { "1 new inputs imported", "1 ideas updated", "1 pictures updated", "1 documents updated", "import finished" })
                Assert.Contains(line, log);

            var storedUsers = Ui.Query("SELECT Navn, UserNote, IndexInformation FROM Kontakt WHERE Navn IN (@A, @B) ORDER BY Navn", ("@A", anna), ("@B", bo));
            // Rows come ordered by name, so row 0 is the first user, with the client's note and
            // IndexInformation 7, and row 1 the second user, still 'old' and 0.
            Assert.Equal(new object[] { "client note", 7, "old", 0 }, new[] { storedUsers.Rows[0][1], storedUsers.Rows[0][2], storedUsers.Rows[1][1], storedUsers.Rows[1][2] });
            // As the code says: the ticked user's ideas leave SQL Server and, like the new input, are copied into PRIRAVEL2.mdb.
            Assert.Equal(0, Convert.ToInt32(Ui.Scalar("SELECT COUNT(*) FROM Information WHERE RowGUID = @I", ("@I", idea))));
            // Ordered by Procestrin, the input (1) comes before the idea (2).
            Assert.Equal(new object[] { "client input", "client idea" }, Sqlite(local, "SELECT Overskrift FROM Information ORDER BY Procestrin"));
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "billeder", tag + "_foto.png")));
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "dokumenter", tag + "_notat.txt")));
            form.Dispose();
        }

        /// <summary>
        /// After the copy into PRIRAVEL2.mdb fails, one message is expected and the server row must
        /// still carry the title 'server idea'.
        /// </summary>
        [Fact]
        public void ImportKeepsTheServerIdeaWhenItsCopyCannotBeWritten()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            string anna = "Anna " + tag;
            Ui.Query("INSERT INTO Information (ProjectID, Procestrin, Overskrift, Attribut2) VALUES (@P, 2, 'server idea', @A)", ("@P", frmLogin.ProjectID), ("@A", anna));
            var idea = Convert.ToInt64(Ui.Scalar("SELECT MAX(RowGUID) FROM Information WHERE Attribut2 = @A", ("@A", anna)));

            var dir = Path.Combine(Path.GetTempPath(), "client" + tag);
            Directory.CreateDirectory(Path.Combine(dir, "billeder"));
            Directory.CreateDirectory(Path.Combine(dir, "dokumenter"));
            var mdb = Path.Combine(dir, "client.mdb");
            Sqlite(mdb, ClientTables + $@"INSERT INTO Kontakt VALUES (1, '{anna}', 'a', NULL, 0);
                    INSERT INTO Information VALUES ({idea}, 1, 2, 'client idea', '{anna}', NULL)");
            // PRIRAVEL2.mdb is left from an earlier import of a client database whose Information table had other columns,
            // so the copy of the idea into it fails.
            var local = Path.Combine(Application.StartupPath, "PRIRAVEL2.mdb");
            File.Delete(local);
            // Opening this path through the Sqlite helper creates the file, so the import finds an
            // Information table with only two columns.
            Sqlite(local, "CREATE TABLE Information (RowGUID INTEGER, Overskrift TEXT)");

            var form = new frmSyncronize();
            form.Show();
            Ui.Answering(() => Ui.Find<Button>(form, "cmdBrowse").PerformClick(), mdb);
            Ui.Find<CheckedListBox>(form, "clbResponsible").SetItemChecked(0, true);
            // Exactly one message is expected from the failing copy.
            Assert.Single(Ui.Answering(() => Ui.Find<Button>(form, "cmdImport").PerformClick()));
            Assert.Equal("server idea", Ui.Scalar("SELECT Overskrift FROM Information WHERE RowGUID = @I", ("@I", idea)));
            form.Dispose();
            // The two-column file is deleted again so that it does not affect the next import that
            // uses the start-up folder.
            File.Delete(local);
        }
    }
}
