using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Azure.Storage.Blobs;
using Xunit;

namespace PRIRAVEL.Tests
{
    /// <summary>The start (login, main screen) and the inputs tab of the project sheet: inputs, pictures, documents, links, classes, techniques.</summary>
    public class ProjectSheetInputTests : IDisposable
    {
        public ProjectSheetInputTests() { Ui.LogIn(); }

        /// <summary>Open sheets poll the same static flags, so a test that failed half-way must not leave its forms behind.</summary>
        public void Dispose() { foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose(); }

        static string Unique(string text) { return text + " " + Guid.NewGuid().ToString("N").Substring(0, 6); }

        /// <summary>An information item of this project in the given step (1 inputs .. 4 designs).</summary>
        static long NewItem(int step, string title, string sip = null, string designResponsible = null)
        {
            Ui.Query("INSERT INTO Information (ProjectID,Procestrin,Overskrift,Beskrivelse,Attribut2,Attribut7,Attribut16,GreenIdea,BlueIdea,RedIdea,Oprettet,OprettetAf) VALUES (@P,@S,@T,'',@R,@SIP,@D,0,0,0,GETDATE(),@U)",
                ("@P", frmLogin.ProjectID), ("@S", step), ("@T", title), ("@R", ""), ("@SIP", (object)sip ?? DBNull.Value), ("@D", designResponsible ?? ""), ("@U", frmLogin.UserID));
            return Convert.ToInt64(Ui.Scalar("SELECT MAX(RowGUID) FROM Information WHERE Overskrift = @T", ("@T", title)));
        }

        /// <summary>The project sheet at the given tab, showing that item (as a list window asks it to).</summary>
        static frmPreJect Sheet(int tab, long item)
        {
            var sheet = new frmPreJect(tab);
            sheet.Show();
            if (tab == 0) frmPreJect.ChangeInformationID1 = (int)item;
            if (tab == 1) frmPreJect.ChangeInformationID2 = (int)item;
            if (tab == 3) frmPreJect.ChangeInformationID4 = (int)item;
            Ui.Pump(400);
            return sheet;
        }

        static int Count(string sql, params (string, object)[] parameters) { return Convert.ToInt32(Ui.Scalar(sql, parameters)); }

