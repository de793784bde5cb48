/*
 * Loads records of a multi-step project form into its tabs, routes keyboard shortcuts by the
 * selected tab, and saves or shows the links of the first tab's record. UpdateTab4 reads one
 * step-4 record, its position among the project's step-4 records and its pictures, and downloads
 * the oldest picture from blob storage. UpdateTab5 fills six picture boxes from files under the
 * startup folder, starting at PictureStartTab5. The key handler saves the shown record before
 * seeking a neighbour and reloading its tab. The Update*Tab1 methods replace link rows with the
 * checked list items that the Display*Tab1 methods built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using Microsoft.Win32;
using Azure.Storage.Blobs;


namespace PRIRAVEL
{
    public partial class frmPreJect : Form
    {
        /// <summary>
        /// Shows the step-4 record RowGUID on the fourth tab. Five queries run in order on one
        /// connection: the record count, the record's position, the heading and colour letter, the
        /// text fields and the picture list. UpdatingTab4 is true for the whole load, so events
        /// raised while the controls are filled can tell they come from loading and not from the
        /// user.
        /// </summary>
        private void UpdateTab4(long RowGUID)
		{
      
            // The adapter, command and data set are reused for each query and disposed after it;
            // only the connection lives for the whole method.
            SqlConnection myConnection;
			SqlCommand myCommand;
			SqlDataAdapter myAdapter;
			DataSet DS;
			string SQLCommand = "";
			int Count = 0;
			int i = 0;
			int Index = 0;
            Cursor.Current = Cursors.WaitCursor;

            // This bool is set to avoid updateing information by events
			UpdatingTab4 = true;

			// The id is stored before any query, so the later queries and the pictures all refer
			// to this record.
			InformationIDTab4 = RowGUID;

			// If the connection cannot be opened, the message is shown and nothing on the tab is
			// changed.
			try
			{
				myConnection = new SqlConnection(ConnectionString());
				myConnection.Open();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
                // The record was not loaded, so later edits count as the user's again.
                UpdatingTab4 = false;
                Cursor.Current = Cursors.Default;
                return;
			}
			///###########
			/// 	Show Index
			/// ###########
			SQLCommand ="SELECT COUNT(*) FROM Information WHERE Procestrin=4 AND ProjectID=" + frmLogin.ProjectID.ToString() +
						"";
			// The same responsible filter is applied to both counting queries, so position and
			// total are taken over the same set of records.
			if (ResponsibleFilter != "")
			{
				SQLCommand = SQLCommand + " AND Attribut2 = @Responsible";
			}
			myCommand = new SqlCommand(SQLCommand,myConnection);
			// The parameter is bound to the filter value; a null filter is sent as an empty
			// string.
			myCommand.Parameters.AddWithValue("@Responsible", ResponsibleFilter ?? "");
			myAdapter = new SqlDataAdapter(myCommand);
			DS = new DataSet();
			myAdapter.Fill(DS,"Result");
			Count = DS.Tables["Result"].Rows.Count;
			// COUNT(*) returns one row with one column, so the total is read from cell [0][0]; it
			// is also kept in NumDesigns.
			Count = Convert.ToInt32(DS.Tables["Result"].Rows[0][0]);
			myCommand.Dispose();
			myAdapter.Dispose();
			DS.Dispose();
            NumDesigns = Count;
			/// ###########
			/// Get my index
			/// ###########
			SQLCommand = "SELECT COUNT(*) FROM Information WHERE "+
						"Procestrin=4 AND RowGUID <= " + InformationIDTab4.ToString() + " AND ProjectID = " + frmLogin.ProjectID.ToString() + "";
			if (ResponsibleFilter != "")
			{
				SQLCommand = SQLCommand + " AND Attribut2 = @Responsible";
			}
			myCommand = new SqlCommand(SQLCommand,myConnection);
			myCommand.Parameters.AddWithValue("@Responsible", ResponsibleFilter ?? "");
			myAdapter = new SqlDataAdapter(myCommand);
			DS = new DataSet();
			myAdapter.Fill(DS,"Result");
			// Counting the filtered step-4 records whose RowGUID is at most the current one gives
			// the record's 1-based position. Example: records 10, 15 and 22 with record 15 shown
			// give 2, so the label reads "[2 of 3]".
			Index = Convert.ToInt32(DS.Tables["Result"].Rows[0][0]);
			myCommand.Dispose();
			myAdapter.Dispose();
			DS.Dispose();

			///###########
			/// 	clear everything
			/// ###########

			//Show index number if valid position
			if (InformationIDTab4 > 0)
			{
				lblOverskriftTab4.Text = "Concept [" + InformationIDTab4.ToString() + "]:";
				lblIndexPosTab4.Text = "[" + Index.ToString() + " of " + Count.ToString() + "]";
			}
			// The stored index is 0-based, one less than the shown position.
			InformationIndexTab4 = Index - 1;
			rtbDescriptionTab4.Text = "";
			///###########
			/// 	Show Heading
			/// ###########
			SQLCommand = "SELECT * FROM Information WHERE ProcesTrin = 4 AND RowGUID = " + RowGUID.ToString();
            myCommand = new SqlCommand(SQLCommand, myConnection);
			myAdapter = new SqlDataAdapter(myCommand);
			DS = new DataSet();
			myAdapter.Fill(DS,"Result");
			txtInputTab4.Text = "";
			Count = DS.Tables["Result"].Rows.Count;
			if (Count > 0)
			{
				if (DS.Tables["Result"].Rows[0]["Overskrift"] != System.DBNull.Value)
				{
					txtInputTab4.Text = DS.Tables["Result"].Rows[0]["Overskrift"].ToString();
				}
				lblSIPTab4.Text = "";
				lblSIPTab4.BackColor = Color.White;
				if (DS.Tables["Result"].Rows[0]["Attribut7"] != System.DBNull.Value)
				{
					lblSIPTab4.Text = DS.Tables["Result"].Rows[0]["Attribut7"].ToString();
					if (lblSIPTab4.Text == "D" || lblSIPTab4.Text == "G" || lblSIPTab4.Text == "I")
					{
						lblSIPTab4.BackColor = Color.Green;
					}
					if (lblSIPTab4.Text == "B" || lblSIPTab4.Text == "E" || lblSIPTab4.Text == "H")
					{
						lblSIPTab4.BackColor = Color.Blue;
					}
					if (lblSIPTab4.Text == "A" || lblSIPTab4.Text == "C" || lblSIPTab4.Text == "F")
					{
						lblSIPTab4.BackColor = Color.Red;
					}
				}
			}
			myCommand.Dispose();
			myAdapter.Dispose();
			DS.Dispose();
			//Update concept info fields.
			rtbDescriptionTab4.Text = "";
			txtWorkNameTab4.Text = "";
			txtResponsibleTab4.Text = "";
			rtbPowersTab4.Text = "";
			rtbProblemsTab4.Text = "";
#region DetailedStuff
rtbPlanTab4.Text = "";
rtbPloyTab4.Text = "";
rtbPatternTab4.Text = "";
rtbPositionTab4.Text = "";
rtbPerspectiveTab4.Text = "";

#endregion
			///##########
			/// Do query to get information
			/// ###########
			SQLCommand = "SELECT * FROM Information WHERE RowGUID = " + InformationIDTab4.ToString() + "";
			myCommand = new SqlCommand(SQLCommand,myConnection);
			myAdapter = new SqlDataAdapter(myCommand);
			DS = new DataSet();
			myAdapter.Fill(DS,"Result");
			Count = DS.Tables["Result"].Rows.Count;
			if (Count > 0)
			{
				if (Count > 0)
				{
					if (DS.Tables["Result"].Rows[0]["Beskrivelse"] != System.DBNull.Value)
							rtbDescriptionTab4.Text = DS.Tables["Result"].Rows[0]["Beskrivelse"].ToString();
				}
				if (DS.Tables["Result"].Rows[0]["Attribut1"] != System.DBNull.Value)
						txtWorkNameTab4.Text = DS.Tables["Result"].Rows[0]["Attribut1"].ToString();
				if (DS.Tables["Result"].Rows[0]["Attribut16"] != System.DBNull.Value)
						txtResponsibleTab4.Text = DS.Tables["Result"].Rows[0]["Attribut16"].ToString();
				if (DS.Tables["Result"].Rows[0]["Attribut3"] != System.DBNull.Value)
						rtbPowersTab4.Text = DS.Tables["Result"].Rows[0]["Attribut3"].ToString();
				if (DS.Tables["Result"].Rows[0]["Attribut4"] != System.DBNull.Value)
						rtbProblemsTab4.Text = DS.Tables["Result"].Rows[0]["Attribut4"].ToString();
#region DetailedStuff
if (DS.Tables["Result"].Rows[0]["Attribut11"] != System.DBNull.Value)
rtbPlanTab4.Text = DS.Tables["Result"].Rows[0]["Attribut11"].ToString();
if (DS.Tables["Result"].Rows[0]["Attribut12"] != System.DBNull.Value)
rtbPloyTab4.Text = DS.Tables["Result"].Rows[0]["Attribut12"].ToString();
if (DS.Tables["Result"].Rows[0]["Attribut13"] != System.DBNull.Value)
rtbPatternTab4.Text = DS.Tables["Result"].Rows[0]["Attribut13"].ToString();
if (DS.Tables["Result"].Rows[0]["Attribut14"] != System.DBNull.Value)
rtbPositionTab4.Text = DS.Tables["Result"].Rows[0]["Attribut14"].ToString();
if (DS.Tables["Result"].Rows[0]["Attribut15"] != System.DBNull.Value)
rtbPerspectiveTab4.Text = DS.Tables["Result"].Rows[0]["Attribut15"].ToString();
#endregion
			}

			///##########
			/// Do query to get pictures
			/// ###########
			SQLCommand = "SELECT * from Billeder WHERE InformationID = " + InformationIDTab4.ToString() + @" ORDER BY Oprettet ASC";
			myCommand = new SqlCommand(SQLCommand,myConnection);
			myAdapter = new SqlDataAdapter(myCommand);
			DS = new DataSet();
			myAdapter.Fill(DS,"Result");
			int PictureCounter = 0;
			Count = DS.Tables["Result"].Rows.Count;
			// The list, its text and the picture box are cleared before filling, so the box shows
			// nothing when the record has no pictures.
			lbPicturesTab4.Items.Clear();
			lbPicturesTab4.Text = "";
			pictureBox1Tab4.Image = null;
			// The loop runs once per row while PictureCounter walks the rows from 0 upward; rows
			// with a NULL heading are left out of the list.
			for (i=Count;i>0;i--)
			{
				if (DS.Tables["Result"].Rows[PictureCounter]["Overskrift"] != System.DBNull.Value)
				{
					lbPicturesTab4.Items.Add(DS.Tables["Result"].Rows[PictureCounter]["Overskrift"].ToString());
				}
                // The box was set to null just above, so only the first row's picture is fetched,
                // on the first pass.
                if (PictureCounter == 0 && pictureBox1Tab4.Image == null)
                {
                    try
                    {
                        // The heading is used both as the blob name in the container and as the
                        // local file name, relative to the current working directory.
                        string FilePath = DS.Tables["Result"].Rows[PictureCounter]["Overskrift"].ToString();
                        // Get the name of my local file.

                        // Create a file to write to.
                        BlobClient client = new BlobClient(connectionString: Properties.Settings.Default.BlobConnectionString, blobContainerName: "aubilleder", blobName: FilePath);
                        // The blob is written to the local file before the file is opened for
                        // display.
                        client.DownloadTo(FilePath);

                        //Set pictures on Tab 4
                        // The image is a copy, so it needs neither the stream nor the file once shown,
                        // and the stream is closed also when the file does not decode.
                        using (FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
                        using (Image Picture = Image.FromStream(fs))
                            pictureBox1Tab4.Image = new Bitmap(Picture);
                        pictureBox1Tab4.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    catch (Exception ex)
                    {
                        // Any failure while downloading or decoding is caught; the box then stays
                        // empty and the list is still filled.
                        string ErrorMessage = ex.Message;
                    }
                }
				PictureCounter = PictureCounter + 1;
			}
			//Dispose database
			myCommand.Dispose();
			myAdapter.Dispose();
			DS.Dispose();
			// The connection is closed only after all five queries, and the flag is reset last,
			// after every control has been filled.
			myConnection.Close();
			myConnection.Dispose();
			UpdatingTab4 = false;
            Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Shows up to six pictures of the record held in InformationIDTab3, starting at row
		/// PictureStartTab5 of its picture rows, oldest first.
		/// </summary>
		private void UpdateTab5(long RowGUID)
		{
			clsDatabase MyDB = new clsDatabase();
			string FilePath="";
			// The picture rows are read through clsDatabase, which returns them in a table named
			// "Result".
			string SQLCommand = "SELECT * from Billeder WHERE InformationID = " + InformationIDTab3.ToString() + @" ORDER BY Oprettet ASC";
			DataSet ds = MyDB.GetDataSet(SQLCommand);
			int i=0;
			int DSCounter=0;
			int PictureCounter=0;
			int FirstRow=0;
			i = ds.Tables["Result"].Rows.Count;
			// The paging buttons are shown only when the record has six or more pictures.
			if (i < 6)
			{
				cmdReverse.Visible=false;
				cmdForward.Visible=false;
			}
			else
			{
				cmdReverse.Visible=true;
				cmdForward.Visible=true;
			}
			// The previous pictures are released and the boxes emptied first, so a box whose file
			// is missing or unreadable stays empty instead of showing an earlier picture.
			foreach (PictureBox Box in new PictureBox[] { pic1Tab5, pic2Tab5, pic3Tab5, pic4Tab5, pic5Tab5, pic6Tab5 })
			{
				Image OldPicture = Box.Image;
				Box.Image = null;
				if (OldPicture != null)
					OldPicture.Dispose();
			}
			//Adjust som pictures are not shown
			i-=PictureStartTab5;
			// DSCounter numbers the boxes from 0 and is added to the start row to pick the
			// database row; when more than six rows remain, counters above 5 match no case and
			// nothing more is shown.
			for (;i>0;i--)
			{
				FirstRow = PictureStartTab5;
				try {
					switch (DSCounter)
					{
						case 0:
							// Each picture is loaded from the billeder folder below the startup
							// folder, named by the record id, an underscore and the picture
							// heading; the path is kept in the box's Tag.
							FilePath = Application.StartupPath + @"\billeder\" + InformationIDTab3.ToString() + @"_" + ds.Tables["Result"].Rows[DSCounter+FirstRow]["Overskrift"].ToString();
							pic1Tab5.Image = new Bitmap(FilePath);
							pic1Tab5.SizeMode = PictureBoxSizeMode.StretchImage;
							pic1Tab5.Tag = FilePath;
							break;
						case 1:
							FilePath = Application.StartupPath + @"\billeder\" + InformationIDTab3.ToString() + @"_" + ds.Tables["Result"].Rows[DSCounter  + FirstRow]["Overskrift"].ToString();
							pic2Tab5.Image = new Bitmap(FilePath);
							pic2Tab5.SizeMode = PictureBoxSizeMode.StretchImage;
							pic2Tab5.Tag = FilePath;
							break;
						case 2:
							FilePath = Application.StartupPath + @"\billeder\" + InformationIDTab3.ToString() + @"_" + ds.Tables["Result"].Rows[DSCounter  + FirstRow]["Overskrift"].ToString();
							pic3Tab5.Image = new Bitmap(FilePath);
							pic3Tab5.SizeMode = PictureBoxSizeMode.StretchImage;
							pic3Tab5.Tag = FilePath;
							break;
						case 3:
							FilePath = Application.StartupPath + @"\billeder\" + InformationIDTab3.ToString() + @"_" + ds.Tables["Result"].Rows[DSCounter  + FirstRow]["Overskrift"].ToString();
							pic4Tab5.Image = new Bitmap(FilePath);
							pic4Tab5.SizeMode = PictureBoxSizeMode.StretchImage;
							pic4Tab5.Tag = FilePath;
							break;
						case 4:
							FilePath = Application.StartupPath + @"\billeder\" + InformationIDTab3.ToString() + @"_" + ds.Tables["Result"].Rows[DSCounter  + FirstRow]["Overskrift"].ToString();
							pic5Tab5.Image = new Bitmap(FilePath);
							pic5Tab5.SizeMode = PictureBoxSizeMode.StretchImage;
							pic5Tab5.Tag = FilePath;
							break;
						case 5:
							FilePath = Application.StartupPath + @"\billeder\" + InformationIDTab3.ToString() + @"_" + ds.Tables["Result"].Rows[DSCounter  + FirstRow]["Overskrift"].ToString();
							pic6Tab5.Image = new Bitmap(FilePath);
							pic6Tab5.SizeMode = PictureBoxSizeMode.StretchImage;
							pic6Tab5.Tag = FilePath;
							break;
					}
				}
				catch
				{}
				DSCounter = DSCounter + 1;
			}
			//Clear misssing pictures on tab page
			for (PictureCounter=DSCounter;PictureCounter<6;PictureCounter++)
			{
				switch (PictureCounter)
				{
					case 0:
						pic1Tab5.Image = null;
						break;
					case 1:
						pic2Tab5.Image = null;
						break;
					case 2:
						pic3Tab5.Image = null;
						break;
					case 3:
						pic4Tab5.Image = null;
						break;
					case 4:
						pic5Tab5.Image = null;
						break;
					case 5:
						pic6Tab5.Image = null;
						break;
				}
			}
		}
		/// <summary>
		/// Handles form shortcuts. F2, Escape and Ctrl+F act on every tab; all other keys are sent
		/// to the block of the tab whose caption equals NameTab1 to NameTab4, and each block
		/// returns when done.
		/// </summary>
		private void frmPreJect_KeyDown(object sender, KeyEventArgs e)
		{
       		clsDatabase MyDB = new clsDatabase();

            // F2 opens a note window without blocking the form, and the tab blocks below may still
            // handle F2 as well.
            if (e.KeyCode == Keys.F2)
            {
                frmUserNote MyNote = new frmUserNote();
                MyNote.Show(this);
            }

            if (e.KeyCode == Keys.Escape)
			 {
                 // Close raises FormClosing, which saves the edits of all tabs. After it the form
                 // must not be touched again, so the method returns at once.
                 this.Close();
                 return;
			 }
			// Ctrl+F opens the search window; the key then reaches the tab blocks, where no case
			// handles F.
			if (e.KeyCode == Keys.F && e.Control==true)
		 	{
			 	frmSearch Find = new frmSearch();
			 	// Shown modeless like the other dialogs: frmSearch closes with Dispose(), which under
			 	// Mono leaves the owner of a modal dialog disabled. timer1 loads the found record.
			 	Find.Show(this);
			}
	 	    /// This is step one - IDEA
            if (tabSteps.SelectedTab.Text == NameTab1)
            {
                // While the cover picture of a tab is visible, every key of that tab is ignored.
                if (picHideTab1.Visible == true)
                    return;

                switch (e.KeyCode)
                {
                    // Page Down moves to the neighbour in direction -1 and Page Up in direction
                    // +1. The shown record's values are updated first, while the old id is still
                    // current, then the id returned by SeekInformation is stored and the tab is
                    // reloaded from it.
                    case Keys.Next:
                        AutoUpdateTab1Values();
                        // SeekInformation gets the current id, the direction, the responsible
                        // filter and the step number.
                        InformationIDTab1 = MyDB.SeekInformation(InformationIDTab1, -1, ResponsibleFilter, 1);
                        UpdateTab1(InformationIDTab1);
                        break;
                    case Keys.Prior:
                        AutoUpdateTab1Values();
                        InformationIDTab1 = MyDB.SeekInformation(InformationIDTab1, 1, ResponsibleFilter, 1);
                        UpdateTab1(InformationIDTab1);
                        break;
                    case Keys.F1:
                        Tab1Save();
                        break;
                    case Keys.F5:
                        Tab1SaveAndNew();
                        break;
                    case Keys.F8:
                        CreateIdeaFromInput();
                        break;
                }
                return;
            }

            /// This is step two - IDEAS
            if (tabSteps.SelectedTab.Text == NameTab2)
            {
                if (picHideTab2.Visible == true)
                    return;
                switch (e.KeyCode)
                {
                    case Keys.Next:
                        AutoUpdateTab2Values();
                        InformationIDTab2 = MyDB.SeekInformation(InformationIDTab2, -1, ResponsibleFilter, 2);
                        UpdateTab2(InformationIDTab2);
                        break;
                    case Keys.Prior:
                        AutoUpdateTab2Values();
                        InformationIDTab2 = MyDB.SeekInformation(InformationIDTab2, 1, ResponsibleFilter, 2);
                        UpdateTab2(InformationIDTab2);
                        break;
                    case Keys.F1:
                        AutoUpdateTab2Values();
                        DisplayIdeasTab2();
                        break;
                    case Keys.F4:
                        frmResponsibleFilter Filter = new frmResponsibleFilter();
                        Filter.Show(this);
                        break;
                    case Keys.F5:
                        // F5 updates the record, refreshes both idea lists and then moves to the
                        // first tab.
                        UpdateInformationTab2();
                        DisplayIdeasTab1();
                        DisplayIdeasTab2();
                        tabSteps.SelectedIndex = 0; //Go back to.
                        break;
                    case Keys.F8:
                        CreateConcept();
                        break;
                    case Keys.F10:
                        CopyIdea();
                        break;
                    default:
                        break;
                }
                return;
            }

            /// This is step Tab 3 - Concepts
            if (tabSteps.SelectedTab.Text == NameTab3)
            {
                if (picHideTab3.Visible == true)
                    return;

                switch (e.KeyCode)
                {
                    // These keys have empty cases on this tab and do nothing here.
                    case Keys.F2:
                        break;
                    case Keys.F6:

                        break;
                    case Keys.F9:

                        break;
                    case Keys.F3:

                        break;
                    case Keys.Next:
                        AutoUpdateTab3Values();
                        InformationIDTab3 = MyDB.SeekInformation(InformationIDTab3, -1, ResponsibleFilter, 3);
                        UpdateTab3(InformationIDTab3);
                        break;
                    case Keys.Prior:
                        AutoUpdateTab3Values();
                        InformationIDTab3 = MyDB.SeekInformation(InformationIDTab3, 1, ResponsibleFilter, 3);
                        UpdateTab3(InformationIDTab3);
                        break;
                    case Keys.F1:
                        AutoUpdateTab3Values();
                        break;
                    case Keys.F4:
                        frmResponsibleFilter Filter = new frmResponsibleFilter();
                        Filter.Show(this);
                        break;
                    case Keys.F5:
                        // F5 updates the concept and goes back to the second tab; F7 only updates
                        // it.
                        UpdateInformationTab3();
                        tabSteps.SelectedIndex = 1;
                        break;
                    case Keys.F7:
                        UpdateInformationTab3();
                        break;
                    case Keys.F8:
                        CreateDesign();
                        break;
                    case Keys.F10:
                        CopyConcept();
                        break;
                    default:
                        break;
                }
                return;
            }

            /// This is step four - Manual
            if (tabSteps.SelectedTab.Text == NameTab4)
            {
                if (picHideTab4.Visible == true)
                    return;

                switch (e.KeyCode)
                {
                    case Keys.F2:
                        break;
                    case Keys.F6:

                        break;
                    case Keys.Next:
                        AutoUpdateTab4Values();
                        // The same save, seek and reload order as on the other tabs, with step
                        // number 4, so UpdateTab4 shows the record found.
                        InformationIDTab4 = MyDB.SeekInformation(InformationIDTab4, -1, ResponsibleFilter, 4);
                        UpdateTab4(InformationIDTab4);
                        break;
                    case Keys.Prior:
                        AutoUpdateTab4Values();
                        InformationIDTab4 = MyDB.SeekInformation(InformationIDTab4, 1, ResponsibleFilter, 4);
                        UpdateTab4(InformationIDTab4);
                        break;
                    case Keys.F1:
                        AutoUpdateTab4Values();
                        break;
                    case Keys.F3:
                        break;
                    case Keys.F4:
                        frmResponsibleFilter Filter = new frmResponsibleFilter();
                        Filter.Show(this);
                        break;
                    case Keys.F5:
                        UpdateInformationTab4();
                        tabSteps.SelectedIndex = 2; //Go back to Concept tab
                        break;
                    case Keys.F7:
                        UpdateInformationTab4();
                        break;
                    default:
                        break;
                }
                return;
            }
        }

        /// <summary>
        /// Lets the user choose an image, shows it on the first tab, uploads it to the blob
        /// container and records it as a picture row of the first tab's record.
        /// </summary>
        private void cmdAddPictureTab1_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Image files|*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.tif|All files|*.*";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // A copy is shown, so the chosen file is not kept locked, and the picture it
                    // replaces is released.
                    Image OldPicture = pictureBox1Tab1.Image;
                    // The file is decoded into a temporary bitmap that is disposed at once, and
                    // only a new copy is given to the box.
                    using (Bitmap Picture = new Bitmap(openFileDialog1.FileName))
                        pictureBox1Tab1.Image = new Bitmap(Picture);
                    if (OldPicture != null)
                        OldPicture.Dispose();
                    pictureBox1Tab1.SizeMode = PictureBoxSizeMode.StretchImage;
                    // The blob name is the record id, an underscore, the current time in
                    // yyyyMMddHHmmss form and the chosen file's extension. Example: record 42 and
                    // a .png file give "42_" followed by fourteen digits and ".png".
                    string FilePath = InformationIDTab1.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + Path.GetExtension(openFileDialog1.FileName);
                    BlobClient client = new BlobClient(connectionString: Properties.Settings.Default.BlobConnectionString, blobContainerName: "aubilleder", blobName: FilePath);

                    // Open the file and upload its data
                    client.Upload(openFileDialog1.FileName);


                    ///#################################################
                    /// Save picture as new picture in Picture Table
                    /// #################################################
                    // The row is inserted only after the upload succeeded, so every inserted row
                    // refers to a stored blob.
                    string SQLCommand = "INSERT INTO Billeder (Overskrift,InformationID,Oprettet,OprettetAf) VALUES (";
                    // The name is written as a SQL string literal, with single quotes doubled.
                    SQLCommand = SQLCommand + "'" + FilePath.Replace("'", "''") + "'";
                    SQLCommand = SQLCommand + "," + InformationIDTab1.ToString();
                    // The creation time is written in yyyy-MM-dd HH:mm:ss form, together with the
                    // logged-in user's id.
                    SQLCommand = SQLCommand + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    SQLCommand = SQLCommand + "," + frmLogin.UserID.ToString() + ")";
                    clsDatabase MyDB = new clsDatabase();
                    MyDB.ExecuteSQLCommand(SQLCommand);
                    // The new name is added to the list and shown, and the change is logged for
                    // the record as item type 1.
                    lbPicturesTab1.Items.Add(FilePath);
                    lbPicturesTab1.Text = FilePath;
                    MyDB.LogChangeInformation(ItemType: 1, ItemRowGUID: InformationIDTab1, Description: "Picture Added");
                }
                catch (Exception ex)
                {
                    // Any failure in decoding, upload, insert or logging ends the handler with
                    // this message.
                    MessageBox.Show("Error during creation of picture" + ex.Message);
                }
            }
        }

        private void cbPicturesTab1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmdAddLinkTab1_Click(object sender, EventArgs e)
        {
            // The link dialog gets the record id and a second argument of 0 and is shown without
            // blocking the form.
            frmAddLink LinkDialog = new frmAddLink(InformationIDTab1,0);
            LinkDialog.Show(this);
        }

        private void lbLinksTab1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                clsDatabase MyDB = new clsDatabase();
                // The link is looked up by record id and the text of the selected list item; an
                // empty result opens nothing.
                string URL = MyDB.GetHyperlink(InformationIDTab1, lbLinksTab1.SelectedItem.ToString());
                if (URL != "")
                {
                    // Process.Start hands the link to the system, which opens it with the
                    // registered program.
                    System.Diagnostics.Process.Start(URL);
                }
            }
            catch
            {
                MessageBox.Show("Error opening web site. Check link.", "Error !!");
            }
        }

        /// <summary>
        /// Replaces the class links of the first tab's record with the checked classes: all its
        /// KlasseTilknytning rows are deleted, then one row is inserted per checked item.
        /// </summary>
        private void UpdateClassesTab1()
        {
            string SQLCommand;
            clsDatabase MyDB = new clsDatabase();

            SQLCommand = "DELETE FROM KlasseTilknytning WHERE InformationID=" + InformationIDTab1.ToString();
            MyDB.ExecuteSQLCommand(SQLCommand);

            for (int j=0;j<=clbClassesTab1.Items.Count-1;j++)
            {
                if (this.clbClassesTab1.GetItemCheckState(j) == System.Windows.Forms.CheckState.Checked)
                {
                    SQLCommand = "INSERT INTO KlasseTilknytning (KlasseID,InformationID,Oprettet,OprettetAf) VALUES (";
                    // The item's Tag is written into the SQL as the class id; DisplayClassesTab1
                    // sets it to the class RowGUID.
                    SQLCommand += ((NewCheckboxListItem)clbClassesTab1.Items[j]).Tag;
                    SQLCommand = SQLCommand + "," + InformationIDTab1.ToString();
                    SQLCommand = SQLCommand + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    SQLCommand = SQLCommand + "," + frmLogin.UserID.ToString() + ")";
                    MyDB.ExecuteSQLCommand(SQLCommand);
                }
            }
            MyDB = null;
        }

        /// <summary>
        /// Replaces the technique links of the first tab's record with the checked items of
        /// clbTechnique, storing the project id with each row.
        /// </summary>
        private void UpdateTechniquesTab1()
        {
            string SQLCommand;
            clsDatabase MyDB = new clsDatabase();
            {
                // Every TechniqueTilknytning row of the record is deleted, which is the same set
                // UpdateTechniquesUsedTab1 deletes, so when both run the one that runs last
                // decides the stored links.
                SQLCommand = "DELETE FROM [TechniqueTilknytning] WHERE InformationID=" + InformationIDTab1.ToString();
                MyDB.ExecuteSQLCommand(SQLCommand);

                for (int j = 0; j <= clbTechnique.Items.Count - 1; j++)
                {
                    if (this.clbTechnique.GetItemCheckState(j) == System.Windows.Forms.CheckState.Checked)
                    {
                        SQLCommand = "INSERT INTO [TechniqueTilknytning] (TechniqueID,InformationID,ProjectID,Oprettet,OprettetAf) VALUES (";
                        SQLCommand += ((NewCheckboxListItem)clbTechnique.Items[j]).Tag;
                        SQLCommand = SQLCommand + "," + InformationIDTab1.ToString();
                        SQLCommand = SQLCommand + "," + frmLogin.ProjectID.ToString();
                        SQLCommand = SQLCommand + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        SQLCommand = SQLCommand + "," + frmLogin.UserID.ToString() + ")";
                        MyDB.ExecuteSQLCommand(SQLCommand);
                    }
                }
            }
            MyDB = null;
        }

        /// <summary>
        /// Does the same replacement as UpdateTechniquesTab1 but takes the checked items of
        /// clbTechniqueUsed, the list of techniques already linked within the project.
        /// </summary>
        private void UpdateTechniquesUsedTab1()
        {
            string SQLCommand;
            clsDatabase MyDB = new clsDatabase();
            {
                SQLCommand = "DELETE FROM [TechniqueTilknytning] WHERE InformationID=" + InformationIDTab1.ToString();
                MyDB.ExecuteSQLCommand(SQLCommand);

                for (int j = 0; j <= clbTechniqueUsed.Items.Count - 1; j++)
                {
                    if (this.clbTechniqueUsed.GetItemCheckState(j) == System.Windows.Forms.CheckState.Checked)
                    {
                        SQLCommand = "INSERT INTO [TechniqueTilknytning] (TechniqueID,InformationID,ProjectID,Oprettet,OprettetAf) VALUES (";
                        SQLCommand += ((NewCheckboxListItem)clbTechniqueUsed.Items[j]).Tag;
                        SQLCommand = SQLCommand + "," + InformationIDTab1.ToString();
                        SQLCommand = SQLCommand + "," + frmLogin.ProjectID.ToString();
                        SQLCommand = SQLCommand + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        SQLCommand = SQLCommand + "," + frmLogin.UserID.ToString() + ")";
                        MyDB.ExecuteSQLCommand(SQLCommand);
                    }
                }
            }
            MyDB = null;
        }

        private void UpdateIdeasTab1()
        {
            string SQLCommand;
            clsDatabase MyDB = new clsDatabase();

            // The record is linked as the child; every link where it is the child is removed, then
            // each checked idea is inserted as a parent.
            SQLCommand = "DELETE FROM InformationTilknytning WHERE ChildID=" + InformationIDTab1.ToString();
            MyDB.ExecuteSQLCommand(SQLCommand);

            for (int j = 0; j <= clbIdeas.Items.Count - 1; j++)
            {
                if (this.clbIdeas.GetItemCheckState(j) == System.Windows.Forms.CheckState.Checked)
                {
                    SQLCommand = "INSERT INTO InformationTilknytning (ParentID,ChildID,Oprettet,OprettetAf) VALUES (";
                    SQLCommand += ((NewCheckboxListItem)clbIdeas.Items[j]).Tag;
                    SQLCommand = SQLCommand + "," + InformationIDTab1.ToString();
                    SQLCommand = SQLCommand + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    SQLCommand = SQLCommand + "," + frmLogin.UserID.ToString() + ")";
                    MyDB.ExecuteSQLCommand(SQLCommand);
                }
            }
            MyDB = null;
        }

        /// <summary>
        /// Fills the class list of the first tab with the project's classes sorted by name and
        /// checks those linked to the record in InformationIDTab1.
        /// </summary>
        private void DisplayClassesTab1()
        {
            SqlCommand myCommand;
            SqlDataAdapter myAdapter;
            DataSet DS;
            string SQLCommand;
            int RecordCount = 0;
            string RowGUID = "";
            int i = 0;
            SqlConnection myConnection;

            try
            {
                myConnection = new SqlConnection(ConnectionString());
                myConnection.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                // If the connection cannot be opened, the message is shown and the list keeps its
                // old items.
                return;
            }
            ///####################
            ///	   Search again
            /// ####################
            SQLCommand = "SELECT * from Klasse WHERE ProjectID=" + frmLogin.ProjectID.ToString() + @" ORDER BY Navn";
            myCommand = new SqlCommand(SQLCommand, myConnection);
            myAdapter = new SqlDataAdapter(myCommand);
            DS = new DataSet();
            myAdapter.Fill(DS, "Result");
            clsDatabase MyDB = new clsDatabase();
            clbClassesTab1.Items.Clear();
            RecordCount = DS.Tables["Result"].Rows.Count;

            // The list is cleared before the loop, so item i is the row i just added and
            // SetItemChecked can use the same index.
            while (RecordCount-- > 0)
            {
                NewCheckboxListItem NewItem = new NewCheckboxListItem();
                NewItem.Text = DS.Tables["Result"].Rows[i]["Navn"].ToString();
                // The class RowGUID is stored in the item's Tag and used for the link check;
                // UpdateClassesTab1 writes the same Tag back into KlasseTilknytning.
                NewItem.Tag = RowGUID = Convert.ToString(DS.Tables["Result"].Rows[i]["RowGUID"]);
                clbClassesTab1.Items.Add(NewItem);
                SQLCommand = "SELECT * FROM KlasseTilknytning WHERE KlasseID=" + RowGUID + " AND InformationID=" + InformationIDTab1.ToString() + "";
                // Related gets a query per class, so a project with many classes costs one extra
                // query for each of them.
                if (MyDB.Related(SQLCommand) == true)
                {
                    clbClassesTab1.SetItemChecked(i, true);
                }
                NewItem = null;
                ++i;
            }
            //Dispose database
            myCommand.Dispose();
            myAdapter.Dispose();
            DS.Dispose();
            myConnection.Dispose();
        }
        /// <summary>
        /// Rebuilds both technique lists. clbTechnique lists every technique; clbTechniqueUsed
        /// lists those linked to any record of the project. In both, items linked to the first
        /// tab's record are checked.
        /// </summary>
        private void DisplayTechniquesTab1()
        {

            // RefreshTechniques is true while the lists are rebuilt and is set back to false
            // after.
            RefreshTechniques = true;
            clbTechnique.Items.Clear();

            clbTechniqueUsed.Items.Clear();


            // The connection is never opened here; SqlDataAdapter.Fill opens a closed connection
            // for the query and closes it again.
            using (var connection =
    new SqlConnection(ConnectionString()))
            {
                // --- Create the parent command ---
                using (var parentCommand = connection.CreateCommand())
                {
                    // Techniques are not filtered by project and are sorted by group and name.
                    parentCommand.CommandText = "SELECT * from [CreativityTechnique] ORDER BY GroupName,TechniqueName";
                    var parentTableAdapter =
            new SqlDataAdapter(parentCommand);
                    DataTable parentTable =
            new DataTable();
                    parentTableAdapter.Fill(parentTable);
                    // --- Create the child command ---
                    parentCommand.CommandText = "SELECT * from [TechniqueTilknytning] WHERE [ProjectID]=" + frmLogin.ProjectID.ToString();
                    var childTableAdapter =
            new SqlDataAdapter(parentCommand);
                    DataTable childTable =
            new DataTable();
                    childTableAdapter.Fill(childTable);
                    // --- Fill the parent table ---

                    foreach (DataRow parentRow in parentTable.Rows)
                    {
                        NewCheckboxListItem NewItem = new NewCheckboxListItem();
                        // A NULL group or name becomes an empty string, so the item text is
                        // "[group] name", for example "[] name" when the group is missing.
                        string GroupName = parentRow["GroupName"] != DBNull.Value ? (string)parentRow["GroupName"] : "";
                        string TechniqueName = parentRow["TechniqueName"] != DBNull.Value ? (string)parentRow["TechniqueName"] : "";
                        NewItem.Text = "[" + GroupName + "] " + TechniqueName;
                       // The same item object is added to both lists, so each list shows the same
                       // text and Tag.
                       string currentId =  Convert.ToString(parentRow["Id"]);
                       NewItem.Tag  =currentId;
                       this.clbTechnique.Items.Add(NewItem);
                        bool isUsed = false;
                        bool addedToCurrent = false;
                        // Each technique is compared with every link row. Example: a link row
                        // (record 5, technique 7) makes technique 7 used; if record 5 is shown it
                        // is also checked.
                        foreach (DataRow childRow in childTable.Rows)
                        {
                            int informationID = Convert.ToInt32(childRow["InformationID"]);
                            string techniqueId = Convert.ToString(childRow["TechniqueID"]);
                            if(currentId == techniqueId)
                                isUsed = true;
                            if (informationID == InformationIDTab1 && currentId == techniqueId)
                            {
                                addedToCurrent = true;
                            }
                        }
                        if(isUsed)
                        this.clbTechniqueUsed.Items.Add(NewItem);
                        // A link to the current record is also a link in the project, so the item
                        // was just added to both lists and is their last item, which is the index
                        // checked.
                        if (addedToCurrent)
                        {
                            this.clbTechnique.SetItemChecked(clbTechnique.Items.Count-1, true);
                            this.clbTechniqueUsed.SetItemChecked(clbTechniqueUsed.Items.Count-1, true);
                        }
                    }
                }
            }

            RefreshTechniques = false;
        }

    }//End Form
}//End namespace
