using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PRIRAVEL.Tests
{
    public class SmallFormsTests
    {
        public SmallFormsTests() { Ui.LogIn(); }

        [Fact]
        public void ReportIsAddedListedAndDeleted()
        {
            var source = Path.Combine(Path.GetTempPath(), "Budget" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".xlsx");
            File.WriteAllText(source, "report");
            var name = Path.GetFileName(source);
            var form = new frmReport();
            form.Show();
            Ui.Answering(() => Ui.Find<Button>(form, "cmdAddReport").PerformClick(), source);
            Assert.Equal(1, Convert.ToInt32(Ui.Scalar("SELECT COUNT(*) FROM Rapporter WHERE ExcelRapport = @N", ("@N", name))));
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "rapporter", name)));

            var list = Ui.Find<ListBox>(form, "lbReports");
            list.SelectedItem = name;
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
            Ui.Key(form, Keys.Escape);
            Assert.True(form.IsDisposed);
            Assert.Equal("remember the prototype", Ui.Scalar("SELECT UserNote FROM Kontakt WHERE RowGUID = @U", ("@U", frmLogin.UserID)));

            var again = new frmUserNote();
            again.Show();
            Assert.Equal("remember the prototype", Ui.Find<RichTextBox>(again, "rtbNote").Text);
            again.Dispose();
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
            Assert.Equal("CLR", frmPreJect.NewResponsibleFilter);
            frmPreJect.NewResponsibleFilter = "";
        }
    }
}