        static void Handler(Form form, string name, EventArgs args = null)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, args ?? EventArgs.Empty });
        }

        static void PreviewKey(Control control, Keys key)
        {
            typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new PreviewKeyDownEventArgs(key) });
        }

        static void MouseUp(Control control)
        {
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        static T Opened<T>() where T : Form { return Application.OpenForms.OfType<T>().Last(f => !f.IsDisposed); }

        static bool BlobExists(string container, string name)
        {
            var settings = (System.Configuration.SettingsBase)typeof(frmLogin).Assembly.GetType("PRIRAVEL.Properties.Settings").GetProperty("Default").GetValue(null);
            return new BlobClient((string)settings["BlobConnectionString"], container, name).Exists().Value;
        }

        [Fact]
        public void LoginRefusesWrongPasswordAndOpensMainScreen()
        {
            long admin = frmLogin.UserID, demo = frmLogin.ProjectID;
            frmLogin.UserID = frmLogin.ProjectID = 0;
            var login = new frmLogin();
            login.Show();
            var user = Ui.Find<ComboBox>(login, "cbUser");
            user.SelectedIndex = user.FindStringExact("Admin");
            var projects = Ui.Find<ComboBox>(login, "cbProject");
            projects.SelectedIndex = projects.FindStringExact("Demo project [Demo customer]");
            Ui.Find<TextBox>(login, "txtPassword").Text = "wrong";
            var shown = Ui.Answering(() => Ui.Key(login, Keys.Enter));
            Assert.Equal(new[] { "Login: The password is not correct." }, shown);
            Assert.Equal(0, frmLogin.UserID);

            Ui.Find<TextBox>(login, "txtPassword").Text = "admin";
            Ui.Find<Button>(login, "cmdOK").PerformClick();
            Assert.Equal(admin, frmLogin.UserID);
            Assert.Equal(demo, frmLogin.ProjectID);
            Assert.False(login.Visible);
            var main = Opened<frmStepView>();
            Assert.StartsWith("Demo project", main.Text);
            main.Close();
            Assert.True(login.IsDisposed);
        }

        [Fact]
        public void MainScreenCountsStepsOpensSheetRefreshesAndOpensAdministration()
        {
            NewItem(2, Unique("Idea"));
            var main = new frmStepView();
            main.Show();
            var inputs = Ui.Find<Button>(main, "cmdStep1");
            string InputCount() { return Count("SELECT COUNT(*) FROM Information WHERE Procestrin=1 AND ProjectID=@P", ("@P", frmLogin.ProjectID)).ToString(); }
            Assert.EndsWith("\r\n\r\n" + InputCount(), inputs.Text);

            Ui.Find<Button>(main, "cmdStep2").PerformClick();
            var sheet = Opened<frmPreJect>();
            Assert.Equal(1, Ui.Find<TabControl>(sheet, "tabSteps").SelectedIndex);
            NewItem(1, Unique("Input"));
            sheet.Dispose();
            Ui.Pump(800);
            Assert.EndsWith("\r\n\r\n" + InputCount(), inputs.Text);

            Ui.Find<Button>(main, "cmdAdmin").PerformClick();
            var admin = Opened<frmMain>();
            Assert.True(admin.Visible);
            admin.Dispose();
            main.Dispose();
        }

        [Fact]
        public void SipLetterOpensTheListOfItsKindOrSaysThereAreNone()
        {
            var concept = NewItem(3, Unique("Concept"), "H");
            var designed = NewItem(3, Unique("Designed concept"), "H", "Admin");
            var main = new frmStepView();
            main.Show();
            var h = Ui.Find<Button>(main, "cmdSIPH");
            Assert.Equal("H\r\n" + Count("SELECT COUNT(*) FROM Information WHERE Procestrin=3 AND Attribut7='H' AND ProjectID=@P", ("@P", frmLogin.ProjectID)), h.Text);
            List<long> Listed() { return Ui.Find<DataGridView>(Opened<frmListInformation>(), "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt64(r.Cells["ID"].Value)).ToList(); }
            h.PerformClick();
            var ids = Listed();
            Assert.Contains(concept, ids);
            Assert.Contains(designed, ids);

            Ui.Find<RadioButton>(main, "optConceptsDesign").Checked = true;
            h.PerformClick();
            ids = Listed();
            Assert.Contains(designed, ids);
            Assert.DoesNotContain(concept, ids);

            Ui.Find<RadioButton>(main, "optDesigns").Checked = true;
            var empty = "ABCDEFGHI".First(l => Count("SELECT COUNT(*) FROM Information WHERE Procestrin=4 AND Attribut16 <> '' AND Attribut7=@L AND ProjectID=@P", ("@L", l.ToString()), ("@P", frmLogin.ProjectID)) == 0);
            var shown = Ui.Answering(() => Ui.Find<Button>(main, "cmdSIP" + empty).PerformClick());
            Assert.Equal(new[] { "SIP: There are no designs with SIP " + empty + "." }, shown);
            foreach (var list in Application.OpenForms.OfType<frmListInformation>().ToList()) list.Dispose();
            main.Dispose();
        }

        [Fact]
        public void InputsAreAddedBrowsedEditedColouredAndDeleted()
        {
            var sheet = Sheet(0, NewItem(1, Unique("Kettle")));
            Ui.Key(sheet, Keys.F5);
            var added = Convert.ToInt64(Ui.Scalar("SELECT MAX(RowGUID) FROM Information WHERE Procestrin=1"));
            var title = Ui.Find<TextBox>(sheet, "txtInputTab1");
            Assert.Equal("Input [" + added + "]:", Ui.Find<Label>(sheet, "lblOverskriftTab1").Text);
            title.Text = "Lid falls off";
            Ui.Find<RichTextBox>(sheet, "rtbDescriptionTab1").Text = "The lid drops when pouring.";
            Ui.Key(sheet, Keys.Next);
            Assert.NotEqual("Lid falls off", title.Text);
            var row = Ui.Query("SELECT Overskrift, Beskrivelse FROM Information WHERE RowGUID=@R", ("@R", added)).Rows[0];
            Assert.Equal("Lid falls off", row[0]);
            Assert.Equal("The lid drops when pouring.", row[1]);
            Ui.Key(sheet, Keys.Prior);
            Assert.Equal("Lid falls off", title.Text);

            var green = Ui.Find<Button>(sheet, "cmdGreenTab1");
            green.PerformClick();
            Assert.Equal(Color.Green, green.BackColor);
            Assert.True((bool)Ui.Scalar("SELECT GreenIdea FROM Information WHERE RowGUID=@R", ("@R", added)));
            green.PerformClick();
            Assert.Equal(Color.Transparent, green.BackColor);
            Assert.False((bool)Ui.Scalar("SELECT GreenIdea FROM Information WHERE RowGUID=@R", ("@R", added)));

            Ui.Answering(() => Handler(sheet, "picDeleteTab1_Click"), DialogResult.No);
            Assert.Equal(1, Count("SELECT COUNT(*) FROM Information WHERE RowGUID=@R", ("@R", added)));
            var shown = Ui.Answering(() => Handler(sheet, "picDeleteTab1_Click"), DialogResult.Yes);
            Assert.Equal(new[] { "Delete Input: Do you want to delete this input and all its relations ?" }, shown);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Information WHERE RowGUID=@R", ("@R", added)));
            Assert.NotEqual("Input [" + added + "]:", Ui.Find<Label>(sheet, "lblOverskriftTab1").Text);
            sheet.Dispose();
        }

        [Fact]
        public void PictureIsUploadedPreviewedShownAndDeleted()
        {
            var input = NewItem(1, Unique("Kettle"));
            var sheet = Sheet(0, input);
            var text = Path.Combine(Path.GetTempPath(), Unique("notes").Replace(' ', '_') + ".txt");
            File.WriteAllText(text, "not a picture");
            var add = Ui.Find<Button>(sheet, "cmdAddPictureTab1");
            Assert.Contains(Ui.Answering(() => add.PerformClick(), text), s => s.Contains("Error during creation of picture"));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Billeder WHERE InformationID=@I", ("@I", input)));
            var png = Path.ChangeExtension(text, ".png");
            using (var bitmap = new Bitmap(40, 30)) bitmap.Save(png, ImageFormat.Png);
            Ui.Answering(() => add.PerformClick(), png);
            var name = (string)Ui.Scalar("SELECT Overskrift FROM Billeder WHERE InformationID=@I", ("@I", input));
            Assert.True(BlobExists("aubilleder", name));

            var list = Ui.Find<ListBox>(sheet, "lbPicturesTab1");
            var preview = Ui.Find<PictureBox>(sheet, "pictureBox1Tab1");
            preview.Image = null;
            list.SelectedIndex = -1;
            list.SelectedItem = name;
            Assert.NotNull(preview.Image);
            Handler(sheet, "lbPicturesTab1_DoubleClick");
            var viewer = Opened<frmShowPicture>();
            Assert.Equal("1_" + name, viewer.Text);
            Ui.Key(viewer, Keys.Escape);
            Assert.True(viewer.IsDisposed);

            Ui.Answering(() => Ui.Key(list, Keys.Delete), DialogResult.Yes);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Billeder WHERE InformationID=@I", ("@I", input)));
            Assert.Empty(list.Items);
            sheet.Dispose();
        }

        [Fact]
        public void PictureAddedToADesignStaysWithTheDesignAndIsDeletedThere()
        {
            NewItem(3, Unique("Concept"));
            var design = NewItem(4, Unique("Design"), "A", "Admin");
            var sheet = Sheet(3, design);
            var png = Path.Combine(Path.GetTempPath(), Unique("sketch").Replace(' ', '_') + ".png");
            using (var bitmap = new Bitmap(40, 30)) bitmap.Save(png, ImageFormat.Png);
            Ui.Answering(() => Ui.Find<Button>(sheet, "cmdAddPictureTab4").PerformClick(), png);
            var name = (string)Ui.Scalar("SELECT Overskrift FROM Billeder WHERE InformationID=@I", ("@I", design));
            Assert.StartsWith(design + "_", name);

            frmPreJect.ChangeInformationID4 = (int)design;
            Ui.Pump(400);
            var list = Ui.Find<ListBox>(sheet, "lbPicturesTab4");
            Assert.Equal(new object[] { name }, list.Items.Cast<object>());
            list.SelectedItem = name;
            Ui.Answering(() => Ui.Key(list, Keys.Delete), DialogResult.Yes);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Billeder WHERE InformationID=@I", ("@I", design)));
            Assert.Empty(list.Items);
            sheet.Dispose();
        }

        [Fact]
        public void DocumentOfAnIdeaIsUploadedOpenedAndDeleted()
        {
            var idea = NewItem(2, Unique("Idea"));
            var sheet = Sheet(1, idea);
            var file = Path.Combine(Path.GetTempPath(), Unique("report").Replace(' ', '_') + ".txt");
            File.WriteAllText(file, "handle reached 62 C");
            Ui.Answering(() => Ui.Find<Button>(sheet, "cmdAddDocumentTab2").PerformClick(), file);
            var name = (string)Ui.Scalar("SELECT Overskrift FROM Dokumenter WHERE InformationID=@I", ("@I", idea));
            Assert.StartsWith(idea + "_", name);
            Assert.True(BlobExists("audokumenter", name));

            var list = Ui.Find<ListBox>(sheet, "lbDocumentsTab2");
            list.SelectedItem = name;
            Handler(sheet, "lbDocumentsTab2_DoubleClick");
            Assert.Equal("handle reached 62 C", File.ReadAllText(Path.Combine(Path.GetTempPath(), "2_" + name)));

            Ui.Answering(() => Ui.Key(list, Keys.Delete), DialogResult.No);
            Assert.Equal(1, Count("SELECT COUNT(*) FROM Dokumenter WHERE InformationID=@I", ("@I", idea)));
            Ui.Answering(() => Ui.Key(list, Keys.Delete), DialogResult.Yes);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Dokumenter WHERE InformationID=@I", ("@I", idea)));
            Assert.DoesNotContain(name, list.Items.Cast<object>());
            sheet.Dispose();
        }

        [Fact]
        public void LinkIsAddedEditedAndDeleted()
        {
            var input = NewItem(1, Unique("Kettle"));
            var sheet = Sheet(0, input);
            Ui.Find<Button>(sheet, "cmdAddLinkTab1").PerformClick();
            var dialog = Opened<frmAddLink>();
            Ui.Find<TextBox>(dialog, "txtHeadline").Text = "Safety standard";
            Assert.Equal(new[] { "Missing Information: The link needs a headline and an address." }, Ui.Answering(() => Ui.Find<Button>(dialog, "cmdOK").PerformClick()));
            Ui.Find<TextBox>(dialog, "txtLink").Text = "https://www.example.org/kettle";
            Ui.Find<Button>(dialog, "cmdOK").PerformClick();
            Assert.True(dialog.IsDisposed);
            Ui.Pump(400);
            var list = Ui.Find<ListBox>(sheet, "lbLinksTab1");
            Assert.Equal("Safety standard", list.Items.Cast<object>().Single().ToString());

            list.SelectedIndex = 0;
            PreviewKey(list, Keys.Enter);
            dialog = Opened<frmAddLink>();
            Assert.Equal("https://www.example.org/kettle", Ui.Find<TextBox>(dialog, "txtLink").Text);
            Ui.Find<TextBox>(dialog, "txtHeadline").Text = "Safety standard EN 60335";
            Ui.Find<Button>(dialog, "cmdOK").PerformClick();
            Ui.Pump(400);
            Assert.Equal("Safety standard EN 60335", Ui.Scalar("SELECT Overskrift FROM Hyperlinks WHERE InformationID=@I", ("@I", input)));
            Assert.Equal("Safety standard EN 60335", list.Items[0].ToString());

            list.SelectedIndex = 0;
            Ui.Answering(() => PreviewKey(list, Keys.Delete), DialogResult.Yes);
            Ui.Pump(400);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Hyperlinks WHERE InformationID=@I", ("@I", input)));
            Assert.Empty(list.Items);
            sheet.Dispose();
        }

        [Fact]
        public void ClassIsCreatedCheckedEditedAndDeleted()
        {
            var input = NewItem(1, Unique("Kettle"));
            var sheet = Sheet(0, input);
            Ui.Find<Button>(sheet, "cmdAddClass").PerformClick();
            var dialog = Opened<frmCreateClass>();
            Assert.Equal(new[] { "Missing Information: The new class needs a name." }, Ui.Answering(() => Ui.Find<Button>(dialog, "cmdOK").PerformClick()));
            var name = Unique("Heat insulation");
            Ui.Find<TextBox>(dialog, "txtName").Text = name;
            Ui.Find<Button>(dialog, "cmdOK").PerformClick();
            Ui.Pump(400);
            var classes = Ui.Find<CheckedListBox>(sheet, "clbClassesTab1");
            int Index(string text) { return classes.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(text); }
            var klasse = Convert.ToInt64(Ui.Scalar("SELECT RowGUID FROM Klasse WHERE Navn=@N", ("@N", name)));

            classes.SetItemChecked(Index(name), true);
            MouseUp(classes);
            Assert.Equal(1, Count("SELECT COUNT(*) FROM KlasseTilknytning WHERE KlasseID=@K AND InformationID=@I", ("@K", klasse), ("@I", input)));

            classes.SelectedIndex = Index(name);
            PreviewKey(classes, Keys.Enter);
            dialog = Opened<frmCreateClass>();
            Assert.Equal(name, Ui.Find<TextBox>(dialog, "txtName").Text);
            Ui.Find<TextBox>(dialog, "txtName").Text = name + " materials";
            Ui.Find<Button>(dialog, "cmdOK").PerformClick();
            Ui.Pump(400);
            Assert.True(classes.GetItemChecked(Index(name + " materials")));

            classes.SelectedIndex = Index(name + " materials");
            Ui.Answering(() => PreviewKey(classes, Keys.Delete), DialogResult.Yes);
            Ui.Pump(400);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Klasse WHERE RowGUID=@K", ("@K", klasse)));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM KlasseTilknytning WHERE KlasseID=@K", ("@K", klasse)));
            Assert.Equal(-1, Index(name + " materials"));
            sheet.Dispose();
        }

        [Fact]
        public void TechniqueCheckedOnAnInputIsListedAsUsedAndUncheckedThere()
        {
            var input = NewItem(1, Unique("Kettle"));
            var sheet = Sheet(0, input);
            var all = Ui.Find<CheckedListBox>(sheet, "clbTechnique");
            var used = Ui.Find<CheckedListBox>(sheet, "clbTechniqueUsed");
            var five = all.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "[Analysis] Five Whys");
            all.SetItemChecked(five, true);
            MouseUp(all);
            var technique = Convert.ToInt64(Ui.Scalar("SELECT Id FROM CreativityTechnique WHERE TechniqueName='Five Whys'"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM TechniqueTilknytning WHERE TechniqueID=@T AND InformationID=@I AND ProjectID=@P", ("@T", technique), ("@I", input), ("@P", frmLogin.ProjectID)));
            var inUsed = used.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "[Analysis] Five Whys");
            Assert.True(used.GetItemChecked(inUsed));

            used.SetItemChecked(inUsed, false);
            MouseUp(used);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM TechniqueTilknytning WHERE InformationID=@I", ("@I", input)));
            Assert.False(all.GetItemChecked(five));
            sheet.Dispose();
        }
    }
}
