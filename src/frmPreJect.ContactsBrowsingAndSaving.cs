/*
 * Shows and saves the records on the form's four step tabs, along with the contacts, pictures and
 * change history tied to them. Text edits set one change flag per field through the TextChanged
 * handlers, which do nothing while the matching UpdatingTabN is set. The AutoUpdateTabNValues
 * methods write the flagged fields through UpdateTextField and ExecuteTextCommand, then clear the
 * flags. The navigation, save and focus handlers call them before a tab reloads, so edits go to
 * the record they were made on. CreateConcept and CreateDesign build a child record from the
 * current one, relate it, copy its links, pictures and documents, and show it on the next tab.
 */
using System;
using Azure.Storage.Blobs;
using System.Data;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using ClosedXML.Excel;
using System.Drawing.Printing;
using System.Net.Mail;


namespace PRIRAVEL
{
	public partial class frmPreJect : Form
	{
		/// <summary>
		/// Opens its own connection; if that fails the message is shown and the list is left as it
		/// was. The query lists every contact joined to the current project (frmLogin.ProjectID) by
		/// name, and each row becomes one checkbox item, ticked when that contact is already
		/// related to the record on tab 3.
		/// </summary>
		private void DisplayContactsTab3() // Load and display contacts
		{
			SqlCommand cmdDB;
			SqlDataAdapter daDB;
			DataSet ds;
			string strSQL;

			SqlConnection Conn;
			// The open is tried before the other try, so the finally below only ever disposes a
			// connection that was created.
			try
			{
				Conn = new SqlConnection(ConnectionString());
				Conn.Open();
			}
			catch (Exception errorVariable)
			{
				MessageBox.Show(errorVariable.Message.ToString());
				return;
			}

            strSQL = "select* from Kontakt inner join ProjektTilknytning on Kontakt.RowGUID = ProjektTilknytning.KontaktId where ProjektTilknytning.ProjektId = @ProjectID ORDER BY Kontakt.Navn";

            cmdDB = new SqlCommand(strSQL, Conn);
			cmdDB.Parameters.AddWithValue("@ProjectID", frmLogin.ProjectID);
			daDB = new SqlDataAdapter(cmdDB);
			ds = new DataSet();
			try
			{
				// An exception from Fill or from the loop passes to the caller, but the finally
				// still disposes the command, adapter, data set and connection.
				daDB.Fill(ds, "Result");
				clsDatabase db = new clsDatabase();
				int NoRows = 0;
				long ID=0;
				NoRows = ds.Tables["Result"].Rows.Count;

                string company = "";

                // Clearing first keeps item index i equal to row index i, which SetItemChecked
                // below depends on.
                clbContacts.Items.Clear();
                int i = 0;
				// NoRows counts down while i counts up; with zero rows the list simply stays
				// empty.
				while (NoRows>0)
				{
                    NewCheckboxListItem newLI = new NewCheckboxListItem();
                    newLI.Text = "";
                    company = "";
                    if (ds.Tables["Result"].Rows[i]["Firma"] != DBNull.Value)
                        company = ds.Tables["Result"].Rows[i]["Firma"].ToString();

                    if (ds.Tables["Result"].Rows[i]["Navn"] != DBNull.Value)
                        newLI.Text = ds.Tables["Result"].Rows[i]["Navn"].ToString();

                    // A contact named "Ann" with Firma "North" shows as "Ann [North]"; a null or
                    // empty Firma shows the name alone.
                    if (company != "")
                        newLI.Text = newLI.Text + " [" + company + "]";

                    // The id is kept as a string in Tag; the KeyDown and MouseUp handlers read it
                    // back with Convert.ToInt32.
                    ID = Convert.ToInt32(ds.Tables["Result"].Rows[i]["RowGUID"]);
					newLI.Tag = ID.ToString();
					clbContacts.Items.Add(newLI);
					newLI = null;
					// The relation table is looked up per contact for the current tab 3 record, so
					// a list of n contacts makes n extra queries.
					strSQL = "SELECT * FROM KontaktTilknytning WHERE KontaktID=" + ID + " AND InformationID=" + InformationIDTab3;
					if (db.Related(strSQL))
						clbContacts.SetItemChecked(i, true);
				
					i++;
                    NoRows--;
				}
			}
			finally
			{
				cmdDB.Dispose();
				daDB.Dispose();
				ds.Dispose();
				Conn.Dispose();
			}
		}

		/// <summary>
		/// Return on a selected item opens that contact's window, without blocking this form, for
		/// the contact id in its Tag and the current tab 3 record; with nothing selected the key is
		/// ignored.
		/// </summary>
		private void clbContacts_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{

			if (e.KeyCode == Keys.Return && clbContacts.SelectedIndex >= 0)
			{
				frmContact Contact = new frmContact(Convert.ToInt32(((NewCheckboxListItem) clbContacts.Items[clbContacts.SelectedIndex]).Tag), true, InformationIDTab3);
				Contact.Show(this);
			}
		}

