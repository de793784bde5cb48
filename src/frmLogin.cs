/*
 * Logs a user in and picks the working project. Load lists users that have a password, and each
 * change of user reloads that user's projects as "Navn [Kunde]" items. OK checks the password with
 * a parameterised COUNT query, then stores both IDs in the static fields before opening
 * frmStepView. Database errors are shown in a message box and leave the form as it is.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace PRIRAVEL
{
	// The first form (Program runs it). A user is a Kontakt row with a password; the projects
	// offered are the user's projects in ProjektTilknytning. After a good login the form hides,
	// the main screen opens, and closing the main screen ends the program.
	public class frmLogin : Form
	{
		// The logged-in user (Kontakt.RowGUID) and project (Projekt.RowGUID), read everywhere.
		public static long UserID, ProjectID;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbUser;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbProject;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;

		#region "Database methods"

		/// <summary>
		/// Reads the connection string from a new clsDatabase. Only the password check uses it,
		/// because that check runs its own SqlCommand.
		/// </summary>
		string ConnectionString()
		{
			clsDatabase db = new clsDatabase();
			return db.ConnectionString;
		}
		#endregion
		#region "Initialization and closing"
		public frmLogin()
		{
			InitializeComponent();
		}
		private void frmLogin_Load(System.Object sender, System.EventArgs e)
		{
			try
			{
				// DisplayMember and ValueMember are set before DataSource. Binding fires
				// SelectedIndexChanged, which converts SelectedValue to a long and would fail on a
				// whole row.
				cbUser.DisplayMember = "Navn";
				cbUser.ValueMember = "RowGUID";
				// Pwd <> '' leaves out users with an empty password, and NULL passwords too, since
				// a comparison with NULL is never true.
				cbUser.DataSource = new clsDatabase().RunSQL("SELECT RowGUID, Navn FROM Kontakt WHERE Pwd <> '' ORDER BY Navn");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}
		private void cbUser_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// Clearing first means that no selection, or a failed query, leaves no projects from
			// the previous user.
			cbProject.DataSource = null;
			if (cbUser.SelectedIndex < 0)
			{
				return;
			}
			try
			{
				// DISTINCT collapses duplicate link rows for the same project. A null table would
				// throw at Columns.Add and end up in the catch.
				DataTable Projects = new clsDatabase().RunSQL("SELECT DISTINCT Projekt.RowGUID, Projekt.Navn, Projekt.Kunde FROM Projekt INNER JOIN ProjektTilknytning " +
					"ON Projekt.RowGUID = ProjektTilknytning.ProjektId WHERE ProjektTilknytning.KontaktId = @ID ORDER BY Projekt.Navn", "@ID", Convert.ToInt64(cbUser.SelectedValue));
				// Shown as "Navn [Kunde]"
				Projects.Columns.Add("Shown");
				foreach (DataRow Row in Projects.Rows)
				{
					// For example, Navn "Pump" and Kunde "North" give "Pump [North]"; an empty
					// Kunde gives "Pump []".
					Row["Shown"] = Row["Navn"].ToString() + " [" + Row["Kunde"].ToString() + "]";
				}
				cbProject.DisplayMember = "Shown";
				cbProject.ValueMember = "RowGUID";
				cbProject.DataSource = Projects;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}
		private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
			// This is the application's main form, so this ends the program.
			this.Dispose();
		}
		private void cmdOK_Click(System.Object sender, System.EventArgs e)
		{
			if (cbUser.SelectedIndex < 0 || cbProject.SelectedIndex < 0)
			{
				MessageBox.Show("Please choose a user and a project.", "Missing Information");
				return;
			}
			int Found = 0;
			try
			{
				using (SqlConnection conn = new SqlConnection(ConnectionString()))
				{
					using (SqlCommand cmd = conn.CreateCommand())
					{
						// Any count above zero passes the check. The password is compared as
						// stored.
						cmd.CommandText = "SELECT COUNT(*) FROM Kontakt WHERE RowGUID=@UserID AND Pwd=@Pwd";
						cmd.Parameters.AddWithValue("@UserID", Convert.ToInt64(cbUser.SelectedValue));
						cmd.Parameters.AddWithValue("@Pwd", txtPassword.Text);
						conn.Open();
						Found = Convert.ToInt32(cmd.ExecuteScalar());
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
				return;
			}
			if (Found == 0)
			{
				MessageBox.Show("The password is not correct.", "Login");
				// Selecting the text means the next typing replaces the wrong password.
				txtPassword.SelectAll();
				txtPassword.Focus();
				return;
			}
			// These statics are set only after a passing check, so a failed login leaves them
			// unchanged.
			UserID = Convert.ToInt64(cbUser.SelectedValue);
			ProjectID = Convert.ToInt64(cbProject.SelectedValue);

			// The login stays alive (hidden) because Application.Run ends when it is disposed; it
			// is disposed when the main screen closes.
			this.Hide();
			frmStepView StepView = new frmStepView();
			// Disposing the hidden login when frmStepView closes is what ends Application.Run.
			StepView.FormClosed += delegate { this.Dispose(); };
			StepView.Show();
		}
		private void frmLogin_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				cmdCancel_Click(sender, e);
			}
			// KeyPreview lets Enter submit from any control, including the combo boxes.
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				cmdOK_Click(sender, e);
			}
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cbUser = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbProject = new System.Windows.Forms.ComboBox();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "User:";
			// 
			// cbUser
			// 
			this.cbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbUser.Location = new System.Drawing.Point(15, 25);
			this.cbUser.Name = "cbUser";
			this.cbUser.Size = new System.Drawing.Size(300, 21);
			this.cbUser.TabIndex = 1;
			this.cbUser.SelectedIndexChanged += new System.EventHandler(this.cbUser_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 57);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Password:";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(15, 73);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(300, 20);
			this.txtPassword.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 105);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(43, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Project:";
			// 
			// cbProject
			// 
			this.cbProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProject.Location = new System.Drawing.Point(15, 121);
			this.cbProject.Name = "cbProject";
			this.cbProject.Size = new System.Drawing.Size(300, 21);
			this.cbProject.TabIndex = 5;
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(33, 161);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(76, 29);
			this.cmdCancel.TabIndex = 7;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(221, 161);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(76, 29);
			this.cmdOK.TabIndex = 6;
			this.cmdOK.Text = "&OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// frmLogin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(330, 205);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cbProject);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbUser);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmLogin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Login";
			this.Load += new System.EventHandler(this.frmLogin_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLogin_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#endregion
	}
}
