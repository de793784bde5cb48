/*
 * Edits one Kompetence row by RowGUID, or inserts one when the ID is 0. OK requires a name, and
 * Delete asks for confirmation. Every successful save or delete disposes the form and raises the
 * main tree's reload flag.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PRIRAVEL;

/// <summary>
/// Creates (ID 0) or edits a competence (Kompetence, keyed by RowGUID).
/// </summary>
public class frmCreateCompetences : Form
{
	// RowGUID of the competence in edit mode, 0 in create mode
	long CompetenceID;

	private Button cmdCancel;
	private Button cmdOK;
	private Label label1;
	private TextBox txtName;
	private RichTextBox txtDescription;
	private Label label2;
	private Button cmdDelete;

	public frmCreateCompetences(long ID)
	{
		InitializeComponent();
		CompetenceID = ID;
	}

	private void frmCreateCompetences_Load(object sender, EventArgs e)
	{
		// A new competence has nothing to load and nothing to delete.
		if (CompetenceID == 0)
		{
			cmdDelete.Visible = false;
			return;
		}
		DataTable dt = new clsDatabase().RunSQL("SELECT * FROM Kompetence WHERE RowGUID=@ID", "@ID", CompetenceID);
		// A missing row leaves both boxes empty.
		if (dt != null && dt.Rows.Count > 0)
		{
			txtName.Text = Convert.ToString(dt.Rows[0]["Navn"]);
			txtDescription.Text = Convert.ToString(dt.Rows[0]["Beskrivelse"]);
		}
	}

	private void cmdOK_Click(object sender, EventArgs e)
	{
		if (txtName.Text == "")
		{
			MessageBox.Show("The competence needs a name.", "Missing Information");
			return;
		}
		// Both branches assign dt, so the null check below covers the insert and the update alike.
		DataTable dt;
		if (CompetenceID == 0)
		{
			// The insert sets no RowGUID, so its value comes from the table.
			dt = new clsDatabase().RunSQL("INSERT INTO Kompetence (Navn,Beskrivelse) VALUES (@Navn,@Beskrivelse)",
				"@Navn", txtName.Text, "@Beskrivelse", txtDescription.Text);
		}
		else
		{
			dt = new clsDatabase().RunSQL("UPDATE Kompetence SET Navn=@Navn,Beskrivelse=@Beskrivelse WHERE RowGUID=@ID",
				"@Navn", txtName.Text, "@Beskrivelse", txtDescription.Text, "@ID", CompetenceID);
		}
		// On a null result the form stays open and the tree is not flagged.
		if (dt == null)
			return;
		this.Dispose();
		frmMain.UpdateMainTree = true;
	}

	private void cmdCancel_Click(object sender, EventArgs e)
	{
		this.Dispose();
	}

	private void cmdDelete_Click(object sender, EventArgs e)
	{
		// Yes deletes and closes, No closes without deleting, and Cancel leaves the form open.
		DialogResult Result = MessageBox.Show(this, "Do you want to delete this competence ?", "Delete Competence", MessageBoxButtons.YesNoCancel);
		if (Result == DialogResult.Yes)
		{
			if (new clsDatabase().RunSQL("DELETE FROM Kompetence WHERE RowGUID=@ID", "@ID", CompetenceID) == null)
				return;
			frmMain.UpdateMainTree = true;
			this.Dispose();
		}
		if (Result == DialogResult.No)
			this.Dispose();
	}

	private void frmCreateCompetences_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Escape)
			this.Dispose();
		// KeyPreview sends Enter here even from the multi-line description box, so a press of
		// Enter there saves the form instead of starting a new line.
		if (e.KeyCode == Keys.Enter)
			cmdOK_Click(sender, e);
	}

	private void InitializeComponent()
	{
		this.cmdCancel = new System.Windows.Forms.Button();
		this.cmdOK = new System.Windows.Forms.Button();
		this.label1 = new System.Windows.Forms.Label();
		this.txtName = new System.Windows.Forms.TextBox();
		this.txtDescription = new System.Windows.Forms.RichTextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.cmdDelete = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// cmdCancel
		// 
		this.cmdCancel.Location = new System.Drawing.Point(186, 161);
		this.cmdCancel.Name = "cmdCancel";
		this.cmdCancel.Size = new System.Drawing.Size(76, 29);
		this.cmdCancel.TabIndex = 3;
		this.cmdCancel.Text = "&Cancel";
		this.cmdCancel.UseVisualStyleBackColor = true;
		this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
		// 
		// cmdOK
		// 
		this.cmdOK.Location = new System.Drawing.Point(337, 161);
		this.cmdOK.Name = "cmdOK";
		this.cmdOK.Size = new System.Drawing.Size(76, 29);
		this.cmdOK.TabIndex = 2;
		this.cmdOK.Text = "&OK";
		this.cmdOK.UseVisualStyleBackColor = true;
		this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
		// 
		// label1
		// 
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(12, 9);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(38, 13);
		this.label1.TabIndex = 5;
		this.label1.Text = "Name:";
		// 
		// txtName
		// 
		this.txtName.Location = new System.Drawing.Point(15, 25);
		this.txtName.Name = "txtName";
		this.txtName.Size = new System.Drawing.Size(413, 20);
		this.txtName.TabIndex = 0;
		// 
		// txtDescription
		// 
		this.txtDescription.Location = new System.Drawing.Point(17, 73);
		this.txtDescription.Name = "txtDescription";
		this.txtDescription.Size = new System.Drawing.Size(411, 63);
		this.txtDescription.TabIndex = 1;
		this.txtDescription.Text = "";
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(14, 57);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(63, 13);
		this.label2.TabIndex = 6;
		this.label2.Text = "Description:";
		// 
		// cmdDelete
		// 
		this.cmdDelete.Location = new System.Drawing.Point(35, 161);
		this.cmdDelete.Name = "cmdDelete";
		this.cmdDelete.Size = new System.Drawing.Size(76, 29);
		this.cmdDelete.TabIndex = 4;
		this.cmdDelete.Text = "&Delete";
		this.cmdDelete.UseVisualStyleBackColor = true;
		this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
		// 
		// frmCreateCompetences
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(440, 210);
		this.Controls.Add(this.cmdDelete);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.txtDescription);
		this.Controls.Add(this.txtName);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.cmdCancel);
		this.Controls.Add(this.cmdOK);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.KeyPreview = true;
		this.Name = "frmCreateCompetences";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Create/modify Competence";
		this.Load += new System.EventHandler(this.frmCreateCompetences_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCreateCompetences_KeyDown);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
