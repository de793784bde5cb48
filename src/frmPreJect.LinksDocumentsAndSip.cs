/*
 * Handles the links, documents, pictures, responsible person, help icons and the SIP grid on the
 * tabs of frmPreJect. InformationIDTab1, InformationIDTab2 and InformationIDTab3 pick the record
 * each tab works on, and every database write goes through a new clsDatabase per action. Documents
 * and pictures go in Azure Blob Storage, in the "audokumenter" and "aubilleder" containers, under
 * a generated name; a row in Dokumenter or Billeder stores that name and the list box shows it.
 * Opening one downloads the blob into the temp folder with a tab prefix and hands it to a viewer
 * or the shell. UpdatingTab2 and UpdatingTab3 stop the responsible handlers from writing while a
 * tab is being loaded.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Specialized;

namespace PRIRAVEL
{
    public partial class frmPreJect : System.Windows.Forms.Form
    {
        /// <summary>
        /// Enter opens frmAddLink on the selected link and Delete removes it after confirmation.
        /// With no selection nothing happens. Every item in lbLinksTab2 must be a NewListBoxItem
        /// whose Tag1 converts to a number, or the cast or conversion throws.
        /// </summary>
        private void lbLinksTab2_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (lbLinksTab2.SelectedIndex < 0)
            {
                return;
            }
            // Tag1 is converted with Convert.ToInt32 and then widened to long, so the ID has to
            // fit in an int.
            long lLinkID = Convert.ToInt32(((NewListBoxItem)lbLinksTab2.Items[lbLinksTab2.SelectedIndex]).Tag1);

            switch (e.KeyCode)
            {
                case Keys.Return:
                    frmAddLink f1 = new frmAddLink(InformationIDTab2, lLinkID);
                    f1.Show(this);
                    break;
                case Keys.Delete:
                    // Only Yes deletes; No, Cancel and closing the box all keep the link.
                    if (MessageBox.Show(this, "Do you want to delete this link ?", "Delete Link", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                    {
                        clsDatabase dDatabase = new clsDatabase();
                        dDatabase.DeleteHyperlink(lLinkID);
                        // The item is not taken out of lbLinksTab2 here; only UpdateLinkList is
                        // set to 1.
                        UpdateLinkList = 1;
                    }
                    break;
            }
        }

        /// <summary>
        /// The address is looked up by the tab 2 record and the shown text of the selected item, so
        /// GetHyperlink has to match on that text. An empty result is skipped. No selection (a null
        /// SelectedItem), a failed lookup and an address rejected by OpenWebAddress all end in the
        /// same generic message.
        /// </summary>
        private void lbLinksTab2_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                clsDatabase dDatabase = new clsDatabase();
                string strAdress = dDatabase.GetHyperlink(InformationIDTab2, lbLinksTab2.SelectedItem.ToString());

                if (strAdress != "")
                {
                    OpenWebAddress(strAdress);
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show("Error opening web site. Check link.", "Error !!");
            }
        }

        private static void OpenWebAddress(string strAdress)
        {
            Uri uri;
            string strTrimmed = strAdress.Trim();
            if (!Uri.TryCreate(strTrimmed, UriKind.Absolute, out uri))
            {
                if (!Uri.TryCreate("http://" + strTrimmed, UriKind.Absolute, out uri))
                {
                    throw new ArgumentException("Invalid web address.");
                }
            }
            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
            {
                throw new ArgumentException("Invalid web address.");
            }
            System.Diagnostics.Process.Start(uri.AbsoluteUri);
        }

        /// <summary>
        /// Binds dataGridInputsTab2 to the Information rows that are children of the tab 2 idea in
        /// InformationTilknytning, with columns renamed for display. CreateIdeaFromInput writes
        /// such a row with the new idea as ParentID and the input as ChildID.
        /// </summary>
        private void DisplayDataViewInputsTab2()
        {
            string ssql =
       "SELECT Information.RowGUID as Input_ID, Information.Overskrift as Inputs, Information.Beskrivelse as Description, Information.GreenIdea as Green, Information.BlueIdea as Blue, Information.RedIdea as Red, InformationTilknytning.ParentID as Idea_ID";
            ssql =
                ssql +
                " FROM InformationTilknytning INNER JOIN Information ON InformationTilknytning.ChildID = Information.RowGUID";
            // The ID goes in as unquoted number text, so ParentID is compared as a number.
            ssql = ssql + " WHERE (((InformationTilknytning.ParentID)=" + InformationIDTab2.ToString() + "))";

            //
            // create connection and data adapter
            //

            DataTable tInfo;
            SqlConnection sqlConnection1;
            // If the connection cannot be opened, the error text is shown and the grid keeps its
            // previous data source.
            try
            {
                sqlConnection1 = new System.Data.SqlClient.SqlConnection(ConnectionString());
                sqlConnection1.Open();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
                return;
            }
            SqlDataAdapter sqlDataAdapter1 = new System.Data.SqlClient.SqlDataAdapter(new System.Data.SqlClient.SqlCommand(ssql, sqlConnection1));
            tInfo = new System.Data.DataTable();
            try
            {
                // Exceptions from Fill are not caught here; the finally still disposes the
                // connection and the exception goes on to the caller.
                sqlDataAdapter1.Fill(tInfo);

                //
                // Bind the-records to the DataGrid Control.
                //

                dataGridInputsTab2.DataSource = tInfo;
            }
            finally
            {
                // The DataTable keeps its rows after the connection is gone, so the grid binding
                // stays usable.
                sqlConnection1.Dispose();
            }
        }

        /// <summary>
        /// Downloads the blob named as the selected item of lbPicturesTab1 from "aubilleder" into
        /// the temp folder and shows it in frmShowPicture. The "1_" prefix keeps this copy apart
        /// from the "2_" and "3_" copies that tabs 2 and 3 make of the same blob name. Any failure,
        /// including no selection, ends as a message with the exception text.
        /// </summary>
        private void pictureBox1Tab1_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                string FileName = lbPicturesTab1.GetItemText(lbPicturesTab1.SelectedItem);
                var blob = new BlobClient(
                     Properties.Settings.Default.BlobConnectionString,
                     "aubilleder",
                     FileName);
                // Download blob into a local file
                string DownloadedFileName = "1_" + FileName;
                DownloadedFileName = Path.Combine(Path.GetTempPath(), DownloadedFileName);

                blob.DownloadTo(DownloadedFileName);

                frmShowPicture fTemp = new frmShowPicture(DownloadedFileName);
                fTemp.Show(this);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message);
            }


        }

        /// <summary>
        /// Same as the tab 1 picture, but it reads lbPicturesTab2 and writes "2_" plus the blob
        /// name in the temp folder.
        /// </summary>
        private void pictureBox1Tab2_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {

                string FileName = lbPicturesTab2.GetItemText(lbPicturesTab2.SelectedItem);
                var blob = new BlobClient(
                     Properties.Settings.Default.BlobConnectionString,
                     "aubilleder",
                     FileName);
                // Download blob into a local file
                string DownloadedFileName = "2_" + FileName;
                DownloadedFileName = Path.Combine(Path.GetTempPath(), DownloadedFileName);

                blob.DownloadTo(DownloadedFileName);

                frmShowPicture fTemp = new frmShowPicture(DownloadedFileName);
                fTemp.Show(this);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message);
            }
        }
        /// <summary>
        /// Saves all four tabs in order before the form goes, then sets the static
        /// frmStepView.RefreshMainScreen flag. The event is never cancelled, so a failure to save
        /// does not keep the form open.
        /// </summary>
        private void frmPreJect_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            AutoUpdateTab1Values();
            AutoUpdateTab2Values();
            AutoUpdateTab3Values();
            AutoUpdateTab4Values();
            frmStepView.RefreshMainScreen = true;
        }

        /// <summary>
        /// Space toggles the focused item of a checked list box, and KeyUp comes after that toggle,
        /// so the new check state is what gets saved.
        /// </summary>
        private void clbIdeas_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                UpdateIdeasTab1();
            }
        }

        /// <summary>
        /// Mouse clicks save and redraw only when IdeaChanged is set. Saving runs before
        /// DisplayIdeasTab1, so the reload shows what was stored. The flag is cleared afterwards,
        /// so a click that changed nothing does no work.
        /// </summary>
        private void clbIdeas_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (IdeaChanged)
            {
                UpdateIdeasTab1();
                DisplayIdeasTab1();
                clbIdeas.Refresh();
                IdeaChanged = false;
            }
        }

        /// <summary>
        /// Same Space rule as the ideas list, but for the classes list.
        /// </summary>
        private void clbClassesTab1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                UpdateClassesTab1();
            }
        }

        /// <summary>
        /// Unlike the ideas list there is no change flag, so every mouse up on this list saves the
        /// classes.
        /// </summary>
        private void clbClassesTab1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            UpdateClassesTab1();
        }

        /// <summary>
        /// AutoUpdateTab1Values runs first so the edits on tab 1 are stored before the new idea is
        /// built from InformationIDTab1.
        /// </summary>
        private void cmdBasicForIdea_Click(object sender, System.EventArgs e)
        {
            AutoUpdateTab1Values();
            CreateIdeaFromInput();
        }

        /// <summary>
        /// Uploads a chosen file as a document of the tab 2 record. The blob name is the record ID,
        /// an underscore, local time to the second and the original extension, so for record 42 and
        /// "plan.pdf" it has the form "42_yyyyMMddHHmmss.pdf". The original file name is not kept.
        /// Cancelling the dialog does nothing.
        /// </summary>
        private void cmdAddDocumentTab2_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog dFile = new OpenFileDialog();

            if (dFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string FileName = InformationIDTab2.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + Path.GetExtension(dFile.FileName); ;
                    BlobClient blob = new BlobClient(
                        Properties.Settings.Default.BlobConnectionString,
                        "audokumenter",
                        FileName);
                    // The upload runs before the insert: if it fails, no row is written; if the
                    // insert then fails, the blob stays without a row and the error is shown.
                    blob.Upload(dFile.FileName);

                    string ssql = "INSERT INTO Dokumenter (Overskrift,InformationID,Oprettet,OprettetAf) VALUES (";
                    // The name holds digits and the extension; any single quote is doubled so it
                    // stays inside the SQL string literal.
                    ssql = ssql + "'" + FileName.Replace("'", "''") + "'";
                    ssql = ssql + "," + InformationIDTab2.ToString();
                    // Oprettet comes from a second DateTime.Now call, so it can be a second later
                    // than the time in the blob name.
                    ssql = ssql + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    // OprettetAf is the static frmLogin.UserID of the logged-in user.
                    ssql = ssql + "," + frmLogin.UserID.ToString() + ")";

                    clsDatabase dDatabase = new clsDatabase();
                    dDatabase.ExecuteSQLCommand(ssql);

                    // The name is added to the list directly instead of reloading with
                    // DisplayDocumentsTab2, so it lands at the end, matching the ORDER BY Oprettet
                    // of the reload.
                    lbDocumentsTab2.Items.Add(FileName);
                }
                catch (Exception e2)
                {
                    MessageBox.Show("Error during creating of document:" + e2.Message);
                }
            }
        }

        /// <summary>
        /// Same flow as the tab 2 document upload, for InformationIDTab3 and lbDocumentsTab3.
        /// </summary>
        private void cmdAddDocumentsTab3_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog dFile = new OpenFileDialog();

            if (dFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string FileName = InformationIDTab3.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + Path.GetExtension(dFile.FileName); ;
                    BlobClient blob = new BlobClient(
                        Properties.Settings.Default.BlobConnectionString,
                        "audokumenter",
                        FileName);
                    blob.Upload(dFile.FileName);

                    string ssql = "INSERT INTO Dokumenter (Overskrift,InformationID,Oprettet,OprettetAf) VALUES (";
                    ssql = ssql + "'" + FileName.Replace("'", "''") + "'";
                    ssql = ssql + "," + InformationIDTab3.ToString();
                    ssql = ssql + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    ssql = ssql + "," + frmLogin.UserID.ToString() + ")";

                    clsDatabase dDatabase = new clsDatabase();
                    dDatabase.ExecuteSQLCommand(ssql);

                    lbDocumentsTab3.Items.Add(FileName);
                }
                catch (Exception e2)
                {
                    MessageBox.Show("Error during creating of document:" + e2.Message);
                }
            }
        }

        /// <summary>
        /// Refills lbDocumentsTab2 with the Overskrift of each Dokumenter row of the tab 2 record,
        /// oldest Oprettet first. Rows whose Overskrift is NULL are skipped. If the connection
        /// cannot be opened, a message is shown and the list keeps its old items.
        /// </summary>
        private void DisplayDocumentsTab2()
        {
            SqlCommand sqlCommand1;
            SqlDataAdapter sqlDataAdapter1;
            DataSet ds;
            SqlConnection sqlConnection1;

            try
            {
                sqlConnection1 = new SqlConnection(ConnectionString());
                sqlConnection1.Open();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
                return;
            }

            sqlCommand1 = new SqlCommand("SELECT * from Dokumenter WHERE InformationID = " + InformationIDTab2.ToString() + " ORDER BY Oprettet", sqlConnection1);
            sqlDataAdapter1 = new SqlDataAdapter(sqlCommand1);

            ds = new DataSet();
            try
            {
                sqlDataAdapter1.Fill(ds, "Result");

                int lEnd = 0;
                int l = 0;

                // The list is cleared only after Fill succeeds, so a failing query leaves the old
                // items in place.
                lEnd = ds.Tables["Result"].Rows.Count;
                lbDocumentsTab2.Items.Clear();
                // lEnd counts down while l counts up, so rows 0 to Count-1 are read once each;
                // with zero rows the list stays empty.
                while (lEnd > 0)
                {
                    if (ds.Tables["Result"].Rows[l]["Overskrift"] != System.DBNull.Value)
                    {
                        lbDocumentsTab2.Items.Add(ds.Tables["Result"].Rows[l]["Overskrift"].ToString());
                    }
                    l = l + 1;
                    lEnd = lEnd - 1;
                }
            }
            finally
            {
                // Fill errors are not caught here; the finally disposes everything and the
                // exception goes on to the caller.
                sqlCommand1.Dispose();
                sqlDataAdapter1.Dispose();
                ds.Dispose();
                sqlConnection1.Dispose();
            }
        }

        /// <summary>
        /// Same as DisplayDocumentsTab2, for the tab 3 record and lbDocumentsTab3.
        /// </summary>
        private void DisplayDocumentsTab3()
        {
            SqlCommand sqlCommand1;
            SqlDataAdapter sqlDataAdapter1;
            DataSet ds;
            SqlConnection sqlConnection1;

            try
            {
                sqlConnection1 = new SqlConnection(ConnectionString());
                sqlConnection1.Open();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
                return;
            }

            sqlCommand1 = new SqlCommand("SELECT * from Dokumenter WHERE InformationID = " + InformationIDTab3.ToString() + " ORDER BY Oprettet", sqlConnection1);
            sqlDataAdapter1 = new SqlDataAdapter(sqlCommand1);

            ds = new DataSet();
            try
            {
                sqlDataAdapter1.Fill(ds, "Result");

                int lEnd = 0;
                int l = 0;

                lEnd = ds.Tables["Result"].Rows.Count;
                lbDocumentsTab3.Items.Clear();
                while (lEnd > 0)
                {
                    if (ds.Tables["Result"].Rows[l]["Overskrift"] != System.DBNull.Value)
                    {
                        lbDocumentsTab3.Items.Add(ds.Tables["Result"].Rows[l]["Overskrift"].ToString());
                    }
                    l = l + 1;
                    lEnd = lEnd - 1;
                }
            }
            finally
            {
                sqlCommand1.Dispose();
                sqlDataAdapter1.Dispose();
                ds.Dispose();
                sqlConnection1.Dispose();
            }
        }

        private void lbDocumentsTab2_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
        }

        /// <summary>
        /// Downloads the selected document from "audokumenter" into the temp folder with a "2_"
        /// prefix and passes the local path to Process.Start. Any failure, including no selection,
        /// is shown as the exception text.
        /// </summary>
        private void lbDocumentsTab2_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                string FileName = lbDocumentsTab2.GetItemText(lbDocumentsTab2.SelectedItem);
                var blob = new BlobClient(
                     Properties.Settings.Default.BlobConnectionString,
                     "audokumenter",
                     FileName);
                // Download blob into a local file
                string DownloadedFileName = "2_" + FileName;
                DownloadedFileName = Path.Combine(Path.GetTempPath(), DownloadedFileName);

                blob.DownloadTo(DownloadedFileName);

                if (DownloadedFileName != "")
                {
                    System.Diagnostics.Process.Start(DownloadedFileName);
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message);
            }
        }

        /// <summary>
        /// Turns the tab 1 input into a new idea. dDatabase.CreateIdeaFromInput returns the new ID,
        /// which is then linked to the input; links and pictures are copied, the change is logged,
        /// both idea lists are refreshed, and tab 2 is loaded with the new idea before it is
        /// selected.
        /// </summary>
        private void CreateIdeaFromInput()
        {
            clsDatabase dDatabase = new clsDatabase();

            long InformationIDNew = dDatabase.CreateIdeaFromInput(InformationIDTab1);
            string ssql = "INSERT INTO InformationTilknytning (ParentID,ChildID,Oprettet,OprettetAf) VALUES (";
            // ParentID is the new idea and ChildID the input, so DisplayDataViewInputsTab2 lists
            // this input when tab 2 shows the new idea.
            ssql = ssql + InformationIDNew.ToString();
            ssql = ssql + "," + InformationIDTab1.ToString();
            ssql = ssql + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            ssql = ssql + "," + frmLogin.UserID.ToString() + ")";

            dDatabase.ExecuteSQLCommand(ssql);
            dDatabase.CopyInformationLinks(InformationIDTab1, InformationIDNew);
            dDatabase.CopyInformationPictures(InformationIDTab1, InformationIDNew);
            dDatabase.LogChangeInformation(1, InformationIDNew, "Created");

            DisplayIdeasTab1();
            DisplayIdeasTab2();
            // UpdateTab2 runs before the switch so tab 2 already holds the new record when it
            // appears; index 1 is the second tab page.
            UpdateTab2(InformationIDNew);
            tabSteps.SelectedIndex = 1;

            frmStepView.RefreshMainScreen = true;
        }

        /// <summary>
        /// Stores a new responsible person for the tab 2 record. Nothing happens while UpdatingTab2
        /// is set or when the text equals ResponsibleTab2. If ChangeResponsible returns true,
        /// Attribut2 is written with quotes escaped.
        /// </summary>
        private void cbResponsibleTab2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!UpdatingTab2)
            {
                if (ResponsibleTab2 != cbResponsibleTab2.Text)
                {
                    if (ChangeResponsible(ResponsibleTab2, cbResponsibleTab2.Text))
                    {
                        clsDatabase dDatabase = new clsDatabase();
                        string ssql = "UPDATE Information SET Attribut2='" + dDatabase.EscapeQuotes(cbResponsibleTab2.Text) + "'" + " WHERE RowGUID=" + InformationIDTab2.ToString();
                        dDatabase.ExecuteSQLCommand(ssql);
                    }
                    else
                    {
                        // Reverting can raise this event again, but the text then equals
                        // ResponsibleTab2, so that second call does nothing. An empty previous
                        // value is restored by clearing the selection, since "" matches no item.
                        if (ResponsibleTab2 == "")
                        {
                            cbResponsibleTab2.SelectedIndex = -1;
                        }
                        else
                        {
                            cbResponsibleTab2.Text = ResponsibleTab2;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as the tab 2 handler, using UpdatingTab3, ResponsibleTab3 and
        /// InformationIDTab3.
        /// </summary>
        private void cbResponsibleTab3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!UpdatingTab3)
            {
                if (ResponsibleTab3 != cbResponsibleTab3.Text)
                {
                    if (ChangeResponsible(ResponsibleTab3, cbResponsibleTab3.Text))
                    {
                        clsDatabase dDatabase = new clsDatabase();
                        string ssql = "UPDATE Information SET Attribut2='" + dDatabase.EscapeQuotes(cbResponsibleTab3.Text) + "'" + " WHERE RowGUID=" + InformationIDTab3.ToString();
                        dDatabase.ExecuteSQLCommand(ssql);
                    }
                    else
                    {
                        if (ResponsibleTab3 == "")
                        {
                            cbResponsibleTab3.SelectedIndex = -1;
                        }
                        else
                        {
                            cbResponsibleTab3.Text = ResponsibleTab3;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens a non-modal frmListInformation owned by this form, passing 1, the tab 2 index and
        /// ResponsibleFilter; the tab 3 handler passes 2 instead.
        /// </summary>
        private void lblIndexPosTab2_Click(object sender, EventArgs e)
        {
            frmListInformation f2 = new frmListInformation(1, InformationIndexTab2, ResponsibleFilter);
            f2.Show(this);

        }

        private void lblIndexPosTab3_Click(object sender, EventArgs e)
        {
            frmListInformation f2 = new frmListInformation(2, InformationIndexTab3, ResponsibleFilter);
            f2.Show(this);
        }

        /// <summary>
        /// Saves tab 3 and then reloads it from its record, so the screen shows what was stored.
        /// </summary>
        private void cmdUpdateTab3_Click(object sender, EventArgs e)
        {
            UpdateInformationTab3();
            UpdateTab3(InformationIDTab3);
        }

        private void cmdExitTab3_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which saves the edits of all tabs, and FormClosed.
            Close();
        }

        /// <summary>
        /// Shows a chosen picture on tab 3 and stores it as a picture of the tab 3 record. The blob
        /// name follows the document pattern, record ID, underscore, time to the second, extension,
        /// and the Billeder row is inserted only after the upload succeeds. Cancelling the dialog
        /// does nothing.
        /// </summary>
        private void cmdAddPictureTab3_Click(object sender, EventArgs e)
        {
            OpenFileDialog dFile = new OpenFileDialog();

            // "All files" lets any file be picked, but a file that is not an image makes the
            // Bitmap constructor throw, so nothing is shown or uploaded.
            dFile.Filter = "Image files|*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.tif|All files|*.*";

            if (dFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // A copy is shown, so the chosen file is not kept locked, and the picture it
                    // replaces is released.
                    Image OldPicture = pictureBox1Tab3.Image;
                    using (Bitmap Picture = new Bitmap(dFile.FileName))
                        pictureBox1Tab3.Image = new Bitmap(Picture);
                    if (OldPicture != null)
                        OldPicture.Dispose();
                    // StretchImage fills the box and does not keep the aspect ratio.
                    pictureBox1Tab3.SizeMode = PictureBoxSizeMode.StretchImage;

                    string FileName = InformationIDTab3.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + Path.GetExtension(dFile.FileName);
                    var blob = new BlobClient(
                        Properties.Settings.Default.BlobConnectionString,
                        "aubilleder",
                        FileName);
                    blob.Upload(dFile.FileName);

                    string ssql = "INSERT INTO Billeder (Overskrift,InformationID,Oprettet,OprettetAf) VALUES (";
                    ssql = ssql + "'" + FileName.Replace("'", "''") + "'";
                    ssql = ssql + "," + InformationIDTab3.ToString();
                    ssql = ssql + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    ssql = ssql + "," + frmLogin.UserID.ToString() + ")";

                    clsDatabase dDatabase = new clsDatabase();
                    dDatabase.ExecuteSQLCommand(ssql);

                    // Setting Text on a list box selects the item with that text, so the new
                    // picture ends up selected.
                    lbPicturesTab3.Items.Add(FileName);
                    lbPicturesTab3.Text = FileName;

                    // Reached only when upload and insert both succeed; the picture stays on
                    // screen even if they fail.
                    dDatabase.LogChangeInformation(1, InformationIDTab3, "Picture Added");
                }
                catch (Exception e2)
                {
                    MessageBox.Show("Error during creation of picture" + e2.Message);
                }
            }
        }

        private void cbPicturesTab3_SelectedIndexChanged(object sender, EventArgs e)
        {

        }




        /// <summary>
        /// Opens frmAddLink with 0 as the link ID, where the key handlers pass the selected link's
        /// ID.
        /// </summary>
        private void cmdAddLinkTab3_Click(object sender, EventArgs e)
        {
            frmAddLink f1 = new frmAddLink(InformationIDTab3, 0);
            f1.Show(this);
        }

        /// <summary>
        /// Same lookup and error handling as the tab 2 link list, for InformationIDTab3.
        /// </summary>
        private void lbLinksTab3_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                clsDatabase dDatabase = new clsDatabase();
                string strAdress = dDatabase.GetHyperlink(InformationIDTab3, lbLinksTab3.SelectedItem.ToString());

                if (strAdress != "")
                {
                    OpenWebAddress(strAdress);
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show("Error opening web site. Check link.", "Error !!");
            }
        }

        /// <summary>
        /// Same key handling as lbLinksTab2, for the tab 3 record.
        /// </summary>
        private void lbLinksTab3_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (lbLinksTab3.SelectedIndex < 0)
            {
                return;
            }
            long lLinkID = Convert.ToInt32(((NewListBoxItem)lbLinksTab3.Items[lbLinksTab3.SelectedIndex]).Tag1);

            switch (e.KeyCode)
            {
                case Keys.Return:
                    frmAddLink f1 = new frmAddLink(InformationIDTab3, lLinkID);
                    f1.Show(this);
                    break;
                case Keys.Delete:
                    if (MessageBox.Show(this, "Do you want to delete this link ?", "Delete Link", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                    {
                        clsDatabase dDatabase = new clsDatabase();
                        dDatabase.DeleteHyperlink(lLinkID);
                        UpdateLinkList = 1;
                    }
                    break;
            }
        }

        /// <summary>
        /// Like the tab 2 document, but from lbDocumentsTab3 and with a "3_" prefix in the temp
        /// folder.
        /// </summary>
        private void lbDocumentsTab3_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string FileName = lbDocumentsTab3.GetItemText(lbDocumentsTab3.SelectedItem);
                var blob = new BlobClient(
                     Properties.Settings.Default.BlobConnectionString,
                     "audokumenter",
                     FileName);
                // Download blob into a local file
                string DownloadedFileName = "3_" + FileName;
                DownloadedFileName = Path.Combine(Path.GetTempPath(), DownloadedFileName);

                blob.DownloadTo(DownloadedFileName);

                if (DownloadedFileName != "")
                {
                    System.Diagnostics.Process.Start(DownloadedFileName);
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message);
            }
        }

        private void picSIP_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Maps a click on picSIP to one of nine letters in a three by three grid and stores it for
        /// the tab 3 record. Columns split X at 164 and 266 and rows span Y 1 to 65, 70 to 130 and
        /// 140 to 200, with exclusive bounds. For a click at (200, 100), the second column and
        /// middle row give "E", and cmdSIP moves to picSIP.Left + 175, picSIP.Top + 80.
        /// </summary>
        private void picSIP_MouseClick(object sender, MouseEventArgs e)
        {
            string strSIP = "";
            // Clicks outside this box change nothing, not even the marker or label27.
            if (e.X >= 70 && e.X < 360 && e.Y > 5 && e.Y < 200)
            {
                // Første række af knapper
                if (e.X > 65 && e.X < 164 && e.Y > 1 && e.Y < 65)
                {
                    strSIP = "D";
                    cmdSIP.Left = picSIP.Left + 65;
                    cmdSIP.Top = picSIP.Top + 10;
                }
                if (e.X > 65 && e.X < 164 && e.Y > 70 && e.Y < 130)
                {
                    strSIP = "G";
                    cmdSIP.Left = picSIP.Left + 65;
                    cmdSIP.Top = picSIP.Top + 80;
                }
                if (e.X > 65 && e.X < 164 && e.Y > 140 && e.Y < 200)
                {
                    strSIP = "I";
                    cmdSIP.Left = picSIP.Left + 65;
                    cmdSIP.Top = picSIP.Top + 150;
                }

                // Anden række af knapper
                if (e.X > 164 && e.X < 266 && e.Y > 1 && e.Y < 65)
                {
                    strSIP = "B";
                    cmdSIP.Left = picSIP.Left + 174;
                    cmdSIP.Top = picSIP.Top + 10;
                }
                if (e.X > 164 && e.X < 266 && e.Y > 70 && e.Y < 130)
                {
                    strSIP = "E";
                    cmdSIP.Left = picSIP.Left + 175;
                    cmdSIP.Top = picSIP.Top + 80;
                }
                if (e.X > 164 && e.X < 266 && e.Y > 140 && e.Y < 200)
                {
                    strSIP = "H";
                    cmdSIP.Left = picSIP.Left + 175;
                    cmdSIP.Top = picSIP.Top + 150;
                }

                // tredje række af knapper
                if (e.X > 266 && e.X < 370 && e.Y > 1 && e.Y < 65)
                {
                    strSIP = "A";
                    cmdSIP.Left = picSIP.Left + 275;
                    cmdSIP.Top = picSIP.Top + 10;
                }
                if (e.X > 266 && e.X < 370 && e.Y > 70 && e.Y < 130)
                {
                    strSIP = "C";
                    cmdSIP.Left = picSIP.Left + 275;
                    cmdSIP.Top = picSIP.Top + 80;
                }
                if (e.X > 266 && e.X < 370 && e.Y > 140 && e.Y < 200)
                {
                    strSIP = "F";
                    cmdSIP.Left = picSIP.Left + 275;
                    cmdSIP.Top = picSIP.Top + 150;
                }
                // A click between the buttons matches none of them, so the stored SIP stays.
                if (strSIP == "")
                    return;
                // cmdSIP becomes visible as the marker over the chosen square, and label27 shows
                // the letter until the next mouse move writes over it.
                cmdSIP.Visible = true;
                label27.Text = strSIP;

                clsDatabase dDatabase = new clsDatabase();
                string ssql = "UPDATE Information SET";
                ssql = ssql + " Attribut7='" + strSIP + "'";
                // Attribut8 and Attribut9 store cmdSIP's Left and Top in its parent, which include
                // picSIP's own position, not just the offsets.
                ssql = ssql + ",Attribut8=" + cmdSIP.Left.ToString();
                ssql = ssql + ",Attribut9=" + cmdSIP.Top.ToString();
                ssql = ssql + " WHERE RowGUID = " + InformationIDTab3.ToString();
                dDatabase.ExecuteSQLCommand(ssql);
            }
        }

        /// <summary>
        /// Shows the pointer position over picSIP in label27, the same label the click handler
        /// writes the chosen letter into.
        /// </summary>
        private void picSIP_MouseMove(object sender, MouseEventArgs e)
        {
            label27.Text = e.X.ToString() + " " + e.Y.ToString();
        }

        /// <summary>
        /// Like the tab 1 picture, but from lbPicturesTab3 and with a "3_" prefix.
        /// </summary>
        private void pictureBox1Tab3_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                string FileName = lbPicturesTab3.GetItemText(lbPicturesTab3.SelectedItem);
                var blob = new BlobClient(
                     Properties.Settings.Default.BlobConnectionString,
                     "aubilleder",
                     FileName);
                // Download blob into a local file
                string DownloadedFileName = "3_" + FileName;
                DownloadedFileName = Path.Combine(Path.GetTempPath(), DownloadedFileName);

                blob.DownloadTo(DownloadedFileName);

                frmShowPicture fTemp = new frmShowPicture(DownloadedFileName);
                fTemp.Show(this);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message);
            }
        }

        /// <summary>
        /// Opens a non-modal frmContact owned by this form with 0, true and the tab 3 record ID.
        /// </summary>
        private void cmdAddContact_Click(object sender, EventArgs e)
        {
            frmContact f1 = new frmContact(0, true, InformationIDTab3);
            f1.Show(this);
        }

        /// <summary>
        /// Each help icon opens a non-modal frmHelpWindow owned by this form; only the number
        /// passed differs between these handlers. Owned windows are closed along with this form.
        /// </summary>
        private void pictureBox17_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(200);
            f7.Show(this);
        }

        private void pictureBox8_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(201);
            f7.Show(this);
        }

        private void pictureBox16_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(202);
            f7.Show(this);
        }

        private void pictureBox11_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(203);
            f7.Show(this);
        }

        private void pictureBox9_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(204);
            f7.Show(this);
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(205);
            f7.Show(this);
        }

        private void pictureBox12_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(206);
            f7.Show(this);
        }

        private void pictureBox20_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(207);
            f7.Show(this);
        }

        private void pictureBox14_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(208);
            f7.Show(this);
        }

        private void pictureBox13_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(209);
            f7.Show(this);
        }

        private void pictureBox15_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(210);
            f7.Show(this);
        }

        /// <summary>
        /// From here the icons pass numbers in the 300 range; which control passes which number
        /// follows no order in the control names.
        /// </summary>
        private void pictureBox30_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(300);
            f7.Show(this);
        }

        private void pictureBox22_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(301);
            f7.Show(this);
        }

        private void pictureBox29_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(302);
            f7.Show(this);
        }

        private void pictureBox25_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(303);
            f7.Show(this);
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(304);
            f7.Show(this);
        }

        /// <summary>
        /// 308 is passed here, between the handlers for 304 and 305.
        /// </summary>
        private void pictureBox21_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(308);
            f7.Show(this);
        }

        private void pictureBox26_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(305);
            f7.Show(this);
        }

        private void pictureBox27_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(306);
            f7.Show(this);
        }

        private void pictureBox23_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(307);
            f7.Show(this);
        }

        private void pictureBox28_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(309);
            f7.Show(this);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(310);
            f7.Show(this);
        }

        private void pictureBox32_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(311);
            f7.Show(this);
        }

        /// <summary>
        /// Last help icon; it passes 312.
        /// </summary>
        private void pictureBox33_Click(object sender, EventArgs e)
        {
            frmHelpWindow f7 = new frmHelpWindow(312);
            f7.Show(this);
        }
    }
}
