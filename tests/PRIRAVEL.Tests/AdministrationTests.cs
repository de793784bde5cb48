/*
 * Drives the administration window, its create and edit dialogs and the item editor through their
 * own controls, and checks each action against the tree or list on screen and against the rows in
 * the database. Tests that create rows put a random tag in the names, so a lookup by name finds
 * only that test's data even in a shared database. Tree nodes are found by key: a step's node is
 * 100000 plus its number, an item's node is its RowGUID under the step, the fixed roots are 200000
 * to 500000, and contacts and competences are 400000 and 500000 plus their RowGUID. xUnit makes a
 * new instance for each test, so the constructor and Dispose reset the static refresh flags of
 * frmMain and frmInformation around every test.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PRIRAVEL.Tests
{
    /// <summary>The administration window frmMain, its tree of master data, its dialogs and the item editor frmInformation.</summary>
    public class AdministrationTests : IDisposable
    {
        /// <summary>
        /// Runs before each test and starts it with the tree-refresh flag cleared, so the tree is
        /// rebuilt only when a test sets the flag itself.
        /// </summary>
        public AdministrationTests() { Ui.LogIn(); frmMain.UpdateMainTree = false; }

        /// <summary>Closes what a failed test left open: another frmMain or frmInformation would take the shared refresh flags.</summary>
        public void Dispose()
        {
            Ui.CloseAll();
            frmMain.UpdateMainTree = false;
            frmInformation.UpdateLinks = false;
            frmInformation.UpdateScoreTab = false;
        }

        static string Tag() => Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>
        /// The window is shown and not only constructed, so it is live as a user would have it;
        /// each test that opens one disposes it at its end.
        /// </summary>
        static frmMain Admin() { var form = new frmMain(); form.Show(); return form; }

        static TreeView Tree(Form form) => Ui.Find<TreeView>(form, "treeMain");

        /// <summary>A menu item reached through the menu bar by the items' names.</summary>
        static ToolStripMenuItem Menu(Form form, params string[] path)
        {
            // Items are looked up by control Name, not by caption. A name that is not found yields
            // null, which the cast lets through, so the next step throws NullReferenceException.
            var item = (ToolStripMenuItem)Ui.Find<MenuStrip>(form, "menuStrip1").Items[path[0]];
            foreach (var name in path.Skip(1)) item = (ToolStripMenuItem)item.DropDownItems[name];
            return item;
        }

        /// <summary>An information item outside any project, as frmMain makes them.</summary>
        static long Item(long step, string headline)
        {
            // No project is written for the item; Oprettet gets the current time and OprettetAf
            // the logged-in user.
            Ui.Query("INSERT INTO Information (Procestrin, Overskrift, Oprettet, OprettetAf) VALUES (@S, @H, @D, @U)", ("@S", step), ("@H", headline), ("@D", DateTime.Now), ("@U", frmLogin.UserID));
            // The id is read back as the highest RowGUID with that headline, which is the row just
            // inserted as long as the headline is tagged and RowGUID grows with each insert.
            return Convert.ToInt64(Ui.Scalar("SELECT MAX(RowGUID) FROM Information WHERE Overskrift = @H", ("@H", headline)));
        }

        static frmInformation Editor(long item, string tab)
        {
            var form = new frmInformation(item);
            form.Show();
            // The tab is picked by its page's control name, such as tabScore or tabRelationer,
            // after the form is shown.
            Ui.Find<TabControl>(form, "tabControl1").SelectedTab = Ui.Find<TabPage>(form, tab);
            return form;
        }

        /// <summary>
        /// A query with exactly one parameter; the tests expect null here when no row matches.
        /// </summary>
        static object Scalar(string sql, string name, object value) => Ui.Scalar(sql, (name, value));

        [Fact]
        public void TreeShowsStepsWithItemsAndRelationsAndRebuildsWhenAsked()
        {
            var tag = Tag();
            // Input lands in step 1 and Idea in step 2. The link row makes the idea the parent, so
            // the input should appear as a child under the idea's node.
            long input = Item(1, "Input " + tag), idea = Item(2, "Idea " + tag);
            Ui.Query("INSERT INTO InformationTilknytning (ParentID, ChildID) VALUES (@P, @C)", ("@P", idea), ("@C", input));
            var admin = Admin();
            var tree = Tree(admin);
            // The first four root nodes are the process steps in step order; the fixed roots for
            // classes, scores, contacts and competences are then found by their keys 200000 to
            // 500000.
            Assert.Equal(new[] { "Input", "Idea", "Concept", "Design" }, tree.Nodes.Cast<TreeNode>().Take(4).Select(n => n.Text));
            Assert.Equal(new[] { "Classes", "Scores", "Contacts", "Competences" }, new[] { "200000", "300000", "400000", "500000" }.Select(k => tree.Nodes[k].Text));
            // A step's node key is 100000 plus its number, so step 2 is "100002"; inside it each
            // item's key is its RowGUID.
            var ideaNode = tree.Nodes["100002"].Nodes[idea.ToString()];
            Assert.Equal("Idea " + tag, ideaNode.Text);
            // A child shown under an item is prefixed with its own step's name in brackets.
            Assert.Equal("[Input] Input " + tag, ideaNode.Nodes[input.ToString()].Text);

            // Written straight to the database, so only a rebuild of the tree can show it.
            Ui.Query("INSERT INTO Kompetence (Navn) VALUES (@N)", ("@N", "Competence " + tag));
            // The open window is expected to notice the static flag, rebuild the tree and clear
            // the flag within the following Ui.Pump(400).
            frmMain.UpdateMainTree = true;
            Ui.Pump(400);
            Assert.False(frmMain.UpdateMainTree);
            Assert.Contains("Competence " + tag, tree.Nodes["500000"].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // After the rebuild no node is selected: Enter, Delete and Insert do nothing.
            Assert.Null(tree.SelectedNode);
            foreach (var key in new[] { Keys.Enter, Keys.Delete, Keys.Insert }) Ui.Key(tree, key);
            // The window is still visible, so none of the three keys closed it.
            Assert.True(admin.Visible);
            admin.Dispose();
        }

        [Fact]
        public void ProcessStepIsCreatedRenamedAndDeletedOnlyWhenNoItemUsesIt()
        {
            var tag = Tag();
            var admin = Admin();
            // Process steps are made from the Opret menu, reached by item names rather than by
            // captions.
            Menu(admin, "mnuOpret", "procestrinToolStripMenuItem").PerformClick();
            var dialog = Ui.Opened<frmCreateProcesStep>();
            // Enter with an empty name must give exactly the missing-name message.
            Assert.Equal(new[] { "Missing Information: The process step needs a name." }, Ui.Answering(() => Ui.Key(dialog, Keys.Enter)));
            Ui.Find<TextBox>(dialog, "txtName").Text = "Step " + tag;
            Ui.Key(dialog, Keys.Enter);
            var step = Convert.ToInt64(Scalar("SELECT Procestrin FROM Procestrin WHERE Navn = @N", "@N", "Step " + tag));
            // The new step must carry the highest Procestrin of all steps.
            Assert.Equal(step, Convert.ToInt64(Ui.Scalar("SELECT MAX(Procestrin) FROM Procestrin")));
            Ui.Pump(400);

            var tree = Tree(admin);
            // The node key is 100000 plus the step number, so step 5 would be "100005". Enter on a
            // step node opens the step dialog filled with its current name.
            tree.SelectedNode = tree.Nodes[(100000 + step).ToString()];
            Ui.Key(tree, Keys.Enter);
            dialog = Ui.Opened<frmCreateProcesStep>();
            Assert.Equal("Step " + tag, Ui.Find<TextBox>(dialog, "txtName").Text);
            Ui.Find<TextBox>(dialog, "txtName").Text = "Renamed " + tag;
            Ui.Find<Button>(dialog, "cmdOK").PerformClick();
            Assert.Equal("Renamed " + tag, Scalar("SELECT Navn FROM Procestrin WHERE Procestrin = @P", "@P", step));

            var item = Item(step, "Uses " + tag);
            // The same dialog is opened by its constructor with the step id, to reach its Delete
            // button directly.
            dialog = new frmCreateProcesStep(step);
            dialog.Show();
            // With one item in the step, Delete must refuse and report the number of items that
            // use it.
            Assert.Equal(new[] { "Delete Process Step: This process step is used by 1 information items and cannot be deleted." }, Ui.Answering(() => Ui.Find<Button>(dialog, "cmdDelete").PerformClick()));
            // Once no item uses the step, Delete asks for confirmation, and answering Yes removes
            // the Procestrin row.
            Ui.Query("DELETE FROM Information WHERE RowGUID = @I", ("@I", item));
            Ui.Answering(() => Ui.Find<Button>(dialog, "cmdDelete").PerformClick(), DialogResult.Yes);
            Assert.Null(Scalar("SELECT Navn FROM Procestrin WHERE Procestrin = @P", "@P", step));
            admin.Dispose();
        }

        [Fact]
        public void ClassIsCreatedWithTheInsertKeyRenamedAndDeletedFromTheTree()
        {
            var tag = Tag();
            var admin = Admin();
            var tree = Tree(admin);
            // Insert on the Classes root (key 200000) opens the new-class dialog.
            tree.SelectedNode = tree.Nodes["200000"];
            Ui.Key(tree, Keys.Insert);
            var dialog = Ui.Opened<frmCreateClass>();
            Assert.Equal(new[] { "Missing Information: The new class needs a name." }, Ui.Answering(() => Ui.Key(dialog, Keys.Enter)));
            Ui.Find<TextBox>(dialog, "txtName").Text = "Class " + tag;
            Ui.Key(dialog, Keys.Enter);
            Ui.Pump(400);

            // The class node is found by its text once and after that by its key node.Name,
            // because the node object found here may be replaced when the tree is rebuilt.
            var node = tree.Nodes["200000"].Nodes.Cast<TreeNode>().Single(n => n.Text == "Class " + tag);
            tree.SelectedNode = node;
            Ui.Key(tree, Keys.Enter);
            dialog = Ui.Opened<frmCreateClass>();
            Ui.Find<TextBox>(dialog, "txtName").Text = "Renamed " + tag;
            Ui.Find<Button>(dialog, "cmdOK").PerformClick();
            Ui.Pump(400);
            Assert.Equal("Renamed " + tag, tree.Nodes["200000"].Nodes[node.Name].Text);

            tree.SelectedNode = tree.Nodes["200000"].Nodes[node.Name];
            Ui.Key(tree, Keys.Enter);
            dialog = Ui.Opened<frmCreateClass>();
            // Delete asks for confirmation with this text, and answering Yes must remove both the
            // tree node and the Klasse row.
            Assert.Equal(new[] { "Delete Class: Do you want to delete this class and all relations ?" }, Ui.Answering(() => Ui.Find<Button>(dialog, "cmdDelete").PerformClick(), DialogResult.Yes));
            Ui.Pump(400);
            Assert.Null(tree.Nodes["200000"].Nodes[node.Name]);
            Assert.Null(Scalar("SELECT Navn FROM Klasse WHERE Navn = @N", "@N", "Renamed " + tag));
            admin.Dispose();
        }

        [Fact]
        public void ScoresAreDefinedInTheScoreWindowAndAnItemGetsAScoreValue()
        {
            var tag = Tag();
            var admin = Admin();
            // Available is true only when the item is not hidden, so this checks that the score
            // entry is offered in the menu.
            Assert.True(Menu(admin, "mnuOpret", "scoreValuesToolStripMenuItem").Available);
            Menu(admin, "mnuOpret", "scoreValuesToolStripMenuItem").PerformClick();
            var scores = Ui.Opened<frmScore>();
            Ui.Find<Button>(scores, "cmdNew").PerformClick();
            var dialog = Ui.Opened<frmCreateScore>();
            Ui.Find<TextBox>(dialog, "txtName").Text = "Score " + tag;
            // A weight that is not a number is refused; the message says an empty weight is also
            // accepted.
            Ui.Find<TextBox>(dialog, "txtWeight").Text = "heavy";
            Assert.Equal(new[] { "Wrong Information: The weight must be a number or empty." }, Ui.Answering(() => Ui.Key(dialog, Keys.Enter)));
            Ui.Find<TextBox>(dialog, "txtWeight").Text = "2";
            Ui.Key(dialog, Keys.Enter);

            var tree = Ui.Find<TreeView>(scores, "treeScores");
            // The score window shows the weight in brackets after the name, such as "Score 3f9a0c
            // [2]".
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Score " + tag + " [2]");
            // cmdNewSub makes the new score a child of the selected node, which is where the
            // assertion below looks for it.
            Ui.Find<Button>(scores, "cmdNewSub").PerformClick();
            dialog = Ui.Opened<frmCreateScore>();
            Ui.Find<TextBox>(dialog, "txtName").Text = "Sub " + tag;
            Ui.Key(dialog, Keys.Enter);
            Assert.Equal(new[] { "Sub " + tag }, tree.SelectedNode.Nodes.Cast<TreeNode>().Select(n => n.Text));

            var item = Item(1, "Scored " + tag);
            var editor = Editor(item, "tabScore");
            var scoreTree = Ui.Find<TreeView>(editor, "treeScores");
            // Sub scores are searched under every root node, since the editor lists them below
            // their parent.
            var sub = scoreTree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == "Sub " + tag);
            // A double-click is simulated with a left-button event of two clicks on the sub score;
            // it must open the score value dialog.
            Ui.Raise(scoreTree, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(sub, MouseButtons.Left, 2, 0, 0));
            var value = Ui.Opened<frmScoreValue>();
            Ui.Find<TextBox>(value, "txtScoreValue").Text = "8";
            Ui.Find<Button>(value, "cmdOK").PerformClick();
            Ui.Pump(400);
            // In the editor the value follows the name after three spaces, such as "Sub 3f9a0c
            // [8]", unlike the single space before the weight in the score window.
            Assert.Contains("Sub " + tag + "   [8]", scoreTree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text));
            // The value is stored as text in ScoreTilknytning.
            Assert.Equal("8", Scalar("SELECT ScoreValue FROM ScoreTilknytning WHERE InformationID = @I", "@I", item));
            // Once the value has been saved, exit must close the editor without asking anything.
            Assert.Empty(Ui.Answering(() => Ui.Find<Button>(editor, "cmdExit").PerformClick()));
            scores.Dispose();
            admin.Dispose();
        }

        [Fact]
        public void ClickOnTheScoreTreeLeavesTheScoreValuesWhenTheItemIsSaved()
        {
            var tag = Tag();
            Ui.Query("INSERT INTO Score (ParentID, Navn) VALUES (0, @N)", ("@N", "Score " + tag));
            var score = Scalar("SELECT RowGUID FROM Score WHERE Navn = @N", "@N", "Score " + tag);
            var item = Item(1, "Scored " + tag);
            // The value is inserted directly as the text '7', so the editor shows it as "   [7]"
            // after the name.
            Ui.Query("INSERT INTO ScoreTilknytning (ScoreID, InformationID, ScoreValue) VALUES (@S, @I, '7')", ("@S", score), ("@I", item));
            var editor = Editor(item, "tabScore");
            var scoreTree = Ui.Find<TreeView>(editor, "treeScores");
            var node = scoreTree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Score " + tag + "   [7]");
            // A single click only selects the node. Saving afterwards must ask nothing and must
            // leave the stored value as it was.
            Ui.Raise(scoreTree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
            Assert.Empty(Ui.Answering(() => Ui.Find<Button>(editor, "cmdSaveExit").PerformClick()));
            Assert.Equal("7", Scalar("SELECT ScoreValue FROM ScoreTilknytning WHERE InformationID = @I", "@I", item));
        }

        [Fact]
        public void DeletingAScoreTakesItsSubScoresAndValuesButTheRootCannotBeDeleted()
        {
            var tag = Tag();
            Ui.Query("INSERT INTO Score (ParentID, Navn) VALUES (0, @N)", ("@N", "Score " + tag));
            var score = Convert.ToInt64(Scalar("SELECT RowGUID FROM Score WHERE Navn = @N", "@N", "Score " + tag));
            Ui.Query("INSERT INTO Score (ParentID, Navn) VALUES (@P, @N)", ("@P", score), ("@N", "Sub " + tag));
            var item = Item(1, "Scored " + tag);
            // The value rows are attached to the sub score only, so they can vanish only if
            // deleting the parent also removes its children's values.
            Ui.Query("INSERT INTO ScoreTilknytning (ScoreID, InformationID, ScoreValue) SELECT RowGUID, @I, '3' FROM Score WHERE ParentID = @P", ("@I", item), ("@P", score));

            // The dialog is opened directly on the parent score by its RowGUID.
            var dialog = new frmCreateScore(score, false);
            dialog.Show();
            Ui.Answering(() => Ui.Find<Button>(dialog, "cmdDelete").PerformClick(), DialogResult.Yes);
            // LIKE with "%" plus the tag covers both the parent and the sub score, so 0 means the
            // sub score went with its parent.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Score WHERE Navn LIKE @N", "@N", "%" + tag)));
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM ScoreTilknytning WHERE InformationID = @I", "@I", item)));
            // Deleting also sets the static frmInformation.UpdateScoreTab flag, which Dispose
            // clears again after the test.
            Assert.True(frmInformation.UpdateScoreTab);

            // Id 0 is the ParentID that top-level scores use above, and the dialog for it must
            // hide Delete.
            var root = new frmCreateScore(0, false);
            root.Show();
            Assert.False(Ui.Find<Button>(root, "cmdDelete").Visible);
            root.Dispose();
        }

        [Fact]
        public void ContactIsCreatedByRightClickInTheTreeAndEditedFromTheContactList()
        {
            var tag = Tag();
            var admin = Admin();
            var tree = Tree(admin);
            // Bounds is the node's rectangle in the tree's client coordinates, so two pixels in
            // from its corner lands on the Contacts root (key 400000).
            var bounds = tree.Nodes["400000"].Bounds;
            // A right-button press on that node must open the new-contact dialog.
            Ui.Raise(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, bounds.X + 2, bounds.Y + 2, 0));
            var dialog = Ui.Opened<frmContact>();
            Assert.Equal(new[] { "Missing Information: The contact needs a name." }, Ui.Answering(() => Ui.Key(dialog, Keys.Enter)));
            Ui.Find<TextBox>(dialog, "txtNavn").Text = "Eva " + tag;
            Ui.Find<TextBox>(dialog, "txtFirma").Text = "Sunroof";
            Ui.Key(dialog, Keys.Enter);
            var id = Scalar("SELECT RowGUID FROM Kontakt WHERE Navn = @N", "@N", "Eva " + tag);
            Ui.Pump(400);
            // A contact's node key is 400000 plus its RowGUID, so contact 12 would be "400012".
            Assert.Equal("Eva " + tag, tree.Nodes["400000"].Nodes[(400000 + Convert.ToInt64(id)).ToString()].Text);

            var list = new frmContactSelection();
            list.Show();
            var box = Ui.Find<ListBox>(list, "lbContacts");
            // Setting SelectedValue to the new id selects that contact's entry, which reads as the
            // name followed by the firm in brackets.
            box.SelectedValue = id;
            Assert.Equal("Eva " + tag + " [Sunroof]", box.GetItemText(box.SelectedItem));
            // Enter on the list opens the selected contact for editing.
            Ui.Key(box, Keys.Enter);
            dialog = Ui.Opened<frmContact>();
            Assert.Equal("Sunroof", Ui.Find<TextBox>(dialog, "txtFirma").Text);
            Ui.Find<TextBox>(dialog, "txtFirma").Text = "Tilehouse";
            Ui.Key(dialog, Keys.Enter);
            Assert.Equal("Tilehouse", Scalar("SELECT Firma FROM Kontakt WHERE RowGUID = @K", "@K", id));
            // The list entry must show the new firm once the dialog saves, with the same contact
            // still selected.
            Assert.Equal("Eva " + tag + " [Tilehouse]", box.GetItemText(box.SelectedItem));
            list.Dispose();
            admin.Dispose();
        }

        [Fact]
        public void ContactIsDeletedWithItsLinksButNotTheLoggedInUser()
        {
            var tag = Tag();
            // This is the logged-in user's own contact, and its Delete must refuse with this
            // message.
            var me = new frmContact(frmLogin.UserID, false, 0);
            me.Show();
            Assert.Equal(new[] { "Delete Contact: You are logged in as this contact, so it cannot be deleted." }, Ui.Answering(() => Ui.Find<Button>(me, "cmdDelete").PerformClick()));
            me.Dispose();

            Ui.Query("INSERT INTO Kontakt (Navn) VALUES (@N)", ("@N", "Ole " + tag));
            var id = Convert.ToInt64(Scalar("SELECT RowGUID FROM Kontakt WHERE Navn = @N", "@N", "Ole " + tag));
            // One link to an item, made inline in step 3, and one to the current project; the
            // delete must remove both together with the contact.
            Ui.Query("INSERT INTO KontaktTilknytning (KontaktID, InformationID) VALUES (@K, @I); INSERT INTO ProjektTilknytning (KontaktId, ProjektId) VALUES (@K, @P)",
                ("@K", id), ("@I", Item(3, "Concept " + tag)), ("@P", frmLogin.ProjectID));
            var dialog = new frmContact(id, false, 0);
            dialog.Show();
            Ui.Answering(() => Ui.Find<Button>(dialog, "cmdDelete").PerformClick(), DialogResult.Yes);
            // The three counts are added, so 0 means the contact and all of its link rows are
            // gone.
            Assert.Equal(0, Convert.ToInt32(Ui.Scalar("SELECT (SELECT COUNT(*) FROM Kontakt WHERE RowGUID = @K) + (SELECT COUNT(*) FROM KontaktTilknytning WHERE KontaktID = @K) + (SELECT COUNT(*) FROM ProjektTilknytning WHERE KontaktId = @K)", ("@K", id))));
            // The logged-in user's contact must still exist after the other contact's deletion.
            Assert.NotNull(Scalar("SELECT Navn FROM Kontakt WHERE RowGUID = @K", "@K", frmLogin.UserID));
        }

        [Fact]
        public void CompetenceIsCreatedRenamedAndDeleted()
        {
            var tag = Tag();
            var admin = Admin();
            Menu(admin, "mnuOpret", "competencesToolStripMenuItem").PerformClick();
            var dialog = Ui.Opened<frmCreateCompetences>();
            Assert.Equal(new[] { "Missing Information: The competence needs a name." }, Ui.Answering(() => Ui.Key(dialog, Keys.Enter)));
            Ui.Find<TextBox>(dialog, "txtName").Text = "Thermal " + tag;
            Ui.Key(dialog, Keys.Enter);
            var id = Convert.ToInt64(Scalar("SELECT RowGUID FROM Kompetence WHERE Navn = @N", "@N", "Thermal " + tag));
            Ui.Pump(400);

            var tree = Tree(admin);
            // A competence's node key is 500000 plus its RowGUID.
            tree.SelectedNode = tree.Nodes["500000"].Nodes[(500000 + id).ToString()];
            Ui.Key(tree, Keys.Enter);
            dialog = Ui.Opened<frmCreateCompetences>();
            Ui.Find<TextBox>(dialog, "txtName").Text = "Cooling " + tag;
            Ui.Find<Button>(dialog, "cmdOK").PerformClick();
            Assert.Equal("Cooling " + tag, Scalar("SELECT Navn FROM Kompetence WHERE RowGUID = @K", "@K", id));

            // Delete is reached through a dialog opened by id, and answering Yes must remove the
            // Kompetence row.
            dialog = new frmCreateCompetences(id);
            dialog.Show();
            Ui.Answering(() => Ui.Find<Button>(dialog, "cmdDelete").PerformClick(), DialogResult.Yes);
            Assert.Null(Scalar("SELECT Navn FROM Kompetence WHERE RowGUID = @K", "@K", id));
            admin.Dispose();
        }

        [Fact]
        public void InformationItemIsCreatedInAStepEditedAndDeletedFromTheTree()
        {
            var tag = Tag();
            Ui.Query("INSERT INTO Klasse (ParentID, Navn) VALUES (0, @N)", ("@N", "Class " + tag));
            var admin = Admin();
            var tree = Tree(admin);
            // Insert on the Input step node (100001) opens the editor on a new item of step 1.
            tree.SelectedNode = tree.Nodes["100001"];
            Ui.Key(tree, Keys.Insert);
            var editor = Ui.Opened<frmInformation>();
            // The item is read as the newest step-1 row right after the editor opens, before
            // anything is saved, so the editor has already written it.
            var item = Convert.ToInt64(Ui.Scalar("SELECT MAX(RowGUID) FROM Information WHERE Procestrin = 1"));
            var headline = Ui.Find<TextBox>(editor, "txtHeadLine");
            headline.Text = "Tiles " + tag;
            // A PreviewKeyDown for S is raised after the text is set, as a typed key would raise
            // it.
            Ui.Raise(headline, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.S));

            Ui.Find<TabControl>(editor, "tabControl1").SelectedTab = Ui.Find<TabPage>(editor, "tabKlasser");
            var classes = Ui.Find<TreeView>(editor, "treeClasses");
            var node = classes.Nodes.Cast<TreeNode>().Single(n => n.Text == "Class " + tag);
            node.Checked = true;
            // The node is ticked and then clicked, as a user's click on its check box would do
            // both.
            Ui.Raise(classes, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
            Ui.Find<TabControl>(editor, "tabControl1").SelectedTab = Ui.Find<TabPage>(editor, "tabKontakter");
            var contacts = Ui.Find<CheckedListBox>(editor, "clbContacts");
            // The Admin contact is found by its entry text beginning with "Admin["; a later query
            // checks that it was saved as linked.
            contacts.SetItemChecked(contacts.Items.Cast<object>().ToList().FindIndex(c => c.ToString().StartsWith("Admin[")), true);
            var description = Ui.Find<RichTextBox>(editor, "rtbDescription");
            description.Text = "Glazed " + tag;
            Ui.Raise(description, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.S));
            // Save + New must save without showing any message.
            Assert.Empty(Ui.Answering(() => Ui.Find<Button>(editor, "cmdSaveAddNew").PerformClick()));

            // Save + New shows a new, empty entry of the step: its tabs are its own, and saving it writes nothing of the entry before.
            var next = Convert.ToInt64(Ui.Scalar("SELECT MAX(RowGUID) FROM Information WHERE Procestrin = 1"));
            Assert.NotEqual(item, next);
            Assert.Equal("", description.Text);
            Ui.Find<TabControl>(editor, "tabControl1").SelectedTab = Ui.Find<TabPage>(editor, "tabKlasser");
            Assert.False(classes.Nodes.Cast<TreeNode>().Single(n => n.Text == "Class " + tag).Checked);
            Ui.Find<TabControl>(editor, "tabControl1").SelectedTab = Ui.Find<TabPage>(editor, "tabKontakter");
            // The new entry lists as many contacts as the Kontakt table holds, with none of them
            // ticked.
            Assert.Equal(Convert.ToInt32(Ui.Scalar("SELECT COUNT(*) FROM Kontakt")), contacts.Items.Count);
            Assert.Empty(contacts.CheckedItems);
            Assert.Empty(Ui.Answering(() => Ui.Find<Button>(editor, "cmdSaveExit").PerformClick()));
            // Saving the empty entry writes no class or contact link rows and leaves Beskrivelse
            // NULL rather than an empty string.
            Assert.Equal(0, Convert.ToInt32(Ui.Scalar("SELECT (SELECT COUNT(*) FROM KlasseTilknytning WHERE InformationID = @I) + (SELECT COUNT(*) FROM KontaktTilknytning WHERE InformationID = @I)", ("@I", next))));
            Assert.Equal(DBNull.Value, Scalar("SELECT Beskrivelse FROM Information WHERE RowGUID = @I", "@I", next));
            Ui.Query("DELETE FROM Information WHERE RowGUID = @I", ("@I", next));

            // The first item kept everything entered before Save + New: its description, its
            // headline, the ticked class and the Admin contact.
            Assert.Equal("Glazed " + tag, Scalar("SELECT Beskrivelse FROM Information WHERE RowGUID = @I", "@I", item));
            Assert.Equal("Tiles " + tag, Scalar("SELECT Overskrift FROM Information WHERE RowGUID = @I", "@I", item));
            Assert.Equal("Class " + tag, Scalar("SELECT Navn FROM Klasse JOIN KlasseTilknytning ON KlasseID = Klasse.RowGUID WHERE InformationID = @I", "@I", item));
            Assert.Equal("Admin", Scalar("SELECT Navn FROM Kontakt JOIN KontaktTilknytning ON KontaktID = Kontakt.RowGUID WHERE InformationID = @I", "@I", item));
            Ui.Pump(400);
            // Item nodes sit under their step's node, keyed by RowGUID.
            tree.SelectedNode = tree.Nodes["100001"].Nodes[item.ToString()];
            Assert.Equal("Tiles " + tag, tree.SelectedNode.Text);
            // Delete on an item node asks with the step name in the text; Yes must remove the row
            // and its class links.
            Assert.Equal(new[] { "Delete Input: Do you want to delete this input and all its relations ?" }, Ui.Answering(() => Ui.Key(tree, Keys.Delete), DialogResult.Yes));
            Assert.Equal(0, Convert.ToInt32(Ui.Scalar("SELECT (SELECT COUNT(*) FROM Information WHERE RowGUID = @I) + (SELECT COUNT(*) FROM KlasseTilknytning WHERE InformationID = @I)", ("@I", item))));
            Ui.Pump(400);
            Assert.Null(tree.Nodes["100001"].Nodes[item.ToString()]);
            admin.Dispose();
        }

        [Fact]
        public void PictureAndDocumentAreAddedShownAgainAndDeleted()
        {
            var tag = Tag();
            var item = Item(1, "Pictured " + tag);
            var picture = Path.Combine(Path.GetTempPath(), "panel" + tag + ".png");
            // A 30 by 20 PNG, whose size is checked again when the editor shows it.
            using (var bitmap = new Bitmap(30, 20)) bitmap.Save(picture, ImageFormat.Png);
            var document = Path.Combine(Path.GetTempPath(), "spec" + tag + ".txt");
            File.WriteAllText(document, "spec");
            var editor = Editor(item, "tabBilleder");
            // Adding the picture with this path must produce the single entry "file: " followed by
            // the path.
            Assert.Equal(new[] { "file: " + picture }, Ui.Answering(() => Ui.Find<Button>(editor, "cmdAddPicture").PerformClick(), picture));
            Ui.Find<TabControl>(editor, "tabControl1").SelectedTab = Ui.Find<TabPage>(editor, "tabDokumenter");
            Ui.Answering(() => Ui.Find<Button>(editor, "cmdAddDocuments").PerformClick(), document);
            // Adding the same document again asks whether to overwrite it, and answering No must
            // leave a single Dokumenter row.
            Assert.Equal(new[] { "file: " + document, "Create Document: Document exists. Do you want to overwrite ?" }, Ui.Answering(() => Ui.Find<Button>(editor, "cmdAddDocuments").PerformClick(), document, DialogResult.No));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Dokumenter WHERE InformationID = @I", "@I", item)));
            editor.Dispose();
            // A second picture whose file is not in the folder.
            Ui.Query("INSERT INTO Billeder (Overskrift, InformationID, Oprettet, OprettetAf) VALUES (@O, @I, @D, @U)", ("@O", "gone" + tag + ".png"), ("@I", item), ("@D", DateTime.Now.AddMinutes(1)), ("@U", frmLogin.UserID));

            editor = Editor(item, "tabBilleder");
            var pictures = Ui.Find<ListBox>(editor, "lbBillede");
            // Entries are the file names; the extra row, dated one minute later, is expected
            // second.
            Assert.Equal(new object[] { Path.GetFileName(picture), "gone" + tag + ".png" }, pictures.Items.Cast<object>());
            // Opening the tab shows the first picture at its own size.
            Assert.Equal(new Size(30, 20), Ui.Find<PictureBox>(editor, "pictureBox1").Image.Size);
            // Choosing the missing one says so and shows no picture, instead of ending the program.
            Assert.StartsWith(": Error - could not show picture: ", Assert.Single(Ui.Answering(() => pictures.SelectedIndex = 1)));
            Assert.Null(Ui.Find<PictureBox>(editor, "pictureBox1").Image);
            // The missing picture's row is removed directly, so after the following delete the
            // list is expected to be empty.
            Ui.Query("DELETE FROM Billeder WHERE Overskrift = @O", ("@O", "gone" + tag + ".png"));
            pictures.SelectedIndex = 0;
            Ui.Answering(() => Ui.Key(pictures, Keys.Delete), DialogResult.Yes);
            Assert.Empty(pictures.Items);
            Ui.Find<TabControl>(editor, "tabControl1").SelectedTab = Ui.Find<TabPage>(editor, "tabDokumenter");
            var documents = Ui.Find<ListBox>(editor, "lbDokumenter");
            documents.SelectedIndex = 0;
            Ui.Answering(() => Ui.Key(documents, Keys.Delete), DialogResult.Yes);
            Assert.Empty(documents.Items);
            // Documents are stored in the dokumenter folder beside the program, named by item id,
            // an underscore and the file name; item 42 with spec3f9a0c.txt would give
            // 42_spec3f9a0c.txt. Deleting the document must remove that file.
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "dokumenter", item + "_" + Path.GetFileName(document))));
            // The two counts are summed, so 0 means no picture or document row is left for the
            // item.
            Assert.Equal(0, Convert.ToInt32(Ui.Scalar("SELECT (SELECT COUNT(*) FROM Billeder WHERE InformationID = @I) + (SELECT COUNT(*) FROM Dokumenter WHERE InformationID = @I)", ("@I", item))));
            editor.Dispose();
        }

        [Fact]
        public void LinkIsAddedWithAUniqueHeadlineShownAtOnceAndEdited()
        {
            var tag = Tag();
            var item = Item(1, "Linked " + tag);
            var editor = Editor(item, "tabLinks");
            var links = Ui.Find<ListBox>(editor, "lbLinks");
            // Two links with the same headline are added: the first is saved, and the second must
            // be refused with the duplicate message.
            for (int i = 0; i < 2; i++)
            {
                Ui.Find<Button>(editor, "cmdAddLink").PerformClick();
                var dialog = Ui.Opened<frmAddLink>();
                Ui.Find<TextBox>(dialog, "txtHeadline").Text = "Datasheet";
                Ui.Find<TextBox>(dialog, "txtLink").Text = "https://example.org/" + i;
                var shown = Ui.Answering(() => Ui.Key(dialog, Keys.Enter));
                if (i == 1) Assert.Equal(new[] { "Duplicate Headline: This item already has a link with the headline 'Datasheet'. Choose another headline." }, shown);
                dialog.Dispose();
            }
            Ui.Pump(300);
            // Only one Datasheet entry is listed.
            Assert.Equal(new object[] { "Datasheet" }, links.Items.Cast<object>().Select(l => l.ToString()));

            links.SelectedIndex = 0;
            // Return in PreviewKeyDown on the selected link opens it in the link dialog.
            Ui.Raise(links, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Return));
            var edit = Ui.Opened<frmAddLink>();
            Assert.Equal("https://example.org/0", Ui.Find<TextBox>(edit, "txtLink").Text);
            Ui.Find<TextBox>(edit, "txtHeadline").Text = "Spec sheet";
            Ui.Key(edit, Keys.Enter);
            Ui.Pump(300);
            Assert.Equal(new object[] { "Spec sheet" }, links.Items.Cast<object>().Select(l => l.ToString()));
            // Renaming the headline must keep the first link's URL.
            Assert.Equal("https://example.org/0", Scalar("SELECT Link FROM Hyperlinks WHERE InformationID = @I", "@I", item));
            editor.Dispose();
        }

        [Fact]
        public void RelationsAreAddedFromTheRelationsTabAndItsAddRelationsWindow()
        {
            var tag = Tag();
            long first = Item(1, "First " + tag), second = Item(1, "Second " + tag), third = Item(1, "Third " + tag), idea = Item(2, "Idea " + tag);
            var editor = Editor(idea, "tabRelationer");
            var list = Ui.Find<CheckedListBox>(editor, "clbRelations");
            // Other items appear as their step name in brackets followed by their headline, such
            // as "[Input] First 3f9a0c".
            list.SetItemChecked(list.Items.Cast<object>().ToList().FindIndex(r => r.ToString() == "[Input] First " + tag), true);
            Assert.Empty(Ui.Answering(() => Ui.Find<Button>(editor, "cmdSaveExit").PerformClick()));
            // Saving the tab stores the idea as the parent and the ticked item as the child.
            Assert.Equal(first, Convert.ToInt64(Scalar("SELECT ChildID FROM InformationTilknytning WHERE ParentID = @P", "@P", idea)));

            editor = Editor(idea, "tabRelationer");
            list = Ui.Find<CheckedListBox>(editor, "clbRelations");
            // Third is ticked on the tab before the extra window opens, and it must still be saved
            // with the rest.
            list.SetItemChecked(list.Items.Cast<object>().ToList().FindIndex(r => r.ToString() == "[Input] Third " + tag), true);
            // button2 opens the add-relations window.
            Ui.Find<Button>(editor, "button2").PerformClick();
            var window = Ui.Opened<frmCreateRelation>();
            var add = Ui.Find<CheckedListBox>(window, "clbNewRelations");
            add.SetItemChecked(add.Items.Cast<object>().ToList().FindIndex(r => r.ToString() == "[Input] Second " + tag), true);
            Ui.Find<Button>(window, "cmdOK").PerformClick();
            // OK must close and dispose the window.
            Assert.True(window.IsDisposed);
            // The added relation is ticked on the Relations tab, so saving the tab keeps it.
            Assert.Empty(Ui.Answering(() => Ui.Find<Button>(editor, "cmdSaveExit").PerformClick()));
            var children = Ui.Query("SELECT ChildID FROM InformationTilknytning WHERE ParentID = @P ORDER BY ChildID", ("@P", idea)).Rows.Cast<System.Data.DataRow>();
            // The items were inserted in the order First, Second, Third, so ordering by ChildID
            // lists them in that order; all three must be saved.
            Assert.Equal(new[] { first, second, third }, children.Select(r => Convert.ToInt64(r[0])));
        }

        [Fact]
        public void ContactsAreImportedFromASemicolonSeparatedFile()
        {
            var tag = Tag();
            var file = Path.Combine(Path.GetTempPath(), "contacts" + tag + ".csv");
            // The file is semicolon-separated, with a header row of Kontakt column names; the
            // apostrophe in O'Neil must be stored as written.
            File.WriteAllLines(file, new[]
            {
                "Navn;Tittel;Firma;Afdeling;Adresse;PostNr;ByNavn;Land;Web;Email;Telefon1;Telefon2;Mobil",
                $"Ole {tag};CTO;Roofix;R&D;Main St 1;8000;Aarhus;DK;roofix.dk;ole@roofix.dk;1;2;3",
                $"Ann O'Neil {tag};Buyer;Tilehouse;Sales;Road 2;1000;Copenhagen;DK;th.dk;ann@th.dk;4;5;6",
            });
            var admin = Admin();
            var shown = Ui.Answering(() => Menu(admin, "mnuFiler", "mnuFilesImport", "mnuImportContacts").PerformClick(), file);
            // Two data lines give two contacts; the message text keeps the application's own
            // spelling.
            Assert.Equal(new[] { "file: " + file, "Import Contacts: 2 contacts succesfully imported." }, shown);
            var ann = Ui.Query("SELECT Tittel, Firma, ByNavn, Email, Mobil FROM Kontakt WHERE Navn = @N", ("@N", $"Ann O'Neil {tag}"));
            // The fields must land in the matching Kontakt columns, so the last field, 6, goes
            // into Mobil.
            Assert.Equal(new object[] { "Buyer", "Tilehouse", "Copenhagen", "ann@th.dk", "6" }, ann.Rows[0].ItemArray);
            Ui.Pump(400);
            Assert.Contains("Ole " + tag, Tree(admin).Nodes["400000"].Nodes.Cast<TreeNode>().Select(n => n.Text));

            // A file named import.csv, chosen from the working folder (where the file dialog leaves it), with a
            // short line and a blank last line: both contacts are imported and the file is kept.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "import" + tag)).FullName;
            file = Path.Combine(folder, "import.csv");
            File.WriteAllLines(file, new[]
            {
                "Navn;Tittel;Firma;Afdeling;Adresse;PostNr;ByNavn;Land;Web;Email;Telefon1;Telefon2;Mobil",
                $"Kim {tag};Designer;Roofix",
                $"Lis {tag};CEO;Tilehouse;Sales;Road 2;1000;Copenhagen;DK;th.dk;lis@th.dk;7;8;9",
                "",
            });
            // The working folder is shared by the whole process. It is put back in finally, so
            // later tests do not run in the temp folder even if the import throws.
            var kept = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try { shown = Ui.Answering(() => Menu(admin, "mnuFiler", "mnuFilesImport", "mnuImportContacts").PerformClick(), file); }
            finally { Environment.CurrentDirectory = kept; }
            // The blank last line is not counted, so the result is again two contacts.
            Assert.Equal(new[] { "file: " + file, "Import Contacts: 2 contacts succesfully imported." }, shown);
            var kim = Ui.Query("SELECT Tittel, Firma, ByNavn, Mobil FROM Kontakt WHERE Navn = @N", ("@N", $"Kim {tag}"));
            // Fields missing from the short line are stored as empty strings, not as NULL.
            Assert.Equal(new object[] { "Designer", "Roofix", "", "" }, kim.Rows[0].ItemArray);
            // The imported file must still exist after the import.
            Assert.True(File.Exists(file));
            Ui.Pump(400);
            Assert.Contains("Lis " + tag, Tree(admin).Nodes["400000"].Nodes.Cast<TreeNode>().Select(n => n.Text));
            admin.Dispose();
        }

        [Fact]
        public void AboutBoxShowsTheProgramAndClosesOnOk()
        {
            var admin = Admin();
            Menu(admin, "mnuHelp", "omPRIRAVELToolStripMenuItem").PerformClick();
            var about = Ui.Opened<AboutBox1>();
            Assert.Equal("Version " + typeof(frmMain).Assembly.GetName().Version, Ui.Find<Label>(about, "labelVersion").Text);
            Assert.Equal("PRIRAVEL", Ui.Find<Label>(about, "labelProductName").Text);
            Ui.Find<Button>(about, "okButton").PerformClick();
            // OK must close and dispose the box.
            Assert.True(about.IsDisposed);
            admin.Dispose();
        }
    }
}
