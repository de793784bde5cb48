/*
 * Exercises three small windows: the report list, the personal note and the responsible filter.
 * Each test opens a form, acts on its controls, and checks the Rapporter or Kontakt table or the
 * static filter on frmPreJect. The note test also makes database access fail by pointing the
 * program's settings at an unreachable server, then restores them. The class has no cleanup step,
 * so the tests dispose their own forms.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PRIRAVEL.Tests
{
    public class SmallFormsTests
    {
        /// <summary>
        /// Each test logs in first; no windows are closed here, so every test disposes the forms it
        /// opens.
        /// </summary>
        public SmallFormsTests() { Ui.LogIn(); }

        [Fact]
        public void ReportIsAddedListedAndDeleted()
        {
            // Six hex characters of a new Guid make the name unique, for example
            // "Budget3fa91c.xlsx". Only the file's name and its copy are checked, not its content.
            var source = Path.Combine(Path.GetTempPath(), "Budget" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".xlsx");
            File.WriteAllText(source, "report");
            var name = Path.GetFileName(source);
            var form = new frmReport();
            form.Show();
            Ui.Answering(() => Ui.Find<Button>(form, "cmdAddReport").PerformClick(), source);
            Assert.Equal(1, Convert.ToInt32(Ui.Scalar("SELECT COUNT(*) FROM Rapporter WHERE ExcelRapport = @N", ("@N", name))));
            // The report is recorded by file name in Rapporter and copied to the "rapporter"
            // folder under the program's start path.
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "rapporter", name)));

            var list = Ui.Find<ListBox>(form, "lbReports");
            list.SelectedItem = name;
            // Deleting after a Yes removes both the row and the list entry.
            var shown = Ui.Answering(() => Ui.Find<Button>(form, "cmdDelete").PerformClick(), DialogResult.Yes);
            Assert.Contains(shown, s => s.StartsWith("Delete Report"));
            Assert.Equal(0, Convert.ToInt32(Ui.Scalar("SELECT COUNT(*) FROM Rapporter WHERE ExcelRapport = @N", ("@N", name))));
            Assert.DoesNotContain(name, list.Items.Cast<object>());
            form.Dispose();
        }

        [Fact]
        public void PersonalNoteIsSavedOnEscapeAndShownAgain()
        {
            var form = new frmUserNote();
            form.Show();
            Ui.Find<RichTextBox>(form, "rtbNote").Text = "remember the prototype";
            // Escape saves the note to the user's Kontakt row and closes the form.
            Ui.Key(form, Keys.Escape);
            Assert.True(form.IsDisposed);
            Assert.Equal("remember the prototype", Ui.Scalar("SELECT UserNote FROM Kontakt WHERE RowGUID = @U", ("@U", frmLogin.UserID)));

            var again = new frmUserNote();
            again.Show();
            Assert.Equal("remember the prototype", Ui.Find<RichTextBox>(again, "rtbNote").Text);

            // The save fails: the error is shown and the form keeps the text, so Escape can save it later.
            Ui.Find<RichTextBox>(again, "rtbNote").Text = "call the supplier";
            var shown = WithoutDatabase(() => Ui.Answering(() => Ui.Key(again, Keys.Escape)));
            Assert.Contains(shown, s => s.StartsWith("Database Error: "));
            Assert.False(again.IsDisposed);
            Assert.Equal("call the supplier", Ui.Find<RichTextBox>(again, "rtbNote").Text);
            Ui.Key(again, Keys.Escape);
            Assert.True(again.IsDisposed);
            Assert.Equal("call the supplier", Ui.Scalar("SELECT UserNote FROM Kontakt WHERE RowGUID = @U", ("@U", frmLogin.UserID)));

            // The load fails: the error is shown and the form closes, so no empty note is saved over the stored one.
            var failed = new frmUserNote();
            // Loading fails during Show, and the form is expected to close without changing the
            // stored note.
            shown = WithoutDatabase(() => Ui.Answering(() => failed.Show()));
            Assert.Contains(shown, s => s.StartsWith("Database Error: "));
            Assert.True(failed.IsDisposed);
            Assert.Equal("call the supplier", Ui.Scalar("SELECT UserNote FROM Kontakt WHERE RowGUID = @U", ("@U", frmLogin.UserID)));
        }

        /// <summary>Runs the action while the program's connection string points at a port where no database listens.</summary>
        static T WithoutDatabase<T>(Func<T> action)
        {
            // Settings.Default is read by reflection from the program's assembly and changed
            // through the SettingsBase indexer. The finally block puts the kept value back even
            // when the action throws.
            var settings = (System.Configuration.SettingsBase)typeof(frmLogin).Assembly.GetType("PRIRAVEL.Properties.Settings").GetProperty("Default").GetValue(null);
            var kept = settings["SqlConnectionString"];
            // Connect Timeout=3 limits each failed connection attempt to about three seconds.
            settings["SqlConnectionString"] = "Server=127.0.0.1,1;Initial Catalog=Priravel3;User Id=Priravel;Password=stub;Connect Timeout=3;";
            try { return action(); }
            finally { settings["SqlConnectionString"] = kept; }
        }

        [Fact]
        public void ResponsibleFilterOffersProjectMembersAndClearsWhenEmpty()
        {
            var form = new frmResponsibleFilter();
            form.Show();
            var combo = Ui.Find<ComboBox>(form, "cbResponsibleTab3");
            Assert.Contains("Admin", combo.Items.Cast<object>());
            combo.Text = "Admin";
            Ui.Find<Button>(form, "cmdOK").PerformClick();
            Assert.Equal("Admin", frmPreJect.NewResponsibleFilter);

            form = new frmResponsibleFilter();
            form.Show();
            Ui.Find<Button>(form, "cmdOK").PerformClick();
            // With the combo left empty, OK sets the filter to "CLR". The filter is then reset so
            // other tests start without it.
            Assert.Equal("CLR", frmPreJect.NewResponsibleFilter);
            frmPreJect.NewResponsibleFilter = "";
        }
    }
}
