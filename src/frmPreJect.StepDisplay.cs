/*
 * Loads one Information record at a time into the first three step tabs of the form (input, idea,
 * concept), reading from SQL Server and Azure Blob Storage. Each UpdateTab method raises its
 * UpdatingTab flag and records the row ID, then opens its own connection. It counts the step's
 * records to show the record's position, fills the title, description, colour flags and
 * step-specific fields, lists the record's pictures and shows the first one from a downloaded
 * local copy. It then calls the tab's Display helpers. UpdateTab3 also loads the record's first
 * linked child into tab 2 through UpdateTab2, and LocalPictureFile keeps every downloaded picture
 * path inside the working folder.
 */
namespace PRIRAVEL
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.IO;
    using Azure.Storage.Blobs;

    public partial class frmPreJect : Form
    {
        /// <summary>
        /// Shows the step-1 record RowGUID on tab 1. On one connection, queries run in this order:
        /// total count, position count, title, full row, then pictures. The connection is disposed
        /// before the Display helpers run, and the flag is lowered last.
        /// </summary>
        private void UpdateTab1(long RowGUID)

        {
            SqlConnection conn;
            SqlCommand Cmd;
            SqlDataAdapter DataAdapter;
            DataSet DataSet;
            int I = 0;

            Cursor.Current = Cursors.WaitCursor;

            // UpdatingTab1 stays raised for the whole load and is lowered at the end, or early
            // when the connection cannot open. InformationIDTab1 is set first because every later
            // query and helper reads it.
            UpdatingTab1 = true;
            InformationIDTab1 = RowGUID;

            try
            {
                conn = new SqlConnection(ConnectionString());
                conn.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                // The record was not loaded, so later edits count as the user's again.
                UpdatingTab1 = false;
                Cursor.Current = Cursors.Default;
                return;
            }

            // Num is the number of step-1 records in the current project and becomes the "of" part
            // of the position label.
            Cmd = new SqlCommand("SELECT COUNT(*) FROM Information WHERE Procestrin=1 AND ProjectID=" + frmLogin.ProjectID.ToString(), conn);
            DataAdapter = new SqlDataAdapter(Cmd);
            DataSet = new DataSet();
            DataAdapter.Fill(DataSet, "Result");
            int Num = Convert.ToInt32(DataSet.Tables["Result"].Rows[0][0]);

            Cmd.Dispose();
            DataAdapter.Dispose();
            DataSet.Dispose();

            // Idx counts the project's step-1 records whose RowGUID is not above the current one,
            // which gives a 1-based position in RowGUID order. For example, with records 5, 9 and
            // 12, loading 9 gives Idx 2 and the label [2 of 3].
            Cmd = new SqlCommand("SELECT COUNT(*) FROM Information WHERE Procestrin=1 AND RowGUID <= " + InformationIDTab1.ToString() + " AND ProjectID = " + frmLogin.ProjectID.ToString(), conn);
            DataAdapter = new SqlDataAdapter(Cmd);
            DataSet = new DataSet();
            DataAdapter.Fill(DataSet, "Result");
            int Idx = Convert.ToInt32(DataSet.Tables["Result"].Rows[0][0]);

            Cmd.Dispose();
            DataAdapter.Dispose();
            DataSet.Dispose();

            // For an ID of 0 or less, the heading and position labels keep whatever the previous
            // record showed.
            if (InformationIDTab1 > 0L)
            {
                lblOverskriftTab1.Text = "Input [" + InformationIDTab1.ToString() + "]:";
                lblIndexPosTab1.Text = "[" + Idx.ToString() + " of " + Num.ToString() + "]";
            }

            // The index is stored zero-based, so the example above gives 1. An ID lower than every
            // record gives Idx 0 and therefore -1.
            InformationIndexTab1 = Idx - 1;
            rtbDescriptionTab1.Text = "";

            Cmd = new SqlCommand("SELECT * FROM Information WHERE ProcesTrin = 1 AND RowGUID = " + RowGUID.ToString(), conn);
            DataAdapter = new SqlDataAdapter(Cmd);
            DataSet = new DataSet();
            DataAdapter.Fill(DataSet, "Result");
            txtInputTab1.Text = "";

            var tmpCount = DataSet.Tables["Result"].Rows.Count;

            if (tmpCount > 0)
            {
                if (DataSet.Tables["Result"].Rows[I]["Overskrift"] != DBNull.Value)
                    txtInputTab1.Text = DataSet.Tables["Result"].Rows[I]["Overskrift"].ToString();
            }

            Cmd.Dispose();
            DataAdapter.Dispose();
            DataSet.Dispose();

            rtbDescriptionTab1.Text = "";

            // The description and colour flags are read by RowGUID alone, without the step filter,
            // so they load even when the title query found nothing.
            Cmd = new SqlCommand("SELECT * FROM Information WHERE RowGUID = " + InformationIDTab1.ToString(), conn);
            DataAdapter = new SqlDataAdapter(Cmd);
            DataSet = new DataSet();
            DataAdapter.Fill(DataSet, "Result");
            tmpCount = DataSet.Tables["Result"].Rows.Count;
            if (tmpCount > 0)
            {
                if (tmpCount > 0 && DataSet.Tables["Result"].Rows[0]["Beskrivelse"] != DBNull.Value)
                    rtbDescriptionTab1.Text = DataSet.Tables["Result"].Rows[0]["Beskrivelse"].ToString();
                // Each flag colours its button when true and sets it to transparent otherwise.
                // Convert.ToBoolean is applied without a DBNull check, so these three columns are
                // expected to hold a value.
                if (Convert.ToBoolean(DataSet.Tables["Result"].Rows[0]["GreenIdea"]) == true)
                {
                    cmdGreenTab1.BackColor = Color.Green;
                }

                else
                {
                    cmdGreenTab1.BackColor = Color.Transparent;
                }

                if (Convert.ToBoolean(DataSet.Tables["Result"].Rows[0]["BlueIdea"]) == true)
                {
                    cmdBlueTab1.BackColor = Color.Blue;
                }

                else
                {
                    cmdBlueTab1.BackColor = Color.Transparent;
                }

                if (Convert.ToBoolean(DataSet.Tables["Result"].Rows[0]["RedIdea"]) == true)
                {
                    cmdRedTab1.BackColor = Color.Red;
                }

                else
                {
                    cmdRedTab1.BackColor = Color.Transparent;
                }
            }

            // Pictures are read oldest first by Oprettet, so the first row, which is the one
            // displayed, is the earliest picture.
            Cmd = new SqlCommand("SELECT * from Billeder WHERE InformationID = " + InformationIDTab1.ToString() + " ORDER BY Oprettet ASC", conn);
            DataAdapter = new SqlDataAdapter(Cmd);
            DataSet = new DataSet();
            DataAdapter.Fill(DataSet, "Result");
            int VNum = 0;
            I = 0;
            VNum = DataSet.Tables["Result"].Rows.Count;
            lbPicturesTab1.Items.Clear();
            lbPicturesTab1.Text = "";
            pictureBox1Tab1.Image = null;
            while (VNum > 0)
            {
                if (DataSet.Tables["Result"].Rows[I]["Overskrift"] != DBNull.Value)
                {
                    lbPicturesTab1.Items.Add(DataSet.Tables["Result"].Rows[I]["Overskrift"].ToString());
                }

                // Only the first row is downloaded. The picture box was just cleared, so the null
                // check holds for that row, and later rows only add list entries.
                if (I == 0 && (pictureBox1Tab1.Image == null))
                {
                    try
                    {
                        string FilNavn = DataSet.Tables["Result"].Rows[I]["Overskrift"].ToString();

                        string StorageConnectionString = Properties.Settings.Default.BlobConnectionString;
                        
                        // The picture title doubles as the blob name and the local file name.
                        // LocalPictureFile throws for a name that would resolve outside the
                        // working folder, and the catch below absorbs that like a failed download.
                        string LokalFil = LocalPictureFile(FilNavn);
                        // The blob is read from the aubilleder container using the connection
                        // string from application settings and written to the local path.
                        var blob = new BlobClient(StorageConnectionString, "aubilleder", FilNavn);
                        blob.DownloadTo(LokalFil);

                        // The image is a copy, so it needs neither the stream nor the file once shown,
                        // and the stream is closed also when the file does not decode.
                        using (var stream = new FileStream(LokalFil, FileMode.Open, FileAccess.Read))
                        using (var Picture = Image.FromStream(stream))
                            pictureBox1Tab1.Image = new Bitmap(Picture);

                        // StretchImage scales the picture to the box size without keeping its
                        // aspect ratio.
                        pictureBox1Tab1.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the download, the path check or decoding is swallowed, so
                        // the tab still loads with an empty picture box.
                        string SS = ex.Message;
                    }
                }
                I = I + 1;
                VNum = VNum - 1;
            }

            Cmd.Dispose();
            DataAdapter.Dispose();
            DataSet.Dispose();

            conn.Dispose();

            // These helpers run after the connection is disposed. DisplayChangeHistory receives
            // the tab's step number.
            DisplayLinksTab1();
            DisplayClassesTab1();
            DisplayTechniquesTab1();
            DisplayIdeasTab1();
            DisplayChangeHistory(1);
            txtInputTab1.Focus();

            UpdatingTab1 = false;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Follows the same sequence as UpdateTab1 for step-2 records. It adds the
        /// responsible-person list, the responsible filter on both counts, the work-name and
        /// responsible fields, and a check for a link row naming this record as a child. UpdateTab3
        /// also calls it, while UpdatingTab3 is still raised.
        /// </summary>
        private void UpdateTab2(long RowGUID)

        {
            SqlConnection conn;
            SqlCommand Cmd;
            SqlDataAdapter DataAdapter;
            DataSet DataSet;
            int I = 0;
            string Q = "";

            Cursor.Current = Cursors.WaitCursor;

            UpdatingTab2 = true;
            InformationIDTab2 = RowGUID;

            try
            {
                conn = new SqlConnection(ConnectionString());
                conn.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                // The record was not loaded, so later edits count as the user's again.
                UpdatingTab2 = false;
                Cursor.Current = Cursors.Default;
                return;
            }
            // Rebuilds the responsible drop-down on every load from contacts linked to the current
            // project, sorted by name. Contacts with a null name are left out.
            Q = "select* from Kontakt inner join ProjektTilknytning on Kontakt.RowGUID = ProjektTilknytning.KontaktId where ProjektTilknytning.ProjektId = " + frmLogin.ProjectID.ToString() + " ORDER BY Kontakt.Navn";
            Cmd = new SqlCommand(Q, conn);
            DataAdapter = new SqlDataAdapter(Cmd);
            DataSet = new DataSet();
            DataAdapter.Fill(DataSet, "Result");
            int VNum2 = 0;
            I = 0;
            VNum2 = DataSet.Tables["Result"].Rows.Count;
            cbResponsibleTab2.Items.Clear();
            while (VNum2 > 0)
            {
                if (DataSet.Tables["Result"].Rows[I]["Navn"] != DBNull.Value)
                {
                    cbResponsibleTab2.Items.Add(DataSet.Tables["Result"].Rows[I]["Navn"].ToString());
                }
                I = I + 1;
                VNum2 = VNum2 - 1;
            }

            Cmd.Dispose();
            DataAdapter.Dispose();
            DataSet.Dispose();

            // When a responsible filter is set, both counts include only records whose Attribut2
            // equals it, so the position label and index refer to the filtered set.
            Q = "SELECT COUNT(*) FROM Information WHERE Procestrin=2 AND ProjectID=" + frmLogin.ProjectID.ToString();
            if (ResponsibleFilter != "")
            {
                Q = Q + " AND Attribut2 = @Responsible";
            }

            Cmd = new SqlCommand(Q, conn);
            // The parameter is added even when the query text has no @Responsible placeholder,
            // where it has no effect. The null-coalesce keeps AddWithValue from receiving a null
            // value.
            Cmd.Parameters.AddWithValue("@Responsible", ResponsibleFilter ?? "");
            DataAdapter = new SqlDataAdapter(Cmd);
            DataSet = new DataSet();
            DataAdapter.Fill(DataSet, "Result");
            int VNum = DataSet.Tables["Result"].Rows.Count;
            int Num = Convert.ToInt32(DataSet.Tables["Result"].Rows[0][0]);

            Cmd.Dispose();
            DataAdapter.Dispose();
            DataSet.Dispose();

            // NumIdeas keeps the filtered step-2 total after this method returns.
            NumIdeas = Num;
            Q = "SELECT COUNT(*) FROM Information WHERE Procestrin=2 AND RowGUID <= " + InformationIDTab2.ToString() + " AND ProjectID = " + frmLogin.ProjectID.ToString();

            if (ResponsibleFilter != "")
            {
                Q = Q + " AND Attribut2 = @Responsible";
            }

            Cmd = new SqlCommand(Q, conn);
            Cmd.Parameters.AddWithValue("@Responsible", ResponsibleFilter ?? "");
            DataAdapter = new SqlDataAdapter(Cmd);
            DataSet = new DataSet();
            DataAdapter.Fill(DataSet, "Result");
            int Idx = Convert.ToInt32(DataSet.Tables["Result"].Rows[0][0]);

            Cmd.Dispose();
            DataAdapter.Dispose();
            DataSet.Dispose();

            if (InformationIDTab2 > 0L)
            {
                lblOverskriftTab2.Text = "Idea [" + InformationIDTab2.ToString() + "]:";
                lblIndexPosTab2.Text = "[" + Idx.ToString() + " of " + Num.ToString() + "]";
            }

            // This is the same zero-based index as on tab 1, but taken within the filtered set.
            InformationIndexTab2 = Idx - 1;
            rtbDescriptionTab2.Text = "";

            // As on tab 1, the title requires the row to be a step-2 record, while the fields
            // below are read by RowGUID alone.
            Q = "SELECT * FROM Information WHERE ProcesTrin = 2 AND RowGUID = " + RowGUID.ToString();
            Cmd = new SqlCommand(Q, conn);
            DataAdapter = new SqlDataAdapter(Cmd);
            DataSet = new DataSet();
            DataAdapter.Fill(DataSet, "Result");
            txtInputTab2.Text = "";
            VNum = DataSet.Tables["Result"].Rows.Count;

            if (VNum > 0)
            {
                if (DataSet.Tables["Result"].Rows[0]["Overskrift"] != DBNull.Value)
                    txtInputTab2.Text = DataSet.Tables["Result"].Rows[0]["Overskrift"].ToString();
            }

            Cmd.Dispose();
            DataAdapter.Dispose();
            DataSet.Dispose();

            // Fields are blanked before the read, so a missing row or a null column leaves them
            // empty instead of showing the previous record. ResponsibleTab2 is reset together with
            // its combo box.
            rtbDescriptionTab2.Text = "";
            txtWorkNameTab2.Text = "";
            cbResponsibleTab2.Text = "";
            ResponsibleTab2 = "";
            Q = "SELECT * FROM Information WHERE RowGUID = " + InformationIDTab2.ToString();
            Cmd = new SqlCommand(Q, conn);
            DataAdapter = new SqlDataAdapter(Cmd);
            DataSet = new DataSet();
            DataAdapter.Fill(DataSet, "Result");
            VNum = DataSet.Tables["Result"].Rows.Count;
            if (VNum > 0)
            {
                if (VNum > 0 && DataSet.Tables["Result"].Rows[0]["Beskrivelse"] != DBNull.Value)
                    rtbDescriptionTab2.Text = DataSet.Tables["Result"].Rows[0]["Beskrivelse"].ToString();
                if (Convert.ToBoolean(DataSet.Tables["Result"].Rows[0]["GreenIdea"]) == true)
                {
                    cmdGreenTab2.BackColor = Color.Green;
                }

                else
                {
                    cmdGreenTab2.BackColor = Color.Transparent;
                }

                if (Convert.ToBoolean(DataSet.Tables["Result"].Rows[0]["BlueIdea"]) == true)
                {
                    cmdBlueTab2.BackColor = Color.Blue;
                }

                else
                {
                    cmdBlueTab2.BackColor = Color.Transparent;
                }

                if (Convert.ToBoolean(DataSet.Tables["Result"].Rows[0]["RedIdea"]) == true)
                {
                    cmdRedTab2.BackColor = Color.Red;
                }

                else
                {
                    cmdRedTab2.BackColor = Color.Transparent;
                }

                if (DataSet.Tables["Result"].Rows[0]["Attribut1"] != DBNull.Value)
                    txtWorkNameTab2.Text = DataSet.Tables["Result"].Rows[0]["Attribut1"].ToString();
                // The chained assignment keeps ResponsibleTab2 and the combo box text equal to the
                // stored Attribut2 value.
                if (DataSet.Tables["Result"].Rows[0]["Attribut2"] != DBNull.Value)
                    cbResponsibleTab2.Text = ResponsibleTab2 = DataSet.Tables["Result"].Rows[0]["Attribut2"].ToString();
            }

            // Pictures are handled as on tab 1: every non-null title is listed, and the earliest
            // picture is downloaded and shown.
            Q = "SELECT * from Billeder WHERE InformationID = " + InformationIDTab2.ToString() + " ORDER BY Oprettet ASC";
            Cmd = new SqlCommand(Q, conn);
            DataAdapter = new SqlDataAdapter(Cmd);
            DataSet = new DataSet();
            DataAdapter.Fill(DataSet, "Result");
            VNum2 = 0;
            I = 0;
            VNum2 = DataSet.Tables["Result"].Rows.Count;
            lbPicturesTab2.Items.Clear();
            lbPicturesTab2.Text = "";
            pictureBox1Tab2.Image = null;
            while (VNum2 > 0)
            {
                if (DataSet.Tables["Result"].Rows[I]["Overskrift"] != DBNull.Value)
                {
                    lbPicturesTab2.Items.Add(DataSet.Tables["Result"].Rows[I]["Overskrift"].ToString());
                }

                if (I == 0 && (pictureBox1Tab2.Image == null))
                {
                    try
                    {
                        string FilNavn = DataSet.Tables["Result"].Rows[I]["Overskrift"].ToString();

                        string StorageConnectionString = Properties.Settings.Default.BlobConnectionString;

                        string LokalFil = LocalPictureFile(FilNavn);
                        var blob = new BlobClient(StorageConnectionString, "aubilleder", FilNavn);
                        blob.DownloadTo(LokalFil);

                        // The image is a copy, so it needs neither the stream nor the file once shown,
                        // and the stream is closed also when the file does not decode.
                        using (var stream = new FileStream(LokalFil, FileMode.Open, FileAccess.Read))
                        using (var Picture = Image.FromStream(stream))
                            pictureBox1Tab2.Image = new Bitmap(Picture);

                        pictureBox1Tab2.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    catch (Exception ex)
                    {
                        string SS = ex.Message;
                    }
                }
                I = I + 1;
                VNum2 = VNum2 - 1;
            }

            Cmd.Dispose();
            DataAdapter.Dispose();
            DataSet.Dispose();

            conn.Dispose();

            // The ideas list is redrawn only when RedrawIdeasTab2 is set; the other helpers run on
            // every load.
            if (RedrawIdeasTab2)
                DisplayIdeasTab2();
            DisplayLinksTab2();
            DisplayDataViewInputsTab2();
            DisplayDocumentsTab2();
            DisplayChangeHistory(2);
            txtInputTab2.Focus();
            // The link queries go through clsDatabase.GetDataSet, and their result is read from a
            // table named Result, like the adapter fills above.
            var Database = new clsDatabase();
            // Reads the links where this record is the parent, earliest first, and takes the first
            // child ID when one is present.
            Q = "SELECT * FROM InformationTilknytning WHERE ParentID = " + InformationIDTab2.ToString()  + " ORDER BY Oprettet";
            DataSet.Dispose();
            DataSet = Database.GetDataSet(Q);
            VNum = DataSet.Tables["Result"].Rows.Count;
            if (VNum > 0)
            {
                if (DataSet.Tables["Result"].Rows[0]["ChildID"] != DBNull.Value)
                    Idx = Convert.ToInt32(DataSet.Tables["Result"].Rows[0]["ChildID"]);
            }

            // The marker label and picture are shown only when some link row names this record as
            // its child, and are hidden otherwise.
            Q = "SELECT * FROM InformationTilknytning WHERE ChildID = " + InformationIDTab2.ToString();
            DataSet.Dispose();
            DataSet = Database.GetDataSet(Q);
            VNum = DataSet.Tables["Result"].Rows.Count;
            if (VNum > 0)
            {
                lblConceptCreated.Visible = true;
                pictureBox19.Visible = true;
            }
            else
            {
                lblConceptCreated.Visible = false;
                pictureBox19.Visible = false;
            }

            UpdatingTab2 = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This is the step-3 counterpart of UpdateTab2. It handles two responsible fields, three
        /// extra text fields, a positioned button and a title mirrored onto tab 5. After loading,
        /// it follows the record's first child link and loads that record into tab 2.
        /// </summary>
        private void UpdateTab3(long RowGUID)

        {
            SqlConnection conn;
            SqlCommand Cmd;
            SqlDataAdapter DataAdapter;
            DataSet DataSet;
            int I = 0;
            string Q = "";

            Cursor.Current = Cursors.WaitCursor;

            UpdatingTab3 = true;
            InformationIDTab3 = RowGUID;

            try
            {
                conn = new SqlConnection(ConnectionString());
                conn.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                // The record was not loaded, so later edits count as the user's again.
                UpdatingTab3 = false;
                Cursor.Current = Cursors.Default;
                return;
            }

            Q = "select* from Kontakt inner join ProjektTilknytning on Kontakt.RowGUID = ProjektTilknytning.KontaktId where ProjektTilknytning.ProjektId = " + frmLogin.ProjectID.ToString() + " ORDER BY Kontakt.Navn";
            Cmd = new SqlCommand(Q, conn);
            DataAdapter = new SqlDataAdapter(Cmd);
            DataSet = new DataSet();
            DataAdapter.Fill(DataSet, "Result");
            int VNum2 = 0;
            I = 0;
            VNum2 = DataSet.Tables["Result"].Rows.Count;
            cbResponsibleTab3.Items.Clear();
            cbResponsible2Tab3.Items.Clear();

            while (VNum2 > 0)
            {
                if (DataSet.Tables["Result"].Rows[I]["Navn"] != DBNull.Value)
                {
                    cbResponsibleTab3.Items.Add(DataSet.Tables["Result"].Rows[I]["Navn"].ToString());
                }

                // Both drop-downs receive the same contact names in the same order.
                if (DataSet.Tables["Result"].Rows[I]["Navn"] != DBNull.Value)
                {
                    cbResponsible2Tab3.Items.Add(DataSet.Tables["Result"].Rows[I]["Navn"].ToString());
                }
                I = I + 1;
                VNum2 = VNum2 - 1;
            }

            Cmd.Dispose();
            DataAdapter.Dispose();
            DataSet.Dispose();

            // Tab 3 counts honour the same responsible filter, applied to Attribut2 only, not to
            // the second responsible person in Attribut16.
            Q = "SELECT COUNT(*) FROM Information WHERE Procestrin=3 AND ProjectID=" + frmLogin.ProjectID.ToString();
            if (ResponsibleFilter != "")
            {
                Q = Q + " AND Attribut2 = @Responsible";
            }

            Cmd = new SqlCommand(Q, conn);
            Cmd.Parameters.AddWithValue("@Responsible", ResponsibleFilter ?? "");
            DataAdapter = new SqlDataAdapter(Cmd);
            DataSet = new DataSet();
            DataAdapter.Fill(DataSet, "Result");
            int VNum = DataSet.Tables["Result"].Rows.Count;
            int Num = Convert.ToInt32(DataSet.Tables["Result"].Rows[0][0]);

            Cmd.Dispose();
            DataAdapter.Dispose();
            DataSet.Dispose();

            // NumConcepts keeps the filtered step-3 total.
            NumConcepts = Num;
            Q = "SELECT COUNT(*) FROM Information WHERE Procestrin=3 AND RowGUID <= " + InformationIDTab3.ToString() + " AND ProjectID = " + frmLogin.ProjectID.ToString();

            if (ResponsibleFilter != "")
            {
                Q = Q + " AND Attribut2 = @Responsible";
            }

            Cmd = new SqlCommand(Q, conn);
            Cmd.Parameters.AddWithValue("@Responsible", ResponsibleFilter ?? "");
            DataAdapter = new SqlDataAdapter(Cmd);
            DataSet = new DataSet();
            DataAdapter.Fill(DataSet, "Result");
            int Idx = Convert.ToInt32(DataSet.Tables["Result"].Rows[0][0]);

            Cmd.Dispose();
            DataAdapter.Dispose();
            DataSet.Dispose();

            if (InformationIDTab3 > 0L)
            {
                lblOverskriftTab3.Text = "Concept [" + InformationIDTab3.ToString() + "]:";
                lblIndexPosTab3.Text = "[" + Idx.ToString() + " of " + Num.ToString() + "]";
            }

            InformationIndexTab3 = Idx - 1;
            rtbDescriptionTab3.Text = "";

            Q = "SELECT * FROM Information WHERE ProcesTrin = 3 AND RowGUID = " + RowGUID.ToString();
            Cmd = new SqlCommand(Q, conn);
            DataAdapter = new SqlDataAdapter(Cmd);
            DataSet = new DataSet();
            DataAdapter.Fill(DataSet, "Result");
            txtInputTab3.Text = "";
            VNum = DataSet.Tables["Result"].Rows.Count;

            if (VNum > 0 && DataSet.Tables["Result"].Rows[0]["Overskrift"] != DBNull.Value)
            {
                txtInputTab3.Text = DataSet.Tables["Result"].Rows[0]["Overskrift"].ToString();
            }

            // Tab 5's title box is copied from this record's title, even when that title is blank.
            txtInputTab5.Text = txtInputTab3.Text;
            Cmd.Dispose();
            DataAdapter.Dispose();
            DataSet.Dispose();

            rtbDescriptionTab3.Text = "";
            txtWorkNameTab3.Text = "";
            cbResponsibleTab3.Text = "";
            cbResponsible2Tab3.Text = "";
            rtbPowers.Text = "";
            rtbProblems.Text = "";
            rtbSeenBefore.Text = "";
            ResponsibleTab3 = "";
            Responsible2Tab3 = "";
            Q = "SELECT * FROM Information WHERE RowGUID = " + InformationIDTab3.ToString();
            Cmd = new SqlCommand(Q, conn);
            DataAdapter = new SqlDataAdapter(Cmd);
            DataSet = new DataSet();
            DataAdapter.Fill(DataSet, "Result");
            VNum = DataSet.Tables["Result"].Rows.Count;
            if (VNum > 0)
            {
                if (VNum > 0 && DataSet.Tables["Result"].Rows[0]["Beskrivelse"] != DBNull.Value)
                    rtbDescriptionTab3.Text = DataSet.Tables["Result"].Rows[0]["Beskrivelse"].ToString();
                if (DataSet.Tables["Result"].Rows[0]["Attribut1"] != DBNull.Value)
                    txtWorkNameTab3.Text = DataSet.Tables["Result"].Rows[0]["Attribut1"].ToString();
                if (DataSet.Tables["Result"].Rows[0]["Attribut2"] != DBNull.Value)
                    cbResponsibleTab3.Text = ResponsibleTab3 = DataSet.Tables["Result"].Rows[0]["Attribut2"].ToString();
                // Responsible2Tab3 mirrors Attribut16 in the same way that ResponsibleTab3 mirrors
                // Attribut2.
                if (DataSet.Tables["Result"].Rows[0]["Attribut16"] != DBNull.Value)
                    cbResponsible2Tab3.Text = Responsible2Tab3 = DataSet.Tables["Result"].Rows[0]["Attribut16"].ToString();
                if (DataSet.Tables["Result"].Rows[0]["Attribut3"] != DBNull.Value)
                    rtbPowers.Text = DataSet.Tables["Result"].Rows[0]["Attribut3"].ToString();
                if (DataSet.Tables["Result"].Rows[0]["Attribut4"] != DBNull.Value)
                    rtbProblems.Text = DataSet.Tables["Result"].Rows[0]["Attribut4"].ToString();
                if (DataSet.Tables["Result"].Rows[0]["Attribut5"] != DBNull.Value)
                    rtbSeenBefore.Text = DataSet.Tables["Result"].Rows[0]["Attribut5"].ToString();
                // cmdSIP is placed at the Left and Top values stored in Attribut8 and Attribut9,
                // but only when both are present and non-zero. For example, 120 and 45 put it at
                // Left 120, Top 45, while 120 and 0 hide it. When no row is found, its visibility
                // is left as it was.
                if ((DataSet.Tables["Result"].Rows[0]["Attribut8"] != DBNull.Value) && DataSet.Tables["Result"].Rows[0]["Attribut9"] != DBNull.Value)
                {
                    if ((Convert.ToInt32(DataSet.Tables["Result"].Rows[0]["Attribut8"]) != 0) && Convert.ToInt32(DataSet.Tables["Result"].Rows[0]["Attribut9"]) != 0)
                    {
                        int XX = Convert.ToInt32(DataSet.Tables["Result"].Rows[0]["Attribut8"]);
                        int YY = Convert.ToInt32(DataSet.Tables["Result"].Rows[0]["Attribut9"]);
                        cmdSIP.Left = XX;
                        cmdSIP.Top = YY;
                        cmdSIP.Visible = true;
                    }
                    else
                    {
                        cmdSIP.Visible = false;
                    }
                }
                else
                {
                    cmdSIP.Visible = false;
                }
            }

            // Pictures are handled as on the other tabs: every non-null title is listed, and the
            // earliest picture is shown.
            Q = "SELECT * from Billeder WHERE InformationID = " + InformationIDTab3.ToString() + " ORDER BY Oprettet ASC";
            Cmd = new SqlCommand(Q, conn);
            DataAdapter = new SqlDataAdapter(Cmd);
            DataSet = new DataSet();
            DataAdapter.Fill(DataSet, "Result");
            VNum2 = 0;
            I = 0;
            VNum2 = DataSet.Tables["Result"].Rows.Count;
            lbPicturesTab3.Items.Clear();
            lbPicturesTab3.Text = "";
            pictureBox1Tab3.Image = null;
            while (VNum2 > 0)
            {
                if (DataSet.Tables["Result"].Rows[I]["Overskrift"] != DBNull.Value)
                {
                    lbPicturesTab3.Items.Add(DataSet.Tables["Result"].Rows[I]["Overskrift"].ToString());
                }

                if (I == 0 && (pictureBox1Tab3.Image == null))
                {
                    try
                    {
                        string FilNavn = DataSet.Tables["Result"].Rows[I]["Overskrift"].ToString();

                        string StorageConnectionString = Properties.Settings.Default.BlobConnectionString;

                        string LokalFil = LocalPictureFile(FilNavn);
                        var blob = new BlobClient(StorageConnectionString, "aubilleder", FilNavn);
                        blob.DownloadTo(LokalFil);

                        // The image is a copy, so it needs neither the stream nor the file once shown,
                        // and the stream is closed also when the file does not decode.
                        using (var stream = new FileStream(LokalFil, FileMode.Open, FileAccess.Read))
                        using (var Picture = Image.FromStream(stream))
                            pictureBox1Tab3.Image = new Bitmap(Picture);

                        pictureBox1Tab3.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    catch (Exception ex)
                    {
                        string SS = ex.Message;
                    }
                }
                I = I + 1;
                VNum2 = VNum2 - 1;
            }

            Cmd.Dispose();
            DataAdapter.Dispose();
            DataSet.Dispose();

            conn.Dispose();

            DisplayLinksTab3();
            DisplayDocumentsTab3();
            DisplayContactsTab3();
            DisplayChangeHistory(3);
            // After the tab's own helpers run, the first child link, earliest by Oprettet, decides
            // which record tab 2 shows.
            var Database = new clsDatabase();
            Q = "SELECT * FROM InformationTilknytning WHERE ParentID = " + InformationIDTab3.ToString() + " ORDER BY Oprettet";
            DataSet.Dispose();
            DataSet = Database.GetDataSet(Q);
            VNum = DataSet.Tables["Result"].Rows.Count;
            long InfID = 0L;
            if (VNum > 0)
            {
                if (DataSet.Tables["Result"].Rows[0]["ChildID"] != DBNull.Value)
                    InfID = Convert.ToInt32(DataSet.Tables["Result"].Rows[0]["ChildID"]);
            }

            // With no link or a null child ID, InfID stays 0 and tab 2 keeps its current record.
            // Because Convert.ToInt32 is used, the child ID must fit in an int.
            if (InfID > 0L)
            {
                // UpdateTab2 opens its own connection and moves focus to tab 2's title box.
                UpdateTab2(InfID);
            }

            // This is the same parent check as on tab 2, here driving the design marker label and
            // picture.
            Q = "SELECT * FROM InformationTilknytning WHERE ChildID = " + InformationIDTab3.ToString();
            DataSet.Dispose();
            DataSet = Database.GetDataSet(Q);
            VNum = DataSet.Tables["Result"].Rows.Count;
            if (VNum > 0)
            {
                labelDesignCreated.Visible = true;
                pictureBox8.Visible = true;
            }
            else
            {
                labelDesignCreated.Visible = false;
                pictureBox8.Visible = false;
            }

            // Focus is set after the nested UpdateTab2 call, so tab 3's title box ends up focused.
            txtInputTab3.Focus();
            UpdatingTab3 = false;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Maps a blob name to a full local path inside the current working folder. It throws
        /// IOException when the name would leave that folder, for example through .. segments or a
        /// rooted path.
        /// </summary>
        private static string LocalPictureFile(string name)
        {
            // The base path gets exactly one trailing separator, so the prefix match cannot accept
            // a sibling folder whose name starts the same way, such as work2 beside work.
            string baseDir = Path.GetFullPath(Directory.GetCurrentDirectory())
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves . and .. segments before the check. Path.Combine returns a
            // rooted name unchanged, which the check then rejects unless it lies inside the
            // folder.
            string full = Path.GetFullPath(Path.Combine(baseDir, name));
            // The comparison ignores case. For example, base \work\ with name ..\x.png resolves to
            // \x.png and throws, while sub\x.png resolves to \work\sub\x.png and passes.
            if (!full.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                throw new IOException("Picture file name points outside the working folder.");
            return full;
        }
    }
}