		/// <summary>
		/// Fills the history combo of the given tab with the names of the contacts recorded as
		/// creators of the record's Changes rows, newest first by Changes.RowGUID. The three cases
		/// differ only in the record id and the combo; any TabNo other than 1 to 3 does nothing.
		/// </summary>
		private void DisplayChangeHistory(int TabNo) // Displays who made the changes to the record
		{
			clsDatabase DB = new clsDatabase();
			DataSet ds;
			int NoRows = 0;
			int i = 0;
			switch (TabNo)
			{
				case 1:
					ds = DB.GetDataSet("SELECT Kontakt.Navn,Changes.ItemRowGUID FROM Kontakt INNER JOIN Changes ON Kontakt.RowGUID = Changes.OprettetAf WHERE (((Changes.ItemRowGUID)=" + InformationIDTab1 + ")) ORDER BY Changes.RowGUID DESC");
					NoRows = ds.Tables["Result"].Rows.Count;
					cbHistoryTab1.Items.Clear();
					cbHistoryTab1.Text = "";
					i = 0;
					while (NoRows>0)
					{
						if (ds.Tables["Result"].Rows[i][0] != DBNull.Value)
						{
							cbHistoryTab1.Items.Add(ds.Tables["Result"].Rows[i][0].ToString());
							// Only row 0 sets the shown text, so if the newest row has a null name
							// the text stays empty even when older rows have names.
							if (i == 0)
								cbHistoryTab1.Text = ds.Tables["Result"].Rows[i][0].ToString();
						}
						i++;
						NoRows--;
					}
					break;
				case 2:
					ds = DB.GetDataSet("SELECT Kontakt.Navn,Changes.ItemRowGUID FROM Kontakt INNER JOIN Changes ON Kontakt.RowGUID = Changes.OprettetAf WHERE (((Changes.ItemRowGUID)=" + InformationIDTab2 + ")) ORDER BY Changes.RowGUID DESC");
					NoRows = ds.Tables["Result"].Rows.Count;
					cbHistoryTab2.Items.Clear();
					cbHistoryTab2.Text = "";
					i = 0;
					while (NoRows>0)
					{
						if (ds.Tables["Result"].Rows[i][0] != DBNull.Value)
						{
							cbHistoryTab2.Items.Add(ds.Tables["Result"].Rows[i][0].ToString());
							if (i == 0)
								cbHistoryTab2.Text = ds.Tables["Result"].Rows[i][0].ToString();
						}
						i++;
						NoRows--;
					}
					break;
				case 3:
					ds = DB.GetDataSet("SELECT Kontakt.Navn,Changes.ItemRowGUID FROM Kontakt INNER JOIN Changes ON Kontakt.RowGUID = Changes.OprettetAf WHERE (((Changes.ItemRowGUID)=" + InformationIDTab3 + ")) ORDER BY Changes.RowGUID DESC");
					NoRows = ds.Tables["Result"].Rows.Count;
					cbHistoryTab3.Items.Clear();
					cbHistoryTab3.Text = "";
					i = 0;
					while (NoRows>0)
					{
						if (ds.Tables["Result"].Rows[i][0] != DBNull.Value)
						{
							cbHistoryTab3.Items.Add(ds.Tables["Result"].Rows[i][0].ToString());
							if (i == 0)
								cbHistoryTab3.Text = ds.Tables["Result"].Rows[i][0].ToString();
						}
						i++;
						NoRows--;
					}
					break;
			}
		}

		/// <summary>
		/// The whole check set is saved on every mouse release over the list, before ExpertID is
		/// taken from the selected item; with no selection only the save happens.
		/// </summary>
		private void clbContacts_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			UpdateCbContactsTab3();
			if (clbContacts.SelectedIndex < 0)
				return;
            ExpertID = Convert.ToInt32(((NewCheckboxListItem) clbContacts.Items[clbContacts.SelectedIndex]).Tag);
        }

		/// <summary>
		/// Rebuilds the tab 3 record's contact relations from the list: all existing rows are
		/// deleted, then one row is inserted per ticked item. With nothing ticked the record ends
		/// up with no contacts, and every kept relation gets a new Oprettet time and the current
		/// user.
		/// </summary>
		private void UpdateCbContactsTab3()
		{
			string strSQL;
			clsDatabase DB = new clsDatabase();
			strSQL = "DELETE FROM KontaktTilknytning WHERE InformationID=" + InformationIDTab3;
			DB.ExecuteSQLCommand(strSQL);
			for (int i = 0; i <= clbContacts.Items.Count - 1; i++)
			{
				if (clbContacts.GetItemCheckState(i) == CheckState.Checked)
				{
					strSQL = "INSERT INTO KontaktTilknytning (KontaktID,InformationID,Oprettet,OprettetAf) VALUES (";
					// The Tag holds the contact id set by DisplayContactsTab3.
					strSQL = strSQL + ((NewCheckboxListItem) clbContacts.Items[i]).Tag;
					strSQL = strSQL + "," + InformationIDTab3;
					// Times are written as text in yyyy-MM-dd HH:mm:ss, e.g. "2020-01-31
					// 14:05:09".
					strSQL = strSQL + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
					strSQL = strSQL + "," + frmLogin.UserID + ")";
					DB.ExecuteSQLCommand(strSQL);
				}
			}
		}

