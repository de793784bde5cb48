using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace PRIRAVEL.Tests
{
    /// <summary>
    /// What the tests share: the database they run against (the stand-in started by tests/run.sh), the seeded
    /// user and project, controls found by name, and message boxes answered as a user would.
    /// </summary>
    static class Ui
    {
        public static readonly string ConnectionString = "Server=127.0.0.1," + (Environment.GetEnvironmentVariable("PRIRAVEL_SQL_PORT") ?? "1433") + ";Initial Catalog=Priravel3;User Id=Priravel;Password=stub;";

        /// <summary>Points the program's settings at the SQL Server stand-in and Azurite that tests/run.sh started.</summary>
        static Ui()
        {
            var settings = (System.Configuration.SettingsBase)typeof(frmLogin).Assembly.GetType("PRIRAVEL.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["SqlConnectionString"] = ConnectionString;
            settings["BlobConnectionString"] = "DefaultEndpointsProtocol=http;AccountName=devstoreaccount1;AccountKey=Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==;BlobEndpoint=http://127.0.0.1:" + (Environment.GetEnvironmentVariable("PRIRAVEL_BLOB_PORT") ?? "10000") + "/devstoreaccount1;";
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static DataTable Query(string sql, params (string, object)[] parameters)
        {
            using (var con = new SqlConnection(ConnectionString))
            using (var cmd = new SqlCommand(sql, con))
            {
                foreach (var (name, value) in parameters) cmd.Parameters.AddWithValue(name, value);
                var table = new DataTable();
                new SqlDataAdapter(cmd).Fill(table);
                return table;
            }
        }

        public static object Scalar(string sql, params (string, object)[] parameters)
        {
            var table = Query(sql, parameters);
            return table.Rows.Count == 0 ? null : table.Rows[0][0];
        }

        /// <summary>Logs in as the seeded user to the seeded project, as frmLogin leaves it.</summary>
        public static void LogIn()
        {
            frmLogin.UserID = Convert.ToInt64(Scalar("SELECT RowGUID FROM Kontakt WHERE Navn = 'Admin'"));
            frmLogin.ProjectID = Convert.ToInt64(Scalar("SELECT ProjektId FROM ProjektTilknytning WHERE KontaktId = @K", ("@K", frmLogin.UserID)));
        }

        /// <summary>
        /// Runs the action on this thread and answers, in turn, each message box and file dialog shown meanwhile:
        /// a DialogResult closes a message box with that button, a string is the file chosen in a file dialog
        /// (the last answer repeats). Returns what was shown: "caption: text" of a box, "file: path" of a dialog.
        /// </summary>
        public static List<string> Answering(Action action, params object[] answers)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            var done = false;
            var watcher = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    Thread.Sleep(50);
                    Form box;
                    try { box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !handled.Contains(f) && (f.GetType().Name == "MessageBoxForm" || f.GetType().Name == "DialogForm")); }
                    catch (InvalidOperationException) { continue; }
                    if (box == null) continue;
                    handled.Add(box);
                    var answer = answers.Length == 0 ? DialogResult.OK : answers[Math.Min(seen.Count, answers.Length - 1)];
                    if (box.GetType().Name == "MessageBoxForm")
                    {
                        var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        lock (seen) seen.Add(box.Text + ": " + text);
                        box.Invoke((Action)(() => { box.DialogResult = answer is DialogResult r ? r : DialogResult.OK; box.Close(); }));
                    }
                    else
                    {
                        lock (seen) seen.Add("file: " + answer);
                        // Mono's file dialog makes thumbnails on a thread that holds a lock while it waits for the UI
                        // thread, and its Open button takes that lock on the UI thread: stop it from here first.
                        Thread.Sleep(300);
                        var view = typeof(FileDialog).GetField("mwfFileView", BindingFlags.NonPublic | BindingFlags.Instance)
                            .GetValue(box.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        view.GetType().GetMethod("StopThumbnailCreation", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, null);
                        box.Invoke((Action)(() =>
                        {
                            var all = All(box).ToList();
                            all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = (string)answer;
                            all.OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
                        }));
                    }
                }
            }) { IsBackground = true };
            watcher.Start();
            try { action(); }
            finally { Volatile.Write(ref done, true); watcher.Join(); }
            return seen;
        }

        static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (var d in All(c)) yield return d;
            }
        }

        public static string Unique(string text)
        {
            return text + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>An information item of this project in the given step (1 inputs .. 4 designs).</summary>
        public static long NewItem(int step, string title, string responsible = "", string designResponsible = "", string sip = null)
        {
            Query("INSERT INTO Information (ProjectID,Procestrin,Overskrift,Beskrivelse,Attribut2,Attribut7,Attribut16,GreenIdea,BlueIdea,RedIdea,Oprettet,OprettetAf) VALUES (@P,@S,@T,'',@R,@SIP,@D,0,0,0,GETDATE(),@U)",
                ("@P", frmLogin.ProjectID), ("@S", step), ("@T", title), ("@R", responsible), ("@SIP", (object)sip ?? DBNull.Value), ("@D", designResponsible), ("@U", frmLogin.UserID));
            return Convert.ToInt64(Scalar("SELECT MAX(RowGUID) FROM Information WHERE Overskrift = @T", ("@T", title)));
        }

        /// <summary>The project sheet opened at a step (0..3) with that step's item loaded, as a list window asks it to.</summary>
        public static frmPreJect Sheet(int tab, long item)
        {
            var sheet = new frmPreJect(tab);
            sheet.Show();
            typeof(frmPreJect).GetField("ChangeInformationID" + (tab + 1)).SetValue(null, (int)item);
            Pump(400);
            return sheet;
        }

        /// <summary>The newest open window of that kind.</summary>
        public static T Opened<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last(f => !f.IsDisposed);
        }

        /// <summary>Closes every window: an open sheet or admin window would take the shared refresh flags meant for the next test's.</summary>
        public static void CloseAll()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
        }

        /// <summary>Raises a mouse or key event on a control as the user's action does (its protected On... method).</summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        /// <summary>Calls a form's own event handler where no control event reaches it from here.</summary>
        public static void Handler(Form form, string name, EventArgs args = null)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, args ?? EventArgs.Empty });
        }

        /// <summary>Presses a key on the form, as the user does while the form has focus (KeyPreview).</summary>
        public static void Key(Control control, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>Lets the forms' timers and queued messages run for a while.</summary>
        public static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }
    }
}
