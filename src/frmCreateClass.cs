/*
 * Dialog that either inserts a new row into Klasse or edits the name and description of an
 * existing one, depending on the Create flag passed to the constructor with the row id. On load in
 * edit mode it reads that row by RowGUID to prefill both text boxes, and in create mode it hides
 * Delete. OK writes through a parameterized command, logs the change through clsDatabase, disposes
 * the form and raises refresh flags on frmMain and frmPreJect. Delete removes the class's
 * KlasseTilknytning rows before its Klasse row.
 */
using ClosedXML.Excel;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Security.Principal;

namespace PRIRAVEL
{
	public class frmCreateClass : Form
	{
		// Indicates the class being prepared or in edit mode
		long ClassID;

		// Indicates if the class should be created or edited
		bool CreateNew;

		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.RichTextBox txtDescription;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button cmdDelete;


		#region "Database methods"

		/// <summary>
		/// Builds a fresh clsDatabase on each call and returns its connection string; each query in
		/// this form opens its own connection from it.
		/// </summary>
		string ConnectionString()
		{
			clsDatabase db = new clsDatabase();
			return db.ConnectionString;
		}
		#endregion
		#region "Initialization and closing"
		/// <summary>
		/// In edit mode ID is the RowGUID that load, OK and Delete all key on; in create mode it is
		/// not used for any lookup.
		/// </summary>
		public frmCreateClass(Int64 ID, bool Create)
		{
			InitializeComponent();
			ClassID = ID;
			CreateNew = Create;
		}
		private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
			this.Dispose();
		}
		private void cmdOK_Click(System.Object sender, System.EventArgs e)
		{
			int NewClassID = 0;

			// Only an exactly empty name is rejected, and that only shows a message, leaving the
			// form open; a name of spaces passes.
			if (txtName.Text != "")
			{
				if (CreateNew)
				{
					using (SqlConnection conn = new SqlConnection(ConnectionString()))
					{
						using (SqlCommand cmd = conn.CreateCommand())
						{
							cmd.CommandText = "INSERT INTO Klasse (ProjectID,Navn,Beskrivelse,Oprettet,OprettetAf) VALUES\r\n" +
															"                                (@ProjectID,@Navn,@Beskrivelse,@Oprettet,@OprettetAf)";
							cmd.Parameters.AddWithValue("@ProjectID", frmLogin.ProjectID);
							cmd.Parameters.AddWithValue("@Navn", txtName.Text);
							cmd.Parameters.AddWithValue("@Beskrivelse", txtDescription.Text);
							cmd.Parameters.AddWithValue("@Oprettet", DateTime.Now);
							cmd.Parameters.AddWithValue("@OprettetAf", frmLogin.UserID);

							conn.Open();
							cmd.ExecuteNonQuery();

							// The same command is reused, so @OprettetAf is still bound; the
							// highest RowGUID created by the current user is taken as the new
							// row's id and cast to int for the log call.
							cmd.CommandText = "select top(1) RowGUID from Klasse where OprettetAf=@OprettetAf order by RowGUID desc";
							NewClassID = (int)cmd.ExecuteScalar();
						}
					}

					// Logging changes
					var db = new clsDatabase();
					db.LogChangeInformation(2, NewClassID, "Class Created");
				}
				else
				{
					// Sql query
					using (SqlConnection conn = new SqlConnection(ConnectionString()))
					{
						using (SqlCommand cmd = conn.CreateCommand())
						{
							cmd.CommandText = "UPDATE Klasse SET Navn=@Navn,Beskrivelse=@Beskrivelse WHERE RowGUID=@ClassID";
							cmd.Parameters.AddWithValue("@Navn", txtName.Text);
							cmd.Parameters.AddWithValue("@Beskrivelse", txtDescription.Text);
							cmd.Parameters.AddWithValue("@ClassID", ClassID);

							conn.Open();
							cmd.ExecuteNonQuery();
						}
					}

					// Logging changes
					var db = new clsDatabase();
					db.LogChangeInformation(2, ClassID, "Class Updated");
				}

				// The refresh flags are static, so setting them after Dispose does not depend on
				// this instance still being usable.
				this.Dispose();
				frmMain.UpdateMainTree = true;
				frmPreJect.UpdateClassList = 1;
			}
			else
			{
				MessageBox.Show("The new class needs a name.", "Missing Information");
			}
		}
		private void frmCreateClass_Load(System.Object sender, System.EventArgs e)
		{
			if (CreateNew)
			{
				// Create new
				cmdDelete.Visible = false;
			}
			else
			{
				// Modify mode
				// Reading pf informations from server
				DataSet LocalDS;
				SqlConnection LocalCon;
				try
				{
					LocalCon = new SqlConnection(ConnectionString());
					LocalCon.Open();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message.ToString());
					return;
				}

				// If opening the connection failed above, the message was shown and the boxes stay
				// empty; here the connection is disposed in finally even when Fill throws.
				SqlDataAdapter LocalAdapter = new SqlDataAdapter("SELECT * FROM Klasse WHERE RowGUID=" + ClassID.ToString(), LocalCon);
				LocalDS = new DataSet();
				try
				{
					LocalAdapter.Fill(LocalDS, "Result");
				}
				finally
				{
					LocalCon.Dispose();
				}
				// Testing for data
				if (LocalDS.Tables["Result"].Rows.Count > 0)
				{
					// Filling data from DataSet
					if (LocalDS.Tables["Result"].Rows[0]["Navn"] != DBNull.Value)
					{
						// With no matching row both boxes keep their designer defaults, and a NULL
						// column leaves its box untouched.
						txtName.Text = LocalDS.Tables["Result"].Rows[0]["Navn"].ToString();
					}
					if (LocalDS.Tables["Result"].Rows[0]["Beskrivelse"] != DBNull.Value)
					{
						txtDescription.Text = LocalDS.Tables["Result"].Rows[0]["Beskrivelse"].ToString();
					}
				}

			}
		}
		private void cmdDelete_Click(System.Object sender, System.EventArgs e)
		{
			// Yes deletes and closes, No closes without deleting, and Cancel keeps the form open
			// with nothing changed.
			DialogResult Result = MessageBox.Show(this, "Do you want to delete this class and all relations ?", "Delete Class", MessageBoxButtons.YesNoCancel);
			if (Result == DialogResult.Yes)
			{
				var db = new clsDatabase();
				// Relation rows referencing the class are removed first, so no KlasseTilknytning
				// row is left pointing at a deleted Klasse row.
				string strSql = "DELETE FROM KlasseTilknytning WHERE KlasseID=" + ClassID.ToString();
				db.ExecuteSQLCommand(strSql);
				strSql = "DELETE FROM Klasse WHERE RowGUID=" + ClassID.ToString();
				db.ExecuteSQLCommand(strSql);
				frmMain.UpdateMainTree = true;
				this.Dispose();
			}
			if (Result == DialogResult.No)
			{
				this.Dispose();
			}
		}
		/// <summary>
		/// KeyPreview is set in InitializeComponent, so these keys reach the form even while a text
		/// box has focus; Enter then runs the full OK path, including from the description box.
		/// </summary>
		private void frmCreateClass_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				this.Dispose();
			}
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				cmdOK_Click(sender, e);
			}
		}
        #region Windows Form Designer generated code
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
			this.cmdCancel.TabIndex = 8;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(337, 161);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(76, 29);
			this.cmdOK.TabIndex = 7;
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
			this.label1.TabIndex = 9;
			this.label1.Text = "Name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(15, 25);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(413, 20);
			this.txtName.TabIndex = 10;
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(17, 73);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(411, 63);
			this.txtDescription.TabIndex = 11;
			this.txtDescription.Text = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(14, 57);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 13);
			this.label2.TabIndex = 12;
			this.label2.Text = "Description:";
			// 
			// cmdDelete
			// 
			this.cmdDelete.Location = new System.Drawing.Point(35, 161);
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.Size = new System.Drawing.Size(76, 29);
			this.cmdDelete.TabIndex = 13;
			this.cmdDelete.Text = "&Delete";
			this.cmdDelete.UseVisualStyleBackColor = true;
			this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
			// 
			// frmCreateClass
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
			this.Name = "frmCreateClass";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Create/modify Class";
			this.Load += new System.EventHandler(this.frmCreateClass_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCreateClass_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
        #endregion
        #endregion
    }
}