		/// <summary>
		/// Saving on key release means the check state read is the one after the space key toggled
		/// the item.
		/// </summary>
		private void clbContacts_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{

			if (e.KeyCode == Keys.Space)
				UpdateCbContactsTab3();
		}

		/// <summary>
		/// Each help icon opens a help window owned by this form, selected by the number passed.
		/// </summary>
		private void pictureBox4_Click(System.Object sender, System.EventArgs e)
		{

			frmHelpWindow HelpWindow = new frmHelpWindow(314);
			HelpWindow.Show(this);
		}

		private void pictureBox1Tab2_Click(System.Object sender, System.EventArgs e)
		{
			
		}

		private void pictureBox1Tab3_Click(System.Object sender, System.EventArgs e)
		{
			
		}

		private void pic1Tab4_Click(System.Object sender, System.EventArgs e)
		{

			// The picture name comes from the Tag of the matching box on the pictures tab; if that
			// Tag is null, ToString throws here.
			frmShowPicture NewPicture = new frmShowPicture(pic1Tab5.Tag.ToString());
			NewPicture.Show(this);
		}

		private void lblIndexPosTab4_Click(System.Object sender, System.EventArgs e)
		{

			frmListInformation ListInformation = new frmListInformation(2, InformationIndexTab3, ResponsibleFilter);
			ListInformation.Show(this);
                
        }

		private void pic2Tab4_Click(System.Object sender, System.EventArgs e)
		{

			frmShowPicture NewPicture = new frmShowPicture(pic2Tab5.Tag.ToString());
			NewPicture.Show(this);
		}

		private void pic3Tab4_Click(System.Object sender, System.EventArgs e)
		{

			frmShowPicture NewPicture = new frmShowPicture(pic3Tab5.Tag.ToString());
			NewPicture.Show(this);
		}

		private void pic4Tab4_Click(System.Object sender, System.EventArgs e)
		{

			frmShowPicture NewPicture = new frmShowPicture(pic4Tab5.Tag.ToString());
			NewPicture.Show(this);
		}

		private void pic5Tab4_Click(System.Object sender, System.EventArgs e)
		{

			frmShowPicture NewPicture = new frmShowPicture(pic5Tab5.Tag.ToString());
			NewPicture.Show(this);
		}

		private void pic6Tab4_Click(System.Object sender, System.EventArgs e)
		{

			frmShowPicture NewPicture = new frmShowPicture(pic6Tab5.Tag.ToString());
			NewPicture.Show(this);
		}

		private void cmdMain_Click(System.Object sender, System.EventArgs e)
		{
			// Closing the form raises FormClosing, which saves the edits of all tabs before the
			// form is disposed.
			this.Close();
		}

		private void cmdForward_Click(System.Object sender, System.EventArgs e)
		{
			// The pictures tab shows six boxes per page, so each step moves by six, e.g. 0 to 6 to
			// 12; there is no upper bound here.
			PictureStartTab5 = PictureStartTab5 + 6;
			UpdateTab5(InformationIDTab3);
		}

		private void cmdReverse_Click(System.Object sender, System.EventArgs e)
		{
			// The check keeps the start from going negative: from 6 it goes back to 0, while from
			// 0 nothing changes.
			if (PictureStartTab5 >= 6)
			{
				PictureStartTab5 = PictureStartTab5 - 6;
				UpdateTab5(InformationIDTab3);
			}
		}

		private void pictureBox5_Click(System.Object sender, System.EventArgs e)
		{

			frmHelpWindow HelpWindow = new frmHelpWindow(313);
			HelpWindow.Show(this);
		}

		private void cmdExitTab4_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void cmdSaveTab4_Click(System.Object sender, System.EventArgs e)
		{
			// Flagged fields are written first, then tab 4 is reloaded from the database so it
			// shows what was stored.
			UpdateInformationTab4();
			UpdateTab4(InformationIDTab4);
		}

		private void lblIndexPosTab4_Click_1(System.Object sender, System.EventArgs e)
		{

			frmListInformation ListInformation = new frmListInformation(4, InformationIndexTab3, ResponsibleFilter);
			ListInformation.Show(this);
                
        }

		private void pictureBox18_Click(System.Object sender, System.EventArgs e)
		{

			frmHelpWindow HelpWindow = new frmHelpWindow(401);
			HelpWindow.Show(this);
		}

		private void pictureBox7_Click(System.Object sender, System.EventArgs e)
		{

			frmHelpWindow HelpWindow = new frmHelpWindow(402);
			HelpWindow.Show(this);
		}

		private void pictureBox10_Click(System.Object sender, System.EventArgs e)
		{

			frmHelpWindow HelpWindow = new frmHelpWindow(403);
			HelpWindow.Show(this);
		}

		private void pictureBox6_Click(System.Object sender, System.EventArgs e)
		{

			frmHelpWindow HelpWindow = new frmHelpWindow(404);
			HelpWindow.Show(this);
		}

		private void pictureBox34_Click(System.Object sender, System.EventArgs e)
		{

			frmHelpWindow HelpWindow = new frmHelpWindow(405);
			HelpWindow.Show(this);
		}

