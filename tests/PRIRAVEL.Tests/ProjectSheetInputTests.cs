/*
 * Drives the program's forms from xUnit tests: the login, the step view frmStepView and the
 * project sheet frmPreJect with its pictures, documents, links, classes and techniques. Each test
 * creates its own rows through Ui.NewItem with names from Ui.Unique, opens a sheet on them, acts
 * through controls, keys, private handlers and raised protected events, then checks both the
 * controls and the database. Some changes reach an open form only later, so tests call Ui.Pump
 * before reading lists or counts. Uploads are checked in blob storage with the connection string
 * from the program's own settings, and Dispose closes every form after each test.
 */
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
        /// <summary>
        /// xUnit creates a new instance of the class for every test, so each test starts logged in.
        /// </summary>
        public ProjectSheetInputTests() { Ui.LogIn(); }

        /// <summary>Open sheets poll the same static flags, so a test that failed half-way must not leave its forms behind.</summary>
        public void Dispose() { Ui.CloseAll(); }

        /// <summary>
        /// COUNT(*) comes back as whatever integer type the provider uses; converting to int lets
        /// Assert.Equal compare it with int literals.
        /// </summary>
        static int Count(string sql, params (string, object)[] parameters) { return Convert.ToInt32(Ui.Scalar(sql, parameters)); }

        static bool BlobExists(string container, string name)
        {
            // The program's Settings class is reached through reflection by its type name, Default
            // being its static instance; the indexer returns the stored BlobConnectionString.
            var settings = (System.Configuration.SettingsBase)typeof(frmLogin).Assembly.GetType("PRIRAVEL.Properties.Settings").GetProperty("Default").GetValue(null);
            // Exists asks the blob service whether the named blob is in the container, and Value
            // unwraps the response to a bool.
            return new BlobClient((string)settings["BlobConnectionString"], container, name).Exists().Value;
        }

        [Fact]
        public void LoginRefusesWrongPasswordAndOpensMainScreen()
        {
            // The IDs set by Ui.LogIn are saved and then zeroed, so the refused login can be seen
            // to leave UserID at 0 and the accepted one to set both back to the saved values.
            long admin = frmLogin.UserID, demo = frmLogin.ProjectID;
            frmLogin.UserID = frmLogin.ProjectID = 0;
            var login = new frmLogin();
            login.Show();
            var user = Ui.Find<ComboBox>(login, "cbUser");
            user.SelectedIndex = user.FindStringExact("Admin");
            var projects = Ui.Find<ComboBox>(login, "cbProject");
            projects.SelectedIndex = projects.FindStringExact("Demo project [Demo customer]");
            Ui.Find<TextBox>(login, "txtPassword").Text = "wrong";
            // Pressing Enter on the form runs the password check, and with the wrong password the
            // only message shown is the refusal.
            var shown = Ui.Answering(() => Ui.Key(login, Keys.Enter));
            Assert.Equal(new[] { "Login: The password is not correct." }, shown);
            Assert.Equal(0, frmLogin.UserID);

            Ui.Find<TextBox>(login, "txtPassword").Text = "admin";
            Ui.Find<Button>(login, "cmdOK").PerformClick();
            Assert.Equal(admin, frmLogin.UserID);
            Assert.Equal(demo, frmLogin.ProjectID);
            // After a good login the login form is hidden, the step view opens with the project
            // name in its title, and closing that view disposes the login form.
            Assert.False(login.Visible);
            var main = Ui.Opened<frmStepView>();
            Assert.StartsWith("Demo project", main.Text);
            main.Close();
            Assert.True(login.IsDisposed);
        }

        [Fact]
        public void MainScreenCountsStepsOpensSheetRefreshesAndOpensAdministration()
        {
            Ui.NewItem(2, Ui.Unique("Idea"));
            var main = new frmStepView();
            main.Show();
            var inputs = Ui.Find<Button>(main, "cmdStep1");
            // The local function queries again on each call, so the second comparison includes the
            // input added while the sheet was open.
            string InputCount() { return Count("SELECT COUNT(*) FROM Information WHERE Procestrin=1 AND ProjectID=@P", ("@P", frmLogin.ProjectID)).ToString(); }
            // The button text ends with a blank line followed by the number of inputs in the
            // project.
            Assert.EndsWith("\r\n\r\n" + InputCount(), inputs.Text);

            Ui.Find<Button>(main, "cmdStep2").PerformClick();
            var sheet = Ui.Opened<frmPreJect>();
            // cmdStep2 opens the sheet on tab index 1, the second tab.
            Assert.Equal(1, Ui.Find<TabControl>(sheet, "tabSteps").SelectedIndex);
            Ui.NewItem(1, Ui.Unique("Input"));
            sheet.Dispose();
            // Pump gives the main screen time to refresh after the sheet is disposed, before the
            // count is compared again.
            Ui.Pump(800);
            Assert.EndsWith("\r\n\r\n" + InputCount(), inputs.Text);

            Ui.Find<Button>(main, "cmdAdmin").PerformClick();
            var admin = Ui.Opened<frmMain>();
            Assert.True(admin.Visible);
            admin.Dispose();
            main.Dispose();
        }

        [Fact]
        public void SipLetterOpensTheListOfItsKindOrSaysThereAreNone()
        {
            var concept = Ui.NewItem(3, Ui.Unique("Concept"), sip: "H");
            var designed = Ui.NewItem(3, Ui.Unique("Designed concept"), sip: "H", designResponsible: "Admin");
            var main = new frmStepView();
            main.Show();
            var h = Ui.Find<Button>(main, "cmdSIPH");
            // The button text is the letter, a line break and the number of Procestrin 3 rows with
            // Attribut7 'H' in the project.
            Assert.Equal("H\r\n" + Count("SELECT COUNT(*) FROM Information WHERE Procestrin=3 AND Attribut7='H' AND ProjectID=@P", ("@P", frmLogin.ProjectID)), h.Text);
            // Reads the ID column of the list form that the click opened.
            List<long> Listed() { return Ui.Find<DataGridView>(Ui.Opened<frmListInformation>(), "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt64(r.Cells["ID"].Value)).ToList(); }
            h.PerformClick();
            var ids = Listed();
            Assert.Contains(concept, ids);
            Assert.Contains(designed, ids);

            // With optConceptsDesign checked, only the concept that has a design responsible stays
            // in the list.
            Ui.Find<RadioButton>(main, "optConceptsDesign").Checked = true;
            h.PerformClick();
            ids = Listed();
            Assert.Contains(designed, ids);
            Assert.DoesNotContain(concept, ids);

            Ui.Find<RadioButton>(main, "optDesigns").Checked = true;
            var empty = "ABCDEFGHI".First(l => Count("SELECT COUNT(*) FROM Information WHERE Procestrin=4 AND Attribut16 <> '' AND Attribut7=@L AND ProjectID=@P", ("@L", l.ToString()), ("@P", frmLogin.ProjectID)) == 0);
            var shown = Ui.Answering(() => Ui.Find<Button>(main, "cmdSIP" + empty).PerformClick());
            Assert.Equal(new[] { "SIP: There are no designs with SIP " + empty + "." }, shown);
            // ToList copies the open forms first, because disposing them changes
            // Application.OpenForms during the loop.
            foreach (var list in Application.OpenForms.OfType<frmListInformation>().ToList()) list.Dispose();
            main.Dispose();
        }

        [Fact]
        public void InputsAreAddedBrowsedEditedColouredAndDeleted()
        {
            var sheet = Ui.Sheet(0, Ui.NewItem(1, Ui.Unique("Kettle")));
            // F5 adds a new input, and MAX(RowGUID) over Procestrin 1 is taken as that new row.
            Ui.Key(sheet, Keys.F5);
            var added = Convert.ToInt64(Ui.Scalar("SELECT MAX(RowGUID) FROM Information WHERE Procestrin=1"));
            var title = Ui.Find<TextBox>(sheet, "txtInputTab1");
            // The heading shows the row's ID in the form "Input [id]:".
            Assert.Equal("Input [" + added + "]:", Ui.Find<Label>(sheet, "lblOverskriftTab1").Text);
            title.Text = "Lid falls off";
            Ui.Find<RichTextBox>(sheet, "rtbDescriptionTab1").Text = "The lid drops when pouring.";
            // Keys.Next is Page Down; moving to another input writes the edited title and
            // description, which the database check right after confirms, and Page Up (Prior)
            // brings them back.
            Ui.Key(sheet, Keys.Next);
            Assert.NotEqual("Lid falls off", title.Text);
            var row = Ui.Query("SELECT Overskrift, Beskrivelse FROM Information WHERE RowGUID=@R", ("@R", added)).Rows[0];
            Assert.Equal("Lid falls off", row[0]);
            Assert.Equal("The lid drops when pouring.", row[1]);
            Ui.Key(sheet, Keys.Prior);
            Assert.Equal("Lid falls off", title.Text);

            // Seeking a step by its name steps to the neighbouring input, not to the step's oldest one.
            var seek = typeof(frmLogin).Assembly.GetType("PRIRAVEL.clsDatabase").GetMethod("GetSeekInformationID");
            // The three inputs are made in this order, so the middle one is the neighbour both one
            // step back from the last and one step forward from the first.
            long spout = Ui.NewItem(1, Ui.Unique("Spout")), handle = Ui.NewItem(1, Ui.Unique("Handle")), lid = Ui.NewItem(1, Ui.Unique("Lid"));
            // GetSeekInformationID is an instance method, so a new clsDatabase is created for each
            // call.
            Assert.Equal(handle, (long)seek.Invoke(Activator.CreateInstance(seek.DeclaringType), new object[] { lid, "Input", -1 }));
            Assert.Equal(handle, (long)seek.Invoke(Activator.CreateInstance(seek.DeclaringType), new object[] { spout, "Input", 1 }));

            var green = Ui.Find<Button>(sheet, "cmdGreenTab1");
            // Each click flips GreenIdea: the first sets it and colours the button green, the
            // second clears it and makes the button transparent.
            green.PerformClick();
            Assert.Equal(Color.Green, green.BackColor);
            Assert.True((bool)Ui.Scalar("SELECT GreenIdea FROM Information WHERE RowGUID=@R", ("@R", added)));
            green.PerformClick();
            Assert.Equal(Color.Transparent, green.BackColor);
            Assert.False((bool)Ui.Scalar("SELECT GreenIdea FROM Information WHERE RowGUID=@R", ("@R", added)));

            // The private click handler is called directly; answering No keeps the row, Yes
            // deletes it after a single confirmation, and the heading then no longer shows the
            // deleted ID.
            Ui.Answering(() => Ui.Handler(sheet, "picDeleteTab1_Click"), DialogResult.No);
            Assert.Equal(1, Count("SELECT COUNT(*) FROM Information WHERE RowGUID=@R", ("@R", added)));
            var shown = Ui.Answering(() => Ui.Handler(sheet, "picDeleteTab1_Click"), DialogResult.Yes);
            Assert.Equal(new[] { "Delete Input: Do you want to delete this input and all its relations ?" }, shown);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Information WHERE RowGUID=@R", ("@R", added)));
            Assert.NotEqual("Input [" + added + "]:", Ui.Find<Label>(sheet, "lblOverskriftTab1").Text);
            sheet.Dispose();
        }

        [Fact]
        public void PictureIsUploadedPreviewedShownAndDeleted()
        {
            var input = Ui.NewItem(1, Ui.Unique("Kettle"));
            var sheet = Ui.Sheet(0, input);
            // Spaces are replaced so the unique name can serve as a file name.
            var text = Path.Combine(Path.GetTempPath(), Ui.Unique("notes").Replace(' ', '_') + ".txt");
            File.WriteAllText(text, "not a picture");
            var add = Ui.Find<Button>(sheet, "cmdAddPictureTab1");
            // A text file renamed to nothing but itself is refused with an error message and
            // leaves no Billeder row.
            Assert.Contains(Ui.Answering(() => add.PerformClick(), text), s => s.Contains("Error during creation of picture"));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Billeder WHERE InformationID=@I", ("@I", input)));
            var png = Path.ChangeExtension(text, ".png");
            // A real 40 by 30 PNG is written under the same name with the extension changed.
            using (var bitmap = new Bitmap(40, 30)) bitmap.Save(png, ImageFormat.Png);
            Ui.Answering(() => add.PerformClick(), png);
            var name = (string)Ui.Scalar("SELECT Overskrift FROM Billeder WHERE InformationID=@I", ("@I", input));
            // The picture row's Overskrift is also the blob name in the aubilleder container.
            Assert.True(BlobExists("aubilleder", name));

            var list = Ui.Find<ListBox>(sheet, "lbPicturesTab1");
            var preview = Ui.Find<PictureBox>(sheet, "pictureBox1Tab1");
            // Preview and selection are cleared first, so a non-null Image after setting
            // SelectedItem proves that the selection change loaded it.
            preview.Image = null;
            list.SelectedIndex = -1;
            list.SelectedItem = name;
            Assert.NotNull(preview.Image);
            Ui.Handler(sheet, "lbPicturesTab1_DoubleClick");
            var viewer = Ui.Opened<frmShowPicture>();
            Assert.Equal("1_" + name, viewer.Text);
            // Escape closes the viewer, and the form is disposed as well.
            Ui.Key(viewer, Keys.Escape);
            Assert.True(viewer.IsDisposed);

            // Delete on the focused list, confirmed with Yes, removes both the row and the list
            // entry.
            Ui.Answering(() => Ui.Key(list, Keys.Delete), DialogResult.Yes);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Billeder WHERE InformationID=@I", ("@I", input)));
            Assert.Empty(list.Items);
            sheet.Dispose();
        }

        [Fact]
        public void PictureAddedToADesignStaysWithTheDesignAndIsDeletedThere()
        {
            // A concept is created first, then a design (Procestrin 4) opened on tab index 3.
            Ui.NewItem(3, Ui.Unique("Concept"));
            var design = Ui.NewItem(4, Ui.Unique("Design"), sip: "A", designResponsible: "Admin");
            var sheet = Ui.Sheet(3, design);
            var png = Path.Combine(Path.GetTempPath(), Ui.Unique("sketch").Replace(' ', '_') + ".png");
            using (var bitmap = new Bitmap(40, 30)) bitmap.Save(png, ImageFormat.Png);
            Ui.Answering(() => Ui.Find<Button>(sheet, "cmdAddPictureTab4").PerformClick(), png);
            var name = (string)Ui.Scalar("SELECT Overskrift FROM Billeder WHERE InformationID=@I", ("@I", design));
            // The stored picture name starts with the design's ID and an underscore.
            Assert.StartsWith(design + "_", name);

            // Setting the static ChangeInformationID4 makes the open sheet switch its design tab
            // to this design; after Pump the list must hold exactly the new picture.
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
            var idea = Ui.NewItem(2, Ui.Unique("Idea"));
            var sheet = Ui.Sheet(1, idea);
            var file = Path.Combine(Path.GetTempPath(), Ui.Unique("report").Replace(' ', '_') + ".txt");
            File.WriteAllText(file, "handle reached 62 C");
            Ui.Answering(() => Ui.Find<Button>(sheet, "cmdAddDocumentTab2").PerformClick(), file);
            var name = (string)Ui.Scalar("SELECT Overskrift FROM Dokumenter WHERE InformationID=@I", ("@I", idea));
            // The stored document name starts with the idea's ID and an underscore, and the blob
            // lies in the audokumenter container.
            Assert.StartsWith(idea + "_", name);
            Assert.True(BlobExists("audokumenter", name));

            var list = Ui.Find<ListBox>(sheet, "lbDocumentsTab2");
            list.SelectedItem = name;
            // Mono here cannot open the file with a program (README), and the sheet says so in a message box.
            Ui.Answering(() => Ui.Handler(sheet, "lbDocumentsTab2_DoubleClick"));
            // The double-click downloads the document into the temp folder as "2_" followed by its
            // name, with the original text.
            Assert.Equal("handle reached 62 C", File.ReadAllText(Path.Combine(Path.GetTempPath(), "2_" + name)));

            // No keeps the document, Yes deletes both the row and its list entry.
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
            var input = Ui.NewItem(1, Ui.Unique("Kettle"));
            var sheet = Ui.Sheet(0, input);
            Ui.Find<Button>(sheet, "cmdAddLinkTab1").PerformClick();
            var dialog = Ui.Opened<frmAddLink>();
            Ui.Find<TextBox>(dialog, "txtHeadline").Text = "Safety standard";
            // With only a headline, OK shows the missing-information message and the dialog stays
            // open.
            Assert.Equal(new[] { "Missing Information: The link needs a headline and an address." }, Ui.Answering(() => Ui.Find<Button>(dialog, "cmdOK").PerformClick()));
            Ui.Find<TextBox>(dialog, "txtLink").Text = "https://www.example.org/kettle";
            Ui.Find<Button>(dialog, "cmdOK").PerformClick();
            Assert.True(dialog.IsDisposed);
            Ui.Pump(400);
            var list = Ui.Find<ListBox>(sheet, "lbLinksTab1");
            Assert.Equal("Safety standard", list.Items.Cast<object>().Single().ToString());

            list.SelectedIndex = 0;
            // PreviewKeyDown cannot be raised from outside the control, so Ui.Raise calls the
            // protected OnPreviewKeyDown; Enter opens the selected link in the dialog for editing.
            Ui.Raise(list, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Enter));
            dialog = Ui.Opened<frmAddLink>();
            Assert.Equal("https://www.example.org/kettle", Ui.Find<TextBox>(dialog, "txtLink").Text);
            Ui.Find<TextBox>(dialog, "txtHeadline").Text = "Safety standard EN 60335";
            Ui.Find<Button>(dialog, "cmdOK").PerformClick();
            Ui.Pump(400);
            // The edited headline must reach both the Hyperlinks row and the list entry.
            Assert.Equal("Safety standard EN 60335", Ui.Scalar("SELECT Overskrift FROM Hyperlinks WHERE InformationID=@I", ("@I", input)));
            Assert.Equal("Safety standard EN 60335", list.Items[0].ToString());

            list.SelectedIndex = 0;
            // Delete, confirmed with Yes, removes the link row and empties the list.
            Ui.Answering(() => Ui.Raise(list, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Delete)), DialogResult.Yes);
            Ui.Pump(400);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Hyperlinks WHERE InformationID=@I", ("@I", input)));
            Assert.Empty(list.Items);
            sheet.Dispose();
        }

        [Fact]
        public void ClassIsCreatedCheckedEditedAndDeleted()
        {
            var input = Ui.NewItem(1, Ui.Unique("Kettle"));
            var sheet = Ui.Sheet(0, input);
            Ui.Find<Button>(sheet, "cmdAddClass").PerformClick();
            var dialog = Ui.Opened<frmCreateClass>();
            // OK with an empty name shows a message and keeps the dialog open.
            Assert.Equal(new[] { "Missing Information: The new class needs a name." }, Ui.Answering(() => Ui.Find<Button>(dialog, "cmdOK").PerformClick()));
            var name = Ui.Unique("Heat insulation");
            Ui.Find<TextBox>(dialog, "txtName").Text = name;
            Ui.Find<Button>(dialog, "cmdOK").PerformClick();
            Ui.Pump(400);
            var classes = Ui.Find<CheckedListBox>(sheet, "clbClassesTab1");
            // Index returns -1 when the text is not in the list, which the final assertion uses to
            // prove the class is gone.
            int Index(string text) { return classes.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(text); }
            var klasse = Convert.ToInt64(Ui.Scalar("SELECT RowGUID FROM Klasse WHERE Navn=@N", ("@N", name)));

            classes.SetItemChecked(Index(name), true);
            // After ticking, a mouse-up is raised on the list, and only then must the
            // KlasseTilknytning row for this class and input exist.
            Ui.Raise(classes, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM KlasseTilknytning WHERE KlasseID=@K AND InformationID=@I", ("@K", klasse), ("@I", input)));

            classes.SelectedIndex = Index(name);
            Ui.Raise(classes, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Enter));
            dialog = Ui.Opened<frmCreateClass>();
            Assert.Equal(name, Ui.Find<TextBox>(dialog, "txtName").Text);
            Ui.Find<TextBox>(dialog, "txtName").Text = name + " materials";
            Ui.Find<Button>(dialog, "cmdOK").PerformClick();
            Ui.Pump(400);
            // The renamed class keeps its tick for this input.
            Assert.True(classes.GetItemChecked(Index(name + " materials")));

            classes.SelectedIndex = Index(name + " materials");
            Ui.Answering(() => Ui.Raise(classes, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Delete)), DialogResult.Yes);
            Ui.Pump(400);
            // Deleting the class removes its row and every KlasseTilknytning row that points to
            // it.
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Klasse WHERE RowGUID=@K", ("@K", klasse)));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM KlasseTilknytning WHERE KlasseID=@K", ("@K", klasse)));
            Assert.Equal(-1, Index(name + " materials"));
            sheet.Dispose();
        }

        [Fact]
        public void TechniqueCheckedOnAnInputIsListedAsUsedAndUncheckedThere()
        {
            var input = Ui.NewItem(1, Ui.Unique("Kettle"));
            var sheet = Ui.Sheet(0, input);
            var all = Ui.Find<CheckedListBox>(sheet, "clbTechnique");
            var used = Ui.Find<CheckedListBox>(sheet, "clbTechniqueUsed");
            // The technique is found by its shown text, the category in brackets before the name.
            var five = all.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "[Analysis] Five Whys");
            all.SetItemChecked(five, true);
            Ui.Raise(all, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            var technique = Convert.ToInt64(Ui.Scalar("SELECT Id FROM CreativityTechnique WHERE TechniqueName='Five Whys'"));
            // The link row carries the technique, the input and the project.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM TechniqueTilknytning WHERE TechniqueID=@T AND InformationID=@I AND ProjectID=@P", ("@T", technique), ("@I", input), ("@P", frmLogin.ProjectID)));
            var inUsed = used.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "[Analysis] Five Whys");
            // A technique ticked in the full list also shows ticked in the list of used
            // techniques.
            Assert.True(used.GetItemChecked(inUsed));

            // Unticking it in the used list removes every link for the input and unticks it in the
            // full list as well.
            used.SetItemChecked(inUsed, false);
            Ui.Raise(used, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM TechniqueTilknytning WHERE InformationID=@I", ("@I", input)));
            Assert.False(all.GetItemChecked(five));
            sheet.Dispose();
        }
    }
}
