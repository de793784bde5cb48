/*
 * Dialog for adding links from one Information row to others. Load opens one connection and runs
 * two queries: the children already linked through InformationTilknytning fill a plain list, and
 * every Information row joined to its Procestrin fills a checked list while its RowGUID is
 * appended to TableInformationID at the same index. OK calls clsDatabase.CreateRelation for each
 * checked index, records the id in NewRelations, disposes the form and flags frmMain for a
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClosedXML.Excel;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Security.Principal;

namespace PRIRAVEL
{
	public class frmCreateRelation : Form
	{
		/// <summary>
		/// Parent id whose existing children are listed and to which the checked items are linked.
		/// </summary>
		long InformationID;
		List<long> TableInformationID = new List<long>();
		// The items related by OK, so the opening item editor can tick them on its Relations tab.
		public List<long> NewRelations = new List<long>();
		private CheckedListBox clbNewRelations;
		private Label lblHeadline;
		private ListBox lbRelations;
		private Label label2;
		private Button cmdOK;
		private Button cmdCancel;

		#region "Database methods"
		string ConnectionString()
		{
			clsDatabase db = new clsDatabase();
			return db.ConnectionString;
		}
		#endregion
		#region "Initializing and preparing"
		public frmCreateRelation(long ID)
		{

			InitializeComponent();
			InformationID = ID;
		}
		private void frmCreateRelation_Load(System.Object sender, System.EventArgs e)
		{
			// Finding existing relations

			// Reading pf informations from server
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

			// Rows come back ordered by ChildID with column 1 as the step name and column 2 as the
			// heading, which the loop below reads by position.
			SqlCommand Cmd = new SqlCommand("SELECT InformationTilknytning.ChildID, Procestrin.Navn, Information.Overskrift, Information.Beskrivelse" +
																			" FROM InformationTilknytning INNER JOIN (Information INNER JOIN Procestrin ON Information.Procestrin = Procestrin.Procestrin) ON InformationTilknytning.ChildID = Information.RowGUID" +
																			" WHERE ParentID=" + InformationID.ToString() + " ORDER BY ChildID", LocalCon);
			SqlDataAdapter LocalAdapter = new SqlDataAdapter(Cmd);
			DataSet LocalDS = new DataSet();
			LocalAdapter.Fill(LocalDS, "Result");

			// Building list information
			int RowsLeft = 0;
			int RowIndex = 0;
			string Procestrin = "";
            string Overskrift = "";
            RowsLeft = LocalDS.Tables["Result"].Rows.Count;
			// RowsLeft counts down the rows left while RowIndex indexes the current row. An empty
			// result adds nothing.
			while (RowsLeft > 0)
			{
				// Procestrin and Overskrift are not reset per row, so a NULL column shows the
				// previous row's value; rows ("Plan","A") then (NULL,"B") display "[Plan] B".
				if (LocalDS.Tables["Result"].Rows[RowIndex][1] != DBNull.Value)
				{
					Procestrin = LocalDS.Tables["Result"].Rows[RowIndex][1].ToString();
				}
				if (LocalDS.Tables["Result"].Rows[RowIndex][2] != DBNull.Value)
				{
					Overskrift = LocalDS.Tables["Result"].Rows[RowIndex][2].ToString();
				}
				// Inserting into listbox
				lbRelations.Items.Add("[" + Procestrin + "] " + Overskrift);
				RowIndex += 1;
				RowsLeft -= 1;
			}

			Cmd.Dispose();
			LocalAdapter.Dispose();
			LocalDS.Dispose();
			LocalAdapter.Dispose();

			// Getting list over informations
			Cmd = new SqlCommand("SELECT Information.Overskrift, Procestrin.Navn, Procestrin.Procestrin, Information.RowGUID" +
													" FROM Information INNER JOIN Procestrin ON Information.Procestrin = Procestrin.Procestrin" + " ORDER BY Procestrin.Procestrin,Information.Overskrift", LocalCon);
			// This second query reuses the still open connection and orders columns differently: 0
			// heading, 1 step name, 3 RowGUID, sorted by step then heading.
			LocalAdapter = new SqlDataAdapter(Cmd);
			LocalDS = new DataSet();
			LocalAdapter.Fill(LocalDS, "Result");

			// Building list information
			RowIndex = 0;
			RowsLeft = LocalDS.Tables["Result"].Rows.Count;
			while (RowsLeft > 0)
			{
				if (LocalDS.Tables["Result"].Rows[RowIndex][1] != DBNull.Value)
				{
					Procestrin = LocalDS.Tables["Result"].Rows[RowIndex][1].ToString();
				}
				// Column 0 is the heading here, not column 2 as in the first loop; the RowGUID in
				// column 3 goes through Convert.ToUInt32 before being stored as long.
				if (LocalDS.Tables["Result"].Rows[RowIndex][0] != DBNull.Value)
				{
					Overskrift = LocalDS.Tables["Result"].Rows[RowIndex][0].ToString();
				}
				// Inserting into listbox
				clbNewRelations.Items.Add("[" + Procestrin + "] " + Overskrift);
				// Building ID list
				TableInformationID.Add(System.Convert.ToUInt32(LocalDS.Tables["Result"].Rows[RowIndex][3]));
				RowIndex += 1;
				RowsLeft -= 1;
			}

			Cmd.Dispose();
			LocalAdapter.Dispose();
			LocalDS.Dispose();
			LocalAdapter.Dispose();
			// The connection is disposed only after both queries have filled their lists.
			LocalCon.Dispose();
		}
		#endregion
		#region "Button save and exit"
		private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
			this.Dispose();
		}
		/// <summary>
		/// Walks indices 0 to Count-1 and maps each checked one through the same index in
		/// TableInformationID; checking items 0 and 3 calls CreateRelation twice with those two
		/// RowGUIDs in list order.
		/// </summary>
		private void cmdOK_Click(System.Object sender, System.EventArgs e)
		{
			// Saving changes to the database
			var db = new clsDatabase();
			// Running through checkboxes
			for (int I = 0; I <= this.clbNewRelations.Items.Count - 1; I++)
			{
				// Checked items are created
				if (this.clbNewRelations.GetItemCheckState(I) == CheckState.Checked)
				{
					// Inserting into table
					db.CreateRelation(InformationID, TableInformationID[I]);
					NewRelations.Add(TableInformationID[I]);
				}
			}

			// Closing form
			this.Dispose();
			// The flag is static, so setting it after Dispose still reaches frmMain.
			frmMain.UpdateMainTree = true;
		}

        private void InitializeComponent()
        {
			this.clbNewRelations = new CheckedListBox();
			this.lblHeadline = new Label();
			this.lbRelations = new ListBox();
			this.label2 = new Label();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.SuspendLayout();
			// 
			// clbNewRelations
			// 
			this.clbNewRelations.FormattingEnabled = true;
			this.clbNewRelations.Location = new System.Drawing.Point(5, 257);
			this.clbNewRelations.Name = "clbNewRelations";
			this.clbNewRelations.Size = new System.Drawing.Size(599, 214);
			this.clbNewRelations.TabIndex = 0;
			// 
			// lblHeadline
			// 
			this.lblHeadline.AutoSize = true;
			this.lblHeadline.Location = new System.Drawing.Point(2, 17);
			this.lblHeadline.Name = "lblHeadline";
			this.lblHeadline.Size = new System.Drawing.Size(592, 13);
			this.lblHeadline.TabIndex = 1;
			this.lblHeadline.Text = "Denne lister viser de forskellige emner, der allerede er tilknyttet. For at tilfø" +
        "je andre emner vælges disse på listen nedenunder.";
			// 
			// lbRelations
			// 
			this.lbRelations.FormattingEnabled = true;
			this.lbRelations.Location = new System.Drawing.Point(5, 40);
			this.lbRelations.Name = "lbRelations";
			this.lbRelations.Size = new System.Drawing.Size(598, 173);
			this.lbRelations.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(2, 240);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(98, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Tilføj nye relationer:";
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(189, 500);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(76, 29);
			this.cmdOK.TabIndex = 4;
			this.cmdOK.Text = "&OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(334, 500);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(76, 29);
			this.cmdCancel.TabIndex = 6;
			this.cmdCancel.Text = "&Fortryd";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
			// 
			// frmCreateRelation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(610, 547);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lbRelations);
			this.Controls.Add(this.lblHeadline);
			this.Controls.Add(this.clbNewRelations);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmCreateRelation";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Rediger sammenhæng med andre informationer";
			this.Load += new EventHandler(this.frmCreateRelation_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion
    }
}
