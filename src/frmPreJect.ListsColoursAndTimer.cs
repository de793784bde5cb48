/*
 * Fills the form's idea and hyperlink lists from the Information and Hyperlinks tables, creates
 * and saves Information records for the four process tabs, and handles the colour-flag, picture,
 * link, class and help buttons. Each Display method opens its own connection, fills a DataSet
 * table named "Result", rebuilds one list from it and then disposes everything. Save methods write
 * a tab's controls to the record whose ID is held in InformationIDTab1 to InformationIDTab4, then
 * log through clsDatabase.LogChangeInformation. A timer polls shared request fields that other
 * code can set: ChangeInformationID1-4, UpdateClassList, UpdateLinkList, UpdateNewContacts,
 * SIP_No, NewResponsibleFilter and SearchInformation. On each tick it acts on the ones that are
 * set and then resets them, so requested work runs once, on the form's thread, on a later tick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PRIRAVEL
{
    public partial class frmPreJect : Form
    {
        /// <summary>
        /// Rebuilds clbIdeas from the ProcesTrin 2 Information rows of the current project. An idea
        /// is checked when clsDatabase.Related finds an InformationTilknytning row whose ChildID is
        /// the Tab1 record and whose ParentID is that idea. Checked ideas are added first, in query
        /// order, and the unchecked ones follow. For example, with rows A, B and C where only B is
        /// linked, the list reads B (checked), then A and C (unchecked).
        /// </summary>
        private void DisplayIdeasTab1()
        {
            // Holds the RowGUID of the row being processed, as text, so it can serve both as the
            // item's Tag and in the link query.
            string IdeaID = "";
            int indexIdeas = 0;
            // RefreshIdeas stays true while the checked list is being rebuilt, so handlers that
            // react to item checks can tell a rebuild from a user click. It is reset at the end,
            // and also on the early return when the connection does not open.
            RefreshIdeas = true;
            System.Data.SqlClient.SqlConnection SQLconnection;
            try
            {
                SQLconnection = new System.Data.SqlClient.SqlConnection(ConnectionString());
                SQLconnection.Open();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString());
                RefreshIdeas = false;
                return;
            }
            // ProjectID from frmLogin limits the ideas to the current project. AddInformationTab2
            // creates rows with Procestrin 2, so the ideas made on Tab2 appear here.
            string strsql = "SELECT * FROM Information WHERE ProcesTrin = 2 AND ProjectID=" + frmLogin.ProjectID;
            var command = new System.Data.SqlClient.SqlCommand(strsql, SQLconnection);
            var adapter = new System.Data.SqlClient.SqlDataAdapter(command);
            var DataSetResult = new System.Data.DataSet();
            adapter.Fill(DataSetResult, "Result");
            var DB = new clsDatabase();
            // The list is emptied before the guarded loop, so a failure part way through leaves
            // only the items added so far, not the old contents.
            clbIdeas.Items.Clear();
            try
            {
                int antalfund = DataSetResult.Tables["Result"].Rows.Count;
                indexIdeas = 0;
                // Collects the unlinked ideas so they can be appended after every linked one,
                // which keeps the checked items at the top.
                var liste = new List<NewCheckboxListItem>();
                // antalfund counts down while indexIdeas counts up, so every row of the result is
                // visited once in order. An empty result adds nothing.
                while (antalfund > 0)
                {
                    var NewItem = new NewCheckboxListItem();
                    NewItem.Text = DataSetResult.Tables["Result"].Rows[indexIdeas]["Overskrift"].ToString();
                    // The item's Tag keeps the idea's RowGUID as text. It is the ID that
                    // identifies the idea later.
                    NewItem.Tag = IdeaID = Convert.ToString(DataSetResult.Tables["Result"].Rows[indexIdeas]["RowGUID"]);
                    // Looks for a link whose child is the record on Tab1 and whose parent is this
                    // idea.
                    strsql = "SELECT * FROM InformationTilknytning WHERE ChildID=" + InformationIDTab1 + " AND ParentID = " + IdeaID;
                    if (DB.Related(strsql))
                    {
                        clbIdeas.Items.Add(NewItem, true);
                    }
                    else
                    {
                        liste.Add(NewItem);
                    }

                    indexIdeas = indexIdeas + 1;
                    antalfund = antalfund - 1;
                }

                for (int i = 0; i < liste.Count; i++)
                {
                    clbIdeas.Items.Add(liste[i], false);
                }
            }
            catch
            {
            }

            // Disposal comes after the empty catch, so an exception while the items are built
            // still releases the command, adapter, DataSet and connection.
            command.Dispose();
            adapter.Dispose();
            DataSetResult.Dispose();
            SQLconnection.Dispose();
            RefreshIdeas = false;
        }

        /// <summary>
        /// Fills lbIdeasTab2 with the same ProcesTrin 2 rows of the current project, in query order
        /// and with no check state. Each item's Tag1 keeps the RowGUID that
        /// lbIdeasTab2_SelectedIndexChanged converts back to load the idea into Tab2.
        /// </summary>
        private void DisplayIdeasTab2()
        {
            System.Data.SqlClient.SqlConnection SQLconnection;
            try
            {
                SQLconnection = new System.Data.SqlClient.SqlConnection(ConnectionString());
                SQLconnection.Open();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString());
                return;
            }

            var command = new System.Data.SqlClient.SqlCommand("SELECT * FROM Information WHERE ProcesTrin = 2 AND ProjectID=" + frmLogin.ProjectID, SQLconnection);
            var adapter = new System.Data.SqlClient.SqlDataAdapter(command);
            var DataSetResult = new System.Data.DataSet();
            adapter.Fill(DataSetResult, "Result");
            var DB = new clsDatabase();
            // Clearing first means repeated calls replace the list rather than append duplicates.
            lbIdeasTab2.Items.Clear();
            int antalfund = DataSetResult.Tables["Result"].Rows.Count;
            int indexIdeas = 0;
            while (antalfund > 0)
            {
                var NewItem = new NewListBoxItem();
                NewItem.Text = DataSetResult.Tables["Result"].Rows[indexIdeas]["Overskrift"].ToString();
                NewItem.Tag1 = Convert.ToString(DataSetResult.Tables["Result"].Rows[indexIdeas]["RowGUID"]);
                lbIdeasTab2.Items.Add(NewItem);
                NewItem = null;
                indexIdeas = indexIdeas + 1;
                antalfund = antalfund - 1;
            }

            // RedrawIdeasTab2 is cleared only after a successful rebuild. When the connection
            // fails, the early return leaves it as it was.
            RedrawIdeasTab2 = false;
            command.Dispose();
            adapter.Dispose();
            DataSetResult.Dispose();
            SQLconnection.Dispose();
        }

        /// <summary>
        /// Lists the hyperlinks of the Tab1 record in lbLinksTab1, oldest first by Oprettet. Each
        /// item's Tag1 holds the link's RowGUID, which lbLinksTab1_PreviewKeyDown uses to edit or
        /// delete that link.
        /// </summary>
        private void DisplayLinksTab1()
        {
            System.Data.SqlClient.SqlConnection SQLconnection;
            try
            {
                SQLconnection = new System.Data.SqlClient.SqlConnection(ConnectionString());
                SQLconnection.Open();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString());
                return;
            }

            // InformationIDTab1 selects whose links are shown. When that ID changes, this method
            // must run again before the list matches the record.
            var command = new System.Data.SqlClient.SqlCommand("SELECT * from Hyperlinks WHERE InformationID = " + InformationIDTab1 + " ORDER BY Oprettet", SQLconnection);
            var adapter = new System.Data.SqlClient.SqlDataAdapter(command);
            var DataSetResult = new System.Data.DataSet();
            adapter.Fill(DataSetResult, "Result");
            int indexLinks = 0;
            int antalfund = DataSetResult.Tables["Result"].Rows.Count;
            lbLinksTab1.Items.Clear();
            while (antalfund > 0)
            {
                var NewItem = new NewListBoxItem();
                NewItem.Text = DataSetResult.Tables["Result"].Rows[indexLinks]["Overskrift"].ToString();
                NewItem.Tag1 = DataSetResult.Tables["Result"].Rows[indexLinks]["RowGUID"].ToString();
                lbLinksTab1.Items.Add(NewItem);
                NewItem = null;
                indexLinks = indexLinks + 1;
                antalfund = antalfund - 1;
            }

            command.Dispose();
            adapter.Dispose();
            DataSetResult.Dispose();
            SQLconnection.Dispose();
        }

        /// <summary>
        /// Same as DisplayLinksTab1, but reads the links of the Tab2 record into lbLinksTab2.
        /// </summary>
        private void DisplayLinksTab2()
        {
            System.Data.SqlClient.SqlConnection SQLconnection;
            try
            {
                SQLconnection = new System.Data.SqlClient.SqlConnection(ConnectionString());
                SQLconnection.Open();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString());
                return;
            }

            var command = new System.Data.SqlClient.SqlCommand("SELECT * from Hyperlinks WHERE InformationID = " + InformationIDTab2 + " ORDER BY Oprettet", SQLconnection);
            var adapter = new System.Data.SqlClient.SqlDataAdapter(command);
            var DataSetResult = new System.Data.DataSet();
            adapter.Fill(DataSetResult, "Result");
            int indexLinks = 0;
            int antalfund = DataSetResult.Tables["Result"].Rows.Count;
            lbLinksTab2.Items.Clear();
            while (antalfund > 0)
            {
                var NewItem = new NewListBoxItem();
                NewItem.Text = DataSetResult.Tables["Result"].Rows[indexLinks]["Overskrift"].ToString();
                NewItem.Tag1 = DataSetResult.Tables["Result"].Rows[indexLinks]["RowGUID"].ToString();
                lbLinksTab2.Items.Add(NewItem);
                NewItem = null;
                indexLinks = indexLinks + 1;
                antalfund = antalfund - 1;
            }

            command.Dispose();
            adapter.Dispose();
            DataSetResult.Dispose();
            SQLconnection.Dispose();
        }

        /// <summary>
        /// Same as DisplayLinksTab1, but reads the links of the Tab3 record into lbLinksTab3. The
        /// timer calls all three link methods together when UpdateLinkList is set.
        /// </summary>
        private void DisplayLinksTab3()
        {
            System.Data.SqlClient.SqlConnection SQLconnection;
            try
            {
                SQLconnection = new System.Data.SqlClient.SqlConnection(ConnectionString());
                SQLconnection.Open();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString());
                return;
            }

            var command = new System.Data.SqlClient.SqlCommand("SELECT * from Hyperlinks WHERE InformationID = " + InformationIDTab3 + " ORDER BY Oprettet", SQLconnection);
            var adapter = new System.Data.SqlClient.SqlDataAdapter(command);
            var DataSetResult = new System.Data.DataSet();
            adapter.Fill(DataSetResult, "Result");
            int indexLinks = 0;
            int antalfund = DataSetResult.Tables["Result"].Rows.Count;
            lbLinksTab3.Items.Clear();
            while (antalfund > 0)
            {
                var NewItem = new NewListBoxItem();
                NewItem.Text = DataSetResult.Tables["Result"].Rows[indexLinks]["Overskrift"].ToString();
                NewItem.Tag1 = DataSetResult.Tables["Result"].Rows[indexLinks]["RowGUID"].ToString();
                lbLinksTab3.Items.Add(NewItem);
                NewItem = null;
                indexLinks = indexLinks + 1;
                antalfund = antalfund - 1;
            }

            command.Dispose();
            adapter.Dispose();
            DataSetResult.Dispose();
            SQLconnection.Dispose();
        }

        private void cmdAddInformationTab1_Click(object sender, EventArgs e)
        {
            Tab1SaveAndNew();
        }

        /// <summary>
        /// Inserts a new Procestrin 1 Information row with the given heading and description and
        /// all three colour flags at 0. It then takes the current user's highest RowGUID as the new
        /// record's ID, logs the creation under step 1 and loads that record into Tab1.
        /// </summary>
        private void AddInformationTab1(string Overskrift, string Beskrivelse)
        {
            int NewInformationID = -1;
            using (var connection = new System.Data.SqlClient.SqlConnection(ConnectionString()))
            {
                using (var command = connection.CreateCommand())
                {
                    // The values are passed as parameters, so quotes or other characters in the
                    // heading and description are stored as typed.
                    command.CommandText = @"INSERT INTO Information (ProjectID,Procestrin,Overskrift,Beskrivelse,Oprettet,OprettetAf,GreenIdea,BlueIdea,RedIdea) VALUES
                                                                (@ProjectID,@Procestrin,@Overskrift,@Beskrivelse,@Oprettet,@OprettetAf,0,0,0)";
                    command.Parameters.AddWithValue("@ProjectID", frmLogin.ProjectID);
                    command.Parameters.AddWithValue("@Procestrin", 1);
                    command.Parameters.AddWithValue("@Overskrift", Overskrift);
                    command.Parameters.AddWithValue("@Beskrivelse", Beskrivelse);
                    command.Parameters.AddWithValue("@Oprettet", DateTime.Now);
                    command.Parameters.AddWithValue("@OprettetAf", frmLogin.UserID);
                    connection.Open();
                    command.ExecuteNonQuery();
                    // The same command object is reused, so @OprettetAf still carries the current
                    // user's ID from the insert. The newest row is found by sorting that user's
                    // rows on RowGUID descending.
                    command.CommandText = @"select top(1) RowGUID from Information where OprettetAf=@OprettetAf order by RowGUID desc";
                    // The cast assumes RowGUID comes back as an int. For example, if the user's
                    // rows have RowGUIDs 12, 40 and 57, the new ID is 57.
                    NewInformationID = (int)command.ExecuteScalar();
                }
            }

            // NewInformationID starts at -1, so it stays negative only if no value was read back.
            // In that case an error box is shown instead of loading Tab1.
            if (NewInformationID >= 0)
            {
                clsDatabase DB = new clsDatabase();
                DB.LogChangeInformation(1, NewInformationID, "Created");
                UpdateTab1(NewInformationID);
            }
            else
            {
                MessageBox.Show("Error: AddInformationTab1", "Internal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Creates an empty Procestrin 2 record for Tab2. The new RowGUID comes from a per-user
        /// counter in Kontakt.IndexInformation, not from the database. The counter is read,
        /// increased by one and written back before the insert. For example, a stored value of 41
        /// gives a new record with RowGUID 42 and leaves the counter at 42. The record is then
        /// logged under step 2, loaded into Tab2, and the input box is cleared and focused for the
        /// heading.
        /// </summary>
        private void AddInformationTab2()
        {
            var DB = new clsDatabase();
            var strsql = "SELECT * FROM Kontakt WHERE RowGUID=" + frmLogin.UserID;
            var DataSetResult = DB.GetDataSet(strsql);
            // Rows[0] needs the current user's Kontakt row to exist. The increment is done as long
            // arithmetic after the int conversion.
            long IndexInformation = Convert.ToInt32(DataSetResult.Tables["Result"].Rows[0]["IndexInformation"]) + 1L;
            long NewInformationID = IndexInformation;
            strsql = "UPDATE Kontakt SET IndexInformation = " + IndexInformation + " WHERE RowGUID=" + frmLogin.UserID;
            DB.ExecuteSQLCommand(strsql);
            strsql = "INSERT INTO Information (RowGUID,ProjectID,Procestrin,Overskrift,Oprettet,OprettetAf,GreenIdea,BlueIdea,RedIdea) VALUES (";
            // The creation time is written as a quoted text literal in yyyy-MM-dd HH:mm:ss form,
            // and Overskrift starts as an empty string.
            strsql = strsql + NewInformationID + "," + frmLogin.ProjectID + @",2,'','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + frmLogin.UserID + ",0,0,0)";
            DB.ExecuteSQLCommand(strsql);
            DB.LogChangeInformation(2, NewInformationID, "Created");
            UpdateTab2(NewInformationID);
            txtInputTab2.Text = "";
            txtInputTab2.Focus();
        }

        /// <summary>
        /// Writes the Tab1 heading and description to the record in InformationIDTab1 and logs an
        /// update under step 1. When TotalUpdate is true, it also calls UpdateClassesTab1 and
        /// UpdateIdeasTab1 after the record itself is saved.
        /// </summary>
        private void UpdateInformationTab1(bool TotalUpdate)
        {
            var DB = new clsDatabase();
            using (var connection = new System.Data.SqlClient.SqlConnection(ConnectionString()))
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = @"UPDATE Information SET Overskrift = @Overskrift, Beskrivelse = @Beskrivelse WHERE RowGUID = @RowGUID";
                    command.Parameters.AddWithValue("@Overskrift", txtInputTab1.Text);
                    command.Parameters.AddWithValue("@Beskrivelse", rtbDescriptionTab1.Text);
                    command.Parameters.AddWithValue("@RowGUID", InformationIDTab1);
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }

            DB.LogChangeInformation(1, InformationIDTab1, "Updated");
            if (TotalUpdate)
            {
                UpdateClassesTab1();
                UpdateIdeasTab1();
            }
        }

        /// <summary>
        /// Saves the Tab2 heading, description, work name (Attribut1) and responsible person
        /// (Attribut2) to the record in InformationIDTab2. It then rebuilds both idea lists so a
        /// changed Overskrift shows in clbIdeas and lbIdeasTab2 at once.
        /// </summary>
        private void UpdateInformationTab2()
        {
            var DB = new clsDatabase();
            using (var connection = new System.Data.SqlClient.SqlConnection(ConnectionString()))
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = @"UPDATE Information SET Overskrift = @Overskrift, Beskrivelse = @Beskrivelse, Attribut1 = @Attribut1, Attribut2 = @Attribut2 WHERE RowGUID = @RowGUID";
                    command.Parameters.AddWithValue("@Overskrift", txtInputTab2.Text);
                    command.Parameters.AddWithValue("@Beskrivelse", rtbDescriptionTab2.Text);
                    command.Parameters.AddWithValue("@Attribut1", txtWorkNameTab2.Text);
                    command.Parameters.AddWithValue("@Attribut2", cbResponsibleTab2.Text);
                    command.Parameters.AddWithValue("@RowGUID", InformationIDTab2);
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }

            DB.LogChangeInformation(1, InformationIDTab2, "Updated");
            // DisplayIdeasTab1 reapplies the checks of the current Tab1 record while rebuilding,
            // so this refresh keeps the Tab1 link state as stored.
            DisplayIdeasTab1();
            DisplayIdeasTab2();
        }

        /// <summary>
        /// Saves the Tab3 text fields to the record in InformationIDTab3. Work name goes to
        /// Attribut1, the responsible person to Attribut2, the three rich text boxes to Attribut3
        /// to Attribut5, and the second responsible person to Attribut16.
        /// </summary>
        private void UpdateInformationTab3()
        {
            var DB = new clsDatabase();
            using (var connection = new System.Data.SqlClient.SqlConnection(ConnectionString()))
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = @"UPDATE Information SET Overskrift = @Overskrift, Beskrivelse = @Beskrivelse, Attribut1 = @Attribut1, Attribut2 = @Attribut2,
                                                Attribut3 = @Attribut3, Attribut4 = @Attribut4, Attribut5 = @Attribut5, Attribut16 = @Attribut16 WHERE RowGUID = @RowGUID";
                    command.Parameters.AddWithValue("@Overskrift", txtInputTab3.Text);
                    command.Parameters.AddWithValue("@Beskrivelse", rtbDescriptionTab3.Text);
                    command.Parameters.AddWithValue("@Attribut1", txtWorkNameTab3.Text);
                    command.Parameters.AddWithValue("@Attribut2", cbResponsibleTab3.Text);
                    command.Parameters.AddWithValue("@Attribut3", rtbPowers.Text);
                    command.Parameters.AddWithValue("@Attribut4", rtbProblems.Text);
                    command.Parameters.AddWithValue("@Attribut5", rtbSeenBefore.Text);
                    command.Parameters.AddWithValue("@Attribut16", cbResponsible2Tab3.Text);
                    command.Parameters.AddWithValue("@RowGUID", InformationIDTab3);
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }

            DB.LogChangeInformation(1, InformationIDTab3, "Updated");
        }

        /// <summary>
        /// Saves the Tab4 text fields to the record in InformationIDTab4. Attribut1, Attribut3 and
        /// Attribut4 hold work name, powers and problems, and the five rich text boxes for plan,
        /// ploy, pattern, position and perspective go to Attribut11 to Attribut15.
        /// </summary>
        private void UpdateInformationTab4()
        {
            var DB = new clsDatabase();
            using (var connection = new System.Data.SqlClient.SqlConnection(ConnectionString()))
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = @"UPDATE Information SET Overskrift = @Overskrift, Beskrivelse = @Beskrivelse, Attribut1 = @Attribut1, Attribut3 = @Attribut3,
                                                Attribut4 = @Attribut4, Attribut11 = @Attribut11, Attribut12 = @Attribut12, Attribut13 = @Attribut13,
                                                Attribut14 = @Attribut14, Attribut15 = @Attribut15 WHERE RowGUID = @RowGUID";
                    command.Parameters.AddWithValue("@Overskrift", txtInputTab4.Text);
                    command.Parameters.AddWithValue("@Beskrivelse", rtbDescriptionTab4.Text);
                    command.Parameters.AddWithValue("@Attribut1", txtWorkNameTab4.Text);
                    command.Parameters.AddWithValue("@Attribut3", rtbPowersTab4.Text);
                    command.Parameters.AddWithValue("@Attribut4", rtbProblemsTab4.Text);
                    command.Parameters.AddWithValue("@Attribut11", rtbPlanTab4.Text);
                    command.Parameters.AddWithValue("@Attribut12", rtbPloyTab4.Text);
                    command.Parameters.AddWithValue("@Attribut13", rtbPatternTab4.Text);
                    command.Parameters.AddWithValue("@Attribut14", rtbPositionTab4.Text);
                    command.Parameters.AddWithValue("@Attribut15", rtbPerspectiveTab4.Text);
                    command.Parameters.AddWithValue("@RowGUID", InformationIDTab4);
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }

            DB.LogChangeInformation(1, InformationIDTab4, "Updated");
        }

        /// <summary>
        /// On Tab1 the three colour flags are independent, so any combination can be set. The SQL
        /// flips the stored bit with XOR (0 becomes 1, 1 becomes 0), and the button colour is
        /// flipped separately. Database and button stay in step only if the colour matched the flag
        /// when the record was loaded.
        /// </summary>
        private void cmdGreenTab1_Click(object sender, EventArgs e)
        {
            var DB = new clsDatabase();
            string strsql = "UPDATE Information SET GreenIdea = GreenIdea ^ 1";
            strsql = strsql + " WHERE RowGUID = " + InformationIDTab1;
            DB.ExecuteSQLCommand(strsql);
            if (cmdGreenTab1.BackColor == Color.Transparent)
            {
                cmdGreenTab1.BackColor = Color.Green;
            }
            else
            {
                cmdGreenTab1.BackColor = Color.Transparent;
            }

            // Sets frmStepView.RefreshMainScreen after any flag change on Tab1.
            frmStepView.RefreshMainScreen = true;
        }

        /// <summary>
        /// Works like the green button, flipping BlueIdea and toggling the button between Blue and
        /// Transparent.
        /// </summary>
        private void cmdBlueTab1_Click(object sender, EventArgs e)
        {
            var DB = new clsDatabase();
            string strsql = "UPDATE Information SET BlueIdea = BlueIdea ^ 1";
            strsql = strsql + " WHERE RowGUID = " + InformationIDTab1;
            DB.ExecuteSQLCommand(strsql);
            if (cmdBlueTab1.BackColor == Color.Transparent)
            {
                cmdBlueTab1.BackColor = Color.Blue;
            }
            else
            {
                cmdBlueTab1.BackColor = Color.Transparent;
            }

            frmStepView.RefreshMainScreen = true;
        }

        /// <summary>
        /// Works like the green button, flipping RedIdea and toggling the button between Red and
        /// Transparent.
        /// </summary>
        private void cmdRedTab1_Click(object sender, EventArgs e)
        {
            var DB = new clsDatabase();
            string strsql = "UPDATE Information SET RedIdea = RedIdea ^ 1";
            strsql = strsql + " WHERE RowGUID = " + InformationIDTab1;
            DB.ExecuteSQLCommand(strsql);
            if (cmdRedTab1.BackColor == Color.Transparent)
            {
                cmdRedTab1.BackColor = Color.Red;
            }
            else
            {
                cmdRedTab1.BackColor = Color.Transparent;
            }

            frmStepView.RefreshMainScreen = true;
        }

        /// <summary>
        /// Saves Tab1 including classes and ideas, then reloads the record so the form shows what
        /// was stored.
        /// </summary>
        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            UpdateInformationTab1(true);
            UpdateTab1(InformationIDTab1);
        }

        /// <summary>
        /// Sets frmStepView.RefreshMainScreen, then deletes every file with the listed image
        /// extensions in the application's startup folder, whichever code wrote them.
        /// </summary>
        private void frmPreJect_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmStepView.RefreshMainScreen = true;
            string[] PictureFiles;
            PictureFiles = Directory.GetFiles(Application.StartupPath, "*.jpg");
            foreach (string PictureFile in PictureFiles)
            {
                File.Delete(PictureFile);
            }

            PictureFiles = Directory.GetFiles(Application.StartupPath, "*.jpeg");
            foreach (string PictureFile in PictureFiles)
            {
                File.Delete(PictureFile);
            }

            PictureFiles = Directory.GetFiles(Application.StartupPath, "*.bmp");
            foreach (string PictureFile in PictureFiles)
            {
                File.Delete(PictureFile);
            }

            PictureFiles = Directory.GetFiles(Application.StartupPath, "*.png");
            foreach (string PictureFile in PictureFiles)
            {
                File.Delete(PictureFile);
            }

            PictureFiles = Directory.GetFiles(Application.StartupPath, "*.bmp");
            foreach (string PictureFile in PictureFiles)
            {
                File.Delete(PictureFile);
            }

            PictureFiles = Directory.GetFiles(Application.StartupPath, "*.gif");
            foreach (string PictureFile in PictureFiles)
            {
                File.Delete(PictureFile);
            }
        }

        private void lblIndexPosTab1_Click(object sender, EventArgs e)
        {
            // Opens frmListInformation without blocking, owned by this form, and passes
            // InformationIndexTab1.
            var frm = new frmListInformation(0, InformationIndexTab1, "");
            frm.Show(this);
        }

        /// <summary>
        /// Runs each pending request set elsewhere, then resets its field so it runs only once.
        /// Blocks run in a fixed order: record changes for tabs 1 to 4, class list, link lists,
        /// contacts, SIP number, responsible filter, and last the search jump.
        /// </summary>
        private void timer1_Tick(System.Object sender, System.EventArgs e)
        {
            // A positive ID means another record should be shown on Tab1. Pending edits are saved
            // first, while InformationIDTab1 still points at the old record, and the new one is
            // loaded after that.
            if (ChangeInformationID1 > 0)
            {
                AutoUpdateTab1Values();
                UpdateTab1(ChangeInformationID1);
                ChangeInformationID1 = 0;
            }

            if (ChangeInformationID2 > 0)
            {
                AutoUpdateTab2Values();
                UpdateTab2(ChangeInformationID2);
                ChangeInformationID2 = 0;
            }

            if (ChangeInformationID3 > 0)
            {
                AutoUpdateTab3Values();
                UpdateTab3(ChangeInformationID3);
                ChangeInformationID3 = 0;
            }

            if (ChangeInformationID4 > 0)
            {
                AutoUpdateTab4Values();
                UpdateTab4(ChangeInformationID4);
                ChangeInformationID4 = 0;
            }

            // Setting UpdateClassList to a positive value, as clbClassesTab1_PreviewKeyDown does
            // after a delete, makes the next tick redraw the class list.
            if (UpdateClassList > 0)
            {
                DisplayClassesTab1();
                UpdateClassList = 0;
            }

            // One request refreshes the link lists of all three tabs, because the link form and
            // the delete key only set the flag.
            if (UpdateLinkList > 0)
            {
                DisplayLinksTab1();
                DisplayLinksTab2();
                DisplayLinksTab3();
                UpdateLinkList = 0;
            }

            if (UpdateNewContacts > 0)
            {
                DisplayContactsTab3();
                UpdateNewContacts = 0;
            }

            // The SIP number is written to Attribut10 of the Tab3 record only while Tab3 is not
            // being updated. Otherwise SIP_No stays set and a later tick retries.
            if (SIP_No > 0 & !UpdatingTab3)
            {
                string strsql;
                var DB = new clsDatabase();
                strsql = "UPDATE Information SET Attribut10=" + SIP_No + " WHERE RowGUID=" + InformationIDTab3;
                DB.ExecuteSQLCommand(strsql);
                SIP_No = 0;
            }

            // An empty string means no pending change, and the value "CLR" removes the filter. Any
            // other value becomes the filter and is shown in the title, then the whole GUI is
            // reloaded. Pending edits are saved to the shown record first, and afterwards the shown
            // tab is loaded with the record its ID now points to.
            if (NewResponsibleFilter != "")
            {
                AutoUpdateTab1Values();
                AutoUpdateTab2Values();
                AutoUpdateTab3Values();
                AutoUpdateTab4Values();
                if (NewResponsibleFilter == "CLR")
                {
                    this.Text = FormHeader;
                    ResponsibleFilter = "";
                }
                else
                {
                    this.Text = FormHeader + "   [Filter Responsible: " + NewResponsibleFilter + "]";
                    ResponsibleFilter = NewResponsibleFilter;
                }

                NewResponsibleFilter = "";
                LoadGUI();
                tabSteps_SelectedIndexChanged(null, null);
            }

            // SearchInformationStep is 1-based, and subtracting 1 gives both the switch case and
            // the tab index. For example, step 3 gives case 2, which loads the record into Tab3
            // and selects tab index 2. A step outside 1-4 matches no case, but both fields are
            // still reset.
            if (SearchInformation > 0L)
            {
                long step = SearchInformationStep - 1;
                switch (step)
                {
                    case 0L:
                        {
                            UpdateTab1(SearchInformation);
                            tabSteps.SelectedIndex = Convert.ToInt32(SearchInformationStep - 1);
                            break;
                        }

                    case 1L:
                        {
                            UpdateTab2(SearchInformation);
                            tabSteps.SelectedIndex = Convert.ToInt32(SearchInformationStep - 1);
                            break;
                        }

                    case 2L:
                        {
                            UpdateTab3(SearchInformation);
                            tabSteps.SelectedIndex = Convert.ToInt32(SearchInformationStep - 1);
                            break;
                        }

                    case 3L:
                        {
                            UpdateTab4(SearchInformation);
                            tabSteps.SelectedIndex = Convert.ToInt32(SearchInformationStep - 1);
                            break;
                        }
                }

                SearchInformation = 0L;
                SearchInformationStep = 0L;
            }
        }

        private void cmdAddClass_Click(object sender, EventArgs e)
        {
            // Opens frmCreateClass without blocking, passing ID 0 and true. The Enter key in the
            // class list passes an existing RowGUID and false instead.
            var frm = new frmCreateClass(0L, true);
            frm.Show(this);
        }

        /// <summary>
        /// Enter opens frmAddLink for the selected Tab1 link. Delete asks first, and only Yes
        /// deletes it, while No and Cancel do nothing. After a delete, UpdateLinkList makes the
        /// next timer tick refresh all three link lists.
        /// </summary>
        private void lbLinksTab1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (lbLinksTab1.SelectedIndex < 0)
            {
                return;
            }

            // Tag1 holds the link's RowGUID as text, which DisplayLinksTab1 sets. Convert.ToInt32
            // limits it to the int range even though it is stored in a long.
            long LinkID = Convert.ToInt32(((NewListBoxItem)lbLinksTab1.Items[lbLinksTab1.SelectedIndex]).Tag1);
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    {
                        var frm = new frmAddLink(InformationIDTab1, LinkID);
                        frm.Show(this);
                        break;
                    }

                case Keys.Delete:
                    {
                        var DB = new clsDatabase();
                        if (MessageBox.Show(this, "Do you want to delete this link ?", "Delete Link", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                        {
                            DB.DeleteHyperlink(LinkID);
                            UpdateLinkList = 1;
                            break;
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Enter opens frmCreateClass for the selected class, and a confirmed Delete removes it and
        /// asks the timer to redraw the class list. This list keeps the ID in Tag rather than Tag1.
        /// </summary>
        private void clbClassesTab1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (clbClassesTab1.SelectedIndex < 0)
            {
                return;
            }

            long RowGUID = Convert.ToInt32(((NewCheckboxListItem)clbClassesTab1.Items[clbClassesTab1.SelectedIndex]).Tag);
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    {
                        var frm = new frmCreateClass(RowGUID, false);
                        frm.Show(this);
                        break;
                    }

                case Keys.Delete:
                    {
                        var DB = new clsDatabase();
                        if (MessageBox.Show(this, "Do you want to delete this class ?", "Delete Link", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                        {
                            DB.DeleteClass(RowGUID);
                            UpdateClassList = 1;
                            break;
                        }

                        break;
                    }
            }
        }

        private void picInfo100_Click(object sender, EventArgs e)
        {
            // Each info picture opens frmHelpWindow without blocking, passing the number that
            // matches its handler's name.
            var frm = new frmHelpWindow(100);
            frm.Show(this);
        }

        private void picInfo101_Click(object sender, EventArgs e)
        {
            var frm = new frmHelpWindow(101);
            frm.Show(this);
        }

        private void picInfo102_Click(object sender, EventArgs e)
        {
            var frm = new frmHelpWindow(102);
            frm.Show(this);
        }

        private void picInfo103_Click(object sender, EventArgs e)
        {
            var frm = new frmHelpWindow(103);
            frm.Show(this);
        }

        private void picInfo104_Click(object sender, EventArgs e)
        {
            var frm = new frmHelpWindow(104);
            frm.Show(this);
        }

        private void picInfo105_Click(object sender, EventArgs e)
        {
            var frm = new frmHelpWindow(105);
            frm.Show(this);
        }

        private void picInfo106_Click(object sender, EventArgs e)
        {
            var frm = new frmHelpWindow(106);
            frm.Show(this);
        }

        private void picInfo107_Click(object sender, EventArgs e)
        {
            var frm = new frmHelpWindow(107);
            frm.Show(this);
        }

        private void picInfo109_Click(object sender, EventArgs e)
        {
            var frm = new frmHelpWindow(109);
            frm.Show(this);
        }

        private void picInfo110_Click(object sender, EventArgs e)
        {
            var frm = new frmHelpWindow(110);
            frm.Show(this);
        }

        /// <summary>
        /// On Tab2 the three colour flags are exclusive. Turning one on writes all three columns
        /// with only that one set to 1, and turning it off writes all three as 0. For example, with
        /// Blue on, clicking Green stores Green 1, Blue 0 and Red 0 and clears the blue button.
        /// Unlike Tab1, no main-screen refresh is requested.
        /// </summary>
        private void cmdGreenTab2_Click(object sender, EventArgs e)
        {
            var DB = new clsDatabase();
            string strsql = "";
            if (cmdGreenTab2.BackColor == Color.Transparent)
            {
                cmdGreenTab2.BackColor = Color.Green;
                cmdBlueTab2.BackColor = Color.Transparent;
                cmdRedTab2.BackColor = Color.Transparent;
                strsql = "UPDATE Information SET GreenIdea = 1, BlueIdea = 0, RedIdea = 0";
                strsql = strsql + " WHERE RowGUID = " + InformationIDTab2;
            }
            else
            {
                cmdGreenTab2.BackColor = Color.Transparent;
                strsql = "UPDATE Information SET GreenIdea = 0, BlueIdea = 0, RedIdea = 0";
                strsql = strsql + " WHERE RowGUID = " + InformationIDTab2;
            }

            DB.ExecuteSQLCommand(strsql);
        }

        /// <summary>
        /// Same exclusive rule as the green button, with BlueIdea as the flag that is turned on.
        /// </summary>
        private void cmdBlueTab2_Click(object sender, EventArgs e)
        {
            var DB = new clsDatabase();
            string strsql = "";
            if (cmdBlueTab2.BackColor == Color.Transparent)
            {
                cmdGreenTab2.BackColor = Color.Transparent;
                cmdBlueTab2.BackColor = Color.Blue;
                cmdRedTab2.BackColor = Color.Transparent;
                strsql = "UPDATE Information SET GreenIdea = 0, BlueIdea = 1, RedIdea = 0";
                strsql = strsql + " WHERE RowGUID = " + InformationIDTab2;
            }
            else
            {
                cmdBlueTab2.BackColor = Color.Transparent;
                strsql = "UPDATE Information SET GreenIdea = 0, BlueIdea = 0, RedIdea = 0";
                strsql = strsql + " WHERE RowGUID = " + InformationIDTab2;
            }

            DB.ExecuteSQLCommand(strsql);
        }

        /// <summary>
        /// Same exclusive rule as the green button, with RedIdea as the flag that is turned on.
        /// </summary>
        private void cmdRedTab2_Click(object sender, EventArgs e)
        {
            var DB = new clsDatabase();
            string strsql = "";
            if (cmdRedTab2.BackColor == Color.Transparent)
            {
                cmdGreenTab2.BackColor = Color.Transparent;
                cmdBlueTab2.BackColor = Color.Transparent;
                cmdRedTab2.BackColor = Color.Red;
                strsql = "UPDATE Information SET GreenIdea = 0, BlueIdea = 0, RedIdea = 1";
                strsql = strsql + " WHERE RowGUID = " + InformationIDTab2;
            }
            else
            {
                cmdRedTab2.BackColor = Color.Transparent;
                strsql = "UPDATE Information SET GreenIdea = 0, BlueIdea = 0, RedIdea = 0";
                strsql = strsql + " WHERE RowGUID = " + InformationIDTab2;
            }

            DB.ExecuteSQLCommand(strsql);
        }

        /// <summary>
        /// Saves the current Tab2 record and then selects the first tab. No new record is created
        /// here.
        /// </summary>
        private void cmdAddInformationTab2_Click(object sender, EventArgs e)
        {
            UpdateInformationTab2();
            tabSteps.SelectedIndex = 0;
        }

        /// <summary>
        /// Saves Tab2 and then reloads the record so the controls show the stored values.
        /// </summary>
        private void cmdUpdateTab2_Click(object sender, EventArgs e)
        {
            UpdateInformationTab2();
            UpdateTab2(InformationIDTab2);
        }

        private void cmdExitTab1_Click(object sender, EventArgs e)
        {
            // Pending Tab1 values are saved before Dispose tears the form down, so the edits are
            // not lost on exit.
            AutoUpdateTab1Values();
            this.Dispose();
        }

        private void cmdExitTab2_Click(object sender, EventArgs e)
        {
            AutoUpdateTab2Values();
            this.Dispose();
        }

        private void lbIdeasTab2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbIdeasTab2.SelectedIndex < 0)
            {
                return;
            }

            // Tag1 holds the idea's RowGUID as text, set by DisplayIdeasTab2. Selecting an item
            // loads that idea into Tab2.
            long RowGUID = Convert.ToInt32(((NewListBoxItem)lbIdeasTab2.Items[lbIdeasTab2.SelectedIndex]).Tag1);
            UpdateTab2(RowGUID);
        }

        private void cmdAddPictureTab2_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.Filter = @"Image files|*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.tif|All files|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The image is shown before the upload. If the upload fails, the preview stays
                    // even though nothing was stored.
                    // A copy is shown, so the chosen file is not kept locked, and the picture it
                    // replaces is released.
                    Image OldPicture = pictureBox1Tab2.Image;
                    using (var Picture = new Bitmap(ofd.FileName))
                        pictureBox1Tab2.Image = new Bitmap(Picture);
                    if (OldPicture != null)
                        OldPicture.Dispose();
                    pictureBox1Tab2.SizeMode = PictureBoxSizeMode.StretchImage;
                    // The blob name joins the Tab2 record ID, a timestamp to the second and the
                    // file's own extension. For example, record 42 with a PNG file gives 42_
                    // followed by 14 digits and .png.
                    string sourceFile = InformationIDTab2 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + Path.GetExtension(ofd.FileName);
                    var blockClient = new Azure.Storage.Blobs.BlobClient(Properties.Settings.Default.BlobConnectionString, "aubilleder", sourceFile);
                    // The file is uploaded from its path on disk, not from the bitmap in the
                    // picture box. Any exception here or in the insert is reported by the catch
                    // below, and no list entry is added.
                    blockClient.Upload(ofd.FileName);
                    using (var connection = new System.Data.SqlClient.SqlConnection(ConnectionString()))
                    {
                        using (var command = connection.CreateCommand())
                        {
                            // The Billeder row stores the blob name as Overskrift, which ties the
                            // uploaded picture to the Tab2 record.
                            command.CommandText = @"INSERT INTO Billeder (Overskrift,InformationID,Oprettet,OprettetAf) VALUES (@Overskrift,@InformationID,@Oprettet,@OprettetAf)";
                            command.Parameters.AddWithValue("@Overskrift", sourceFile);
                            command.Parameters.AddWithValue("@InformationID", InformationIDTab2);
                            command.Parameters.AddWithValue("@Oprettet", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            command.Parameters.AddWithValue("@OprettetAf", frmLogin.UserID);
                            connection.Open();
                            command.ExecuteNonQuery();
                        }
                    }

                    var DB = new clsDatabase();
                    // The new name is added to lbPicturesTab2 only after both the upload and the
                    // database insert succeed.
                    lbPicturesTab2.Items.Add(sourceFile);
                    lbPicturesTab2.Text = sourceFile;
                    DB.LogChangeInformation(1, InformationIDTab2, "Picture Added");
                }
                catch (Exception Ex)
                {
                    MessageBox.Show("Error during creation of picture" + Ex.Message);
                }
            }
        }

        private void cbPicturesTab2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmdAddLinkTab2_Click(object sender, EventArgs e)
        {
            // Opens frmAddLink for the Tab2 record with link ID 0. The Enter key in lbLinksTab1
            // passes an existing link ID instead.
            var frm = new frmAddLink(InformationIDTab2, 0L);
            frm.Show(this);
        }
    }
}
