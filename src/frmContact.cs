/*
 * Edits one Kontakt row, or creates one when ContactID is 0. The column names, captions and
 * generated text boxes are parallel arrays, and loading, SQL building and layout all walk them by
 * index. A new contact opened from a concept also gets a KontaktTilknytning link to InformationID
 * and a ProjektTilknytning link to the logged-in project. Delete removes both kinds of link before
 * the contact, and every successful change sets reload flags on the project sheet and the main
 * tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PRIRAVEL;

/// <summary>
/// Creates (ContactID 0) or edits a contact. Opened from the concept tab of the project sheet
/// (FromConcept true), a new contact is also linked to that concept and to the project, so it
/// shows in the concept's expert list.
/// </summary>
public class frmContact : Form
{
	// RowGUID of the contact in edit mode, 0 in create mode
	long ContactID;

	// Opened from the concept tab: a new contact is linked to InformationID and the project
	bool FromConcept;
	long InformationID;

	// The Kontakt columns in the order of the contact import, their captions and their text boxes
	static readonly string[] Columns = { "Navn", "Tittel", "Firma", "Afdeling", "Adresse", "PostNr", "ByNavn", "Land", "Web", "Email", "Telefon1", "Telefon2", "Mobil" };
	static readonly string[] Captions = { "Name:", "Title:", "Company:", "Department:", "Address:", "Postcode:", "City:", "Country:", "Web:", "Email:", "Phone 1:", "Phone 2:", "Mobile:" };
	/// <summary>
	/// Filled in InitializeComponent with one box per column, so txtFields[i] edits Columns[i] and
	/// carries the caption Captions[i].
	/// </summary>
	private TextBox[] txtFields;

	private Button cmdCancel;
	private Button cmdOK;
	private Button cmdDelete;

	public frmContact(long InitContactID, bool InitFromConcept, long InitInformationID)
	{
		InitializeComponent();
		ContactID = InitContactID;
		FromConcept = InitFromConcept;
		InformationID = InitInformationID;
	}

	private void frmContact_Load(object sender, EventArgs e)
	{
		// A new contact has nothing to delete or load.
		if (ContactID == 0)
		{
			cmdDelete.Visible = false;
			return;
		}
		DataTable dt = new clsDatabase().RunSQL("SELECT * FROM Kontakt WHERE RowGUID=@ID", "@ID", ContactID);
		// Columns are read by name, so a column that is renamed in the table must be renamed in
		// Columns as well.
		if (dt != null && dt.Rows.Count > 0)
			for (int i = 0; i < Columns.Length; i++)
				txtFields[i].Text = Convert.ToString(dt.Rows[0][Columns[i]]);
	}

	private void cmdOK_Click(object sender, EventArgs e)
	{
		// Index 0 is Navn, the only required field.
		if (txtFields[0].Text == "")
		{
			MessageBox.Show("The contact needs a name.", "Missing Information");
			return;
		}
		// RunSQL takes alternating names and values; the list grows to "@ID", ContactID, "@Navn",
		// its text, and so on for all 13 columns.
		List<object> Values = new List<object> { "@ID", ContactID };
		for (int i = 0; i < Columns.Length; i++)
		{
			Values.Add("@" + Columns[i]);
			Values.Add(txtFields[i].Text);
		}
		// For an insert this builds "INSERT INTO Kontakt (Navn,Tittel,…) VALUES (@Navn,@Tittel,…)"
		// followed by a SELECT whose single cell is the new identity; for an update it builds
		// "Navn=@Navn,Tittel=@Tittel,…".
		string SQL = ContactID == 0
			? "INSERT INTO Kontakt (" + string.Join(",", Columns) + ") VALUES (@" + string.Join(",@", Columns) + "); SELECT CAST(scope_identity() AS int)"
			: "UPDATE Kontakt SET " + string.Join(",", Array.ConvertAll(Columns, Column => Column + "=@" + Column)) + " WHERE RowGUID=@ID";
		DataTable dt = new clsDatabase().RunSQL(SQL, Values.ToArray());
		if (dt == null)
			return;
		// Only the insert returns the new id, so dt.Rows[0][0] is read only in create mode.
		if (ContactID == 0 && FromConcept)
		{
			// The concept's expert list shows only contacts of the project, hence both links.
			if (new clsDatabase().RunSQL("INSERT INTO KontaktTilknytning (KontaktID,InformationID,Oprettet,OprettetAf) VALUES (@ID,@InformationID,@Oprettet,@OprettetAf); " +
				"INSERT INTO ProjektTilknytning (KontaktId,ProjektId,Oprettet,OprettetAf) VALUES (@ID,@ProjectID,@Oprettet,@OprettetAf)",
				"@ID", Convert.ToInt64(dt.Rows[0][0]), "@InformationID", InformationID, "@Oprettet", DateTime.Now,
				"@OprettetAf", frmLogin.UserID, "@ProjectID", frmLogin.ProjectID) == null)
				return;
		}
		this.Dispose();
		frmPreJect.UpdateNewContacts = 1;
		frmMain.UpdateMainTree = true;
	}

	private void cmdCancel_Click(object sender, EventArgs e)
	{
		this.Dispose();
	}

	private void cmdDelete_Click(object sender, EventArgs e)
	{
		// The logged-in user's ID is compared with the contact's RowGUID, and a match blocks the
		// deletion.
		if (ContactID == frmLogin.UserID)
		{
			MessageBox.Show(this, "You are logged in as this contact, so it cannot be deleted.", "Delete Contact");
			return;
		}
		// Yes deletes and closes, No closes without deleting, and Cancel keeps the form open.
		DialogResult Result = MessageBox.Show(this, "Do you want to delete this contact and all relations ?", "Delete Contact", MessageBoxButtons.YesNoCancel);
		if (Result == DialogResult.Yes)
		{
			// The link rows are deleted before the contact row within one batch.
			if (new clsDatabase().RunSQL("DELETE FROM KontaktTilknytning WHERE KontaktID=@ID; DELETE FROM ProjektTilknytning WHERE KontaktId=@ID; DELETE FROM Kontakt WHERE RowGUID=@ID", "@ID", ContactID) == null)
				return;
			frmPreJect.UpdateNewContacts = 1;
			frmMain.UpdateMainTree = true;
			this.Dispose();
		}
		if (Result == DialogResult.No)
			this.Dispose();
	}

	private void frmContact_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Escape)
			this.Dispose();
		if (e.KeyCode == Keys.Enter)
			cmdOK_Click(sender, e);
	}

	/// <summary>
	/// The field loop places field i in column i / 7 and row i % 7; field 9 (Email), for example,
	/// gets its label at (312, 71) and its box at (385, 68).
	/// </summary>
	private void InitializeComponent()
	{
		this.cmdCancel = new System.Windows.Forms.Button();
		this.cmdOK = new System.Windows.Forms.Button();
		this.cmdDelete = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// Labels and text boxes of the 13 fields, 7 in the left column and 6 in the right one
		// 
		this.txtFields = new System.Windows.Forms.TextBox[Columns.Length];
		for (int i = 0; i < Columns.Length; i++)
		{
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.AutoSize = true;
			label.Location = new System.Drawing.Point(12 + i / 7 * 300, 15 + i % 7 * 28);
			label.Text = Captions[i];
			this.txtFields[i] = new System.Windows.Forms.TextBox();
			this.txtFields[i].Name = "txt" + Columns[i];
			this.txtFields[i].Location = new System.Drawing.Point(85 + i / 7 * 300, 12 + i % 7 * 28);
			this.txtFields[i].Size = new System.Drawing.Size(200, 20);
			this.txtFields[i].TabIndex = i;
			this.Controls.Add(label);
			this.Controls.Add(this.txtFields[i]);
		}
		// 
		// cmdCancel
		// 
		this.cmdCancel.Location = new System.Drawing.Point(346, 221);
		this.cmdCancel.Name = "cmdCancel";
		this.cmdCancel.Size = new System.Drawing.Size(76, 29);
		this.cmdCancel.TabIndex = 14;
		this.cmdCancel.Text = "&Cancel";
		this.cmdCancel.UseVisualStyleBackColor = true;
		this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
		// 
		// cmdOK
		// 
		this.cmdOK.Location = new System.Drawing.Point(497, 221);
		this.cmdOK.Name = "cmdOK";
		this.cmdOK.Size = new System.Drawing.Size(76, 29);
		this.cmdOK.TabIndex = 13;
		this.cmdOK.Text = "&OK";
		this.cmdOK.UseVisualStyleBackColor = true;
		this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
		// 
		// cmdDelete
		// 
		this.cmdDelete.Location = new System.Drawing.Point(35, 221);
		this.cmdDelete.Name = "cmdDelete";
		this.cmdDelete.Size = new System.Drawing.Size(76, 29);
		this.cmdDelete.TabIndex = 15;
		this.cmdDelete.Text = "&Delete";
		this.cmdDelete.UseVisualStyleBackColor = true;
		this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
		// 
		// frmContact
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(600, 270);
		this.Controls.Add(this.cmdDelete);
		this.Controls.Add(this.cmdCancel);
		this.Controls.Add(this.cmdOK);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.KeyPreview = true;
		this.Name = "frmContact";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Create/modify Contact";
		this.Load += new System.EventHandler(this.frmContact_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmContact_KeyDown);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
