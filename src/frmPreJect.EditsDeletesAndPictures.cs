/*
 * Event handlers for a four-tab step form. Leaving a tab saves that tab's values, and entering a
 * tab reloads it from the record its InformationIDTab field names. Edits only raise change flags
 * while the Updating or Refresh flags are off. Deleting records, documents and pictures goes
 * through clsDatabase, after which the affected tab is reloaded. Pictures are fetched from Azure
 * blob storage into the temp folder, then previewed or opened in a viewer window. Info icons show
 * help tooltips through the shared tt field, which MouseHover creates and MouseLeave disposes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Drawing;

namespace PRIRAVEL
{
    public partial class frmPreJect : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on every tab change. It first saves the tab being left, chosen by LastTabSelected
        /// rather than the new index. Then it blocks steps that have no records, and finally
        /// reloads the tab now shown from its InformationIDTab value. Saving has to come first,
        /// because UpdateTabN rewrites the controls from the database and would overwrite unsaved
        /// edits.
        /// </summary>
        void tabSteps_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (LastTabSelected)
            {
                case (0) :
                {
                    AutoUpdateTab1Values();
                    break;
                }
                case (1) :
                {
                    AutoUpdateTab2Values();
                    break;
                }
                case (2) :
                {
                    AutoUpdateTab3Values();
                    break;
                }
                case (3) :
                {
                    AutoUpdateTab4Values();
                    break;
                }
            }
			// This is recorded before any redirect, so the next tab change saves the tab that is
			// actually left.
			LastTabSelected = tabSteps.SelectedIndex;
			// Setting SelectedTab inside this handler changes the selection again, and WinForms
			// raises this event once more from within this call. That nested call saves the tab
			// whose index is in LastTabSelected, records the new index and reloads that tab. The
			// message box is shown only after the nested call returns.
			if ((NumIdeas == 0) && (tabSteps.SelectedTab == tabStep2))
            {
                tabSteps.SelectedTab = tabStep1;
                MessageBox.Show("No ideas are available.");
            }
			if ((NumConcepts == 0) && (tabSteps.SelectedTab == tabStep3))
            {
                tabSteps.SelectedTab = tabStep1;
                MessageBox.Show("No concepts are available.");
            }
			if ((NumDesigns == 0) && (tabSteps.SelectedTab == tabStep4))
            {
                tabSteps.SelectedTab = tabStep1;
                MessageBox.Show("No designs are available.");
            }
		    // This reads SelectedIndex again, so after a redirect the tab switched to is the one
		    // reloaded.
		    switch (tabSteps.SelectedIndex)
		    {
			    case 0: 
			    {
				    UpdateTab1(InformationIDTab1);
				    break;
			    }
			    case 1: 
			    {
				    UpdateTab2(InformationIDTab2);
				    break;
			    }
			    case 2: 
			    {
				    UpdateTab3(InformationIDTab3);
				    break;
			    }
			    case 3: 
			    {
				    UpdateTab4(InformationIDTab4);
				    break;
			    }
		    }
        }

        /// <summary>
        /// Each TextChanged handler on tabs 2 and 3 only sets a per-field changed flag. While
        /// UpdatingTab3 (or UpdatingTab2 on tab 2) is true, the handler returns early, so text
        /// filled in by code does not count as a user edit.
        /// </summary>
        void txtWorkNameTab3_TextChanged(object sender, System.EventArgs e)
        {
	        if (UpdatingTab3)
	        {
		        return;
	        }
			txtWorkNameTab3TextChanged = true;
        }

        void rtbDescriptionTab3_TextChanged(object sender, System.EventArgs e)
        {
	        if (UpdatingTab3)
	        {
		        return;
	        }
			rtbDescriptionTab3TextChanged = true;
        }

        void rtbPowers_TextChanged(object sender, System.EventArgs e)
        {
	        if (UpdatingTab3)
	        {
		        return;
	        }
			rtbPowersTextChanged = true;
        }

        void rtbProblems_TextChanged(object sender, System.EventArgs e)
        {
	        if (UpdatingTab3)
	        {
		        return;
	        }
			rtbProblemsTextChanged = true;
        }

        void rtbSeenBefore_TextChanged(object sender, System.EventArgs e)
        {
	        if (UpdatingTab3)
	        {
		        return;
	        }
			rtbSeenBeforeTextChanged = true;
        }

        void txtInputTab3_TextChanged(object sender, System.EventArgs e)
        {
	        if (UpdatingTab3)
	        {
		        return;
	        }
			txtInputTab3TextChanged = true;
        }

        /// <summary>
        /// This is the tab 2 set of change flags, guarded by UpdatingTab2 instead of UpdatingTab3.
        /// </summary>
        void txtInputTab2_TextChanged(object sender, System.EventArgs e)
        {
	        if (UpdatingTab2)
	        {
		        return;
	        }
			txtInputTab2TextChanged = true;
        }

        void txtWorkNameTab2_TextChanged(object sender, System.EventArgs e)
        {
	        if (UpdatingTab2)
	        {
		        return;
	        }
			txtWorkNameTab2TextChanged = true;		
        }

        void rtbDescriptionTab2_TextChanged(object sender, System.EventArgs e)
        {
	        if (UpdatingTab2)
	        {
		        return;
	        }
			rtbDescriptionTab2TextChanged = true;
        }

        /// <summary>
        /// Only a selected entry reacts, so SelectedItem below is never null. Return is caught and
        /// does nothing. Delete removes the document after the user confirms.
        /// </summary>
        void lbDocumentsTab2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        if (lbDocumentsTab2.SelectedIndex >= 0)
	        {
		        switch (e.KeyCode)
		        {
			        case Keys.Return: 
		        	{
				        break;
			        }
			        case Keys.Delete: 
			        {
				        // Only Yes deletes. No, Cancel and closing the dialog, which returns
				        // Cancel, all leave the document in place.
				        if (MessageBox.Show(this, "Do you want to delete this document ?", "Delete Document", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
				        {
							clsDatabase PreJectDb = new clsDatabase();
					        // The document is found by the idea's record ID together with the list
					        // entry's text. UpdateTab2 then reloads the tab, so the deleted entry
					        // leaves the list.
					        PreJectDb.DeleteDocument(InformationIDTab2, lbDocumentsTab2.SelectedItem.ToString());
							UpdateTab2(InformationIDTab2);
				        }
				        break;
			        }
		        }
	        }
        }

        /// <summary>
        /// This works the same way as the tab 2 document key handler, but it deletes from the
        /// concept in InformationIDTab3 and reloads tab 3.
        /// </summary>
        void lbDocumentsTab3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        if (lbDocumentsTab3.SelectedIndex >= 0)
	        {
		        switch (e.KeyCode)
		        {
			        case Keys.Return: 
			        {
				        break;
			        }
			        case Keys.Delete: 
			        {
				        if (MessageBox.Show(this, "Do you want to delete this document ?", "Delete Document", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
				        {
							clsDatabase PreJectDb = new clsDatabase();
					        PreJectDb.DeleteDocument(InformationIDTab3, lbDocumentsTab3.SelectedItem.ToString());
							UpdateTab3(InformationIDTab3);
				        }
				        break;
			        }
		        }
	        }
        }

        /// <summary>
        /// This deletes the shown input together with its relations, then moves tab 1 to another
        /// input of the current project and reloads the tab.
        /// </summary>
        void picDeleteTab1_Click(object sender, System.EventArgs e)
        {
	        if (MessageBox.Show(this, "Do you want to delete this input and all its relations ?", "Delete Input", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
	        {
		        clsDatabase PreJectDb = new clsDatabase();
		        PreJectDb.DeleteInformation(InformationIDTab1);
		        // After the delete, the step moves to the record with the lowest RowGUID among
		        // the project's records with Procestrin 1, the records of this step.
		        string SqlCmd = "SELECT RowGUID FROM Information WHERE Procestrin = 1 AND ProjectID = " + frmLogin.ProjectID + " ORDER BY RowGUID ASC";
		        DataSet dsResult = PreJectDb.GetDataSet(SqlCmd);
		        // Rows[0] is read only when the query returned at least one row.
		        if (dsResult.Tables["Result"].Rows.Count > 0)
		        {
					InformationIDTab1 = Convert.ToUInt32(dsResult.Tables["Result"].Rows[0][0]);
		        }

		        UpdateTab1(InformationIDTab1);
	        }
        }

        /// <summary>
        /// The idea deletion follows the same steps as the input deletion, using Procestrin 2 and
        /// InformationIDTab2.
        /// </summary>
        void picDeleteTab2_Click(object sender, System.EventArgs e)
        {
	        if (MessageBox.Show(this, "Do you want to delete this idea and all its relations ?", "Delete Idea", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
	        {
		        clsDatabase PreJectDb = new clsDatabase();
		        PreJectDb.DeleteInformation(InformationIDTab2);
		        string SqlCmd = "SELECT RowGUID FROM Information WHERE Procestrin = 2 AND ProjectID = " + frmLogin.ProjectID + " ORDER BY RowGUID ASC";
		        DataSet dsResult = PreJectDb.GetDataSet(SqlCmd);
		        if (dsResult.Tables["Result"].Rows.Count > 0)
		        {
					InformationIDTab2 = Convert.ToUInt32(dsResult.Tables["Result"].Rows[0][0]);
		        }

		        UpdateTab2(InformationIDTab2);
	        }
        }

        /// <summary>
        /// The concept deletion follows the same steps, using Procestrin 3 and InformationIDTab3.
        /// </summary>
        void picDeleteTab3_Click(object sender, System.EventArgs e)
        {
	        if (MessageBox.Show(this, "Do you want to delete this concept and all its relations ?", "Delete Concept", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
	        {
		        clsDatabase PreJectDb = new clsDatabase();
		        PreJectDb.DeleteInformation(InformationIDTab3);
		        string SqlCmd = "SELECT RowGUID FROM Information WHERE Procestrin = 3 AND ProjectID = " + frmLogin.ProjectID + " ORDER BY RowGUID ASC";
		        DataSet dsResult = PreJectDb.GetDataSet(SqlCmd);
		        if (dsResult.Tables["Result"].Rows.Count > 0)
		        {
					InformationIDTab3 = Convert.ToUInt32(dsResult.Tables["Result"].Rows[0][0]);
		        }

		        UpdateTab3(InformationIDTab3);
	        }
        }

        void picDeleteTab4_Click(object sender, System.EventArgs e)
        {
	        if (MessageBox.Show(this, "Do you want to delete this design ?", "Delete Design", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
	        {
		        clsDatabase PreJectDb = new clsDatabase();
		
		        // The design shown on this tab is a step-4 row of its own (CreateDesignFromConcept),
		        // so it is deleted like the records of the other steps.
		        PreJectDb.DeleteInformation(InformationIDTab4);
		        // The change log entry is written after the delete, using the ID of the design
		        // that is now gone.
		        PreJectDb.LogChangeInformation(1, InformationIDTab4, "Design deleted");

		        // The next design is chosen from the remaining step-4 rows, lowest RowGUID first.
		        string SqlCmd = "SELECT RowGUID FROM Information WHERE Procestrin = 4 AND ProjectID = " + frmLogin.ProjectID + 
			        " AND Attribut16 <> '' ORDER BY RowGUID ASC";
		        DataSet dsResult = PreJectDb.GetDataSet(SqlCmd);
		        if (dsResult.Tables["Result"].Rows.Count > 0)
		        {
					InformationIDTab4 = Convert.ToUInt32(dsResult.Tables["Result"].Rows[0][0]);
		        }

		        UpdateTab4(InformationIDTab4);
	        }
        }

        /// <summary>
        /// Downloads the picture named by the selected list entry from the "aubilleder" container
        /// and opens it in a separate viewer window.
        /// </summary>
        void lbPicturesTab3_DoubleClick(object sender, System.EventArgs e)
        {
	        try
	        {
				string sFileName = lbPicturesTab3.GetItemText(lbPicturesTab3.SelectedItem);

				var blobClient = new Azure.Storage.Blobs.BlobClient(Properties.Settings.Default.BlobConnectionString, 
					"aubilleder", sFileName);
				// The tab number is used as a prefix, so each tab uses its own temp file. For
				// example, "car.png" chosen on tab 3 becomes 3_car.png inside Path.GetTempPath().
				string sLocalFileName = "3_" + sFileName;
				sLocalFileName = Path.Combine(Path.GetTempPath(), sLocalFileName);
				blobClient.DownloadTo(sLocalFileName);
			    // Show(this) opens the viewer without blocking, owned by this form, so the user
			    // can keep working here.
			    frmShowPicture PictureShow = new frmShowPicture(sLocalFileName);
				PictureShow.Show(this);
	        }
	        catch (Exception ex)
	        {
				// Any download or display error ends the handler with its message. No window is
				// opened and the program keeps running.
				MessageBox.Show(ex.Message);
	        }
        }

        void lbPicturesTab3_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Shows a preview of the selected picture in the tab 1 picture box. The blob is downloaded
        /// to a temp file, 1_ followed by the blob name, and the image is loaded from that file.
        /// </summary>
        void lbPicturesTab1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			try
			{
				string sFileName = lbPicturesTab1.GetItemText(lbPicturesTab1.SelectedItem);

				var blobClient = new Azure.Storage.Blobs.BlobClient(Properties.Settings.Default.BlobConnectionString, 
					"aubilleder", sFileName);
				string sLocalFileName = "1_" + sFileName;
				sLocalFileName = Path.Combine(Path.GetTempPath(), sLocalFileName);
				blobClient.DownloadTo(sLocalFileName);
		        // The image is read from the local temp copy and copied into a bitmap of its own, so
		        // the file stream can be closed after reading, also when reading fails.
		        using (FileStream MyFileStream = new FileStream(sLocalFileName, FileMode.Open, FileAccess.Read))
		        using (Image MyImage = Image.FromStream(MyFileStream))
		            pictureBox1Tab1.Image = new Bitmap(MyImage);
		        // StretchImage scales the picture to the box's size, so the aspect ratio can
		        // change.
		        pictureBox1Tab1.SizeMode = PictureBoxSizeMode.StretchImage;
			}
			catch (Exception ex)
			{
				// Any download or image error ends the handler here without a message. If the
				// error happens before the assignment, the picture box keeps its previous image.
				var TmpErr = ex.Message;
			}
        }

        /// <summary>
        /// This is the preview for tab 2, using the 2_ temp file prefix and pictureBox1Tab2. The
        /// bitmap is copied the same way as on tab 1.
        /// </summary>
        void lbPicturesTab2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			try
			{
				string sFileName = lbPicturesTab2.GetItemText(lbPicturesTab2.SelectedItem);

				var blobClient = new Azure.Storage.Blobs.BlobClient(Properties.Settings.Default.BlobConnectionString, 
					"aubilleder", sFileName);
				string sLocalFileName = "2_" + sFileName;
				sLocalFileName = Path.Combine(Path.GetTempPath(), sLocalFileName);
				blobClient.DownloadTo(sLocalFileName);
		        using (FileStream MyFileStream = new FileStream(sLocalFileName, FileMode.Open, FileAccess.Read))
		        using (Image MyImage = Image.FromStream(MyFileStream))
		            pictureBox1Tab2.Image = new Bitmap(MyImage);
		        pictureBox1Tab2.SizeMode = PictureBoxSizeMode.StretchImage;
			}
			catch (Exception ex)
			{
				var TmpErr = ex.Message;
			}
        }

        /// <summary>
        /// This is the preview for tab 3, using the 3_ prefix. It shares its temp file name with
        /// the tab 3 double-click handler.
        /// </summary>
        void lbPicturesTab3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			try
			{
				string sFileName = lbPicturesTab3.GetItemText(lbPicturesTab3.SelectedItem);

				var blobClient = new Azure.Storage.Blobs.BlobClient(Properties.Settings.Default.BlobConnectionString, 
					"aubilleder", sFileName);
				string sLocalFileName = "3_" + sFileName;
				sLocalFileName = Path.Combine(Path.GetTempPath(), sLocalFileName);
				blobClient.DownloadTo(sLocalFileName);
		        using (FileStream MyFileStream = new FileStream(sLocalFileName, FileMode.Open, FileAccess.Read))
		        using (Image MyImage = Image.FromStream(MyFileStream))
		            pictureBox1Tab3.Image = new Bitmap(MyImage);
		        pictureBox1Tab3.SizeMode = PictureBoxSizeMode.StretchImage;
			}
			catch (Exception ex)
			{
				var TmpErr = ex.Message;
			}
        }

        /// <summary>
        /// This is the preview for tab 4, using the 4_ prefix and pictureBox1Tab4.
        /// </summary>
        void lbPicturesTab4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			try
			{
				string sFileName = lbPicturesTab4.GetItemText(lbPicturesTab4.SelectedItem);

				var blobClient = new Azure.Storage.Blobs.BlobClient(Properties.Settings.Default.BlobConnectionString, 
					"aubilleder", sFileName);
				string sLocalFileName = "4_" + sFileName;
				sLocalFileName = Path.Combine(Path.GetTempPath(), sLocalFileName);
				blobClient.DownloadTo(sLocalFileName);
		        using (FileStream MyFileStream = new FileStream(sLocalFileName, FileMode.Open, FileAccess.Read))
		        using (Image MyImage = Image.FromStream(MyFileStream))
		            pictureBox1Tab4.Image = new Bitmap(MyImage);
		        pictureBox1Tab4.SizeMode = PictureBoxSizeMode.StretchImage;
			}
			catch (Exception ex)
			{
				var TmpErr = ex.Message;
			}
        }

        /// <summary>
        /// Delete removes the selected picture from the input after the user confirms. Return does
        /// nothing. The SelectedIndex check keeps SelectedItem from being null.
        /// </summary>
        void lbPicturesTab1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (lbPicturesTab1.SelectedIndex >= 0)
	        {
		        switch (e.KeyCode)
		        {
			        case Keys.Return: 
		        	{
				        break;
			        }
			        case Keys.Delete: 
			        {
				        if (MessageBox.Show(this, "Do you want to delete this picture ?", "Delete Picture", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
				        {
							clsDatabase PreJectDb = new clsDatabase();
					        // The preview is cleared first, so the picture being deleted is no
					        // longer shown once the list is reloaded.
					        pictureBox1Tab1.Image = null;
					        PreJectDb.DeletePicture(InformationIDTab1, lbPicturesTab1.SelectedItem.ToString());
							// The reload rebuilds the picture list from the database, so the
							// deleted name leaves it.
							UpdateTab1(InformationIDTab1);
				        }
				        break;
			        }
		        }
	        }
        }

        /// <summary>
        /// This handles the same picture deletion for the idea in InformationIDTab2.
        /// </summary>
        void lbPicturesTab2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        if (lbPicturesTab2.SelectedIndex >= 0)
	        {
		        switch (e.KeyCode)
		        {
			        case Keys.Return: 
		        	{
				        break;
			        }
			        case Keys.Delete: 
			        {
				        if (MessageBox.Show(this, "Do you want to delete this picture ?", "Delete Picture", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
				        {
							clsDatabase PreJectDb = new clsDatabase();
					        pictureBox1Tab2.Image = null;
					        PreJectDb.DeletePicture(InformationIDTab2, lbPicturesTab2.SelectedItem.ToString());
							UpdateTab2(InformationIDTab2);
				        }
				        break;
			        }
		        }
	        }
        }

        /// <summary>
        /// This handles the same picture deletion for the concept in InformationIDTab3.
        /// </summary>
        void lbPicturesTab3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        if (lbPicturesTab3.SelectedIndex >= 0)
	        {
		        switch (e.KeyCode)
		        {
			        case Keys.Return: 
			        {
				        break;
			        }
			        case Keys.Delete: 
			        {
				        if (MessageBox.Show(this, "Do you want to delete this picture ?", "Delete Picture", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
				        {
							clsDatabase PreJectDb = new clsDatabase();
					        pictureBox1Tab3.Image = null;
					        PreJectDb.DeletePicture(InformationIDTab3, lbPicturesTab3.SelectedItem.ToString());
							UpdateTab3(InformationIDTab3);
				        }
				        break;
			        }
		        }
	        }
        }

        /// <summary>
        /// This handles the same picture deletion for the design in InformationIDTab4.
        /// </summary>
        void lbPicturesTab4_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        if (lbPicturesTab4.SelectedIndex >= 0)
	        {
		        switch (e.KeyCode)
		        {
			        case Keys.Return: 
			        {
				        break;
			        }
			        case Keys.Delete: 
			        {
				        if (MessageBox.Show(this, "Do you want to delete this picture ?", "Delete Picture", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
				        {
							clsDatabase PreJectDb = new clsDatabase();
					        pictureBox1Tab4.Image = null;
					        PreJectDb.DeletePicture(InformationIDTab4, lbPicturesTab4.SelectedItem.ToString());
							UpdateTab4(InformationIDTab4);
				        }
				        break;
			        }
		        }
	        }
        }

        /// <summary>
        /// Opens a list window for the current concept, filtered by ResponsibleFilter. It is shown
        /// without blocking and owned by this form.
        /// </summary>
        void cmdExpertListTab3_Click(object sender, System.EventArgs e)
        {
	        frmListInformation ListInformation = new frmListInformation(5, InformationIDTab3, ResponsibleFilter);
	        ListInformation.Show(this);
        }

        void cmdCreateDesignFromConcept_Click(object sender, System.EventArgs e)
        {
	        CreateDesign();
        }

        /// <summary>
        /// Opens the same list window type with the first argument 8, for the current input on tab
        /// 1.
        /// </summary>
        void cmdClassListing_Click(object sender, System.EventArgs e)
        {
	        frmListInformation ListInformation = new frmListInformation(8, InformationIDTab1, ResponsibleFilter);
	        ListInformation.Show(this);
        }

        /// <summary>
        /// Saving goes through Tab1Save, which either updates the shown input or adds a new one.
        /// </summary>
        void cmdSave_Click(object sender, System.EventArgs e)
        {
			Tab1Save();
        }

        /// <summary>
        /// After saving, the idea list on tab 2 is rebuilt so that edited names appear.
        /// </summary>
        void cmdSaveTab2_Click(object sender, System.EventArgs e)
        {
	        AutoUpdateTab2Values();
	        DisplayIdeasTab2();
        }

        void cmdSaveTab3_Click(object sender, System.EventArgs e)
        {
	        AutoUpdateTab3Values();
        }

        void cmdSaveTab4_Click_1(object sender, System.EventArgs e)
        {
	        AutoUpdateTab4Values();
        }
		
		/// <summary>
		/// Returns true only when the user answers Yes. No, Cancel and closing the dialog all
		/// return false.
		/// </summary>
		private bool ChangeResponsible(string NameFrom, string NameTo)
		{
			if (MessageBox.Show(this, "Do you want to change responsible from '" + NameFrom + "' to '" + NameTo + "' ?", "Change Responsible", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

        void picHideTab1_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The checked state has already changed by mouse-up. The technique table is written only
        /// if ItemCheck flagged a real change, and the flag is cleared afterwards, so a click that
        /// changed nothing writes nothing.
        /// </summary>
        void clbTechnique_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
	        if (TechniqueChanged)
	        {
		        UpdateTechniquesTab1();
		        DisplayTechniquesTab1();
		        TechniqueChanged = false;
	        }
        }

        /// <summary>
        /// Opens the list window with the first argument 9, for the current input on tab 1.
        /// </summary>
        void button1_Click(object sender, System.EventArgs e)
        {
	        frmListInformation ListInformation = new frmListInformation(9, InformationIDTab1, ResponsibleFilter);
	        ListInformation.Show(this);
        }

        /// <summary>
        /// Keyboard toggles, such as the space bar, are committed here in the same way mouse clicks
        /// are.
        /// </summary>
        void clbTechnique_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
	        if (TechniqueChanged)
	        {
		        UpdateTechniquesTab1();
		        DisplayTechniquesTab1();
		        TechniqueChanged = false;
	        }
        }

        /// <summary>
        /// ItemCheck fires before the item's state changes, so this handler only records that a
        /// change is coming. The write happens later on MouseUp or KeyUp.
        /// </summary>
        void clbTechnique_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
	        // While RefreshTechniques is true, checks set by code while the list is filled are
	        // ignored.
	        if (RefreshTechniques == true)
	        {
		        return;
	        }
	        // This catches a check that would leave the state as it was, for example checked to
	        // checked, so no change is flagged.
	        if (e.NewValue != e.CurrentValue)
	        {
		        TechniqueChanged = true;
	        }
        }

        /// <summary>
        /// The used-techniques list sets the same TechniqueChanged flag as the technique list, so
        /// the two lists share one pending-change state.
        /// </summary>
        void clbTechniqueUsed_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
	        if (RefreshTechniques == true)
	        {
		        return;
	        }
	        if (e.NewValue != e.CurrentValue)
	        {
		        TechniqueChanged = true;
	        }
        }

        /// <summary>
        /// Writes the used-techniques selection with UpdateTechniquesUsedTab1, then redraws both
        /// technique lists with DisplayTechniquesTab1.
        /// </summary>
        void clbTechniqueUsed_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
	        if (TechniqueChanged)
	        {
		        UpdateTechniquesUsedTab1();
		        DisplayTechniquesTab1();
		        TechniqueChanged = false;
	        }
        }
        /// <summary>
        /// Flags an idea check change unless the list is being refilled while RefreshIdeas is true.
        /// </summary>
        void clbIdeas_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
	        if (RefreshIdeas == true)
	        {
		        return;
	        }
	        if (e.NewValue != e.CurrentValue)
	        {
		        IdeaChanged = true;
	        }
        }

		/// <summary>
		/// InformationIDTab1 is an unsigned ID. A value above 0 updates the shown input, and 0 adds
		/// a new input from the current text. Either way, the idea lists on tabs 1 and 2 are
		/// redrawn afterwards.
		/// </summary>
		void Tab1Save()
		{
			if (InformationIDTab1 > 0)
			{
				AutoUpdateTab1Values();
			}
			else
			{
		        AddInformationTab1(txtInputTab1.Text, rtbDescriptionTab1.Text);
			}
			DisplayIdeasTab1();
			DisplayIdeasTab2();
		}

		/// <summary>
		/// Saves the shown input in the same way as Tab1Save, then adds a blank input. For example,
		/// with ID 0 and the text "X", it adds "X" first and then a blank input. Focus moves to the
		/// input box so typing can begin at once.
		/// </summary>
		void Tab1SaveAndNew()
		{
			if (InformationIDTab1 > 0)
			{
				AutoUpdateTab1Values();
				AddInformationTab1("", "");
			}
			else
			{
		        AddInformationTab1(txtInputTab1.Text, rtbDescriptionTab1.Text);
				AddInformationTab1("", "");
			}
			txtInputTab1.Focus();
		}
		
        /// <summary>
        /// This opens the tab 1 picture in the viewer, using the 1_ temp file. Errors are shown in
        /// a message box.
        /// </summary>
        void lbPicturesTab1_DoubleClick(object sender, System.EventArgs e)
        {
	        try
	        {
				string sFileName = lbPicturesTab1.GetItemText(lbPicturesTab1.SelectedItem);

				var blobClient = new Azure.Storage.Blobs.BlobClient(Properties.Settings.Default.BlobConnectionString, 
					"aubilleder", sFileName);
				string sLocalFileName = "1_" + sFileName;
				sLocalFileName = Path.Combine(Path.GetTempPath(), sLocalFileName);
				blobClient.DownloadTo(sLocalFileName);
			    frmShowPicture PictureShow = new frmShowPicture(sLocalFileName);
				PictureShow.Show(this);
	        }
	        catch (Exception ex)
	        {
				MessageBox.Show(ex.Message);
	        }
        }

        /// <summary>
        /// This opens the tab 2 picture in the viewer, using the 2_ temp file. Errors are shown in
        /// a message box.
        /// </summary>
        void lbPicturesTab2_DoubleClick(object sender, System.EventArgs e)
        {
	        try
	        {
				string sFileName = lbPicturesTab2.GetItemText(lbPicturesTab2.SelectedItem);

				var blobClient = new Azure.Storage.Blobs.BlobClient(Properties.Settings.Default.BlobConnectionString, 
					"aubilleder", sFileName);
				string sLocalFileName = "2_" + sFileName;
				sLocalFileName = Path.Combine(Path.GetTempPath(), sLocalFileName);
				blobClient.DownloadTo(sLocalFileName);
			    frmShowPicture PictureShow = new frmShowPicture(sLocalFileName);
				PictureShow.Show(this);
	        }
	        catch (Exception ex)
	        {
				MessageBox.Show(ex.Message);
	        }
        }
        /// <summary>
        /// Each info icon creates a new ToolTip in the shared tt field. The matching MouseLeave
        /// handler disposes it.
        /// </summary>
        void picInfo103_MouseHover(object sender, System.EventArgs e)
	    {
            string txtToolTip = "Often an idea and a concept advantageously can be supplemented with a picture, illustration, or/and drawing.\r\nSeveral pictures and images can be supplemented with the idea (listed). The form has to be any picture\r\nformate such as png, jpg etc.";

            tt = new ToolTip();
            // The tip appears 0 pixels right of and 20 pixels below the icon's top-left corner,
            // and stays up to 60000 ms, which is 60 seconds, unless MouseLeave disposes it first.
            tt.Show(txtToolTip, picInfo103, 0, 20, 60000);
            return;
	    }

        void picInfo100_MouseHover(object sender, System.EventArgs e)
	    {
            string txtToolTip = "Input is any type of thoughts, suggestions, injunctions, or inspirations that appears the working with a challenge.\r\nOften it's not only one input that appears in a given situation, and all will be listed here.\r\nInput appears by three different inspirations sources: \r\n1. Just by knowing, experiencing, or feeling for also called 'everyday creativity'\r\n2. by using different creativity techniques for getting inspiration also called 'Applied Creativity' and \r\n3. by acting, testing (experimenting), and doing with yourselves, the situation or the stage, also called \r\n'Beyond Creativity'. It is not important if input is misunderstood - the importance lies in how the \r\nmisunderstanding is used (next step).";

            tt = new ToolTip();
            tt.Show(txtToolTip, picInfo100, 0, 20, 60000);
            return;
	    }

        void picInfo101_MouseHover(object sender, System.EventArgs e)
	    {
            string txtToolTip = "The description is the elaboration of the input, the idea, the concept, and the design, and can be typed and modified continuously.\r\nThe description should continuously be modified and changed in relation to acquired new knowledge through the various steps.\r\nLikewise, if completely new views arise during the work with description, the idea, the concept, or the design be copied\r\nand continued with two or three parallels - but  different title and different descriptions and even originality.";

            tt = new ToolTip();
            tt.Show(txtToolTip, picInfo101, 0, 20, 60000);
            return;
	    }

        void picInfo102_MouseHover(object sender, System.EventArgs e)
	    {
            string txtToolTip = "The Color box is based on the Boston Matrix as a portfolio model for communicating a given idea's practicability,\r\nthere the use of color codes for each idea provides the team members with a common language of the perceived\r\nrelationship of the idea to feasibility.\r\nGREEN refers to an idea or a concept that is considered to be immediately feasible and also ordinary\r\nBLUE also refers to an idea or a concept that is considered to be immediately feasible but also being original often even with patent potential\r\nRED refer to an idea or a concept that is considered to be Not immediately feasible but still - if it becomes feasible also is original.\r\nIdeas or concepts being ordinary and at the same time not feasible is not considered in the portfolio model,\r\nast doesn't make sense. C-box creates a language between the team members regarding the practical ideas by eliminating\r\nthe possibility of sorting, adding, and voting on favorites. Thus assessments and decision-making processes can be postponed.";

            tt = new ToolTip();
            tt.Show(txtToolTip, picInfo102, 0, 20, 60000);
            return;
	    }

        void pictureBox33_MouseHover(object sender, System.EventArgs e)
	    {
            string txtToolTip = "After choosing a technique from the list of techniques the there are now saved in this sheet, ready to use.\r\nIt wil be shown in this windows for all inputs, easy to connect to an idea.";

            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox33, 0, 20, 60000);
            return;
	    }

        void picInfo107_MouseHover(object sender, System.EventArgs e)
	    {
            string txtToolTip = "For getting ideas different techniques are used to get inspiration, use each other's inspiration,\r\nand break the existing pattern. The used technichnique is placed on the input by clicking on the\r\ntechniques, and now this techniques is moved to the 'Creative Techniques to be used field ready for use.'";

            tt = new ToolTip();
            tt.Show(txtToolTip, picInfo107, 0, 20, 60000);
            return;
	    }

        void picInfo108_MouseHover(object sender, System.EventArgs e)
	    {
            string txtToolTip = "Here all the created ideas are visible. One input can result in more than one idea, partly because\r\nit can be perceived differently, partly because different people and different competencies might\r\nsee different possibilities. At the same time - one input can be relevant in relation to other ideas,\r\nand to add an input to a specific idea the square has to be activated (click on it and a √ appears).\r\nThose ideas the input relates is marked with an √ and is placed in the top automatikly.\r\n";

            tt = new ToolTip();
            tt.Show(txtToolTip, picInfo108, 0, 20, 60000);
            return;
	    }

        void picInfo104_MouseHover(object sender, System.EventArgs e)
	    {
            string txtToolTip = "Links from the internet can be added with descriptions and connections by pressing the + bottom and inserting the link,\r\nadvantageously with a descriptive name. Often this link has to be used by others who have to understand or take over.";

            tt = new ToolTip();
            tt.Show(txtToolTip, picInfo104, 0, 20, 60000);
            return;
	    }

        void picInfo105_MouseHover(object sender, System.EventArgs e)
	    {
            string txtToolTip = "This field shows who has added something to the input. Hereby it is possible to go back and\r\nask for something unclear, follow up upon something interesting and ensure all are involved.";

            tt = new ToolTip();
            tt.Show(txtToolTip, picInfo105, 0, 20, 60000);
            return;
	    }

        void picInfo109_MouseHover(object sender, System.EventArgs e)
	    {
            string txtToolTip = "Classes are common denominators. Common by technology, market- or segment, company, person, interest, etc. \r\nThe main use is to register the platform it's based on, and by a list of all those with the same platform\r\nnew pattern accords, Triz can be used for finding principles, area for patent search appears, etc.\r\nClasses can be defined free - and can also relate to other things e.g. in a specific area there it\r\nis expected one person has an interest and by making this registration this person (or department) can\r\nreceive all the listed input for this class. By typing list all created classes is listed and can be sorted.";

            tt = new ToolTip();
            tt.Show(txtToolTip, picInfo109, 0, 20, 60000);
            return;
	    }

        /// <summary>
        /// Disposing tt hides the tip opened by the last MouseHover.
        /// </summary>
        void picInfo100_MouseLeave(object sender, System.EventArgs e)
	    {
            // The empty catch also covers a leave that arrives before any hover, when tt can still
            // be null.
            try
                {
                    tt.Dispose();
                }
                catch
                {
                }
        }

        void picInfo101_MouseLeave(object sender, System.EventArgs e)
	    {
            try
                {
                    tt.Dispose();
                }
                catch
                {
                }
        }

        void picInfo102_MouseLeave(object sender, System.EventArgs e)
	    {
            try
                {
                    tt.Dispose();
                }
                catch
                {
                }
        }

        void pictureBox33_MouseLeave(object sender, System.EventArgs e)
	    {
            try
                {
                    tt.Dispose();
                }
                catch
                {
                }
        }

        void picInfo103_MouseLeave(object sender, System.EventArgs e)
	    {
            try
                {
                    tt.Dispose();
                }
                catch
                {
                }
        }

        void picInfo104_MouseLeave(object sender, System.EventArgs e)
	    {
            try
                {
                    tt.Dispose();
                }
                catch
                {
                }
        }

        void picInfo105_MouseLeave(object sender, System.EventArgs e)
	    {
            try
                {
                    tt.Dispose();
                }
                catch
                {
                }
        }

        void picInfo107_MouseLeave(object sender, System.EventArgs e)
	    {
            try
                {
                    tt.Dispose();
                }
                catch
                {
                }
        }

        void picInfo108_MouseLeave(object sender, System.EventArgs e)
	    {
            try
                {
                    tt.Dispose();
                }
                catch
                {
                }
        }

        /// <summary>
        /// This is the last of the leave handlers, and they are all the same. Each one disposes
        /// whichever tooltip tt currently holds, no matter which icon created it.
        /// </summary>
        void picInfo109_MouseLeave(object sender, System.EventArgs e)
	    {
            try
                {
                    tt.Dispose();
                }
                catch
                {
                }
        }

        }  // end class frmPreJect

}
