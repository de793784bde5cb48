/*
 * Edits one Hyperlinks row of an information item, or creates one when LinkID is 0. OK first
 * demands both texts, then counts other links of the same item with this headline and refuses a
 * duplicate, and only then inserts or updates. After a successful save the form disposes itself
 * and raises the reload flags of both possible openers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PRIRAVEL;

/// <summary>
/// Creates (LinkID 0) or edits a link of an information item. Links are opened by their headline
/// (clsDatabase.GetHyperlink), so the headline must be unique within the item.
/// </summary>
public class frmAddLink : Form
{
	// The information item that owns the link
	long InformationID;

	// Hyperlinks.RowGUID in edit mode, 0 in create mode
	long LinkID;

	private Button cmdCancel;
	private Button cmdOK;
	private Label label1;
	private TextBox txtHeadline;
	private TextBox txtLink;
	private Label label2;

	public frmAddLink(long InitInformationID, long InitLinkID)
	{
		InitializeComponent();
		InformationID = InitInformationID;
		LinkID = InitLinkID;
	}

	private void frmAddLink_Load(object sender, EventArgs e)
	{
		// In create mode there is nothing to load, so both boxes start empty.
		if (LinkID == 0)
			return;
		DataTable dt = new clsDatabase().RunSQL("SELECT * FROM Hyperlinks WHERE RowGUID=@ID", "@ID", LinkID);
		// A missing row leaves the boxes empty, and saving then runs an UPDATE against that
		// RowGUID.
		if (dt != null && dt.Rows.Count > 0)
		{
			txtHeadline.Text = Convert.ToString(dt.Rows[0]["Overskrift"]);
			txtLink.Text = Convert.ToString(dt.Rows[0]["Link"]);
		}
	}

	private void cmdOK_Click(object sender, EventArgs e)
	{
		// Only exact emptiness is rejected, so a headline of spaces passes this check.
		if (txtHeadline.Text == "" || txtLink.Text == "")
		{
			MessageBox.Show("The link needs a headline and an address.", "Missing Information");
			return;
		}
		// RowGUID<>@ID keeps the edited link from counting as its own duplicate; in create mode
		// @ID is 0, so every existing link of the item is compared.
		DataTable dt = new clsDatabase().RunSQL("SELECT COUNT(*) FROM Hyperlinks WHERE InformationID=@InformationID AND Overskrift=@Overskrift AND RowGUID<>@ID",
			"@InformationID", InformationID, "@Overskrift", txtHeadline.Text, "@ID", LinkID);
		if (dt == null)
			return;
		if (Convert.ToInt64(dt.Rows[0][0]) > 0)
		{
			MessageBox.Show("This item already has a link with the headline '" + txtHeadline.Text + "'. Choose another headline.", "Duplicate Headline");
			return;
		}
		// One parameter list serves both statements, so each statement receives names it does not
		// use, such as @ID for the insert.
		string SQL = LinkID == 0 ? "INSERT INTO Hyperlinks (Overskrift,Link,InformationID,Oprettet,OprettetAf) VALUES (@Overskrift,@Link,@InformationID,@Oprettet,@OprettetAf)"
			: "UPDATE Hyperlinks SET Overskrift=@Overskrift,Link=@Link WHERE RowGUID=@ID";
		// On a null result the form stays open and no reload flag is set.
		if (new clsDatabase().RunSQL(SQL, "@Overskrift", txtHeadline.Text, "@Link", txtLink.Text, "@InformationID", InformationID,
			"@Oprettet", DateTime.Now, "@OprettetAf", frmLogin.UserID, "@ID", LinkID) == null)
			return;
		this.Dispose();
		// The opener is either frmInformation or the project sheet, so both are asked to reload.
		frmInformation.UpdateLinks = true;
		frmPreJect.UpdateLinkList = 1;
	}

	private void cmdCancel_Click(object sender, EventArgs e)
	{
		this.Dispose();
	}

	private void frmAddLink_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Escape)
			this.Dispose();
		// KeyPreview routes Enter here from any control, so it saves exactly like the OK button.
		if (e.KeyCode == Keys.Enter)
			cmdOK_Click(sender, e);
	}

	private void InitializeComponent()
	{
		this.cmdCancel = new System.Windows.Forms.Button();
		this.cmdOK = new System.Windows.Forms.Button();
		this.label1 = new System.Windows.Forms.Label();
		this.txtHeadline = new System.Windows.Forms.TextBox();
		this.txtLink = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.SuspendLayout();
		// 
		// cmdCancel
		// 
		this.cmdCancel.Location = new System.Drawing.Point(186, 111);
		this.cmdCancel.Name = "cmdCancel";
		this.cmdCancel.Size = new System.Drawing.Size(76, 29);
		this.cmdCancel.TabIndex = 3;
		this.cmdCancel.Text = "&Cancel";
		this.cmdCancel.UseVisualStyleBackColor = true;
		this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
		// 
		// cmdOK
		// 
		this.cmdOK.Location = new System.Drawing.Point(337, 111);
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
		this.label1.Size = new System.Drawing.Size(53, 13);
		this.label1.TabIndex = 4;
		this.label1.Text = "Headline:";
		// 
		// txtHeadline
		// 
		this.txtHeadline.Location = new System.Drawing.Point(15, 25);
		this.txtHeadline.Name = "txtHeadline";
		this.txtHeadline.Size = new System.Drawing.Size(413, 20);
		this.txtHeadline.TabIndex = 0;
		// 
		// txtLink
		// 
		this.txtLink.Location = new System.Drawing.Point(15, 73);
		this.txtLink.Name = "txtLink";
		this.txtLink.Size = new System.Drawing.Size(413, 20);
		this.txtLink.TabIndex = 1;
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(12, 57);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(230, 13);
		this.label2.TabIndex = 5;
		this.label2.Text = "Link (web address, e.g. https://www.example.org):";
		// 
		// frmAddLink
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(440, 160);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.txtLink);
		this.Controls.Add(this.txtHeadline);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.cmdCancel);
		this.Controls.Add(this.cmdOK);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.KeyPreview = true;
		this.Name = "frmAddLink";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Create/modify Link";
		this.Load += new System.EventHandler(this.frmAddLink_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAddLink_KeyDown);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
