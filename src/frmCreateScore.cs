/*
 * Inserts or updates one Score row, or deletes a score together with every score below it. The
 * constructor stores the ID and mode; Load fills the fields only when editing a real score. OK
 * checks the name and weight, then runs INSERT or UPDATE with the same parameter list. Delete
 * first gathers the whole subtree, then removes each score's ScoreTilknytning rows and the score
 * itself. After a successful save or delete, the form sets the static refresh flags on frmMain and
 * frmInformation and disposes itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PRIRAVEL;

/// <summary>
/// Creates a score under the score ID (Create true, 0 = top level) or edits the score ID. Weight
/// is a number or empty (stored as NULL). Edit of ID 0 (the "Scores" root) loads nothing.
/// </summary>
public class frmCreateScore : Form
{
	// The score in edit mode, the parent score in create mode
	long ScoreID;

	// Indicates if the score should be created or edited
	bool CreateNew;

	private Button cmdCancel;
	private Button cmdOK;
	private Label label1;
	private TextBox txtName;
	private RichTextBox txtDescription;
	private Label label2;
	private Button cmdDelete;
	private Label label3;
	private TextBox txtWeight;

	public frmCreateScore(long ID, bool Create)
	{
		InitializeComponent();
		ScoreID = ID;
		CreateNew = Create;
	}

	private void frmCreateScore_Load(object sender, EventArgs e)
	{
		// Delete is hidden for the root too: deleting score 0 would take all top-level scores.
		if (CreateNew || ScoreID == 0)
		{
			cmdDelete.Visible = false;
			return;
		}
		// If no row matches, the fields stay empty and OK would run an UPDATE that touches
		// nothing.
		DataTable dt = new clsDatabase().RunSQL("SELECT * FROM Score WHERE RowGUID=@ID", "@ID", ScoreID);
		if (dt != null && dt.Rows.Count > 0)
		{
			txtName.Text = Convert.ToString(dt.Rows[0]["Navn"]);
			txtDescription.Text = Convert.ToString(dt.Rows[0]["Beskrivelse"]);
			// Convert.ToString turns a NULL Weight into "", which OK then writes back as NULL.
			txtWeight.Text = Convert.ToString(dt.Rows[0]["Weight"]);
		}
	}

	private void cmdOK_Click(object sender, EventArgs e)
	{
		if (txtName.Text == "")
		{
			MessageBox.Show("The score needs a name.", "Missing Information");
			return;
		}
		double Weight = 0;
		if (txtWeight.Text != "" && !double.TryParse(txtWeight.Text, out Weight))
		{
			MessageBox.Show("The weight must be a number or empty.", "Wrong Information");
			return;
		}
		object WeightValue = txtWeight.Text == "" ? DBNull.Value : (object)Weight;
		// @ID is the parent in create mode and the row itself in edit mode, so one parameter list
		// serves both statements.
		string SQL = CreateNew ? "INSERT INTO Score (ParentID,Navn,Beskrivelse,Weight) VALUES (@ID,@Navn,@Beskrivelse,@Weight)"
			: "UPDATE Score SET Navn=@Navn,Beskrivelse=@Beskrivelse,Weight=@Weight WHERE RowGUID=@ID";
		// A null result counts as failure, and the form stays open with the input kept.
		if (new clsDatabase().RunSQL(SQL, "@ID", ScoreID, "@Navn", txtName.Text, "@Beskrivelse", txtDescription.Text, "@Weight", WeightValue) == null)
			return;
		this.Dispose();
		frmMain.UpdateMainTree = true;
		frmInformation.UpdateScoreTab = true;
	}

	private void cmdCancel_Click(object sender, EventArgs e)
	{
		this.Dispose();
	}

	private void cmdDelete_Click(object sender, EventArgs e)
	{
		DialogResult Result = MessageBox.Show(this, "Do you want to delete this score, its sub scores and all their values ?", "Delete Score", MessageBoxButtons.YesNoCancel);
		if (Result == DialogResult.Yes)
		{
			// The score and all scores below it, level by level
			System.Collections.Generic.List<long> IDs = new System.Collections.Generic.List<long> { ScoreID };
			// IDs.Count is read again on each pass, so children appended here are queried too. For
			// example, 5 with children 8 and 9, where 8 has child 12, gives 5, 8, 9, 12.
			for (int i = 0; i < IDs.Count; i++)
			{
				DataTable dt = new clsDatabase().RunSQL("SELECT RowGUID FROM Score WHERE ParentID=@ID", "@ID", IDs[i]);
				// A failed query stops before any delete, so nothing is removed.
				if (dt == null)
					return;
				foreach (DataRow Row in dt.Rows)
					IDs.Add(Convert.ToInt64(Row["RowGUID"]));
			}
			// The values go first, as the class links do in frmCreateClass.
			foreach (long ID in IDs)
				if (new clsDatabase().RunSQL("DELETE FROM ScoreTilknytning WHERE ScoreID=@ID; DELETE FROM Score WHERE RowGUID=@ID", "@ID", ID) == null)
					return;
			frmMain.UpdateMainTree = true;
			frmInformation.UpdateScoreTab = true;
			this.Dispose();
		}
		// Cancel leaves the form open; No closes it without deleting.
		if (Result == DialogResult.No)
			this.Dispose();
	}

	private void frmCreateScore_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Escape)
			this.Dispose();
		// KeyPreview lets the form see Enter first, and Enter runs the same checks as OK.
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
		this.label3 = new System.Windows.Forms.Label();
		this.txtWeight = new System.Windows.Forms.TextBox();
		this.SuspendLayout();
		// 
		// cmdCancel
		// 
		this.cmdCancel.Location = new System.Drawing.Point(186, 161);
		this.cmdCancel.Name = "cmdCancel";
		this.cmdCancel.Size = new System.Drawing.Size(76, 29);
		this.cmdCancel.TabIndex = 4;
		this.cmdCancel.Text = "&Cancel";
		this.cmdCancel.UseVisualStyleBackColor = true;
		this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
		// 
		// cmdOK
		// 
		this.cmdOK.Location = new System.Drawing.Point(337, 161);
		this.cmdOK.Name = "cmdOK";
		this.cmdOK.Size = new System.Drawing.Size(76, 29);
		this.cmdOK.TabIndex = 3;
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
		this.label1.TabIndex = 6;
		this.label1.Text = "Name:";
		// 
		// txtName
		// 
		this.txtName.Location = new System.Drawing.Point(15, 25);
		this.txtName.Name = "txtName";
		this.txtName.Size = new System.Drawing.Size(320, 20);
		this.txtName.TabIndex = 0;
		// 
		// txtDescription
		// 
		this.txtDescription.Location = new System.Drawing.Point(17, 73);
		this.txtDescription.Name = "txtDescription";
		this.txtDescription.Size = new System.Drawing.Size(411, 63);
		this.txtDescription.TabIndex = 2;
		this.txtDescription.Text = "";
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(14, 57);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(63, 13);
		this.label2.TabIndex = 7;
		this.label2.Text = "Description:";
		// 
		// cmdDelete
		// 
		this.cmdDelete.Location = new System.Drawing.Point(35, 161);
		this.cmdDelete.Name = "cmdDelete";
		this.cmdDelete.Size = new System.Drawing.Size(76, 29);
		this.cmdDelete.TabIndex = 5;
		this.cmdDelete.Text = "&Delete";
		this.cmdDelete.UseVisualStyleBackColor = true;
		this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
		// 
		// label3
		// 
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(348, 9);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(44, 13);
		this.label3.TabIndex = 8;
		this.label3.Text = "Weight:";
		// 
		// txtWeight
		// 
		this.txtWeight.Location = new System.Drawing.Point(351, 25);
		this.txtWeight.Name = "txtWeight";
		this.txtWeight.Size = new System.Drawing.Size(77, 20);
		this.txtWeight.TabIndex = 1;
		// 
		// frmCreateScore
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(440, 210);
		this.Controls.Add(this.txtWeight);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.cmdDelete);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.txtDescription);
		this.Controls.Add(this.txtName);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.cmdCancel);
		this.Controls.Add(this.cmdOK);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.KeyPreview = true;
		this.Name = "frmCreateScore";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Create/modify Score";
		this.Load += new System.EventHandler(this.frmCreateScore_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCreateScore_KeyDown);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
