/*
 * Opens a small search dialog that looks up an information record by its ID. KeyPreview lets the
 * form see Enter and Escape before the text box does. On Enter it parses the typed ID and queries
 * Information. On a hit it passes the ID and its step to frmPreJect's static fields and closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace PRIRAVEL;
public class frmSearch : Form
{
	private IContainer components;

	private System.Windows.Forms.TextBox txtSearchID;

	private Label label1;

	public frmSearch()
	{
		InitializeComponent();
	}

	private void frmSearch_KeyDown(object sender, KeyEventArgs e)
	{
		Keys keyCode = e.KeyCode;
		if (keyCode != Keys.Return)
		{
			if (keyCode == Keys.Escape)
			{
				Dispose();
			}
			return;
		}
		try
		{
			// Empty or non-numeric text throws FormatException, and values above 2147483647 throw
			// OverflowException. The first catch turns both into the format message.
			long informationID = Convert.ToInt32(txtSearchID.Text);
			clsDatabase Database = new clsDatabase();
			string commandText = "SELECT * FROM Information WHERE RowGUID=" + informationID;
			DataSet dataSet = Database.GetDataSet(commandText);
			// With no rows the dialog stays open so the user can try another ID.
			if (dataSet.Tables["Result"].Rows.Count > 0)
			{
				long processStep = Convert.ToInt32(dataSet.Tables["Result"].Rows[0]["Procestrin"]);
				frmPreJect.SearchInformationStep = processStep;
				frmPreJect.SearchInformation = informationID;
				Dispose();
			}
			else
			{
				MessageBox.Show("ID not found. Try again", "ID not found");
			}
		}
		catch (Exception ex) when (ex is FormatException || ex is OverflowException)
		{
			MessageBox.Show("Wrong format. Try again", "ID Error");
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, "Database Error");
		}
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
		txtSearchID = new System.Windows.Forms.TextBox();
		label1 = new System.Windows.Forms.Label();
		SuspendLayout();
		txtSearchID.Location = new System.Drawing.Point(15, 26);
		txtSearchID.Name = "txtSearchID";
		txtSearchID.Size = new System.Drawing.Size(148, 20);
		txtSearchID.TabIndex = 0;
		label1.AutoSize = true;
		label1.Location = new System.Drawing.Point(12, 9);
		label1.Name = "label1";
		label1.Size = new System.Drawing.Size(151, 13);
		label1.TabIndex = 1;
		label1.Text = "Enter the ID of the information:";
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(190, 58);
		base.Controls.Add(label1);
		base.Controls.Add(txtSearchID);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		base.KeyPreview = true;
		base.Name = "frmSearch";
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		Text = "Search";
		base.KeyDown += new System.Windows.Forms.KeyEventHandler(frmSearch_KeyDown);
		ResumeLayout(performLayout: false);
		PerformLayout();
	}
}
