/*
 * Shows every named contact in a list bound to a DataTable and opens the chosen one in a non-modal
 * frmContact. When that window is disposed, the list is queried again, and the previous selection
 * is restored if its RowGUID still exists.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PRIRAVEL;

/// <summary>
/// Lists all contacts by name; Enter or double-click opens the chosen one in frmContact, and the
/// list is read again when that window closes.
/// </summary>
public class frmContactSelection : Form
{
	private Label label1;
	private ListBox lbContacts;
	private Button cmdClose;

	public frmContactSelection()
	{
		InitializeComponent();
	}

	private void frmContactSelection_Load(object sender, EventArgs e)
	{
		UpdateContactList();
	}

	/// <summary>
	/// Shows each contact as "Navn [Firma]", or only Navn without a company, keyed by RowGUID.
	/// </summary>
	private void UpdateContactList()
	{
		// The selection is saved before rebinding, because setting DataSource resets it.
		object Selected = lbContacts.SelectedValue;
		DataTable dt = new clsDatabase().RunSQL("SELECT RowGUID, Navn, Firma FROM Kontakt WHERE Navn IS NOT NULL ORDER BY Navn");
		if (dt == null)
			return;
		// Text is computed on the client, so the query only needs Navn and Firma.
		dt.Columns.Add("Text");
		foreach (DataRow Row in dt.Rows)
			Row["Text"] = Row["Navn"] + (Convert.ToString(Row["Firma"]) == "" ? "" : " [" + Row["Firma"] + "]");
		lbContacts.DisplayMember = "Text";
		lbContacts.ValueMember = "RowGUID";
		lbContacts.DataSource = dt;
		if (Selected != null)
			lbContacts.SelectedValue = Selected;
	}

	private void OpenContact()
	{
		if (lbContacts.SelectedValue == null)
			return;
		// Opened from here, the contact is never tied to a concept, hence false and 0.
		frmContact frm = new frmContact(Convert.ToInt64(lbContacts.SelectedValue), false, 0);
		// The refresh is skipped when this list has already been closed, since it would otherwise
		// rebind disposed controls.
		frm.Disposed += delegate { if (!this.IsDisposed && !this.Disposing) UpdateContactList(); };
		frm.Show(this);
	}

	private void lbContacts_DoubleClick(object sender, EventArgs e)
	{
		OpenContact();
	}

	private void lbContacts_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Enter)
			OpenContact();
	}

	private void cmdClose_Click(object sender, EventArgs e)
	{
		this.Dispose();
	}

	private void frmContactSelection_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Escape)
			this.Dispose();
	}

	private void InitializeComponent()
	{
		this.label1 = new System.Windows.Forms.Label();
		this.lbContacts = new System.Windows.Forms.ListBox();
		this.cmdClose = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// label1
		// 
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(12, 9);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(330, 13);
		this.label1.TabIndex = 2;
		this.label1.Text = "To modify a contact double click it, or select it and press Enter.";
		// 
		// lbContacts
		// 
		this.lbContacts.FormattingEnabled = true;
		this.lbContacts.Location = new System.Drawing.Point(15, 30);
		this.lbContacts.Name = "lbContacts";
		this.lbContacts.Size = new System.Drawing.Size(410, 316);
		this.lbContacts.TabIndex = 0;
		this.lbContacts.DoubleClick += new System.EventHandler(this.lbContacts_DoubleClick);
		this.lbContacts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbContacts_KeyDown);
		// 
		// cmdClose
		// 
		this.cmdClose.Location = new System.Drawing.Point(349, 359);
		this.cmdClose.Name = "cmdClose";
		this.cmdClose.Size = new System.Drawing.Size(76, 29);
		this.cmdClose.TabIndex = 1;
		this.cmdClose.Text = "&Close";
		this.cmdClose.UseVisualStyleBackColor = true;
		this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
		// 
		// frmContactSelection
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(440, 400);
		this.Controls.Add(this.cmdClose);
		this.Controls.Add(this.lbContacts);
		this.Controls.Add(this.label1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.KeyPreview = true;
		this.Name = "frmContactSelection";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Select Contact";
		this.Load += new System.EventHandler(this.frmContactSelection_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmContactSelection_KeyDown);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
