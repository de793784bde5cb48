/*
 * Edits one Information record, chosen by the ID given to the constructor, through eight tabs:
 * headline and description, pictures, documents, classes, relations, contacts, links and scores.
 * Only the General tab loads on open; each other tab loads from SQL Server the first time it is
 * selected, and an "init" string in the TabPage's Tag marks it as loaded. Edits to the text, the
 * class tree, contacts and relations set per-area DataChanged flags. Save + Exit, Save + New,
 * Escape and closing write back only the flagged areas, each by deleting the record's link rows
 * and inserting the ticked ones again. Pictures and documents are stored and deleted at once,
 * while links and score values are edited in separate dialogs. Two static flags, polled by a
 * timer, let those dialogs ask every open editor to reload its Links or Score tab.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Diagnostics;

namespace PRIRAVEL
{
    public class frmInformation : System.Windows.Forms.Form
    {
        #region Fields

        /// <summary>
        /// Set by other forms to ask this dialog to reload its Links tab. Because it is static, it
        /// is shared by every open frmInformation: whichever instance's timer ticks first reloads
        /// all open instances and clears it.
        /// </summary>
        public static bool UpdateLinks;
        /// <summary>
        /// Set by other forms to ask for a reload of the Score tree. Like UpdateLinks it is static,
        /// and the first instance to see it reloads all open instances before clearing it.
        /// </summary>
        public static bool UpdateScoreTab;
        /// <summary>
        /// RowGUID of the Information row being edited, used in every query and insert below.
        /// cmdSaveAddNew_Click replaces it with the ID of a freshly inserted row, after which all
        /// loads and saves target that new entry.
        /// </summary>
        private long InformationID = 0;
        /// <summary>
        /// Set on any key pressed in the headline or description box and cleared after loading, so
        /// a save only rewrites the Information row once the user has typed something.
        /// </summary>
        private bool DataChangedGeneral = false;
        /// <summary>
        /// Set by any mouse click on a class tree node and cleared at the end of TabClassUpdate, so
        /// loading the tree alone never counts as a change.
        /// </summary>
        private bool DataChangedClass = false;
        /// <summary>
        /// Set by ItemCheck on the contact list; TabContactUpdate clears it last, because its own
        /// SetItemChecked calls raise ItemCheck too.
        /// </summary>
        private bool DataChangedContact = false;
        /// <summary>
        /// Set by ItemCheck on the relation list, including the ticks made by TabRelationsUpdate
        /// and button2_Click; TabRelationsUpdate clears it once the list is built.
        /// </summary>
        private bool DataChangedRelations = false;
        /// <summary>
        /// Cleared by TabScoreUpdate; when it is set, every save path runs UpdateScore, which
        /// rebuilds the ScoreTilknytning rows of this entry from treeScores.
        /// </summary>
        private bool DataChangedScore = false;

        /// <summary>
        /// Owns timer1, which is created with this container, so disposing the form through
        /// Dispose(bool) also stops the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Load and cmdSaveAddNew_Click treat TabPages[0] as the General tab, and
        /// tabControl1_SelectedIndexChanged picks the loader by each page's Text, so page order and
        /// captions must stay as set in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblOverskrift;
        private System.Windows.Forms.TabPage tabBilleder;
        private System.Windows.Forms.RichTextBox rtbDescription;
        private System.Windows.Forms.TextBox txtHeadLine;
        private System.Windows.Forms.ListBox lbBillede;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TabPage tabDokumenter;
        private System.Windows.Forms.Button cmdAddPicture;
        private System.Windows.Forms.Button cmdAddDocuments;
        private System.Windows.Forms.ListBox lbDokumenter;
        private System.Windows.Forms.TabPage tabKlasser;
        private System.Windows.Forms.TabPage tabRelationer;
        private System.Windows.Forms.TabPage tabKontakter;
        private System.Windows.Forms.TabPage tabLinks;
        private System.Windows.Forms.Button cmdAddLink;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ListBox lbLinks;
        private System.Windows.Forms.GroupBox gbInfo;
        private System.Windows.Forms.Label lblAntalKontakter;
        private System.Windows.Forms.Label lblAntalLinks;
        private System.Windows.Forms.Label lblAntalParentRelationer;
        private System.Windows.Forms.Label lblAntalKlasser;
        private System.Windows.Forms.Label lblAntalDokumenter;
        private System.Windows.Forms.Label lblRedigeret;
        private System.Windows.Forms.Label lblOprettet;
        private System.Windows.Forms.Label lblAntalBilleder;
        private System.Windows.Forms.Label lblAntalClientRelationer;
        private System.Windows.Forms.TabPage tabScore;
        private System.Windows.Forms.CheckedListBox clbRelations;
        private System.Windows.Forms.CheckedListBox clbContacts;
        private System.Windows.Forms.Button cmdAddClass;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button cmdModify;
        private System.Windows.Forms.TreeView treeClasses;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Button cmdSaveExit;
        private System.Windows.Forms.Button cmdSaveAddNew;
        private System.Windows.Forms.TreeView treeScores;
        private System.Windows.Forms.PictureBox pictureBox2;
        /// <summary>
        /// Add Relations button on the Relations tab; its Click opens frmCreateRelation through
        /// button2_Click.
        /// </summary>
        private System.Windows.Forms.Button button2;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Only stores the ID; nothing is read from the database until the Load event, so the form
        /// shows data only after it is displayed.
        /// </summary>
        public frmInformation(long ID)
        {
            InitializeComponent();
            InformationID = ID;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// A new clsDatabase is made on each call just to read its connection string; each load
        /// method opens and disposes its own SqlConnection with it, so no connection or transaction
        /// spans two methods.
        /// </summary>
        private string ConnectionString()
        {
            clsDatabase database = new clsDatabase();
            return database.ConnectionString;
        }

        /// <summary>
        /// Runs one non-query on a new connection. Any exception, from connecting or from the
        /// statement, is shown in a message box and not rethrown, so callers carry on as if the
        /// statement had succeeded.
        /// </summary>
        private void ExecuteSQLWithParameters(string sql, params SqlParameter[] parameters)
        {
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(ConnectionString()))
                using (SqlCommand sqlCommand = new SqlCommand(sql, sqlConnection))
                {
                    // Binds the values to the @ placeholders in sql by name; with no parameters
                    // the array is empty and nothing is added.
                    sqlCommand.Parameters.AddRange(parameters);
                    sqlConnection.Open();
                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the relation dialog for this entry without waiting for it to close. The relations
        /// it adds are then ticked on the Relations tab, so a later save keeps them.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            // The dialog receives this entry's ID and is shown modeless, so the user can keep
            // working here while it is open.
            frmCreateRelation frmReferences = new frmCreateRelation(InformationID);
            // The handler runs when the dialog is disposed, which for a form shown with Show
            // happens when it is closed; NewRelations is then read from the closed form object.
            frmReferences.Disposed += delegate
            {
                // If the Relations tab has not been opened yet, clbRelations is empty and this
                // loop ticks nothing.
                for (int i = 0; i <= clbRelations.Items.Count - 1; ++i)
                {
                    // Tag holds the candidate's RowGUID as a string (set in TabRelationsUpdate),
                    // so it is parsed to long to match NewRelations. SetItemChecked raises
                    // ItemCheck, which sets DataChangedRelations.
                    if (frmReferences.NewRelations.Contains(System.Convert.ToInt64(((NewCheckboxListItem)clbRelations.Items[i]).Tag)))
                        clbRelations.SetItemChecked(i, true);
                }
            };
            frmReferences.Show();
        }

        private void cmdAddPicture_Click(object sender, System.EventArgs e)
        {
            // No filter is set, so any file can be picked; a file that is not an image makes the
            // Bitmap constructor below throw, and the outer catch reports it before anything is
            // copied or inserted.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    pictureBox1.Image = new System.Drawing.Bitmap(openFileDialog1.FileName);
                    pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                    string filename = Application.StartupPath + "\\billeder\\" + InformationID.ToString() + "_" + openFileDialog1.SafeFileName;

                    // Create directory if it does not exits
                    try
                    {
                        // A failure here is only reported; execution goes on, and the File.Copy
                        // below then throws, so the outer catch reports a second message and no
                        // row is inserted.
                        string photodir = Application.StartupPath + "\\billeder";
                        if (!System.IO.Directory.Exists(photodir))
                        {
                            System.IO.Directory.CreateDirectory(photodir);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error - could not create directory for pictures: " + ex.Message);
                    }


                    // Overwrite is true, so adding a file with the same name again replaces the
                    // stored copy and still inserts another Billeder row; the list then shows the
                    // name twice and both entries open the same file.
                    System.IO.File.Copy(openFileDialog1.FileName, filename, true);
                    string sSQL = "INSERT INTO Billeder (Overskrift,InformationID,Oprettet,OprettetAf) VALUES (";
                    sSQL = sSQL + "@Overskrift";
                    sSQL = sSQL + "," + InformationID.ToString();
                    // Oprettet is written as a quoted local-time literal in yyyy-MM-dd HH:mm:ss
                    // form; TabBillederUpdate orders the list by this column.
                    sSQL = sSQL + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    // OprettetAf is the static frmLogin.UserID; TabGeneralUpdate joins such
                    // columns to Kontakt.RowGUID to show the user's name.
                    sSQL = sSQL + "," + frmLogin.UserID.ToString() + ")";
                    ExecuteSQLWithParameters(sSQL, new SqlParameter("@Overskrift", openFileDialog1.SafeFileName));

                    // The name is appended without a reload, which matches the Oprettet order
                    // TabBillederUpdate uses; since ExecuteSQLWithParameters swallows errors, the
                    // name is added even if the insert failed.
                    lbBillede.Items.Add(openFileDialog1.SafeFileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error during creation of picture" + ex.Message);
                }
            }
        }

        private void frmInformation_Load(object sender, System.EventArgs e)
        {
            // The designer already selects index 0, so this raises no SelectedIndexChanged; the
            // General tab is loaded directly below instead.
            this.tabControl1.SelectedIndex = 0;
            // Tagging General as loaded keeps tabControl1_SelectedIndexChanged from reloading it
            // on a later switch back, which would overwrite unsaved typing.
            this.tabControl1.TabPages[0].Tag = "init";
            TabGeneralUpdate();
            // Setting Text in code raises no PreviewKeyDown, so the flag is already false here;
            // clearing it makes the rule explicit that a freshly loaded entry has no pending
            // changes.
            DataChangedGeneral = false;
        }

        #region Update Data Methods

        /// <summary>
        /// Update general information tab
        /// </summary>
        private void UpdateInformation()
        {
            // An empty headline writes nothing, but this method gives its caller no result, so
            // CheckBeforeExit and cmdSaveAddNew_Click still clear DataChangedGeneral and go on.
            if (txtHeadLine.Text != "")
            {
                string sSQL = "UPDATE Information SET ";
                sSQL = sSQL + "Overskrift = @Overskrift";
                sSQL = sSQL + ",Beskrivelse = @Beskrivelse";
                // Headline and description go in as parameters; the timestamp, user ID and entry
                // ID are numbers or fixed-format text concatenated into the statement.
                sSQL = sSQL + ",SidstRedigeret = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                sSQL = sSQL + ",SidstRedigeretAf = " + frmLogin.UserID.ToString();
                sSQL = sSQL + " WHERE RowGUID = " + InformationID.ToString();
                ExecuteSQLWithParameters(sSQL,
                    new SqlParameter("@Overskrift", txtHeadLine.Text),
                    new SqlParameter("@Beskrivelse", rtbDescription.Text));

                // Static flag read by frmMain; it is set even when the update failed, because
                // ExecuteSQLWithParameters reports errors itself and returns normally.
                frmMain.UpdateMainTree = true;
            }
            else
            {
                MessageBox.Show("The information need an 'Input' text", "Missing Information");
            }
        }

        /// <summary>
        /// Update classes tab
        /// </summary>
        private void UpdateClasses()
        {
            string sql;
            // Placeholder nodes; both are replaced inside the loops before being read.
            TreeNode tvNode = new TreeNode();
            TreeNode tvNodeChild = new TreeNode();
            clsDatabase sqlHandler = new clsDatabase();

            // Delete any existing classes
            sql = "DELETE FROM KlasseTilknytning WHERE InformationID=" + InformationID.ToString();
            // All links of the entry are removed first and only ticked nodes are inserted again,
            // so unticking a class removes it. The delete and each insert run as separate
            // commands.
            sqlHandler.ExecuteSQLCommand(sql);

            // Update classes
            for (int i = 0; i < treeClasses.Nodes.Count; ++i)
            {
                tvNode = treeClasses.Nodes[i];
                if (treeClasses.Nodes[i].Checked == true)
                {
                    sql = "INSERT INTO KlasseTilknytning (KlasseID,InformationID,Oprettet,OprettetAf) VALUES (";
                    // ImageIndex carries the Klasse RowGUID, set by Nodes.Add(key, text,
                    // imageIndex) in TabClassUpdate; treeClasses has no ImageList assigned in
                    // InitializeComponent. A class with RowGUID 17 gives a node with ImageIndex 17
                    // and a KlasseID of 17 here.
                    sql = sql + tvNode.ImageIndex.ToString();
                    sql = sql + "," + InformationID.ToString();
                    sql = sql + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    sql = sql + "," + frmLogin.UserID.ToString() + ")";
                    sqlHandler.ExecuteSQLCommand(sql);
                }

                // Children are written whether or not their parent is ticked, unlike UpdateScore.
                // Only the two levels TabClassUpdate loads exist in the tree, so only those are
                // written back.
                for (int j = 0; j < tvNode.Nodes.Count; ++j)
                {
                    tvNodeChild = treeClasses.Nodes[i].Nodes[j];
                    if (treeClasses.Nodes[i].Nodes[j].Checked == true)
                    {
                        sql = "INSERT INTO KlasseTilknytning (KlasseID,InformationID,Oprettet,OprettetAf) VALUES (";
                        sql = sql + tvNodeChild.ImageIndex.ToString();
                        sql = sql + "," + InformationID.ToString();
                        sql = sql + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        sql = sql + "," + frmLogin.UserID.ToString() + ")";
                        sqlHandler.ExecuteSQLCommand(sql);
                    }
                }
            }

            sqlHandler = null;

            frmMain.UpdateMainTree = true;
        }

        private void UpdateContacts()
        {
            string sql;
            clsDatabase sqlHandler = new clsDatabase();

            // Delete any existing contacts
            sql = "DELETE FROM KontaktTilknytning WHERE InformationID=" + InformationID.ToString();
            sqlHandler.ExecuteSQLCommand(sql);

            // Update contacts
            for (int i = 0; i <= clbContacts.Items.Count - 1; ++i)
            {
                // Only the Checked state is stored; an Indeterminate item is treated as unticked.
                if (clbContacts.GetItemCheckState(i) == CheckState.Checked)
                {
                    sql = "INSERT INTO KontaktTilknytning (KontaktID,InformationID,Oprettet,OprettetAf) VALUES (";
                    // Tag is the Kontakt RowGUID as text, taken from the list built in
                    // TabContactUpdate.
                    sql = sql + ((NewCheckboxListItem)clbContacts.Items[i]).Tag;
                    sql = sql + "," + InformationID.ToString();
                    sql = sql + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    sql = sql + "," + frmLogin.UserID.ToString() + ")";
                    sqlHandler.ExecuteSQLCommand(sql);
                }
            }

            frmMain.UpdateMainTree = true;
        }

        private void UpdateRelations()
        {
            string sql;
            clsDatabase sqlHandler = new clsDatabase();

            // Delete any existing relations
            sql = "DELETE FROM InformationTilknytning WHERE ParentID=" + InformationID.ToString();
            sqlHandler.ExecuteSQLCommand(sql);

            // Update relations
            for (int i = 0; i <= clbRelations.Items.Count - 1; ++i)
            {
                if (clbRelations.GetItemCheckState(i) == CheckState.Checked)
                {
                    // Each ticked list item becomes the child and this entry the parent;
                    // TabRelationsUpdate reads the ticks back with the same ParentID and ChildID
                    // pairing.
                    sql = "INSERT INTO InformationTilknytning (ChildID,ParentID,Oprettet,OprettetAf) VALUES (";
                    sql = sql + ((NewCheckboxListItem)clbRelations.Items[i]).Tag;
                    sql = sql + "," + InformationID.ToString();
                    sql = sql + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    sql = sql + "," + frmLogin.UserID.ToString() + ")";
                    sqlHandler.ExecuteSQLCommand(sql);
                }
            }

            frmMain.UpdateMainTree = true;
        }

        private void UpdateScore()
        {
            string sql;
            TreeNode tvNode = new TreeNode();
            TreeNode tvNodeChild = new TreeNode();
            clsDatabase sqlHandler = new clsDatabase();

            // Delete any existing scores
            sql = "DELETE FROM ScoreTilknytning WHERE InformationID=" + InformationID.ToString();
            sqlHandler.ExecuteSQLCommand(sql);

            // Update score
            for (int i = 0; i < treeScores.Nodes.Count; ++i)
            {
                tvNode = treeScores.Nodes[i];
                // A child score is only examined when its parent node is checked; treeScores has
                // no check boxes and TabScoreUpdate sets no Checked state, so only code that sets
                // Checked can make nodes count here.
                if (treeScores.Nodes[i].Checked == true)
                {
                    sql = "INSERT INTO ScoreTilknytning (ScoreID,InformationID,Oprettet,OprettetAf) VALUES (";
                    // ImageIndex holds the Score RowGUID, as TabScoreUpdate passes the ID as the
                    // image index; the node key holds the displayed score value instead.
                    sql = sql + tvNode.ImageIndex.ToString();
                    sql = sql + "," + InformationID.ToString();
                    sql = sql + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    sql = sql + "," + frmLogin.UserID.ToString() + ")";
                    sqlHandler.ExecuteSQLCommand(sql);

                    for (int j = 0; j < tvNode.Nodes.Count; ++j)
                    {
                        tvNodeChild = treeScores.Nodes[i].Nodes[j];
                        if (treeScores.Nodes[i].Nodes[j].Checked == true)
                        {
                            sql = "INSERT INTO ScoreTilknytning (ScoreID,InformationID,Oprettet,OprettetAf) VALUES (";
                            sql = sql + tvNodeChild.ImageIndex.ToString();
                            sql = sql + "," + InformationID.ToString();
                            sql = sql + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                            sql = sql + "," + frmLogin.UserID.ToString() + ")";
                            sqlHandler.ExecuteSQLCommand(sql);
                        }
                    }
                }
            }

            sqlHandler = null;
            frmMain.UpdateMainTree = true;
        }

        #endregion Update Data Methods

        /// <summary>
        /// Loads the selected picture from the same path that cmdAddPicture_Click produced. An
        /// empty selection, as while the list is rebuilt, shows nothing new; a missing or unreadable
        /// file clears the picture and says so.
        /// The file is read through System.IO, whose path handling also serves the backslash path
        /// under Mono; the Bitmap(path) constructor there passes the path on unmapped.
        /// </summary>
        private void lbBillede_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lbBillede.SelectedIndex < 0)
                return;
            // Same <StartupPath>\billeder\<ID>_<name> path that cmdAddPicture_Click wrote, built
            // from the list text, so the list text must equal the stored file name.
            string sFileName = Application.StartupPath + "\\billeder\\" + InformationID.ToString() + "_" + lbBillede.Text;
            try
            {
                // ReadAllBytes closes the file once read and the image is decoded from memory, so
                // the picture on screen keeps no file handle open.
                pictureBox1.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(sFileName)));
                pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            catch (Exception ex)
            {
                pictureBox1.Image = null;
                MessageBox.Show("Error - could not show picture: " + ex.Message);
            }
        }

        /// <summary>
        /// One of the tabs have been selected, update the tab if not initialized
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.tabControl1.TabPages[this.tabControl1.SelectedIndex].Tag != null)  //init flag is already set, no need to call update
                return;

            // Cases match the captions set in InitializeComponent; a page whose Text matches no
            // case loads nothing but is still tagged below.
            switch (this.tabControl1.TabPages[this.tabControl1.SelectedIndex].Text)
            {
                case "General":
                    TabGeneralUpdate();
                    break;

                case "Pictures":
                    TabBillederUpdate();
                    break;

                case "Documents":
                    TabDocumentsUpdate();
                    break;

                case "Classes":
                    TabClassUpdate();
                    break;

                case "Relations":
                    TabRelationsUpdate();
                    break;

                case "Contacts":
                    TabContactUpdate();
                    break;

                case "Links":
                    TabLinkUpdate();
                    break;

                case "Score":
                    TabScoreUpdate();
                    break;
            }

            // The tag is set even when the loader returned early after a failed connection, so
            // that tab stays empty until Save + New clears the tags.
            this.tabControl1.TabPages[this.tabControl1.SelectedIndex].Tag = "init";  //flag it as initialized
        }

        private void TabGeneralUpdate()
        {
            SqlCommand sqlCommand;
            SqlDataAdapter sqlDataAdapter;
            DataSet sqlDataSet;
            string sql;

            SqlConnection sqlConnection;
            try
            {
                // If the connection cannot open, the method returns before any text box or label
                // is touched, leaving the previous contents on screen.
                sqlConnection = new SqlConnection(ConnectionString());
                sqlConnection.Open();
            }
            catch (System.Exception x)
            {
                MessageBox.Show(x.Message.ToString());
                return;
            }

            sql = "SELECT Information.Overskrift,Information.Beskrivelse,Information.Attribut1,Information.Attribut2,Information.Attribut3,Information.Attribut4,";
            sql = sql + "Information.Attribut5,Information.Attribut6,Information.Attribut7,Information.Attribut8,Information.Attribut9,Information.Attribut10,Procestrin.Navn";
            // The INNER JOIN drops an entry whose Procestrin has no matching row; then no row
            // comes back and the text boxes keep what they held.
            sql = sql + " FROM Information INNER JOIN Procestrin ON Information.Procestrin = Procestrin.Procestrin";
            sql = sql + " WHERE Information.RowGUID=" + InformationID.ToString();
            sqlCommand = new SqlCommand(sql, sqlConnection);
            sqlDataAdapter = new SqlDataAdapter(sqlCommand);
            sqlDataSet = new DataSet();
            sqlDataAdapter.Fill(sqlDataSet, "Result");

            // A NULL headline leaves txtHeadLine unchanged while a NULL description clears
            // rtbDescription. After Save + New the new row's Overskrift is '' rather than NULL, so
            // the headline box is emptied.
            if (sqlDataSet.Tables["Result"].Rows.Count > 0)
            {
                if (sqlDataSet.Tables["Result"].Rows[0]["Overskrift"] != DBNull.Value)
                    this.txtHeadLine.Text = sqlDataSet.Tables["Result"].Rows[0]["Overskrift"].ToString();
                if (sqlDataSet.Tables["Result"].Rows[0]["Beskrivelse"] != DBNull.Value)
                    this.rtbDescription.Text = sqlDataSet.Tables["Result"].Rows[0]["Beskrivelse"].ToString();
                else
                    this.rtbDescription.Text = "";
            }

            sqlCommand.Dispose();
            sqlDataAdapter.Dispose();
            sqlDataSet.Dispose();

            // Each count is a separate query through clsDatabase.GetRecordCount, built from the
            // same InformationID as the rest of the method.
            clsDatabase sqlHandler = new clsDatabase();
            sql = "SELECT Count(*) FROM Billeder WHERE InformationID=" + InformationID.ToString();
            lblAntalBilleder.Text = "Number of pictures: " + sqlHandler.GetRecordCount(sql).ToString();
            sql = "SELECT Count(*) FROM Dokumenter WHERE InformationID=" + InformationID.ToString();
            lblAntalDokumenter.Text = "Number of documents: " + sqlHandler.GetRecordCount(sql).ToString();
            sql = "SELECT Count(*) FROM KlasseTilknytning WHERE InformationID=" + InformationID.ToString();
            lblAntalKlasser.Text = "Connected classes: " + sqlHandler.GetRecordCount(sql).ToString();
            // ParentID = this entry counts the sub items UpdateRelations writes; the next query,
            // with ChildID, counts entries that list this one as a sub item.
            sql = "SELECT Count(*) FROM InformationTilknytning WHERE ParentID=" + InformationID.ToString();
            lblAntalParentRelationer.Text = "Sub items connected: " + sqlHandler.GetRecordCount(sql).ToString();
            sql = "SELECT Count(*) FROM InformationTilknytning WHERE ChildID=" + InformationID.ToString();
            lblAntalClientRelationer.Text = "Top items connected: " + sqlHandler.GetRecordCount(sql).ToString();
            sql = "SELECT Count(*) FROM Hyperlinks WHERE InformationID=" + InformationID.ToString();
            lblAntalLinks.Text = "Number of links: " + sqlHandler.GetRecordCount(sql).ToString();
            sql = "SELECT Count(*) FROM KontaktTilknytning WHERE InformationID=" + InformationID.ToString();
            lblAntalKontakter.Text = "Number of contacts: " + sqlHandler.GetRecordCount(sql).ToString();
            sqlHandler = null;

            //Get creator information
            sql = "SELECT Kontakt.Navn, Information.Oprettet, Information.RowGUID";
            // OprettetAf is joined to Kontakt.RowGUID, so the creator's name is found only if the
            // stored user ID is also a Kontakt row; otherwise no row returns and the label reads
            // "Created: ".
            sql = sql + " FROM Kontakt INNER JOIN Information ON Kontakt.RowGUID = Information.OprettetAf";
            sql = sql + " WHERE Information.RowGUID=" + InformationID.ToString();
            sqlCommand = new SqlCommand(sql, sqlConnection);
            sqlDataAdapter = new SqlDataAdapter(sqlCommand);
            sqlDataSet = new DataSet();
            sqlDataAdapter.Fill(sqlDataSet, "Result");

            if (sqlDataSet.Tables["Result"].Rows.Count > 0)
            {
                // Column 1 is Oprettet and column 0 is Kontakt.Navn, giving "Created: <time>
                // (<name>)".
                lblOprettet.Text = "Created: " + sqlDataSet.Tables["Result"].Rows[0][1].ToString() + "  (" + sqlDataSet.Tables["Result"].Rows[0][0].ToString() + ")";
            }
            else
            {
                lblOprettet.Text = "Created: ";
            }

            sqlCommand.Dispose();
            sqlDataAdapter.Dispose();
            sqlDataSet.Dispose();

            // Get last modified
            sql = "SELECT Kontakt.Navn, Information.SidstRedigeret, Information.RowGUID";
            sql = sql + " FROM Kontakt INNER JOIN Information ON Kontakt.RowGUID = Information.SidstRedigeretAf";
            sql = sql + " WHERE Information.RowGUID=" + InformationID.ToString();
            sqlCommand = new SqlCommand(sql, sqlConnection);
            sqlDataAdapter = new SqlDataAdapter(sqlCommand);
            sqlDataSet = new DataSet();
            sqlDataAdapter.Fill(sqlDataSet, "Result");

            if (sqlDataSet.Tables["Result"].Rows.Count > 0)
            {
                // When a row exists but either the time or the name is NULL, the label is left as
                // it was. lblRedigeret is hidden in InitializeComponent, so this text is not shown
                // anyway.
                if (sqlDataSet.Tables["Result"].Rows[0][1] != DBNull.Value && sqlDataSet.Tables["Result"].Rows[0][0] != DBNull.Value)
                {
                    lblRedigeret.Text = "Redigeret: " + sqlDataSet.Tables["Result"].Rows[0][1].ToString() + "  (" + sqlDataSet.Tables["Result"].Rows[0][0].ToString() + ")";
                }
            }
            else
            {
                lblRedigeret.Text = "Redigeret: ";
            }
            sqlCommand.Dispose();
            sqlDataAdapter.Dispose();
            sqlDataSet.Dispose();

            // Disposing closes the connection opened at the start; the count queries above went
            // through clsDatabase and did not use it.
            sqlConnection.Dispose();
        }

        /// <summary>
        /// Refills the picture list ordered by Oprettet and shows the first picture. A database
        /// error is shown and leaves the list partway filled.
        /// </summary>
        private void TabBillederUpdate()
        {
            SqlCommand sqlCommand;
            SqlDataAdapter sqlDataAdapter;
            DataSet sqlDataSet;

            SqlConnection sqlConnection;
            try
            {
                sqlConnection = new SqlConnection(ConnectionString());
                sqlConnection.Open();
            }
            catch (System.Exception x)
            {
                MessageBox.Show(x.Message.ToString());
                return;
            }
            try
            {
                sqlCommand = new SqlCommand("SELECT * from Billeder WHERE InformationID = " + InformationID.ToString() + " ORDER BY Oprettet", sqlConnection);
                sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                sqlDataSet = new DataSet();
                sqlDataAdapter.Fill(sqlDataSet, "Result");

                // Clearing the list raises SelectedIndexChanged with index -1, which
                // lbBillede_SelectedIndexChanged ignores, and clearing the picture leaves the box
                // blank when the entry has no pictures.
                this.lbBillede.Items.Clear();
                pictureBox1.Image = null;
                int i = 0;
                int numrows = sqlDataSet.Tables["Result"].Rows.Count;
                // numrows counts down while i walks the rows upward, so each row is visited once
                // in Oprettet order.
                while (numrows > 0)
                {
                    // Only the first row is displayed. A missing file, or a NULL Overskrift there
                    // (the path "<ID>_"), is reported and the list is still filled.
                    if (i == 0)
                    {
                        string filename = Application.StartupPath + "\\billeder\\" + InformationID.ToString() + "_" + sqlDataSet.Tables["Result"].Rows[i]["Overskrift"].ToString();
                        try
                        {
                            pictureBox1.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(filename)));
                            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error - could not show picture: " + ex.Message);
                        }
                    }
                    // Rows with a NULL Overskrift are skipped, so list positions can differ from
                    // row positions; nothing is selected, so the first picture shows without a
                    // highlighted list item.
                    if (sqlDataSet.Tables["Result"].Rows[i]["Overskrift"] != DBNull.Value)
                        this.lbBillede.Items.Add(sqlDataSet.Tables["Result"].Rows[i]["Overskrift"].ToString());
                    ++i;
                    --numrows;
                }
                sqlCommand.Dispose();
                sqlDataAdapter.Dispose();
                sqlDataSet.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

            sqlConnection.Dispose();
        }

        private void TabDocumentsUpdate()
        {
            SqlCommand sqlCommand;
            SqlDataAdapter sqlDataAdapter;
            DataSet sqlDataSet;

            SqlConnection sqlConnection;
            try
            {
                sqlConnection = new SqlConnection(ConnectionString());
                sqlConnection.Open();
            }
            catch (System.Exception x)
            {
                MessageBox.Show(x.Message.ToString());
                return;
            }

            // Sorted by Oprettet, the same order in which cmdAddDocuments_Click appends names
            // between reloads.
            sqlCommand = new SqlCommand("SELECT * from Dokumenter WHERE InformationID = " + InformationID.ToString() + " ORDER BY Oprettet", sqlConnection);
            sqlDataAdapter = new SqlDataAdapter(sqlCommand);
            sqlDataSet = new DataSet();
            sqlDataAdapter.Fill(sqlDataSet, "Result");

            this.lbDokumenter.Items.Clear();
            int i = 0;
            int numrows = sqlDataSet.Tables["Result"].Rows.Count;
            while (numrows > 0)
            {
                // Only non-NULL names are listed, since each name is also the file suffix
                // lbDokumenter_DoubleClick and DeleteDocument use.
                if (sqlDataSet.Tables["Result"].Rows[i]["Overskrift"] != DBNull.Value)
                    this.lbDokumenter.Items.Add(sqlDataSet.Tables["Result"].Rows[i]["Overskrift"].ToString());

                ++i;
                --numrows;
            }
            sqlCommand.Dispose();
            sqlDataAdapter.Dispose();
            sqlDataSet.Dispose();

            sqlConnection.Dispose();
        }

        private void TabClassUpdate()
        {
            SqlCommand sqlCommand;
            SqlDataAdapter sqlDataAdapter;
            DataSet sqlDataSet;
            DataSet sqlDataSetChild;
            string sql;
            int numrows = 0;
            int numrowsChild = 0;
            int ID = 0;
            string sText = "";
            int iCnt = 0;
            int iCntChild = 0;
            TreeNode tvNode = new TreeNode();

            SqlConnection sqlConnection;
            try
            {
                sqlConnection = new SqlConnection(ConnectionString());
                sqlConnection.Open();
            }
            catch (System.Exception x)
            {
                MessageBox.Show(x.Message.ToString());
                return;
            }

            // Get all classes that are on the first level (parent ID is 0)
            sql = "SELECT * from Klasse WHERE ParentID = 0 ORDER BY Navn";
            sqlCommand = new SqlCommand(sql, sqlConnection);
            sqlDataAdapter = new SqlDataAdapter(sqlCommand);
            sqlDataSet = new DataSet();
            sqlDataAdapter.Fill(sqlDataSet, "Result");
            clsDatabase sqlHandler = new clsDatabase();
            // The tree is rebuilt from scratch, which keeps the parent's index in Nodes equal to
            // iCnt for the child loop below.
            treeClasses.Nodes.Clear();
            numrows = sqlDataSet.Tables["Result"].Rows.Count;
            while (numrows > 0)
            {
                sText = sqlDataSet.Tables["Result"].Rows[iCnt]["Navn"].ToString();
                ID = System.Convert.ToInt32(sqlDataSet.Tables["Result"].Rows[iCnt]["RowGUID"]);
                // Add this node to the main tree
                tvNode = treeClasses.Nodes.Add(ID.ToString(), sText, ID);
                // Add checkbox if this entry is connected with the information
                sql = "SELECT * FROM KlasseTilknytning WHERE KlasseID=" + ID.ToString() + " AND InformationID=" + InformationID.ToString();
                // One extra query per class checks for a KlasseTilknytning row of this entry;
                // setting Checked in code raises no NodeMouseClick, so DataChangedClass is not set
                // by it.
                if (sqlHandler.Related(sql) == true)
                {
                    tvNode.Checked = true;
                }

                // Get all classes that are children of the parent above
                sql = "SELECT * from Klasse WHERE ParentID = " + ID.ToString() + " ORDER BY Navn";
                SqlDataAdapter sqlDataAdapterChild = new SqlDataAdapter(new SqlCommand(sql, sqlConnection));
                sqlDataSetChild = new DataSet();
                sqlDataAdapterChild.Fill(sqlDataSetChild, "Result");
                numrowsChild = sqlDataSetChild.Tables["Result"].Rows.Count;
                iCntChild = 0;
                while (numrowsChild > 0)
                {
                    sText = sqlDataSetChild.Tables["Result"].Rows[iCntChild]["Navn"].ToString();
                    ID = System.Convert.ToInt32(sqlDataSetChild.Tables["Result"].Rows[iCntChild]["RowGUID"]);
                    // Add this node to the current parent node in the tree
                    tvNode = treeClasses.Nodes[iCnt].Nodes.Add(ID.ToString(), sText, ID);
                    // Add checkbox if this entry is connected with the information
                    sql = "SELECT * FROM KlasseTilknytning WHERE KlasseID=" + ID.ToString() + " AND InformationID=" + InformationID.ToString();
                    if (sqlHandler.Related(sql) == true)
                    {
                        tvNode.Checked = true;
                    }
                    --numrowsChild;
                    ++iCntChild;
                }
                ++iCnt;
                --numrows;
            }
            // Expanded so every tickable class is visible without opening nodes.
            treeClasses.ExpandAll();
            sqlCommand.Dispose();
            sqlDataAdapter.Dispose();
            sqlDataSet.Dispose();

            sqlConnection.Dispose();
            DataChangedClass = false;
        }

        private void TabContactUpdate()
        {
            SqlCommand sqlCommand;
            SqlDataAdapter sqlDataAdapter;
            DataSet sqlDataSet;
            string sql;

            SqlConnection sqlConnection;
            try
            {
                sqlConnection = new SqlConnection(ConnectionString());
                sqlConnection.Open();
            }
            catch (System.Exception x)
            {
                MessageBox.Show(x.Message.ToString());
                return;
            }

            // Every contact is listed, not just linked ones; the tick marks which are linked to
            // this entry.
            sql = "SELECT * from Kontakt ORDER BY Navn";
            sqlCommand = new SqlCommand(sql, sqlConnection);
            sqlDataAdapter = new SqlDataAdapter(sqlCommand);
            sqlDataSet = new DataSet();
            sqlDataAdapter.Fill(sqlDataSet, "Result");

            clsDatabase sqlHandler = new clsDatabase();
            // Emptied first, because Save + New loads the list again for the new entry.
            this.clbContacts.Items.Clear();

            long ID = 0;
            int iCnt = 0;
            int numrows = sqlDataSet.Tables["Result"].Rows.Count;
            // sCompany is reset on each row, so a contact with a NULL Firma shows no company.
            string sCompany = "";
            while (numrows > 0)
            {
                NewCheckboxListItem item = new NewCheckboxListItem();
                item.Text = "";
                sCompany = "";
                if (sqlDataSet.Tables["Result"].Rows[iCnt]["Firma"] != DBNull.Value)
                    sCompany = sqlDataSet.Tables["Result"].Rows[iCnt]["Firma"].ToString();
                if (sqlDataSet.Tables["Result"].Rows[iCnt]["Navn"] != DBNull.Value)
                    item.Text = sqlDataSet.Tables["Result"].Rows[iCnt]["Navn"].ToString() + "[" + sCompany + "]";
                ID = System.Convert.ToInt32(sqlDataSet.Tables["Result"].Rows[iCnt]["RowGUID"]);
                // The ID is kept as text in Tag and concatenated straight into the insert by
                // UpdateContacts.
                item.Tag = ID.ToString();
                this.clbContacts.Items.Add(item);
                item = null;

                sql = "SELECT * FROM KontaktTilknytning WHERE KontaktID=" + ID.ToString() + " AND InformationID=" + InformationID.ToString();
                if (sqlHandler.Related(sql) == true)
                {
                    // iCnt equals the index of the item just added, since the list was cleared and
                    // each row adds exactly one item. This raises ItemCheck and sets
                    // DataChangedContact, cleared again at the end.
                    this.clbContacts.SetItemChecked(iCnt, true);
                }
                ++iCnt;
                --numrows;
            }

            sqlCommand.Dispose();
            sqlDataAdapter.Dispose();
            sqlDataSet.Dispose();

            sqlConnection.Dispose();
            DataChangedContact = false;
        }

        /// <summary>
        /// Public because timer1_Tick calls it on every open frmInformation; it can fill this list
        /// even when the Links tab has never been opened, and that tab is still loaded again when
        /// first selected.
        /// </summary>
        public void TabLinkUpdate()
        {
            SqlCommand sqlCommand;
            SqlDataAdapter sqlDataAdapter;
            DataSet sqlDataSet;

            SqlConnection sqlConnection;
            try
            {
                sqlConnection = new SqlConnection(ConnectionString());
                sqlConnection.Open();
            }
            catch (System.Exception x)
            {
                MessageBox.Show(x.Message.ToString());
                return;
            }

            // Cleared before the query, so an error while filling leaves the list empty.
            lbLinks.Items.Clear();

            sqlCommand = new SqlCommand("SELECT * from Hyperlinks WHERE InformationID = " + InformationID.ToString() + " ORDER BY Oprettet", sqlConnection);
            sqlDataAdapter = new SqlDataAdapter(sqlCommand);
            sqlDataSet = new DataSet();
            sqlDataAdapter.Fill(sqlDataSet, "Result");

            int i = 0;
            int numrows = sqlDataSet.Tables["Result"].Rows.Count;
            while (numrows > 0)
            {
                if (sqlDataSet.Tables["Result"].Rows[i]["Overskrift"] != DBNull.Value)
                {
                    NewListBoxItem item = new NewListBoxItem();
                    item.Text = sqlDataSet.Tables["Result"].Rows[i]["Overskrift"].ToString();
                    // Tag1 holds the Hyperlinks RowGUID, which lbLinks_PreviewKeyDown parses to
                    // open or delete the link; Tag2 is not set here.
                    item.Tag1 = sqlDataSet.Tables["Result"].Rows[i]["RowGUID"].ToString();
                    this.lbLinks.Items.Add(item);
                    item = null;
                }
                ++i;
                --numrows;
            }
            sqlCommand.Dispose();
            sqlDataAdapter.Dispose();
            sqlDataSet.Dispose();

            sqlConnection.Dispose();
        }

        private void TabRelationsUpdate()
        {
            SqlCommand sqlCommand;
            SqlDataAdapter sqlDataAdapter;
            DataSet sqlDataSet;
            string sql;

            SqlConnection sqlConnection;
            try
            {
                sqlConnection = new SqlConnection(ConnectionString());
                sqlConnection.Open();
            }
            catch (System.Exception x)
            {
                MessageBox.Show(x.Message.ToString());
                return;
            }

            // Every Information row with a non-empty headline is a candidate, this entry included,
            // ordered by process step and then headline.
            sql = "SELECT Information.Overskrift, Procestrin.Navn, Procestrin.Procestrin, Information.RowGUID";
            sql = sql + " FROM Information INNER JOIN Procestrin ON Information.Procestrin = Procestrin.Procestrin";
            sql = sql + " WHERE Information.Overskrift <> ''";
            sql = sql + " ORDER BY Procestrin.Procestrin,Information.Overskrift";
            sqlCommand = new SqlCommand(sql, sqlConnection);
            sqlDataAdapter = new SqlDataAdapter(sqlCommand);
            sqlDataSet = new DataSet();
            sqlDataAdapter.Fill(sqlDataSet, "Result");

            clsDatabase sqlHandler = new clsDatabase();
            // Emptied first, because Save + New loads the list again for the new entry.
            this.clbRelations.Items.Clear();

            int iCnt = 0;
            int numrows = sqlDataSet.Tables["Result"].Rows.Count;
            string sProcessTrin = "";
            string sOverskrift = "";
            string sRowGUID = "";
            while (numrows > 0)
            {
                NewCheckboxListItem item = new NewCheckboxListItem();
                item.Text = "";
                // Overskrift cannot be NULL here because NULL fails the <> '' test; sProcessTrin
                // is not reset per row, so a NULL step name keeps the previous row's value.
                if (sqlDataSet.Tables["Result"].Rows[iCnt][1] != DBNull.Value)
                    sProcessTrin = sqlDataSet.Tables["Result"].Rows[iCnt][1].ToString();
                if (sqlDataSet.Tables["Result"].Rows[iCnt][0] != DBNull.Value)
                    sOverskrift = sqlDataSet.Tables["Result"].Rows[iCnt][0].ToString();
                // Display text is "[<step name>] <headline>"; Trin keeps the step name on the item
                // as well.
                item.Text = "[" + sProcessTrin + "] " + sOverskrift;
                item.Trin = sProcessTrin;
                // Tag holds the candidate's RowGUID as text, read by UpdateRelations and parsed to
                // long by button2_Click.
                sRowGUID = System.Convert.ToString(sqlDataSet.Tables["Result"].Rows[iCnt][3]);
                item.Tag = sRowGUID;
                this.clbRelations.Items.Add(item);
                item = null;

                // A tick means a row exists with this entry as parent and the candidate as child,
                // matching what UpdateRelations inserts; SetItemChecked raises ItemCheck, hence
                // the reset at the end.
                sql = "SELECT * FROM InformationTilknytning WHERE ParentID=" + InformationID.ToString() + " AND ChildID=" + sRowGUID;
                if (sqlHandler.Related(sql) == true)
                {
                    this.clbRelations.SetItemChecked(iCnt, true);
                }
                ++iCnt;
                --numrows;
            }

            sqlCommand.Dispose();
            sqlDataAdapter.Dispose();
            sqlDataSet.Dispose();
            sqlConnection.Dispose();
            DataChangedRelations = false;
        }

        private void TabScoreUpdate()
        {
            SqlCommand sqlCommand;
            SqlDataAdapter sqlDataAdapter;
            DataSet sqlDataSet;
            DataSet sqlDataSetChild;
            int numrows = 0;
            int numrowsChild = 0;
            int ID = 0;
            string sText = "";
            string sScore = "";
            int iCnt = 0;
            int iCntChild = 0;
            TreeNode tvNode = new TreeNode();

            SqlConnection sqlConnection;
            try
            {
                sqlConnection = new SqlConnection(ConnectionString());
                sqlConnection.Open();
            }
            catch (System.Exception x)
            {
                MessageBox.Show(x.Message.ToString());
                return;
            }

            // Get all scores that are on the first level (parent ID is 0)
            sqlCommand = new SqlCommand("SELECT * FROM Score WHERE ParentID = 0 ORDER BY Navn", sqlConnection);
            sqlDataAdapter = new SqlDataAdapter(sqlCommand);
            sqlDataSet = new DataSet();
            sqlDataAdapter.Fill(sqlDataSet, "Result");
            clsDatabase sqlHandler = new clsDatabase();
            treeScores.Nodes.Clear();
            numrows = sqlDataSet.Tables["Result"].Rows.Count;
            while (numrows > 0)
            {
                sText = sqlDataSet.Tables["Result"].Rows[iCnt]["Navn"].ToString();
                ID = System.Convert.ToInt32(sqlDataSet.Tables["Result"].Rows[iCnt]["RowGUID"]);
                // One lookup per node; an empty string is treated as no value for this entry.
                sScore = sqlHandler.GetScoreValue(InformationID, ID);
                if (sScore != "")
                    tvNode = treeScores.Nodes.Add(sScore, sText + "   [" + sScore + "]", ID);    // Add this node to the main tree
                else
                    tvNode = treeScores.Nodes.Add(sScore, sText, ID);

                // Get all scores that are children of the parent above
                SqlDataAdapter sqlDataAdapterChild = new SqlDataAdapter(new SqlCommand("SELECT * from Score WHERE ParentID = " + ID.ToString() + " ORDER BY Navn", sqlConnection));
                sqlDataSetChild = new DataSet();
                sqlDataAdapterChild.Fill(sqlDataSetChild, "Result");
                numrowsChild = sqlDataSetChild.Tables["Result"].Rows.Count;
                iCntChild = 0;
                while (numrowsChild > 0)
                {
                    sText = sqlDataSetChild.Tables["Result"].Rows[iCntChild]["Navn"].ToString();
                    ID = System.Convert.ToInt32(sqlDataSetChild.Tables["Result"].Rows[iCntChild]["RowGUID"]);
                    sScore = sqlHandler.GetScoreValue(InformationID, ID);
                    if (sScore != "")
                        tvNode = treeScores.Nodes[iCnt].Nodes.Add(sScore, sText + "   [" + sScore + "]", ID);    // Add this node to the current parent node in the tree
                    else
                        tvNode = treeScores.Nodes[iCnt].Nodes.Add(sScore, sText, ID);

                    --numrowsChild;
                    ++iCntChild;
                }
                ++iCnt;
                --numrows;
            }
            // Expanded fully; treeScores_BeforeCollapse keeps it that way.
            treeScores.ExpandAll();
            sqlCommand.Dispose();
            sqlDataAdapter.Dispose();
            sqlDataSet.Dispose();
            sqlConnection.Dispose();
            DataChangedScore = false;
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape reaches this handler whichever
        /// control has focus.
        /// </summary>
        private void frmInformation_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            bool bChanged = false;
            if (e.KeyCode == Keys.Escape)
            {
                // Same prompt and save order as CheckBeforeExit: Yes saves the flagged areas and
                // closes, No closes without saving, Cancel leaves the form open with the changes.
                if (bChanged || this.DataChangedGeneral || this.DataChangedClass || this.DataChangedContact || this.DataChangedRelations || this.DataChangedScore)
                {
                    DialogResult dialogResult = MessageBox.Show(this, "Informations have been changed. Do you want to save these ?", "Update informations", MessageBoxButtons.YesNoCancel);
                    if (dialogResult == DialogResult.Yes)
                    {
                        if (this.DataChangedGeneral == true)
                        {
                            UpdateInformation();
                        }
                        if (this.DataChangedClass == true)
                        {
                            UpdateClasses();
                        }
                        if (this.DataChangedContact == true)
                        {
                            UpdateContacts();
                        }
                        if (this.DataChangedRelations == true)
                        {
                            UpdateRelations();
                        }
                        if (this.DataChangedScore == true)
                        {
                            UpdateScore();
                        }
                        // Flags are cleared before Dispose so no later check finds changes pending
                        // for this entry.
                        this.DataChangedGeneral = false;
                        this.DataChangedClass = false;
                        this.DataChangedContact = false;
                        this.DataChangedRelations = false;
                        this.DataChangedScore = false;
                        Dispose();
                    }
                    if (dialogResult == DialogResult.No)
                    {
                        Dispose();
                    }
                }
                else
                {
                    Dispose();
                }
            }
        }

        private void txtHeadLine_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            // Fires for any key, arrows and Tab included, so merely moving through the text marks
            // it changed; text changed without a key press, such as a paste from the TextBox
            // context menu, is not flagged.
            DataChangedGeneral = true;
        }

        private void rtbDescription_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            DataChangedGeneral = true;
        }

        private void cmdAddDocuments_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string filename = Application.StartupPath + "\\dokumenter\\" + InformationID.ToString() + "_" + openFileDialog1.SafeFileName;

                    // Create directory if it does not exits
                    try
                    {
                        string dokumentdir = Application.StartupPath + "\\dokumenter";
                        if (!System.IO.Directory.Exists(dokumentdir))
                        {
                            System.IO.Directory.CreateDirectory(dokumentdir);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error during creation of directory for documents:" + ex.Message);
                    }


                    // An existing file is only replaced after confirmation, and either way the
                    // method returns here, so no second Dokumenter row is inserted and the list is
                    // unchanged.
                    if (System.IO.File.Exists(filename))
                    {
                        DialogResult dialogResult = MessageBox.Show(this, "Document exists. Do you want to overwrite ?", "Create Document", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            System.IO.File.Copy(openFileDialog1.FileName, filename, true);
                        }
                        return;
                    }
                    else
                    {
                        System.IO.File.Copy(openFileDialog1.FileName, filename, true);
                    }
                    string sSQL = "INSERT INTO Dokumenter (Overskrift,InformationID,Oprettet,OprettetAf) VALUES (";
                    sSQL = sSQL + "@Overskrift";
                    sSQL = sSQL + "," + InformationID.ToString();
                    sSQL = sSQL + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    sSQL = sSQL + "," + frmLogin.UserID.ToString() + ")";
                    // Reached only for a new file name; the row's Overskrift is the bare file name
                    // that lbDokumenter_DoubleClick joins to the ID prefix.
                    ExecuteSQLWithParameters(sSQL, new SqlParameter("@Overskrift", openFileDialog1.SafeFileName));

                    lbDokumenter.Items.Add(openFileDialog1.SafeFileName);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Error during creating of document:" + ex.Message);
                }
            }
        }

        private void cmdAddClass_Click(object sender, System.EventArgs e)
        {
            // cmdAddClass is hidden in InitializeComponent; the dialog is modeless and the class
            // tree is not reloaded here, because the tab keeps its "init" tag.
            frmCreateClass ClassForm = new frmCreateClass(0, true);
            ClassForm.Show(this);
        }

        private void clbClasses_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            DataChangedClass = true;
        }

        private void clbContacts_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            DataChangedContact = true;
        }

        private void clbRelations_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            DataChangedRelations = true;
        }

        private void frmInformation_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // A nonzero result means the user chose Cancel in the save prompt, so the close is
            // cancelled and the form stays open.
            if (CheckBeforeExit() != 0)
            {
                e.Cancel = true;
            }
        }

        private void cmdDelete_Click(object sender, System.EventArgs e)
        {
            // Yes deletes the entry and closes, No closes without deleting, Cancel does nothing;
            // unsaved edits are not offered for saving on either closing path.
            DialogResult dialogResult = MessageBox.Show(this, "Do you want to delete this input and all its relations ?", "Delete Input", MessageBoxButtons.YesNoCancel);
            if (dialogResult == DialogResult.Yes)
            {
                clsDatabase sqlHandler = new clsDatabase();
                sqlHandler.DeleteInformation(InformationID);
                frmMain.UpdateMainTree = true;
                Dispose();
            }
            if (dialogResult == DialogResult.No)
            {
                Dispose();
            }
        }

        private void txtScore1_TextChanged(object sender, System.EventArgs e)
        {
            this.DataChangedScore = true;
        }

        private void txtScore2_TextChanged(object sender, System.EventArgs e)
        {
            this.DataChangedScore = true;
        }

        private void txtScore3_TextChanged(object sender, System.EventArgs e)
        {
            this.DataChangedScore = true;
        }

        private void txtScore4_TextChanged(object sender, System.EventArgs e)
        {
            this.DataChangedScore = true;
        }

        private void txtScore5_TextChanged(object sender, System.EventArgs e)
        {
            this.DataChangedScore = true;
        }

        private void txtScore6_TextChanged(object sender, System.EventArgs e)
        {
            this.DataChangedScore = true;
        }

        private void txtScore7_TextChanged(object sender, System.EventArgs e)
        {
            this.DataChangedScore = true;
        }

        private void txtScore8_TextChanged(object sender, System.EventArgs e)
        {
            this.DataChangedScore = true;
        }

        private void txtScore9_TextChanged(object sender, System.EventArgs e)
        {
            this.DataChangedScore = true;
        }

        private void txtScore10_TextChanged(object sender, System.EventArgs e)
        {
            this.DataChangedScore = true;
        }

        private void cmdModify_Click(object sender, System.EventArgs e)
        {
            // Modeless; the contact list here is not reloaded afterwards by this form, because the
            // Contacts tab keeps its "init" tag.
            frmContactSelection frm = new frmContactSelection();
            frm.Show(this);
        }

        private void lbDokumenter_DoubleClick(object sender, System.EventArgs e)
        {
            if (lbDokumenter.SelectedItem == null)
                return;
            clsDatabase sqlHandler = new clsDatabase();
            // Rebuilt from the displayed name with the same <ID>_ prefix cmdAddDocuments_Click
            // used when copying the file.
            string sFileName = Application.StartupPath + "\\dokumenter\\" + InformationID.ToString() + "_" + lbDokumenter.SelectedItem.ToString();
            if (sFileName != "")
            {
                // Opens the file with the application registered for its type; a missing file
                // makes Process.Start throw, and nothing here catches it.
                Process.Start(sFileName);
            }
        }

        /// <summary>
        /// Display form for editing links
        /// </summary>
        private void cmdAddLink_Click(object sender, System.EventArgs e)
        {
            // Link ID 0 is passed here, whereas lbLinks_PreviewKeyDown passes the selected link's
            // RowGUID to the same dialog on Return.
            frmAddLink frm = new frmAddLink(this.InformationID, 0);
            frm.Show(this);
        }

        /// <summary>
        /// Runs the selected link
        /// </summary>
        private void lbLinks_DoubleClick(object sender, System.EventArgs e)
        {
            if (lbLinks.SelectedItem == null)
                return;
            clsDatabase sqlHandler = new clsDatabase();
            // The link is looked up by entry ID and displayed Overskrift, not by the RowGUID kept
            // in Tag1; an empty result starts nothing.
            string sLink = sqlHandler.GetHyperlink(this.InformationID, lbLinks.SelectedItem.ToString());
            if (sLink != "")
            {
                Process.Start(sLink);
            }
        }

        private void treeClasses_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            // Any click on a node, on its text as well as on its check box, marks the classes
            // changed; ticking with the keyboard raises no NodeMouseClick and is not flagged.
            this.DataChangedClass = true;
        }

        /// <summary>
        /// Polls the static refresh requests set by child dialogs, at the designer's default timer
        /// interval. The requests are shared, so every open item editor is reloaded before one is
        /// cleared.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (UpdateLinks)
            {
                for (int i = 0; i < Application.OpenForms.Count; ++i)
                    if (Application.OpenForms[i] is frmInformation) ((frmInformation)Application.OpenForms[i]).TabLinkUpdate();
                UpdateLinks = false;
            }
            if (UpdateScoreTab)
            {
                // TabScoreUpdate also clears DataChangedScore on each instance it reloads.
                for (int i = 0; i < Application.OpenForms.Count; ++i)
                    if (Application.OpenForms[i] is frmInformation) ((frmInformation)Application.OpenForms[i]).TabScoreUpdate();
                UpdateScoreTab = false;
            }
        }

        #region Database Changes

        /// <summary>
        /// Returns 0 when the form may close and 1 when the user chose Cancel; used by FormClosing
        /// and cmdExit_Click.
        /// </summary>
        private int CheckBeforeExit()
        {
            bool bChanged = false;
            if (bChanged || this.DataChangedGeneral || this.DataChangedClass || this.DataChangedContact || this.DataChangedRelations || this.DataChangedScore)
            {
                DialogResult dialogResult = MessageBox.Show(this, "Informations have been changed. Do you want to save these ?", "Update informations", MessageBoxButtons.YesNoCancel);
                if (dialogResult == DialogResult.Yes)
                {
                    // Areas are saved in a fixed order: text, classes, contacts, relations, score.
                    // If UpdateInformation refuses an empty headline, the flags are still cleared
                    // below and 0 is returned, so the form closes without that text.
                    if (this.DataChangedGeneral == true)
                    {
                        UpdateInformation();
                    }
                    if (this.DataChangedClass == true)
                    {
                        UpdateClasses();
                    }
                    if (this.DataChangedContact == true)
                    {
                        UpdateContacts();
                    }
                    if (this.DataChangedRelations == true)
                    {
                        UpdateRelations();
                    }
                    if (this.DataChangedScore == true)
                    {
                        UpdateScore();
                    }
                    this.DataChangedGeneral = false;
                    this.DataChangedClass = false;
                    this.DataChangedContact = false;
                    this.DataChangedRelations = false;
                    this.DataChangedScore = false;
                    // Return ok
                    return 0;
                }
                if (dialogResult == DialogResult.No)
                {
                    // Return ok
                    return 0;
                }
                // Return cancel
                return 1;
            }
            else
            {
                // Return ok
                return 0;
            }
        }

        #endregion Database Changes

        #region Action Buttons Methods

        /// <summary>
        /// Closes only when CheckBeforeExit allows it; Cancel in its prompt keeps the form open.
        /// </summary>
        private void cmdExit_Click(object sender, System.EventArgs e)
        {
            if (CheckBeforeExit() == 0)
            {
                Dispose();
            }
        }

        private void cmdSaveExit_Click(object sender, System.EventArgs e)
        {
            // Saves every flagged area without asking and then closes; the flags are not cleared
            // first.
            if (this.DataChangedGeneral == true)
            {
                UpdateInformation();
            }
            if (this.DataChangedClass == true)
            {
                UpdateClasses();
            }
            if (this.DataChangedContact == true)
            {
                UpdateContacts();
            }
            if (this.DataChangedRelations == true)
            {
                UpdateRelations();
            }
            if (this.DataChangedScore == true)
            {
                UpdateScore();
            }
            Dispose();
        }

        private void cmdSaveAddNew_Click(object sender, EventArgs e)
        {
            if (this.DataChangedGeneral == true)
            {
                UpdateInformation();
            }
            if (this.DataChangedClass == true)
            {
                UpdateClasses();
            }
            if (this.DataChangedContact == true)
            {
                UpdateContacts();
            }
            if (this.DataChangedRelations == true)
            {
                UpdateRelations();
            }
            if (this.DataChangedScore == true)
            {
                UpdateScore();
            }
            // The saved areas count as unchanged, so the next save does not write them into the new entry.
            this.DataChangedGeneral = false;
            this.DataChangedClass = false;
            this.DataChangedContact = false;
            this.DataChangedRelations = false;
            this.DataChangedScore = false;

            // Create a new information with the same ProcessStep as the current one
            clsDatabase sqlHandler = new clsDatabase();

            // The new entry copies the process step of the one just saved.
            long procesTrin = sqlHandler.GetProcessStep(InformationID);

            string sSQL = "INSERT INTO Information (Procestrin,Overskrift,Oprettet,OprettetAf) VALUES (";
            // Overskrift is inserted as '' so TabGeneralUpdate clears the headline box, and
            // TabRelationsUpdate leaves the new entry out of relation lists until it gets a
            // headline.
            sSQL = sSQL + procesTrin.ToString() + ",'','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + frmLogin.UserID.ToString() + ")";
            sqlHandler.ExecuteSQLCommand(sSQL);
            // The insert returns no ID, so the new row is looked up by process step and user; from
            // here on every load and save uses this ID.
            this.InformationID = sqlHandler.GetNewestInformation(procesTrin.ToString(), frmLogin.UserID.ToString());

            // The General tab is reloaded now. The other tabs still show the previous entry, so
            // their "init" Tag is cleared and each is loaded for the new ID when it is shown.
            for (int i = 1; i < tabControl1.TabPages.Count; ++i)
                tabControl1.TabPages[i].Tag = null;
            // Loaded directly because General keeps its "init" tag; setting Text in code leaves
            // DataChangedGeneral false.
            TabGeneralUpdate();

            // If another tab was showing, this raises SelectedIndexChanged, but General's tag is
            // still set, so it is not loaded a second time.
            tabControl1.SelectedIndex = 0;
        }

        #endregion Action Buttons Methods

        private void lbLinks_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (lbLinks.SelectedIndex >= 0)
            {
                // Tag1 is the Hyperlinks RowGUID stored by TabLinkUpdate; Return opens it for
                // editing and Delete asks, deletes the row and reloads the list.
                long HyperlinkID = System.Convert.ToInt32(((NewListBoxItem)lbLinks.Items[lbLinks.SelectedIndex]).Tag1);
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        frmAddLink frm = new frmAddLink(this.InformationID, HyperlinkID);
                        frm.Show(this);
                        break;

                    case Keys.Delete:
                        DialogResult dialogResult = MessageBox.Show(this, "Do you want to delete this link ?", "Delete Link", MessageBoxButtons.YesNoCancel);
                        if (dialogResult == DialogResult.Yes)
                        {
                            clsDatabase sqlHandler = new clsDatabase();
                            sqlHandler.DeleteHyperlink(HyperlinkID);
                            this.TabLinkUpdate();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The score tree has no check boxes and frmScoreValue saves each value at once, so a click
        /// changes nothing to save. Flagging it made UpdateScore delete all values of the entry.
        /// </summary>
        private void treeScores_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
        }

        private void lbDokumenter_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.lbDokumenter.SelectedIndex >= 0)
            {
                switch (e.KeyCode)
                {
                    // Return is accepted but does nothing; only Delete acts.
                    case Keys.Return:
                        break;

                    case Keys.Delete:
                        DialogResult dialogResult = MessageBox.Show(this, "Do you want to delete this document ?", "Delete Document", MessageBoxButtons.YesNoCancel);
                        if (dialogResult == DialogResult.Yes)
                        {
                            clsDatabase sqlHandler = new clsDatabase();
                            // The document is identified by entry ID and displayed file name; the
                            // list is then reloaded from the database.
                            sqlHandler.DeleteDocument(InformationID, this.lbDokumenter.SelectedItem.ToString());
                            this.TabDocumentsUpdate();
                        }
                        break;
                }
            }
        }

        private void lbBillede_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.lbBillede.SelectedIndex >= 0)
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        break;

                    case Keys.Delete:
                        DialogResult dialogResult = MessageBox.Show(this, "Do you want to delete this picture ?", "Delete Picture", MessageBoxButtons.YesNoCancel);
                        if (dialogResult == DialogResult.Yes)
                        {
                            clsDatabase sqlHandler = new clsDatabase();
                            // The picture box is cleared before the delete so it no longer shows
                            // the removed picture; the reload then shows the first remaining one.
                            pictureBox1.Image = null;
                            sqlHandler.DeletePicture(InformationID, this.lbBillede.SelectedItem.ToString());
                            this.TabBillederUpdate();
                        }
                        break;
                }
            }
        }

        private void treeScores_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // ImageIndex holds the Score RowGUID set by TabScoreUpdate; the tree shows a new value
            // only after a reload, such as the one timer1_Tick runs when UpdateScoreTab is set.
            long ScoreID = e.Node.ImageIndex;
            frmScoreValue frm = new frmScoreValue("", InformationID, ScoreID);
            frm.Show(this);
        }

        private void treeScores_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Cancelling every collapse keeps the whole score tree expanded, so a double-click
            // opens the value dialog and never folds a node.
            e.Cancel = true;
        }
        #endregion Methods

        #region Disposal

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so this also stops the polling timer of a closed editor.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion Disposal

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built layout and event wiring; the page captions set here must match the cases
        /// in tabControl1_SelectedIndexChanged, and timer1 is created enabled so it polls from
        /// construction on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInformation));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.lblAntalClientRelationer = new System.Windows.Forms.Label();
            this.lblAntalKontakter = new System.Windows.Forms.Label();
            this.lblAntalLinks = new System.Windows.Forms.Label();
            this.lblAntalParentRelationer = new System.Windows.Forms.Label();
            this.lblAntalKlasser = new System.Windows.Forms.Label();
            this.lblAntalDokumenter = new System.Windows.Forms.Label();
            this.lblRedigeret = new System.Windows.Forms.Label();
            this.lblOprettet = new System.Windows.Forms.Label();
            this.lblAntalBilleder = new System.Windows.Forms.Label();
            this.rtbDescription = new System.Windows.Forms.RichTextBox();
            this.txtHeadLine = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblOverskrift = new System.Windows.Forms.Label();
            this.tabBilleder = new System.Windows.Forms.TabPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.cmdAddPicture = new System.Windows.Forms.Button();
            this.lbBillede = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabDokumenter = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.cmdAddDocuments = new System.Windows.Forms.Button();
            this.lbDokumenter = new System.Windows.Forms.ListBox();
            this.tabKlasser = new System.Windows.Forms.TabPage();
            this.treeClasses = new System.Windows.Forms.TreeView();
            this.label4 = new System.Windows.Forms.Label();
            this.cmdAddClass = new System.Windows.Forms.Button();
            this.tabRelationer = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.clbRelations = new System.Windows.Forms.CheckedListBox();
            this.button2 = new System.Windows.Forms.Button();
            this.tabKontakter = new System.Windows.Forms.TabPage();
            this.cmdModify = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.clbContacts = new System.Windows.Forms.CheckedListBox();
            this.tabLinks = new System.Windows.Forms.TabPage();
            this.cmdAddLink = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.lbLinks = new System.Windows.Forms.ListBox();
            this.tabScore = new System.Windows.Forms.TabPage();
            this.treeScores = new System.Windows.Forms.TreeView();
            this.label18 = new System.Windows.Forms.Label();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdSaveExit = new System.Windows.Forms.Button();
            this.cmdSaveAddNew = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.gbInfo.SuspendLayout();
            this.tabBilleder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabDokumenter.SuspendLayout();
            this.tabKlasser.SuspendLayout();
            this.tabRelationer.SuspendLayout();
            this.tabKontakter.SuspendLayout();
            this.tabLinks.SuspendLayout();
            this.tabScore.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Controls.Add(this.tabBilleder);
            this.tabControl1.Controls.Add(this.tabDokumenter);
            this.tabControl1.Controls.Add(this.tabKlasser);
            this.tabControl1.Controls.Add(this.tabRelationer);
            this.tabControl1.Controls.Add(this.tabKontakter);
            this.tabControl1.Controls.Add(this.tabLinks);
            this.tabControl1.Controls.Add(this.tabScore);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(789, 594);
            this.tabControl1.TabIndex = 27;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.gbInfo);
            this.tabGeneral.Controls.Add(this.rtbDescription);
            this.tabGeneral.Controls.Add(this.txtHeadLine);
            this.tabGeneral.Controls.Add(this.label1);
            this.tabGeneral.Controls.Add(this.lblOverskrift);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(781, 568);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.lblAntalClientRelationer);
            this.gbInfo.Controls.Add(this.lblAntalKontakter);
            this.gbInfo.Controls.Add(this.lblAntalLinks);
            this.gbInfo.Controls.Add(this.lblAntalParentRelationer);
            this.gbInfo.Controls.Add(this.lblAntalKlasser);
            this.gbInfo.Controls.Add(this.lblAntalDokumenter);
            this.gbInfo.Controls.Add(this.lblRedigeret);
            this.gbInfo.Controls.Add(this.lblOprettet);
            this.gbInfo.Controls.Add(this.lblAntalBilleder);
            this.gbInfo.Location = new System.Drawing.Point(20, 339);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(531, 166);
            this.gbInfo.TabIndex = 10;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "General Information";
            // 
            // lblAntalClientRelationer
            // 
            this.lblAntalClientRelationer.AutoSize = true;
            this.lblAntalClientRelationer.Location = new System.Drawing.Point(24, 131);
            this.lblAntalClientRelationer.Name = "lblAntalClientRelationer";
            this.lblAntalClientRelationer.Size = new System.Drawing.Size(115, 13);
            this.lblAntalClientRelationer.TabIndex = 17;
            this.lblAntalClientRelationer.Text = "lblAntalClientRelationer";
            // 
            // lblAntalKontakter
            // 
            this.lblAntalKontakter.AutoSize = true;
            this.lblAntalKontakter.Location = new System.Drawing.Point(289, 55);
            this.lblAntalKontakter.Name = "lblAntalKontakter";
            this.lblAntalKontakter.Size = new System.Drawing.Size(87, 13);
            this.lblAntalKontakter.TabIndex = 16;
            this.lblAntalKontakter.Text = "lblAntalKontakter";
            // 
            // lblAntalLinks
            // 
            this.lblAntalLinks.AutoSize = true;
            this.lblAntalLinks.Location = new System.Drawing.Point(289, 29);
            this.lblAntalLinks.Name = "lblAntalLinks";
            this.lblAntalLinks.Size = new System.Drawing.Size(66, 13);
            this.lblAntalLinks.TabIndex = 15;
            this.lblAntalLinks.Text = "lblAntalLinks";
            // 
            // lblAntalParentRelationer
            // 
            this.lblAntalParentRelationer.AutoSize = true;
            this.lblAntalParentRelationer.Location = new System.Drawing.Point(24, 108);
            this.lblAntalParentRelationer.Name = "lblAntalParentRelationer";
            this.lblAntalParentRelationer.Size = new System.Drawing.Size(120, 13);
            this.lblAntalParentRelationer.TabIndex = 14;
            this.lblAntalParentRelationer.Text = "lblAntalParentRelationer";
            // 
            // lblAntalKlasser
            // 
            this.lblAntalKlasser.AutoSize = true;
            this.lblAntalKlasser.Location = new System.Drawing.Point(24, 81);
            this.lblAntalKlasser.Name = "lblAntalKlasser";
            this.lblAntalKlasser.Size = new System.Drawing.Size(75, 13);
            this.lblAntalKlasser.TabIndex = 13;
            this.lblAntalKlasser.Text = "lblAntalKlasser";
            // 
            // lblAntalDokumenter
            // 
            this.lblAntalDokumenter.AutoSize = true;
            this.lblAntalDokumenter.Location = new System.Drawing.Point(24, 55);
            this.lblAntalDokumenter.Name = "lblAntalDokumenter";
            this.lblAntalDokumenter.Size = new System.Drawing.Size(99, 13);
            this.lblAntalDokumenter.TabIndex = 12;
            this.lblAntalDokumenter.Text = "lblAntalDokumenter";
            // 
            // lblRedigeret
            // 
            this.lblRedigeret.AutoSize = true;
            this.lblRedigeret.Location = new System.Drawing.Point(289, 134);
            this.lblRedigeret.Name = "lblRedigeret";
            this.lblRedigeret.Size = new System.Drawing.Size(63, 13);
            this.lblRedigeret.TabIndex = 11;
            this.lblRedigeret.Text = "lblRedigeret";
            this.lblRedigeret.Visible = false;
            // 
            // lblOprettet
            // 
            this.lblOprettet.AutoSize = true;
            this.lblOprettet.Location = new System.Drawing.Point(289, 108);
            this.lblOprettet.Name = "lblOprettet";
            this.lblOprettet.Size = new System.Drawing.Size(55, 13);
            this.lblOprettet.TabIndex = 10;
            this.lblOprettet.Text = "lblOprettet";
            // 
            // lblAntalBilleder
            // 
            this.lblAntalBilleder.AutoSize = true;
            this.lblAntalBilleder.Location = new System.Drawing.Point(24, 29);
            this.lblAntalBilleder.Name = "lblAntalBilleder";
            this.lblAntalBilleder.Size = new System.Drawing.Size(75, 13);
            this.lblAntalBilleder.TabIndex = 0;
            this.lblAntalBilleder.Text = "lblAntalBilleder";
            // 
            // rtbDescription
            // 
            this.rtbDescription.Location = new System.Drawing.Point(18, 95);
            this.rtbDescription.Name = "rtbDescription";
            this.rtbDescription.Size = new System.Drawing.Size(534, 196);
            this.rtbDescription.TabIndex = 7;
            this.rtbDescription.Text = "";
            this.rtbDescription.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.rtbDescription_PreviewKeyDown);
            // 
            // txtHeadLine
            // 
            this.txtHeadLine.Location = new System.Drawing.Point(18, 42);
            this.txtHeadLine.Name = "txtHeadLine";
            this.txtHeadLine.Size = new System.Drawing.Size(534, 20);
            this.txtHeadLine.TabIndex = 1;
            this.txtHeadLine.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtHeadLine_PreviewKeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Description:";
            // 
            // lblOverskrift
            // 
            this.lblOverskrift.AutoSize = true;
            this.lblOverskrift.Location = new System.Drawing.Point(15, 26);
            this.lblOverskrift.Name = "lblOverskrift";
            this.lblOverskrift.Size = new System.Drawing.Size(34, 13);
            this.lblOverskrift.TabIndex = 4;
            this.lblOverskrift.Text = "Input:";
            // 
            // tabBilleder
            // 
            this.tabBilleder.Controls.Add(this.pictureBox2);
            this.tabBilleder.Controls.Add(this.cmdAddPicture);
            this.tabBilleder.Controls.Add(this.lbBillede);
            this.tabBilleder.Controls.Add(this.label2);
            this.tabBilleder.Controls.Add(this.pictureBox1);
            this.tabBilleder.Location = new System.Drawing.Point(4, 22);
            this.tabBilleder.Name = "tabBilleder";
            this.tabBilleder.Padding = new System.Windows.Forms.Padding(3);
            this.tabBilleder.Size = new System.Drawing.Size(781, 568);
            this.tabBilleder.TabIndex = 1;
            this.tabBilleder.Text = "Pictures";
            this.tabBilleder.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(680, 500);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(62, 59);
            this.pictureBox2.TabIndex = 28;
            this.pictureBox2.TabStop = false;
            // 
            // cmdAddPicture
            // 
            this.cmdAddPicture.AutoSize = true;
            this.cmdAddPicture.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddPicture.Location = new System.Drawing.Point(645, 26);
            this.cmdAddPicture.Name = "cmdAddPicture";
            this.cmdAddPicture.Size = new System.Drawing.Size(87, 23);
            this.cmdAddPicture.TabIndex = 27;
            this.cmdAddPicture.Text = "Add Picture";
            this.cmdAddPicture.UseVisualStyleBackColor = true;
            this.cmdAddPicture.Click += new System.EventHandler(this.cmdAddPicture_Click);
            // 
            // lbBillede
            // 
            this.lbBillede.FormattingEnabled = true;
            this.lbBillede.Location = new System.Drawing.Point(16, 504);
            this.lbBillede.Name = "lbBillede";
            this.lbBillede.Size = new System.Drawing.Size(600, 56);
            this.lbBillede.TabIndex = 25;
            this.lbBillede.SelectedIndexChanged += new System.EventHandler(this.lbBillede_SelectedIndexChanged);
            this.lbBillede.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbBillede_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Picture:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(16, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(600, 473);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // tabDokumenter
            // 
            this.tabDokumenter.Controls.Add(this.label6);
            this.tabDokumenter.Controls.Add(this.cmdAddDocuments);
            this.tabDokumenter.Controls.Add(this.lbDokumenter);
            this.tabDokumenter.Location = new System.Drawing.Point(4, 22);
            this.tabDokumenter.Name = "tabDokumenter";
            this.tabDokumenter.Size = new System.Drawing.Size(781, 568);
            this.tabDokumenter.TabIndex = 2;
            this.tabDokumenter.Text = "Documents";
            this.tabDokumenter.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(385, 52);
            this.label6.TabIndex = 29;
            this.label6.Text = resources.GetString("label6.Text");
            // 
            // cmdAddDocuments
            // 
            this.cmdAddDocuments.AutoSize = true;
            this.cmdAddDocuments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddDocuments.Location = new System.Drawing.Point(645, 143);
            this.cmdAddDocuments.Name = "cmdAddDocuments";
            this.cmdAddDocuments.Size = new System.Drawing.Size(106, 23);
            this.cmdAddDocuments.TabIndex = 28;
            this.cmdAddDocuments.Text = "Add Document";
            this.cmdAddDocuments.UseVisualStyleBackColor = true;
            this.cmdAddDocuments.Click += new System.EventHandler(this.cmdAddDocuments_Click);
            // 
            // lbDokumenter
            // 
            this.lbDokumenter.FormattingEnabled = true;
            this.lbDokumenter.Location = new System.Drawing.Point(16, 143);
            this.lbDokumenter.Name = "lbDokumenter";
            this.lbDokumenter.Size = new System.Drawing.Size(600, 394);
            this.lbDokumenter.TabIndex = 26;
            this.lbDokumenter.DoubleClick += new System.EventHandler(this.lbDokumenter_DoubleClick);
            this.lbDokumenter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbDokumenter_KeyDown);
            // 
            // tabKlasser
            // 
            this.tabKlasser.Controls.Add(this.treeClasses);
            this.tabKlasser.Controls.Add(this.label4);
            this.tabKlasser.Controls.Add(this.cmdAddClass);
            this.tabKlasser.Location = new System.Drawing.Point(4, 22);
            this.tabKlasser.Name = "tabKlasser";
            this.tabKlasser.Size = new System.Drawing.Size(781, 568);
            this.tabKlasser.TabIndex = 6;
            this.tabKlasser.Text = "Classes";
            this.tabKlasser.UseVisualStyleBackColor = true;
            // 
            // treeClasses
            // 
            this.treeClasses.CheckBoxes = true;
            this.treeClasses.Location = new System.Drawing.Point(16, 143);
            this.treeClasses.Name = "treeClasses";
            this.treeClasses.Size = new System.Drawing.Size(550, 397);
            this.treeClasses.TabIndex = 31;
            this.treeClasses.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeClasses_NodeMouseClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(303, 65);
            this.label4.TabIndex = 30;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // cmdAddClass
            // 
            this.cmdAddClass.AutoSize = true;
            this.cmdAddClass.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddClass.Location = new System.Drawing.Point(624, 143);
            this.cmdAddClass.Name = "cmdAddClass";
            this.cmdAddClass.Size = new System.Drawing.Size(106, 23);
            this.cmdAddClass.TabIndex = 29;
            this.cmdAddClass.Text = "Add Class";
            this.cmdAddClass.UseVisualStyleBackColor = true;
            this.cmdAddClass.Visible = false;
            this.cmdAddClass.Click += new System.EventHandler(this.cmdAddClass_Click);
            // 
            // tabRelationer
            // 
            this.tabRelationer.Controls.Add(this.label3);
            this.tabRelationer.Controls.Add(this.clbRelations);
            this.tabRelationer.Controls.Add(this.button2);
            this.button2.Location = new System.Drawing.Point(639, 143);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(119, 27);
            this.button2.Text = "Add &Relations";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.tabRelationer.Location = new System.Drawing.Point(4, 22);
            this.tabRelationer.Name = "tabRelationer";
            this.tabRelationer.Size = new System.Drawing.Size(781, 568);
            this.tabRelationer.TabIndex = 4;
            this.tabRelationer.Text = "Relations";
            this.tabRelationer.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(383, 65);
            this.label3.TabIndex = 31;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // clbRelations
            // 
            this.clbRelations.FormattingEnabled = true;
            this.clbRelations.Location = new System.Drawing.Point(16, 143);
            this.clbRelations.Name = "clbRelations";
            this.clbRelations.Size = new System.Drawing.Size(600, 394);
            this.clbRelations.TabIndex = 16;
            this.clbRelations.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbRelations_ItemCheck);
            // 
            // tabKontakter
            // 
            this.tabKontakter.Controls.Add(this.cmdModify);
            this.tabKontakter.Controls.Add(this.label5);
            this.tabKontakter.Controls.Add(this.clbContacts);
            this.tabKontakter.Location = new System.Drawing.Point(4, 22);
            this.tabKontakter.Name = "tabKontakter";
            this.tabKontakter.Size = new System.Drawing.Size(781, 568);
            this.tabKontakter.TabIndex = 3;
            this.tabKontakter.Text = "Contacts";
            this.tabKontakter.UseVisualStyleBackColor = true;
            // 
            // cmdModify
            // 
            this.cmdModify.Location = new System.Drawing.Point(639, 143);
            this.cmdModify.Name = "cmdModify";
            this.cmdModify.Size = new System.Drawing.Size(119, 27);
            this.cmdModify.TabIndex = 32;
            this.cmdModify.Text = "&Modify";
            this.cmdModify.UseVisualStyleBackColor = true;
            this.cmdModify.Click += new System.EventHandler(this.cmdModify_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(309, 52);
            this.label5.TabIndex = 31;
            this.label5.Text = "This page contains a list of contacts attached to the information.\r\n\r\nTo attach new contacts select them from the list.\r\nTo remove contacts just unselect them from the list.";
            // 
            // clbContacts
            // 
            this.clbContacts.FormattingEnabled = true;
            this.clbContacts.Location = new System.Drawing.Point(16, 143);
            this.clbContacts.Name = "clbContacts";
            this.clbContacts.Size = new System.Drawing.Size(600, 409);
            this.clbContacts.TabIndex = 18;
            this.clbContacts.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbContacts_ItemCheck);
            // 
            // tabLinks
            // 
            this.tabLinks.Controls.Add(this.cmdAddLink);
            this.tabLinks.Controls.Add(this.label16);
            this.tabLinks.Controls.Add(this.lbLinks);
            this.tabLinks.Location = new System.Drawing.Point(4, 22);
            this.tabLinks.Name = "tabLinks";
            this.tabLinks.Size = new System.Drawing.Size(781, 568);
            this.tabLinks.TabIndex = 5;
            this.tabLinks.Text = "Links";
            this.tabLinks.UseVisualStyleBackColor = true;
            // 
            // cmdAddLink
            // 
            this.cmdAddLink.AutoSize = true;
            this.cmdAddLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddLink.Location = new System.Drawing.Point(645, 25);
            this.cmdAddLink.Name = "cmdAddLink";
            this.cmdAddLink.Size = new System.Drawing.Size(82, 23);
            this.cmdAddLink.TabIndex = 29;
            this.cmdAddLink.Text = "Create Link";
            this.cmdAddLink.UseVisualStyleBackColor = true;
            this.cmdAddLink.Click += new System.EventHandler(this.cmdAddLink_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(13, 10);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 13);
            this.label16.TabIndex = 28;
            this.label16.Text = "Links:";
            // 
            // lbLinks
            // 
            this.lbLinks.FormattingEnabled = true;
            this.lbLinks.Location = new System.Drawing.Point(16, 26);
            this.lbLinks.Name = "lbLinks";
            this.lbLinks.Size = new System.Drawing.Size(600, 498);
            this.lbLinks.TabIndex = 27;
            this.lbLinks.DoubleClick += new System.EventHandler(this.lbLinks_DoubleClick);
            this.lbLinks.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lbLinks_PreviewKeyDown);
            // 
            // tabScore
            // 
            this.tabScore.Controls.Add(this.treeScores);
            this.tabScore.Controls.Add(this.label18);
            this.tabScore.Location = new System.Drawing.Point(4, 22);
            this.tabScore.Name = "tabScore";
            this.tabScore.Size = new System.Drawing.Size(781, 568);
            this.tabScore.TabIndex = 7;
            this.tabScore.Text = "Score";
            this.tabScore.UseVisualStyleBackColor = true;
            // 
            // treeScores
            // 
            this.treeScores.Location = new System.Drawing.Point(17, 137);
            this.treeScores.Name = "treeScores";
            this.treeScores.Size = new System.Drawing.Size(508, 403);
            this.treeScores.TabIndex = 43;
            this.treeScores.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeScores_BeforeCollapse);
            this.treeScores.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeScores_NodeMouseClick);
            this.treeScores.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeScores_NodeMouseDoubleClick);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(14, 29);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(437, 78);
            this.label18.TabIndex = 42;
            this.label18.Text = resources.GetString("label18.Text");
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(95, 608);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(76, 29);
            this.cmdDelete.TabIndex = 28;
            this.cmdDelete.Text = "&Delete";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(620, 608);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(76, 29);
            this.cmdExit.TabIndex = 29;
            this.cmdExit.Text = "&Exit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdSaveExit
            // 
            this.cmdSaveExit.Location = new System.Drawing.Point(445, 608);
            this.cmdSaveExit.Name = "cmdSaveExit";
            this.cmdSaveExit.Size = new System.Drawing.Size(76, 29);
            this.cmdSaveExit.TabIndex = 30;
            this.cmdSaveExit.Text = "Save + Exit";
            this.cmdSaveExit.UseVisualStyleBackColor = true;
            this.cmdSaveExit.Click += new System.EventHandler(this.cmdSaveExit_Click);
            // 
            // cmdSaveAddNew
            // 
            this.cmdSaveAddNew.Location = new System.Drawing.Point(270, 608);
            this.cmdSaveAddNew.Name = "cmdSaveAddNew";
            this.cmdSaveAddNew.Size = new System.Drawing.Size(82, 29);
            this.cmdSaveAddNew.TabIndex = 31;
            this.cmdSaveAddNew.Text = "Save + New";
            this.cmdSaveAddNew.UseVisualStyleBackColor = true;
            this.cmdSaveAddNew.Click += new System.EventHandler(this.cmdSaveAddNew_Click);
            // 
            // frmInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(813, 645);
            this.Controls.Add(this.cmdSaveAddNew);
            this.Controls.Add(this.cmdSaveExit);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInformation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create / Edit Information";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInformation_FormClosing);
            this.Load += new System.EventHandler(this.frmInformation_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInformation_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            this.tabBilleder.ResumeLayout(false);
            this.tabBilleder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabDokumenter.ResumeLayout(false);
            this.tabDokumenter.PerformLayout();
            this.tabKlasser.ResumeLayout(false);
            this.tabKlasser.PerformLayout();
            this.tabRelationer.ResumeLayout(false);
            this.tabRelationer.PerformLayout();
            this.tabKontakter.ResumeLayout(false);
            this.tabKontakter.PerformLayout();
            this.tabLinks.ResumeLayout(false);
            this.tabLinks.PerformLayout();
            this.tabScore.ResumeLayout(false);
            this.tabScore.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        #region Subclasses

        /// <summary>
        /// Item type for the contact and relation lists: the CheckedListBox shows ToString, that is
        /// Text, while Tag carries the row's RowGUID as text and Trin the process step name, set
        /// only for relations.
        /// </summary>
        private class NewCheckboxListItem
        {
            public string Text;
            public string Tag;
            public string Trin;

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// Item type for the Links list: Text is shown through ToString and is also what
        /// lbLinks_DoubleClick passes to GetHyperlink, while Tag1 carries the Hyperlinks RowGUID;
        /// Tag2 is not set in this file.
        /// </summary>
        public class NewListBoxItem
        {
            public string Text;
            public string Tag1;
            public string Tag2;

            public override string ToString()
            {
                return Text;
            }
        }

        #endregion Subclasses

    }
}