		private void pictureBox31_Click(System.Object sender, System.EventArgs e)
		{

			frmHelpWindow HelpWindow = new frmHelpWindow(406);
			HelpWindow.Show(this);
		}

		private void pictureBox36_Click(System.Object sender, System.EventArgs e)
		{

			frmHelpWindow HelpWindow = new frmHelpWindow(407);
			HelpWindow.Show(this);
		}

		private void pictureBox35_Click(System.Object sender, System.EventArgs e)
		{

			frmHelpWindow HelpWindow = new frmHelpWindow(408);
			HelpWindow.Show(this);
		}

		private void pictureBox19_Click(System.Object sender, System.EventArgs e)
		{

			frmHelpWindow HelpWindow = new frmHelpWindow(409);
			HelpWindow.Show(this);
		}

		private void pictureBox24_Click(System.Object sender, System.EventArgs e)
		{

			frmHelpWindow HelpWindow = new frmHelpWindow(410);
			HelpWindow.Show(this);
		}

		private void pictureBox39_Click(System.Object sender, System.EventArgs e)
		{

			frmHelpWindow HelpWindow = new frmHelpWindow(411);
			HelpWindow.Show(this);
		}

		private void pictureBox38_Click(System.Object sender, System.EventArgs e)
		{

			frmHelpWindow HelpWindow = new frmHelpWindow(412);
			HelpWindow.Show(this);
		}

		private void pictureBox37_Click(System.Object sender, System.EventArgs e)
		{

			frmHelpWindow HelpWindow = new frmHelpWindow(413);
			HelpWindow.Show(this);
		}

