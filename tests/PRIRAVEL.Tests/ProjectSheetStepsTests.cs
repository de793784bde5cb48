/*
 * Drives the project sheet and its side windows the way a user would, then checks both the
 * controls and the database. Each test creates its own items with unique titles and opens a sheet
 * on a step tab. It then clicks buttons, raises mouse and click events, or calls private handlers
 * through reflection. Results are read back from Information and from InformationTilknytning,
 * where ParentID is the item of the later step and ChildID the earlier one. Static state such as
 * the responsible filter and the user id is restored in finally blocks, so later tests start
 * unchanged.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace PRIRAVEL.Tests
{
    /// <summary>The later steps of the project sheet (ideas, concepts, designs) and its list, search, filter, help and history windows.</summary>
    public class ProjectSheetStepsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this constructor runs before every test
        /// and Dispose runs after it. Both go through CloseAll, so no window from one test is left
        /// behind for the next.
        /// </summary>
        public ProjectSheetStepsTests() { Ui.CloseAll(); Ui.LogIn(); }

        public void Dispose() { Ui.CloseAll(); }

        static object Scalar(string sql, long id) { return Ui.Scalar(sql, ("@ID", id)); }

        static void DoubleClickRow(frmListInformation list, long id)
        {
            // Picks the grid row whose ID cell equals the id. First throws when the item is not
            // listed, so a missing row fails the test here.
            var row = Ui.Find<DataGridView>(list, "dataGridView1").Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt64(r.Cells["ID"].Value) == id);
            // Calls the list's private double-click handler by reflection with a null sender. The
            // event args name column 0 of that row, the left button and two clicks.
            typeof(frmListInformation).GetMethod("dataGridView1_CellMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(list, new object[] { null, new DataGridViewCellMouseEventArgs(0, row.Index, 5, 5, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)) });
        }

        [Fact]
        public void IdeaIsCreatedFromInputCopiedAndLinkedToInputs()
        {
            var title = Ui.Unique("Solar tiles");
            var input = Ui.NewItem(1, title);
            var sheet = Ui.Sheet(0, input);
            Ui.Find<Button>(sheet, "cmdBasicForIdea").PerformClick();
            // The new idea's id is read as the parent of the input's only link.
            var idea = Convert.ToInt64(Scalar("SELECT ParentID FROM InformationTilknytning WHERE ChildID = @ID", input));
            // The idea is stored with Procestrin 2, one step after the input. The sheet moves to
            // tab index 1, and its header is built from the idea's id, for example "Idea [57]:"
            // for id 57.
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT Procestrin FROM Information WHERE RowGUID = @ID", idea)));
            Assert.Equal(1, Ui.Find<TabControl>(sheet, "tabSteps").SelectedIndex);
            Assert.Equal("Idea [" + idea + "]:", Ui.Find<Label>(sheet, "lblOverskriftTab2").Text);
            Assert.Equal(title, Ui.Find<TextBox>(sheet, "txtInputTab2").Text);

            // Copying must show exactly one message and leave the input linked to two ideas: the
            // original and its copy.
            var shown = Ui.Answering(() => Ui.Find<Button>(sheet, "cmdCopyTab2").PerformClick());
            Assert.Equal(new[] { "Idea: Idea has been copied." }, shown);
            Assert.Equal(2, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM InformationTilknytning WHERE ChildID = @ID", input)));

            // On the input's tab both ideas are checked; unchecking the copy unlinks it.
            Ui.Find<TabControl>(sheet, "tabSteps").SelectedIndex = 0;
            var ideas = Ui.Find<CheckedListBox>(sheet, "clbIdeas");
            string Tag(int i) { return (string)ideas.Items[i].GetType().GetField("Tag").GetValue(ideas.Items[i]); }
            // The copy is the only checked entry with the same title whose Tag field, read by
            // reflection, is not the original idea's id. Single throws if no entry or more than
            // one entry matches.
            var copy = Enumerable.Range(0, ideas.Items.Count).Single(i => ideas.GetItemChecked(i) && ideas.Items[i].ToString() == title && Tag(i) != idea.ToString());
            ideas.SetItemChecked(copy, false);
            // The unlink is expected on mouse up, so changing the check alone is not enough.
            // Afterwards the only link left is to the original idea, which the scalar then
            // returns.
            Ui.Raise(ideas, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(idea, Convert.ToInt64(Scalar("SELECT ParentID FROM InformationTilknytning WHERE ChildID = @ID", input)));
        }

        [Fact]
        public void IdeaClickedOnTheInputIsLinkedAndDrawnTickedAfterTheListIsRebuilt()
        {
            var input = Ui.NewItem(1, Ui.Unique("Input"));
            // One idea is linked to the input up front and a second is created without a link. The
            // list then holds a linked idea at row 0 and an unlinked one at row 1.
            Ui.Query("INSERT INTO InformationTilknytning (ParentID,ChildID) VALUES (@ID,@I)", ("@ID", Ui.NewItem(2, Ui.Unique("Idea"))), ("@I", input));
            Ui.NewItem(2, Ui.Unique("Idea"));
            var sheet = Ui.Sheet(0, input);
            var ideas = Ui.Find<CheckedListBox>(sheet, "clbIdeas");
            // A click on the first unlinked idea (row 1) links it; the rebuilt list has both linked ideas first.
            var row = ideas.GetItemRectangle(1);
            // The point lies 7 pixels in from the row's left edge and halfway down it, over the
            // check box. For a row at Y 16 with height 16 that gives y 24.
            var click = new MouseEventArgs(MouseButtons.Left, 1, row.X + 7, row.Y + row.Height / 2, 0);
            // Mouse down and mouse up are raised with the same point, as a real click sends them.
            Ui.Raise(ideas, "OnMouseDown", click);
            Ui.Raise(ideas, "OnMouseUp", click);
            Ui.Pump(300);
            Assert.Equal(2, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM InformationTilknytning WHERE ChildID = @ID", input)));
            // Row 1 is checked because after the rebuild it holds the newly linked idea, not an
            // unlinked one.
            Assert.True(ideas.GetItemChecked(1));
            // Row 1's box as the screen shows it: the tick is drawn in dark pixels.
            var box = ideas.RectangleToScreen(ideas.GetItemRectangle(1));
            // Only the leftmost 14 pixels of the row are captured, the part holding the box.
            // CopyFromScreen reads what is actually on screen, so the sheet must be visible and
            // not covered.
            using (var shot = new Bitmap(14, box.Height))
            {
                using (var g = Graphics.FromImage(shot)) g.CopyFromScreen(box.Location, Point.Empty, shot.Size);
                // Each index p maps to column p % 14 and row p / 14. With height 16, all 224
                // pixels are scanned and p 30 is pixel (2, 2). A single pixel with brightness
                // below 0.3 is enough to pass.
                Assert.Contains(Enumerable.Range(0, 14 * box.Height), p => shot.GetPixel(p % 14, p / 14).GetBrightness() < 0.3);
            }
        }

        [Fact]
        public void ConceptIsCreatedFromIdeaWithResponsibleFieldsSipAndExpert()
        {
            var idea = Ui.NewItem(2, Ui.Unique("Idea"));
            var sheet = Ui.Sheet(1, idea);
            var create = Ui.Find<Button>(sheet, "cmdCreateConceptTab2");
            // Without a responsible no concept is made: exactly one message is shown and the idea
            // gets no parent link, so the scalar is null.
            Assert.Equal(new[] { "Select Responsible: Please select a responsible for the Idea before creating a concept." }, Ui.Answering(() => create.PerformClick()));
            Assert.Null(Scalar("SELECT ParentID FROM InformationTilknytning WHERE ChildID = @ID", idea));

            // The responsible change is confirmed with Yes. With the jump box ticked, creation is
            // then expected to move the sheet to the concept tab at index 2.
            Ui.Answering(() => Ui.Find<ComboBox>(sheet, "cbResponsibleTab2").SelectedItem = "Admin", DialogResult.Yes);
            Ui.Find<CheckBox>(sheet, "chkJumpTab2").Checked = true;
            create.PerformClick();
            var concept = Convert.ToInt64(Scalar("SELECT ParentID FROM InformationTilknytning WHERE ChildID = @ID", idea));
            Assert.Equal(2, Ui.Find<TabControl>(sheet, "tabSteps").SelectedIndex);
            Assert.Equal("Concept [" + concept + "]:", Ui.Find<Label>(sheet, "lblOverskriftTab3").Text);
            // The concept's responsible is stored in Attribut2.
            Assert.Equal("Admin", Scalar("SELECT Attribut2 FROM Information WHERE RowGUID = @ID", concept));

            Ui.Find<RichTextBox>(sheet, "rtbPowers").Text = "cheap";
            Ui.Find<RichTextBox>(sheet, "rtbProblems").Text = "fragile";
            Ui.Find<RichTextBox>(sheet, "rtbSeenBefore").Text = "roof";
            Ui.Find<Button>(sheet, "cmdSaveTab3").PerformClick();
            // Saving stores the three text boxes. The click at (300, 30) on the SIP picture picks
            // the SIP stored as "A" in Attribut7.
            Ui.Raise(Ui.Find<PictureBox>(sheet, "picSIP"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 300, 30, 0));
            var row = Ui.Query("SELECT Attribut3, Attribut4, Attribut5, Attribut7 FROM Information WHERE RowGUID = @ID", ("@ID", concept)).Rows[0];
            // ItemArray follows the SELECT order: Attribut3, Attribut4 and Attribut5 hold the
            // powers, problems and seen-before texts.
            Assert.Equal(new object[] { "cheap", "fragile", "roof", "A" }, row.ItemArray);
            // A click in the gap between two rows of buttons picks nothing and keeps the stored SIP.
            Ui.Raise(Ui.Find<PictureBox>(sheet, "picSIP"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 300, 67, 0));
            Assert.Equal("A", Scalar("SELECT Attribut7 FROM Information WHERE RowGUID = @ID", concept));

            var expert = Ui.Unique("Expert");
            Ui.Find<Button>(sheet, "cmdAddContact").PerformClick();
            // The contact dialog is filled in and confirmed, after which the new expert must
            // appear checked in the sheet's contact list.
            var contact = Ui.Opened<frmContact>();
            Ui.Find<TextBox>(contact, "txtNavn").Text = expert;
            Ui.Find<Button>(contact, "cmdOK").PerformClick();
            Ui.Pump(400);
            var experts = Ui.Find<CheckedListBox>(sheet, "clbContacts");
            // IndexOf gives -1 when the name is not listed, and GetItemChecked then throws, so a
            // missing expert also fails the test.
            Assert.True(experts.GetItemChecked(experts.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(expert)));

            // The tab's Exit button closes the sheet and saves what was typed, as closing the window does.
            Ui.Find<TextBox>(sheet, "txtInputTab3").Text = "Typed before exit";
            Ui.Find<Button>(sheet, "button6").PerformClick();
            Assert.True(sheet.IsDisposed);
            // Overskrift holds the title typed into the tab's input box.
            Assert.Equal("Typed before exit", Scalar("SELECT Overskrift FROM Information WHERE RowGUID = @ID", concept));
        }

        [Fact]
        public void ExpertListJumpsToTheConceptOnTheConceptTab()
        {
            var withExpert = Ui.NewItem(3, Ui.Unique("Concept with expert"));
            var other = Ui.NewItem(3, Ui.Unique("Other concept"));
            // The logged-in user is linked as a contact of one concept through KontaktTilknytning,
            // which gives that concept an expert. The sheet is opened on the other concept.
            Ui.Query("INSERT INTO KontaktTilknytning (KontaktID,InformationID,Oprettet,OprettetAf) VALUES (@U,@ID,GETDATE(),@U)", ("@U", frmLogin.UserID), ("@ID", withExpert));
            var sheet = Ui.Sheet(2, other);
            Ui.Find<Button>(sheet, "cmdExpertListTab3").PerformClick();
            DoubleClickRow(Ui.Opened<frmListInformation>(), withExpert);
            Ui.Pump(400);
            // Double-clicking the expert's concept in the list moves the concept tab to it, away
            // from the concept the sheet opened on.
            Assert.Equal("Concept [" + withExpert + "]:", Ui.Find<Label>(sheet, "lblOverskriftTab3").Text);
        }

        [Fact]
        public void DesignIsCreatedFromConceptItsFivePFieldsSavedAndDeleted()
        {
            var concept = Ui.NewItem(3, Ui.Unique("Concept"), "Admin");
            var sheet = Ui.Sheet(2, concept);
            var create = Ui.Find<Button>(sheet, "cmdCreateDesignFromConcept");
            // A design also needs a responsible; without one only this message is shown.
            Assert.Equal(new[] { "Select Responsible: Please select a responsible for the design before creation of design." }, Ui.Answering(() => create.PerformClick()));

            Ui.Answering(() => Ui.Find<ComboBox>(sheet, "cbResponsible2Tab3").SelectedItem = "Admin", DialogResult.Yes);
            Assert.Equal(new[] { "Concept: Design has been created." }, Ui.Answering(() => create.PerformClick()));
            var design = Convert.ToInt64(Scalar("SELECT ParentID FROM InformationTilknytning WHERE ChildID = @ID", concept));
            // The design is stored at Procestrin 4, with its responsible in Attribut16.
            Assert.Equal(new object[] { 4, "Admin" }, Ui.Query("SELECT Procestrin, Attribut16 FROM Information WHERE RowGUID = @ID", ("@ID", design)).Rows[0].ItemArray);

            Ui.Find<TabControl>(sheet, "tabSteps").SelectedIndex = 3;
            var fields = new[] { "Plan", "Ploy", "Pattern", "Position", "Perspective" };
            foreach (var field in fields) Ui.Find<RichTextBox>(sheet, "rtb" + field + "Tab4").Text = field + " text";
            Ui.Find<Button>(sheet, "cmdSaveTab4").PerformClick();
            // The five fields are stored in Attribut11 to Attribut15, in the same order as the
            // array.
            Assert.Equal(fields.Select(f => (object)(f + " text")), Ui.Query("SELECT Attribut11, Attribut12, Attribut13, Attribut14, Attribut15 FROM Information WHERE RowGUID = @ID", ("@ID", design)).Rows[0].ItemArray);

            var delete = Ui.Find<PictureBox>(sheet, "picDeleteTab4");
            // Answering No keeps the design row, so the count stays 1; answering Yes below removes
            // it.
            Assert.Equal(new[] { "Delete Design: Do you want to delete this design ?" }, Ui.Answering(() => Ui.Raise(delete, "OnClick", EventArgs.Empty), DialogResult.No));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Information WHERE RowGUID = @ID", design)));
            Ui.Answering(() => Ui.Raise(delete, "OnClick", EventArgs.Empty), DialogResult.Yes);
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Information WHERE RowGUID = @ID", design)));

            // A design responsible typed into the box, not picked from its list, goes to the new design.
            var designer = Ui.Unique("Designer");
            Ui.Find<TabControl>(sheet, "tabSteps").SelectedIndex = 2;
            // Setting Text instead of SelectedItem uses a name that is not among the combo's
            // items.
            Ui.Answering(() => Ui.Find<ComboBox>(sheet, "cbResponsible2Tab3").Text = designer, DialogResult.Yes);
            Assert.Equal(new[] { "Concept: Design has been created." }, Ui.Answering(() => create.PerformClick()));
            // MAX takes the highest linked id, which is expected to be the design just created
            // rather than the deleted first one.
            var second = Convert.ToInt64(Scalar("SELECT MAX(ParentID) FROM InformationTilknytning WHERE ChildID = @ID", concept));
            Assert.Equal(designer, Scalar("SELECT Attribut16 FROM Information WHERE RowGUID = @ID", second));
        }

        [Fact]
        public void DesignTabListAndSaveWorkOnTheShownDesignNotTheConceptTab()
        {
            var title = Ui.Unique("Concept");
            var concept = Ui.NewItem(3, title);
            var design = Ui.NewItem(4, Ui.Unique("Design"), "", "Admin");
            var sheet = Ui.Sheet(2, concept);
            Ui.Find<TabControl>(sheet, "tabSteps").SelectedIndex = 3;
            // Clicking the position label opens the list of designs, from which one design is
            // chosen by double-click.
            Ui.Raise(Ui.Find<Label>(sheet, "lblIndexPosTab4"), "OnClick", EventArgs.Empty);
            DoubleClickRow(Ui.Opened<frmListInformation>(), design);
            Ui.Pump(400);
            // The design tab's header is expected to read "Concept [id]:" with the design's id, as
            // in every design check in this class.
            Assert.Equal("Concept [" + design + "]:", Ui.Find<Label>(sheet, "lblOverskriftTab4").Text);
            // Saving through the tab's save handler reloads the shown design, not the concept tab's record.
            Ui.Handler(sheet, "cmdSaveTab4_Click");
            Assert.Equal("Concept [" + design + "]:", Ui.Find<Label>(sheet, "lblOverskriftTab4").Text);

            Ui.Find<TextBox>(sheet, "txtInputTab4").Text = "Edited design";
            Ui.Find<Button>(sheet, "cmdAddInformationTab4").PerformClick();
            // Saving from the design tab writes the new title to the design only; the concept
            // keeps the title it was created with.
            Assert.Equal("Edited design", Scalar("SELECT Overskrift FROM Information WHERE RowGUID = @ID", design));
            Assert.Equal(title, Scalar("SELECT Overskrift FROM Information WHERE RowGUID = @ID", concept));

            // Page Up and Page Down browse from the shown design; the concept tab keeps its concept.
            var next = Ui.NewItem(4, Ui.Unique("Design"), "", "Admin");
            var tabs = Ui.Find<TabControl>(sheet, "tabSteps");
            tabs.SelectedIndex = 3;
            // Page Up is expected to reach the newer design created just above, and Page Down to
            // return to the first.
            Ui.Key(sheet, Keys.PageUp);
            Assert.Equal("Concept [" + next + "]:", Ui.Find<Label>(sheet, "lblOverskriftTab4").Text);
            Ui.Key(sheet, Keys.PageDown);
            Assert.Equal("Concept [" + design + "]:", Ui.Find<Label>(sheet, "lblOverskriftTab4").Text);
            tabs.SelectedIndex = 2;
            Assert.Equal("Concept [" + concept + "]:", Ui.Find<Label>(sheet, "lblOverskriftTab3").Text);
        }

        [Fact]
        public void SheetClosedAwayFromTheDesignTabLeavesEveryDesignsText()
        {
            Ui.NewItem(4, Ui.Unique("Design"), "", "Admin");
            // Builds one string from all design rows of the current project: "id,title" per row,
            // joined by "|" in RowGUID order, such as "7,A|9,B". Any changed title or id changes
            // the string.
            string Designs() { return string.Join("|", Ui.Query("SELECT RowGUID, Overskrift FROM Information WHERE Procestrin = 4 AND ProjectID = @P ORDER BY RowGUID", ("@P", frmLogin.ProjectID)).Rows.Cast<System.Data.DataRow>().Select(r => string.Join(",", r.ItemArray))); }
            var before = Designs();
            // The sheet is opened on the input tab and closed at once, without ever visiting the
            // design tab.
            Ui.Sheet(0, Ui.NewItem(1, Ui.Unique("Input"))).Close();
            Assert.Equal(before, Designs());
        }

        [Fact]
        public void DesignDoubleClickedInTheMainScreensSipListIsShownOnANewSheet()
        {
            // The design is created with SIP "E", so it is expected in the list the main screen
            // opens for SIP E when designs are selected.
            var design = Ui.NewItem(4, Ui.Unique("Design"), "", "Admin", sip: "E");
            var main = new frmStepView();
            main.Show();
            Ui.Find<RadioButton>(main, "optDesigns").Checked = true;
            Ui.Find<Button>(main, "cmdSIPE").PerformClick();
            DoubleClickRow(Ui.Opened<frmListInformation>(), design);
            Ui.Pump(1200);
            var sheet = Ui.Opened<frmPreJect>();
            // The new sheet is expected on the design tab, index 3, showing the chosen design.
            Assert.Equal(3, Ui.Find<TabControl>(sheet, "tabSteps").SelectedIndex);
            Assert.Equal("Concept [" + design + "]:", Ui.Find<Label>(sheet, "lblOverskriftTab4").Text);
        }

        [Fact]
        public void InputListFiltersByColourExportsExcelAndJumpsToTheEntry()
        {
            var green = Ui.NewItem(1, Ui.Unique("Green input"));
            var plain = Ui.NewItem(1, Ui.Unique("Plain input"));
            // Only the first input is marked green, so the green filter must keep it and drop the
            // plain one.
            Ui.Query("UPDATE Information SET GreenIdea = 1 WHERE RowGUID = @ID", ("@ID", green));
            var sheet = Ui.Sheet(0, plain);
            Ui.Raise(Ui.Find<Label>(sheet, "lblIndexPosTab1"), "OnClick", EventArgs.Empty);
            var list = Ui.Opened<frmListInformation>();
            Assert.Equal("Inputs", list.Text);
            Ui.Find<Button>(list, "cmdGreenTab1").PerformClick();
            var ids = Ui.Find<DataGridView>(list, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt64(r.Cells["ID"].Value)).ToList();
            Assert.Contains(green, ids);
            Assert.DoesNotContain(plain, ids);
            // Green and red together match no input: the grid is emptied, not left showing the green ones.
            Ui.Find<Button>(list, "cmdRedTab1").PerformClick();
            Assert.Equal(0, Ui.Find<DataGridView>(list, "dataGridView1").Rows.Count);
            // A second click on red turns that filter off again, and the green input is listed
            // once more.
            Ui.Find<Button>(list, "cmdRedTab1").PerformClick();
            Assert.Contains(green, Ui.Find<DataGridView>(list, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt64(r.Cells["ID"].Value)));

            // The file goes to the temp folder, with spaces in its name replaced by underscores,
            // and is deleted after the check.
            var file = Path.Combine(Path.GetTempPath(), Ui.Unique("Inputs").Replace(' ', '_') + ".xlsx");
            // The path is given as the answer to the prompt that the report button raises.
            Ui.Answering(() => Ui.Find<Button>(list, "cmdMakeReport").PerformClick(), file);
            using (var workbook = new XLWorkbook(file))
            {
                var worksheet = workbook.Worksheet("Inputs");
                Assert.Equal("Inputs", worksheet.Cell(1, 2).GetString());
                // The worksheet named "Inputs" holds its title in cell B1 and the ids in column A,
                // where the green input's id must appear.
                Assert.Contains(worksheet.Column(1).CellsUsed(), c => c.GetString() == green.ToString());
            }
            File.Delete(file);

            // Double-clicking a row closes the list and moves the sheet that opened it to that
            // input.
            DoubleClickRow(list, green);
            Assert.True(list.IsDisposed);
            Ui.Pump(400);
            Assert.Equal("Input [" + green + "]:", Ui.Find<Label>(sheet, "lblOverskriftTab1").Text);
        }

        [Fact]
        public void SearchByIdOpensTheItemOnItsStep()
        {
            var concept = Ui.NewItem(3, Ui.Unique("Concept"), "", "Admin");
            var sheet = Ui.Sheet(0, Ui.NewItem(1, Ui.Unique("Input")));
            // Were the search modal, it would block here; the guard then closes it and the test fails.
            var guard = new Timer { Interval = 3000, Enabled = true };
            // The tick disposes the timer first, so it fires only once, and then disposes any open
            // search form.
            guard.Tick += (s, e) => { guard.Dispose(); foreach (var f in Application.OpenForms.OfType<frmSearch>().ToList()) f.Dispose(); };
            Ui.Key(sheet, Keys.Control | Keys.F);
            var search = Ui.Opened<frmSearch>();
            var id = Ui.Find<TextBox>(search, "txtSearchID");
            id.Text = "abc";
            // A non-numeric id and an id with no item each give their own message and leave the
            // search open.
            Assert.Equal(new[] { "ID Error: Wrong format. Try again" }, Ui.Answering(() => Ui.Key(search, Keys.Return)));
            id.Text = "999999";
            Assert.Equal(new[] { "ID not found: ID not found. Try again" }, Ui.Answering(() => Ui.Key(search, Keys.Return)));

            id.Text = concept.ToString();
            // A valid id closes the search and opens the item on its step, here the concept tab at
            // index 2, with the sheet enabled again.
            Ui.Key(search, Keys.Return);
            Assert.True(search.IsDisposed);
            Ui.Pump(400);
            Assert.Equal(2, Ui.Find<TabControl>(sheet, "tabSteps").SelectedIndex);
            Assert.Equal("Concept [" + concept + "]:", Ui.Find<Label>(sheet, "lblOverskriftTab3").Text);
            Assert.True(sheet.Enabled);
            // The guard is disposed so it cannot fire during later tests.
            guard.Dispose();
        }

        [Fact]
        public void ResponsibleFilterIsShownInTitleAndLimitsBrowsing()
        {
            var responsible = Ui.Unique("Owner");
            var own = Ui.NewItem(3, Ui.Unique("Own concept"), responsible);
            var other = Ui.NewItem(3, Ui.Unique("Other concept"), "Admin");
            var sheet = Ui.Sheet(2, other);
            // The filters are static on frmPreJect, so the finally block clears them even when an
            // assert fails. Otherwise later tests would browse with the filter still applied.
            try
            {
                Ui.Find<TextBox>(sheet, "txtInputTab3").Text = "Typed before the filter";
                Ui.Find<Button>(sheet, "cmdFilterTab3").PerformClick();
                var filter = Ui.Opened<frmResponsibleFilter>();
                Ui.Find<ComboBox>(filter, "cbResponsibleTab3").Text = responsible;
                Ui.Find<Button>(filter, "cmdOK").PerformClick();
                Ui.Pump(400);
                Assert.EndsWith("[Filter Responsible: " + responsible + "]", sheet.Text);
                // Applying the filter first saves the title typed on the concept being shown.
                Assert.Equal("Typed before the filter", Scalar("SELECT Overskrift FROM Information WHERE RowGUID = @ID", other));
                Assert.Equal("Concept [" + own + "]:", Ui.Find<Label>(sheet, "lblOverskriftTab3").Text);
                Ui.Raise(Ui.Find<PictureBox>(sheet, "picForwardTab3"), "OnClick", EventArgs.Empty);
                // Only one concept matches the owner, so moving forward stays on it and the
                // position reads "[1 of 1]".
                Assert.Equal("Concept [" + own + "]:", Ui.Find<Label>(sheet, "lblOverskriftTab3").Text);
                Assert.Equal("[1 of 1]", Ui.Find<Label>(sheet, "lblIndexPosTab3").Text);

                // The ideas list keeps the responsible filter when a colour tag is clicked.
                var ownIdea = Ui.NewItem(2, Ui.Unique("Own idea"), responsible);
                var otherIdea = Ui.NewItem(2, Ui.Unique("Other idea"), "Admin");
                Ui.Query("UPDATE Information SET GreenIdea = 1 WHERE RowGUID IN (@A, @B)", ("@A", ownIdea), ("@B", otherIdea));
                // Both ideas are green, so only the owner passed to the list can drop the other
                // one.
                var ideas = new frmListInformation(1, 0, responsible);
                ideas.Show();
                Ui.Find<Button>(ideas, "cmdGreenTab1").PerformClick();
                var listed = Ui.Find<DataGridView>(ideas, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt64(r.Cells["ID"].Value)).ToList();
                Assert.Equal(new[] { ownIdea }, listed);
                ideas.Dispose();

                Ui.Find<Button>(sheet, "cmdFilterTab3").PerformClick();
                // Confirming with the combo left empty removes the filter: the title loses its
                // suffix and ResponsibleFilter becomes empty.
                Ui.Find<Button>(Ui.Opened<frmResponsibleFilter>(), "cmdOK").PerformClick();
                Ui.Pump(400);
                Assert.DoesNotContain("Filter", sheet.Text);
                Assert.Equal("", frmPreJect.ResponsibleFilter);
            }
            finally
            {
                frmPreJect.ResponsibleFilter = frmPreJect.NewResponsibleFilter = "";
            }
        }

        [Fact]
        public void HelpIconOpensItsHelpAndHoverShowsTheSameTip()
        {
            var sheet = Ui.Sheet(1, Ui.NewItem(2, Ui.Unique("Idea")));
            var icon = Ui.Find<PictureBox>(sheet, "pictureBox17");
            Ui.Raise(icon, "OnClick", EventArgs.Empty);
            var help = Ui.Find<RichTextBox>(Ui.Opened<frmHelpWindow>(), "rtbHelp");
            Assert.StartsWith("An idea is a conceptualized thought", help.Text);
            Ui.Raise(icon, "OnMouseHover", EventArgs.Empty);
            // The private field is cast to ToolTip. The first private field of that ToolTip
            // holding a Control is taken as its window, whose Text must equal the help text.
            var tip = (ToolTip)typeof(frmPreJect).GetField("tt", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sheet);
            var window = typeof(ToolTip).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Select(f => f.GetValue(tip)).OfType<Control>().First();
            Assert.Equal(help.Text, window.Text);
            Ui.Raise(icon, "OnMouseLeave", EventArgs.Empty);

            // An icon with no help text gives the fixed message.
            Ui.Raise(Ui.Find<PictureBox>(sheet, "pictureBox22"), "OnClick", EventArgs.Empty);
            Assert.Equal("No help available for this field.", Ui.Find<RichTextBox>(Ui.Opened<frmHelpWindow>(), "rtbHelp").Text);
        }

        [Fact]
        public void ChangeHistoryListsWhoChangedTheItemNewestFirst()
        {
            var other = Ui.Unique("Colleague");
            // A second contact is created and its RowGUID read back, so it can act as another
            // user.
            Ui.Query("INSERT INTO Kontakt (Navn) VALUES (@N)", ("@N", other));
            var otherId = Convert.ToInt64(Ui.Scalar("SELECT RowGUID FROM Kontakt WHERE Navn = @N", ("@N", other)));
            var input = Ui.NewItem(1, Ui.Unique("Input"));
            var sheet = Ui.Sheet(0, input);
            // The idea created here by the logged-in user gives the older history entry, which is
            // expected to read "Admin".
            Ui.Find<Button>(sheet, "cmdBasicForIdea").PerformClick();
            var admin = frmLogin.UserID;
            try
            {
                // UserID is static, so it is restored in finally. While it holds the colleague's
                // id, the save is recorded under the colleague.
                frmLogin.UserID = otherId;
                Ui.Find<Button>(sheet, "cmdAddInformationTab2").PerformClick();
            }
            finally { frmLogin.UserID = admin; }
            Ui.Find<TabControl>(sheet, "tabSteps").SelectedIndex = 1;
            var history = Ui.Find<ComboBox>(sheet, "cbHistoryTab2");
            // The history lists the colleague first because entries are newest first, and the box
            // shows that entry.
            Assert.Equal(new[] { other, "Admin" }, history.Items.Cast<object>().Select(i => i.ToString()));
            Assert.Equal(other, history.Text);
        }
    }
}
