/*
 * Lets the user edit one score value for an information record. The constructor stores the
 * starting value and the two IDs, and Load puts that value in the text box. OK replaces the
 * matching ScoreTilknytning row, sets frmInformation.UpdateScoreTab and closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PRIRAVEL;
public class frmScoreValue : Form
{
	private string ScoreValue = "";

	private long InformationID;

	private long ScoreID;

	private IContainer components;

	private Label label1;

	private TextBox txtScoreValue;

	private Button cmdOK;

	private Button cmdCancel;

	public frmScoreValue(string InitScoreValue, long InitInformationID, long InitScoreID)
	{
		InitializeComponent();
		ScoreValue = InitScoreValue;
		InformationID = InitInformationID;
		ScoreID = InitScoreID;
	}

	private void frmScoreValue_Load(object sender, EventArgs e)
	{
		txtScoreValue.Text = ScoreValue;
	}

	private void cmdCancel_Click(object sender, EventArgs e)
	{
		Dispose();
	}

	private void cmdOK_Click(object sender, EventArgs e)
	{
		clsDatabase Database = new();
		// The old row is deleted first. An empty box therefore just clears the score, and a
		// non-empty box leaves one new row for this ScoreID and InformationID pair.
		string sql = "DELETE FROM ScoreTilknytning WHERE ScoreID =" + ScoreID + " AND InformationID=" + InformationID;
		Database.ExecuteSQLCommand(sql);
		if (txtScoreValue.Text != "")
		{
			sql = "INSERT INTO ScoreTilknytning (ScoreID,InformationID,ScoreValue) VALUES (";
			// Single quotes are doubled, so typing O'Neil gives the literal 'O''Neil'.
			sql = sql + ScoreID + "," + InformationID + ",'" + txtScoreValue.Text.Replace("'", "''") + "')";
			Database.ExecuteSQLCommand(sql);
		}
		frmInformation.UpdateScoreTab = true;
		Dispose();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		label1 = new System.Windows.Forms.Label();
		txtScoreValue = new System.Windows.Forms.TextBox();
		cmdOK = new System.Windows.Forms.Button();
		cmdCancel = new System.Windows.Forms.Button();
		SuspendLayout();
		label1.AutoSize = true;
		label1.Location = new System.Drawing.Point(12, 20);
		label1.Name = "label1";
		label1.Size = new System.Drawing.Size(134, 13);
		label1.TabIndex = 0;
		label1.Text = "Enter the new score value:";
		txtScoreValue.Location = new System.Drawing.Point(163, 17);
		txtScoreValue.Name = "txtScoreValue";
		txtScoreValue.Size = new System.Drawing.Size(93, 20);
		txtScoreValue.TabIndex = 1;
		cmdOK.Location = new System.Drawing.Point(163, 64);
		cmdOK.Name = "cmdOK";
		cmdOK.Size = new System.Drawing.Size(91, 24);
		cmdOK.TabIndex = 2;
		cmdOK.Text = "&OK";
		cmdOK.UseVisualStyleBackColor = true;
		cmdOK.Click += new System.EventHandler(cmdOK_Click);
		cmdCancel.Location = new System.Drawing.Point(28, 64);
		cmdCancel.Name = "cmdCancel";
		cmdCancel.Size = new System.Drawing.Size(91, 24);
		cmdCancel.TabIndex = 3;
		cmdCancel.Text = "&Cancel";
		cmdCancel.UseVisualStyleBackColor = true;
		cmdCancel.Click += new System.EventHandler(cmdCancel_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(283, 100);
		base.Controls.Add(cmdCancel);
		base.Controls.Add(cmdOK);
		base.Controls.Add(txtScoreValue);
		base.Controls.Add(label1);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		base.Name = "frmScoreValue";
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		Text = "Change Score Value";
		base.Load += new System.EventHandler(frmScoreValue_Load);
		ResumeLayout(performLayout: false);
		PerformLayout();
	}
}