		/// <summary>
		/// The new picture is shown on tab 4, uploaded to blob storage under a generated name and
		/// recorded as a Billeder row whose heading is that name.
		/// </summary>
		private void cmdAddPictureTab4_Click(System.Object sender, System.EventArgs e)
		{
			OpenFileDialog fileDialog = new OpenFileDialog();

			fileDialog.Filter = "Image files|*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.tif|All files|*.*";

			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{

					// The image is loaded before anything is uploaded, so a file that cannot be
					// read as a bitmap fails before a blob or a database row is created.
					// A copy is shown, so the chosen file is not kept locked, and the picture it
					// replaces is released.
					Image OldPicture = pictureBox1Tab4.Image;
					using (Bitmap Picture = new Bitmap(fileDialog.FileName))
						pictureBox1Tab4.Image = new Bitmap(Picture);
					if (OldPicture != null)
						OldPicture.Dispose();
					pictureBox1Tab4.SizeMode = PictureBoxSizeMode.StretchImage;
					
					// The blob name is the design id, then the local time to the second, then the
					// original extension. For example, id 42 and a .png file give
					// "42_<yyyyMMddHHmmss>.png". Two uploads for the same id within one second get
					// the same name.
					string fileName = InformationIDTab4 + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + Path.GetExtension(fileDialog.FileName);

					// The blob connection string comes from the application settings; the
					// container name is fixed.
					string connectionString = Properties.Settings.Default.BlobConnectionString;
					string containerName = "aubilleder";
					string blobName = fileName;

					BlobClient blobClient = new BlobClient(connectionString, containerName, blobName);
					// Upload from a file path does not overwrite, so a name already in the
					// container throws here and lands in the catch before any row is written.
					blobClient.Upload(fileDialog.FileName);

					clsDatabase DB = new clsDatabase();
					// The blob name is passed as @Value and stored in Overskrift, which is how the
					// row points at the blob.
					string SQLStr = "INSERT INTO Billeder (Overskrift,InformationID,Oprettet,OprettetAf) VALUES (";
					SQLStr = SQLStr + "@Value";
					SQLStr = SQLStr + "," + InformationIDTab4;
					SQLStr = SQLStr + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
					SQLStr = SQLStr + "," + frmLogin.UserID + ")";
					// ExecuteTextCommand shows and absorbs its own errors, so the list entry and
					// the log line below are added whether or not the row was inserted.
					ExecuteTextCommand(SQLStr, fileName);
					lbPicturesTab4.Items.Add(fileName);
					lbPicturesTab4.Text = fileName;
					DB.LogChangeInformation(1, InformationIDTab4, "Picture Added");
				}
				catch (Exception errorVariable)
				{
					MessageBox.Show("Error during creation of picture" + errorVariable.Message);
				}
			}
		}

		private void cbPicturesTab4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}


		private void cmdReportsTab1_Click(object sender, System.EventArgs e)
		{

		}

		private void cmdReportsTab2_Click(object sender, System.EventArgs e)
		{

		}

		private void cmdReportsTab3_Click(object sender, System.EventArgs e)
		{

		}

		private void cmdReportsTab4_Click(object sender, System.EventArgs e)
		{

		}

		private void cbResponsible2Tab3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
			// Ignored while tab 3 is loading and when the text equals the stored Responsible2Tab3,
			// so only a real change by the user is acted on.
			if (!UpdatingTab3 && Responsible2Tab3 != cbResponsible2Tab3.Text)
			{
				// When ChangeResponsible returns true the new name is saved to Attribut16;
				// otherwise the combo is set back to the previous value, cleared when there was
				// none. If setting it back raises this event again, the guard above finds the
				// values equal and stops.
				if (ChangeResponsible(Responsible2Tab3, cbResponsible2Tab3.Text) == true)
				{
					string strSQL = "UPDATE Information SET Attribut16=@Value WHERE RowGUID=" + InformationIDTab3;
					ExecuteTextCommand(strSQL, cbResponsible2Tab3.Text);
				}
				else
				{
					if (Responsible2Tab3 == "")
						cbResponsible2Tab3.SelectedIndex = -1;
					else
						cbResponsible2Tab3.Text = Responsible2Tab3;
				}
			}
		}

		private void picForwardTab1_Click(object sender, EventArgs e)
		{
			// Saving must come before the seek: AutoUpdateTab1Values writes to InformationIDTab1,
			// so after the seek it would write this record's edits onto the next one. The seek
			// takes the direction (1 forward, -1 back), the responsible filter and the tab number.
			AutoUpdateTab1Values();
			clsDatabase DB = new clsDatabase();
			InformationIDTab1 = DB.SeekInformation(InformationIDTab1, 1, ResponsibleFilter, 1);
			UpdateTab1(InformationIDTab1);
		}

		private void picBackTab1_Click(object sender, EventArgs e)
		{
			AutoUpdateTab1Values();
			clsDatabase DB = new clsDatabase();
			InformationIDTab1 = DB.SeekInformation(InformationIDTab1, -1, ResponsibleFilter, 1);
			UpdateTab1(InformationIDTab1);
		}

		private void picForwardTab2_Click(object sender, EventArgs e)
		{
			AutoUpdateTab2Values();
			clsDatabase DB = new clsDatabase();
			InformationIDTab2 = DB.SeekInformation(InformationIDTab2, 1, ResponsibleFilter, 2);
			UpdateTab2(InformationIDTab2);
		}

		private void picBackTab2_Click(object sender, EventArgs e)
		{
			AutoUpdateTab2Values();
			clsDatabase DB = new clsDatabase();
			InformationIDTab2 = DB.SeekInformation(InformationIDTab2, -1, ResponsibleFilter, 2);
			UpdateTab2(InformationIDTab2);
		}

		private void picForwardTab3_Click(object sender, EventArgs e)
		{
			AutoUpdateTab3Values();
			clsDatabase DB = new clsDatabase();
			InformationIDTab3 = DB.SeekInformation(InformationIDTab3, 1, ResponsibleFilter, 3);
			UpdateTab3(InformationIDTab3);
		}

		private void picBackTab3_Click(object sender, EventArgs e)
		{
			AutoUpdateTab3Values();
			clsDatabase DB = new clsDatabase();
			InformationIDTab3 = DB.SeekInformation(InformationIDTab3, -1, ResponsibleFilter, 3);
			UpdateTab3(InformationIDTab3);
		}

		private void picForwardTab4_Click(object sender, EventArgs e)
		{
			AutoUpdateTab4Values();
			clsDatabase DB = new clsDatabase();
			InformationIDTab4 = DB.SeekInformation(InformationIDTab4, 1, ResponsibleFilter, 4);
			UpdateTab4(InformationIDTab4);
		}

		private void picBackTab4_Click(object sender, EventArgs e)
		{
			AutoUpdateTab4Values();
			clsDatabase DB = new clsDatabase();
			InformationIDTab4 = DB.SeekInformation(InformationIDTab4, -1, ResponsibleFilter, 4);
			UpdateTab4(InformationIDTab4);
		}

		private void label23_Click(object sender, EventArgs e)
		{

		}

		private void txtInputTab1_TextChanged(object sender, EventArgs e)
		{
			// Loading a record sets UpdatingTab1, so text filled in by code does not count as an
			// edit.
			if (UpdatingTab1)
				return;
			txtInputTab1TextChanged = true;
		}

		private void cmdNoteTab1_Click(object sender, System.EventArgs e)
		{
			frmUserNote UserNote = new frmUserNote();
			UserNote.Show(this);
		}

		private void cmdFilterTab1_Click(object sender, System.EventArgs e)
		{
			frmResponsibleFilter FilterWindow = new frmResponsibleFilter();
			FilterWindow.Show(this);
		}

		private void cmdNoteTab2_Click(object sender, System.EventArgs e)
		{
			frmUserNote UserNote = new frmUserNote();
			UserNote.Show(this);
		}

		private void cmdFilterTab2_Click(object sender, System.EventArgs e)
		{
			frmResponsibleFilter FilterWindow = new frmResponsibleFilter();
			FilterWindow.Show(this);
		}

		private void cmdNoteTab3_Click(object sender, System.EventArgs e)
		{
			frmUserNote UserNote = new frmUserNote();
			UserNote.Show(this);
		}

		private void cmdFilterTab3_Click(object sender, System.EventArgs e)
		{
			frmResponsibleFilter FilterWindow = new frmResponsibleFilter();
			FilterWindow.Show(this);
		}

		private void cmdNoteTab4_Click(object sender, System.EventArgs e)
		{
			frmUserNote UserNote = new frmUserNote();
			UserNote.Show(this);
		}

		private void cmdFilterTab4_Click(object sender, System.EventArgs e)
		{
			frmResponsibleFilter FilterWindow = new frmResponsibleFilter();
			FilterWindow.Show(this);
		}


		private void rtbDescriptionTab1_TextChanged(object sender, System.EventArgs e)
		{
			if (UpdatingTab1)
				return;
			rtbDescriptionTab1TextChanged = true;
		}


		private void rtbDescriptionTab1_Leave(object sender, EventArgs e)
		{

		}

		private void cmdCreateConceptTab2_Click(object sender, System.EventArgs e)
		{
			// Ignored while tab 2 is loading.
			if (!UpdatingTab2)
				CreateConcept();
		}

		/// <summary>
		/// Needs a responsible on tab 2; without one it shows a message and changes nothing. The
		/// responsible is saved to Attribut2 before the concept is created from the idea.
		/// </summary>
		private void CreateConcept() // Creates a concept based on the active idea
		{
			if (cbResponsibleTab2.Text == "")
			{
				MessageBox.Show("Please select a responsible for the Idea before creating a concept.", "Select Responsible");
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			clsDatabase DB = new clsDatabase();
			string strSQL = "UPDATE Information SET Attribut2=@Value WHERE RowGUID=" + InformationIDTab2;
			ExecuteTextCommand(strSQL, cbResponsibleTab2.Text);
			long ConceptID = DB.CreateConceptFromIdea(InformationIDTab2);
			// A failed create has shown its error; nothing is related or copied to it.
			if (ConceptID <= 0)
			{
				this.Cursor = Cursors.Arrow;
				return;
			}
			
			// The new concept is the parent and the idea the child: idea 10 giving concept 25
			// stores ParentID 25, ChildID 10.
			strSQL = "INSERT INTO InformationTilknytning (ParentID,ChildID,Oprettet,OprettetAf) VALUES (";
			strSQL = strSQL + ConceptID;
			strSQL = strSQL + "," + InformationIDTab2 + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
			strSQL = strSQL + "," + frmLogin.UserID + ")";
			DB.ExecuteSQLCommand(strSQL);

			DB.CopyInformationLinks(InformationIDTab2, ConceptID);
			DB.CopyInformationPictures(InformationIDTab2, ConceptID);
			DB.CopyInformationDocuments(InformationIDTab2, ConceptID);
			DB.LogChangeInformation(1, ConceptID, "Created");
			
			// The new concept is loaded into tab 3 before the cursor is reset; with chkJumpTab2
			// ticked the third tab is selected, otherwise the label and a message confirm the
			// creation.
			UpdateTab3(ConceptID);
			this.Cursor = Cursors.Arrow;
			if (chkJumpTab2.Checked)
				tabSteps.SelectedIndex = 2;
			else
			{
				lblConceptCreated.Visible = true;
				MessageBox.Show("Concept has been created.", "Concept");
			}
			// Flags the main screen to refresh, since it lists a new record.
			frmStepView.RefreshMainScreen = true;
		}

		/// <summary>
		/// Same steps as CreateConcept one tab further on: the responsible is saved to Attribut16,
		/// the design becomes the parent of the concept and is loaded into tab 4, and a message
		/// always follows since there is no jump option.
		/// </summary>
		private void CreateDesign() // Creates a design based on the active concept
		{
			if (cbResponsible2Tab3.Text == "")
			{
				MessageBox.Show("Please select a responsible for the design before creation of design.", "Select Responsible");
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			clsDatabase DB = new clsDatabase();
			string strSQL = "UPDATE Information SET Attribut16=@Value WHERE RowGUID=" + InformationIDTab3;
			ExecuteTextCommand(strSQL, cbResponsible2Tab3.Text);
			long DesignID = DB.CreateDesignFromConcept(InformationIDTab3);
			// A failed create has shown its error; nothing is related or copied to it.
			if (DesignID <= 0)
			{
				this.Cursor = Cursors.Arrow;
				return;
			}

			strSQL = "INSERT INTO InformationTilknytning (ParentID,ChildID,Oprettet,OprettetAf) VALUES (";
			strSQL = strSQL + DesignID;
			strSQL = strSQL + "," + InformationIDTab3 + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
			strSQL = strSQL + "," + frmLogin.UserID + ")";
			DB.ExecuteSQLCommand(strSQL);

			DB.CopyInformationLinks(InformationIDTab3, DesignID);
			DB.CopyInformationPictures(InformationIDTab3, DesignID);
			DB.CopyInformationDocuments(InformationIDTab3, DesignID);
			DB.LogChangeInformation(1, DesignID, "Created");
			UpdateTab4(DesignID);
			this.Cursor = Cursors.Arrow;
			MessageBox.Show("Design has been created.", "Concept");
			frmStepView.RefreshMainScreen = true;
		}

		/// <summary>
		/// Copies the tab 2 record; on success the ideas list is reloaded before the copy is shown
		/// so the list includes it. An id of zero or less leaves the form as it was apart from the
		/// cursor.
		/// </summary>
		private void CopyIdea()
		{
			this.Cursor = Cursors.WaitCursor;
			clsDatabase DB = new clsDatabase();
			long InformationID = DB.CopyInformation(InformationIDTab2);
			if (InformationID > 0)
			{
				DisplayIdeasTab2();
				UpdateTab2(InformationID);
				this.Cursor = Cursors.Arrow;
				MessageBox.Show("Idea has been copied.", "Idea");
				frmStepView.RefreshMainScreen = true;
			}
			this.Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// As CopyIdea for tab 3, without a list to reload.
		/// </summary>
		private void CopyConcept()
		{
			this.Cursor = Cursors.WaitCursor;
			clsDatabase DB = new clsDatabase();
			long InformationID = DB.CopyInformation(InformationIDTab3);
			if (InformationID > 0)
			{
				UpdateTab3(InformationID);
				this.Cursor = Cursors.Arrow;
				MessageBox.Show("Concept has been copied.", "Concept");
				frmStepView.RefreshMainScreen = true;
			}
			this.Cursor = Cursors.Arrow;
		}

		private void cmdCopyTab2_Click(object sender, System.EventArgs e)
		{
			CopyIdea();
		}

		private void cmdCopyTab3_Click(object sender, System.EventArgs e)
		{
			CopyConcept();
		}

		private void UpdateTextField(long  InformationID, string Field,string NewValue)
		{
			// Only the value is a parameter; the column name is put into the SQL text, so callers
			// pass fixed column names.
			string SQLStr = "UPDATE Information SET " + Field + "=@Value WHERE RowGUID = " + InformationID;
			ExecuteTextCommand(SQLStr, NewValue);
		}

		private void ExecuteTextCommand(string strSQL, string Value)
		{
			try
			{
				using (SqlConnection Conn = new SqlConnection(ConnectionString()))
				using (SqlCommand cmdDB = new SqlCommand(strSQL, Conn))
				{
					// A null value is sent as DBNull so the column is set to NULL; the cast to
					// object lets ?? combine a string with DBNull.
					cmdDB.Parameters.AddWithValue("@Value", (object)Value ?? DBNull.Value);
					Conn.Open();
					cmdDB.ExecuteNonQuery();
				}
			}
			catch (Exception errorVariable)
			{
				MessageBox.Show(errorVariable.Message.ToString());
			}
		}

		private void txtWorkNameTab4_Enter(object sender, EventArgs e)
		{
			// Entering the work name field writes any pending tab 4 edits.
			AutoUpdateTab4Values();
		}
		/// <summary>
		/// As on tabs 1 to 3, only the fields whose change flags are set are written. The flags are
		/// reset afterwards.
		/// </summary>
		private void AutoUpdateTab4Values()
		{
			if (txtInputTab4TextChanged)
				UpdateTextField(InformationIDTab4, "Overskrift", txtInputTab4.Text);
			if (txtWorkNameTab4TextChanged)
				UpdateTextField(InformationIDTab4, "Attribut1", txtWorkNameTab4.Text);
			if (rtbDescriptionTab4TextChanged)
				UpdateTextField(InformationIDTab4, "Beskrivelse", rtbDescriptionTab4.Text);
			if (rtbPowersTab4TextChanged)
				UpdateTextField(InformationIDTab4, "Attribut3", rtbPowersTab4.Text);
			if (rtbProblemsTab4TextChanged)
				UpdateTextField(InformationIDTab4, "Attribut4", rtbProblemsTab4.Text);
			if (rtbPlanTab4TextChanged)
				UpdateTextField(InformationIDTab4, "Attribut11", rtbPlanTab4.Text);
			if (rtbPloyTab4TextChanged)
				UpdateTextField(InformationIDTab4, "Attribut12", rtbPloyTab4.Text);
			if (rtbPatternTab4TextChanged)
				UpdateTextField(InformationIDTab4, "Attribut13", rtbPatternTab4.Text);
			if (rtbPositionTab4TextChanged)
				UpdateTextField(InformationIDTab4, "Attribut14", rtbPositionTab4.Text);
			if (rtbPerspectiveTab4TextChanged)
				UpdateTextField(InformationIDTab4, "Attribut15", rtbPerspectiveTab4.Text);
			// Flags are cleared even when a write failed, because ExecuteTextCommand absorbs
			// errors; a failed field is not written again until it is edited again.
			txtInputTab4TextChanged = false;
			txtWorkNameTab4TextChanged = false;
			rtbDescriptionTab4TextChanged = false;
			rtbPowersTab4TextChanged = false;
			rtbProblemsTab4TextChanged = false;
			rtbPlanTab4TextChanged = false;
			rtbPloyTab4TextChanged = false;
			rtbPatternTab4TextChanged = false;
			rtbPositionTab4TextChanged = false;
			rtbPerspectiveTab4TextChanged = false; 
		}

		/// <summary>
		/// Writes the flagged tab 3 fields; when tab 4 shows the same heading label as tab 3, five
		/// texts are also copied into tab 4 so both tabs show the same values.
		/// </summary>
		private void AutoUpdateTab3Values()
		{
			if (txtInputTab3TextChanged)
				UpdateTextField(InformationIDTab3, "Overskrift", txtInputTab3.Text);
			if (txtWorkNameTab3TextChanged)
				UpdateTextField(InformationIDTab3, "Attribut1", txtWorkNameTab3.Text);
			if (rtbDescriptionTab3TextChanged)
				UpdateTextField(InformationIDTab3, "Beskrivelse", rtbDescriptionTab3.Text);
			if (rtbPowersTextChanged)
				UpdateTextField(InformationIDTab3, "Attribut3", rtbPowers.Text);
			if (rtbProblemsTextChanged)
				UpdateTextField(InformationIDTab3, "Attribut4", rtbProblems.Text);
			if (rtbSeenBeforeTextChanged)
				UpdateTextField(InformationIDTab3, "Attribut5", rtbSeenBefore.Text);

			if (lblOverskriftTab4.Text == lblOverskriftTab3.Text)
			{
				// With UpdatingTab4 set the copied texts raise no tab 4 flags, so the copy is
				// shown on tab 4 but never written through tab 4's own fields.
				UpdatingTab4 = true;
				txtInputTab4.Text = txtInputTab3.Text;
				txtWorkNameTab4.Text = txtWorkNameTab3.Text;
				rtbDescriptionTab4.Text = rtbDescriptionTab3.Text;
				rtbPowersTab4.Text = rtbPowers.Text;
				rtbProblemsTab4.Text = rtbProblems.Text;
				UpdatingTab4 = false;
				
			}

			txtInputTab3TextChanged = false;
			txtWorkNameTab3TextChanged = false;
			rtbDescriptionTab3TextChanged = false;
			rtbPowersTextChanged = false;
			rtbProblemsTextChanged = false;
			rtbSeenBeforeTextChanged = false;
		}

		/// <summary>
		/// Tab 2 has three tracked fields; they are written and cleared in the same way as on tab
		/// 4.
		/// </summary>
		private void AutoUpdateTab2Values()
		{
			if (txtInputTab2TextChanged)
				UpdateTextField(InformationIDTab2, "Overskrift", txtInputTab2.Text);
			if (txtWorkNameTab2TextChanged)
				UpdateTextField(InformationIDTab2, "Attribut1", txtWorkNameTab2.Text);
			if (rtbDescriptionTab2TextChanged)
				UpdateTextField(InformationIDTab2, "Beskrivelse", rtbDescriptionTab2.Text);
			txtInputTab2TextChanged = false;
			txtWorkNameTab2TextChanged = false;
			rtbDescriptionTab2TextChanged = false;

		}

		/// <summary>
		/// Tab 1 tracks only the heading and the description.
		/// </summary>
		private void AutoUpdateTab1Values()
		{
			if (txtInputTab1TextChanged)
				UpdateTextField(InformationIDTab1, "Overskrift", txtInputTab1.Text);
			if (rtbDescriptionTab1TextChanged)
				UpdateTextField(InformationIDTab1, "Beskrivelse", rtbDescriptionTab1.Text);
			txtInputTab1TextChanged = false;
			rtbDescriptionTab1TextChanged = false;
		}

		/// <summary>
		/// Each tab 4 text handler marks its own field as edited unless tab 4 is being filled by
		/// code.
		/// </summary>
		private void txtInputTab4_TextChanged(object sender, EventArgs e)
		{
			if (UpdatingTab4)
				return;
			txtInputTab4TextChanged = true;
		}

		private void txtWorkNameTab4_TextChanged(object sender, EventArgs e)
		{
			if (UpdatingTab4)
				return;
			txtWorkNameTab4TextChanged = true;
		}

		private void rtbDescriptionTab4_TextChanged(object sender, EventArgs e)
		{
			if (UpdatingTab4)
				return;
			rtbDescriptionTab4TextChanged = true;
		}

		private void rtbPowersTab4_TextChanged(object sender, EventArgs e)
		{
			if (UpdatingTab4)
				return;
			rtbPowersTab4TextChanged = true;
		}

		private void rtbProblemsTab4_TextChanged(object sender, EventArgs e)
		{
			if (UpdatingTab4)
				return;
			rtbProblemsTab4TextChanged = true;
		}

		private void rtbPlanTab4_TextChanged(object sender, EventArgs e)
		{
			if (UpdatingTab4)
				return;
			rtbPlanTab4TextChanged = true;
		}

		private void rtbPloyTab4_TextChanged(object sender, EventArgs e)
		{
			if (UpdatingTab4)
				return;
			rtbPloyTab4TextChanged = true;
		}

		private void rtbPatternTab4_TextChanged(object sender, EventArgs e)
		{
			if (UpdatingTab4)
				return;
			rtbPatternTab4TextChanged = true;
		}

		private void rtbPositionTab4_TextChanged(object sender, EventArgs e)
		{
			if (UpdatingTab4)
				return;
			rtbPositionTab4TextChanged = true;
		}

		private void rtbPerspectiveTab4_TextChanged(object sender, EventArgs e)
		{
			if (UpdatingTab4)
				return;
			rtbPerspectiveTab4TextChanged = true;
		}
	}

}
