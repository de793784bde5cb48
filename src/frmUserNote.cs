/*
 * Shows the logged-in user's personal note from the Kontakt table in an editable box and writes it
 * back when Escape is pressed; loading and saving both key the row on frmLogin.UserID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace PRIRAVEL;

public class frmUserNote : Form
{
	private IContainer components;

	private RichTextBox rtbNote;

	public frmUserNote()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The save uses the connection string that clsDatabase exposes.
	/// </summary>
	private string ConnectionString()
	{
		return new clsDatabase().ConnectionString;
	}

	private void frmUserNote_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Escape)
		{
			// SaveNote closes the form once the note is stored; on a failure the form and its text stay.
			SaveNote();
		}
	}

	private void frmUserNote_Load(object sender, EventArgs e)
	{
		try
		{
			clsDatabase Database = new clsDatabase();
			DataTable result = Database.RunSQL("SELECT UserNote FROM Kontakt WHERE RowGUID = @RowGUID", "@RowGUID", frmLogin.UserID);
			if (result == null)
			{
				// RunSQL has shown the error; a note that was not loaded must not be saved over the stored one.
				Close();
			}
			else if (result.Rows.Count > 0 && result.Rows[0][0] != DBNull.Value)
			{
				// A missing row or a null note leaves the box empty.
				rtbNote.Text = result.Rows[0][0].ToString();
			}
		}
		catch (Exception)
		{
		}
	}

	public void SaveNote()
	{
		try
		{
			using (SqlConnection sqlConnection = new SqlConnection(ConnectionString()))
			{
				using SqlCommand sqlCommand = sqlConnection.CreateCommand();
				// Parameters carry the text and key, so quotes in the note need no escaping.
				sqlCommand.CommandText = "UPDATE Kontakt SET UserNote=@UserNote WHERE RowGUID=@RowGUID";
				sqlCommand.Parameters.AddWithValue("@UserNote", rtbNote.Text);
				sqlCommand.Parameters.AddWithValue("@RowGUID", frmLogin.UserID);
				sqlConnection.Open();
				sqlCommand.ExecuteNonQuery();
			}
			// Disposing closes the form only after the update ran without an exception.
			Dispose();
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
		this.rtbNote = new System.Windows.Forms.RichTextBox();
		base.SuspendLayout();
		this.rtbNote.Location = new System.Drawing.Point(6, 11);
		this.rtbNote.Name = "rtbNote";
		this.rtbNote.Size = new System.Drawing.Size(623, 438);
		this.rtbNote.TabIndex = 0;
		this.rtbNote.Text = "";
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(635, 456);
		base.Controls.Add(this.rtbNote);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		base.KeyPreview = true;
		base.Name = "frmUserNote";
		this.Text = "Personal Notes:";
		base.Load += new System.EventHandler(frmUserNote_Load);
		base.KeyDown += new System.Windows.Forms.KeyEventHandler(frmUserNote_KeyDown);
		base.ResumeLayout(false);
	}
}
