using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace PRIRAVEL
{
	// The main screen of the project, opened by frmLogin: the process steps with their counts
	// (each opens the project sheet frmPreJect at that step), the concepts' SIP matrix (each
	// letter opens a list) and the Administration window frmMain.
	public class frmStepView : Form
	{
		// Set by frmPreJect after changes; the timer reloads the screen and clears it.
		public static bool RefreshMainScreen;

		// The SIP letters as the matrix shows them, row by row from the top. The columns are
		// green, blue and red, as in frmPreJect.
		const string SIPLayout = "DBAGECIHF";
		const string SIPLetters = "ABCDEFGHI";
		// Per list kind (concepts, concepts with a design, designs): the frmListInformation list,
		// the rows it shows, and the counts per SIP letter A-I.
		static readonly int[] ListTypes = { 6, 7, 10 };
		static readonly string[] KindNames = { "concepts", "concepts with a design", "designs" };
		static readonly string[] KindWhere = { "Procestrin=3", "Procestrin=3 AND Attribut16 <> ''", "Procestrin=4 AND Attribut16 <> ''" };
		int[,] SIPCount = new int[3, 9];

		// The open project sheet. frmPreJect keeps static state, so only one is open at a time.
		frmPreJect Sheet;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label lblProject;
		private System.Windows.Forms.GroupBox grpSteps;
		private System.Windows.Forms.Button[] cmdStep = new System.Windows.Forms.Button[4];
		private System.Windows.Forms.GroupBox grpSIP;
		private System.Windows.Forms.RadioButton optConcepts;
		private System.Windows.Forms.RadioButton optConceptsDesign;
		private System.Windows.Forms.RadioButton optDesigns;
		private System.Windows.Forms.Button[] cmdSIP = new System.Windows.Forms.Button[9];
		private System.Windows.Forms.Label lblPotential;
		private System.Windows.Forms.Label lblDifferentiation;
		private System.Windows.Forms.Button cmdAdmin;

		#region "Initialization and closing"
		public frmStepView()
		{
			InitializeComponent();
		}
		private void frmStepView_Load(System.Object sender, System.EventArgs e)
		{
			LoadScreen();
			timer1.Enabled = true;
		}
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if (RefreshMainScreen == true)
			{
				RefreshMainScreen = false;
				LoadScreen();
			}
			// A design asked for by a list (the SIP designs list) while no sheet is open is shown on
			// a sheet opened at the design step.
			if (frmPreJect.ChangeInformationID4 > 0 && (Sheet == null || Sheet.IsDisposed))
			{
				cmdStep_Click(cmdStep[3], EventArgs.Empty);
			}
		}
		private void LoadScreen()
		{
			try
			{
				DataTable Table = new clsDatabase().RunSQL("SELECT Navn, Kunde FROM Projekt WHERE RowGUID = @ProjectID", "@ProjectID", frmLogin.ProjectID);
				if (Table.Rows.Count > 0)
				{
					lblProject.Text = Table.Rows[0]["Navn"].ToString();
					if (Table.Rows[0]["Kunde"] != DBNull.Value)
					{
						lblProject.Text = lblProject.Text + "    [ " + Table.Rows[0]["Kunde"].ToString() + " ]";
					}
					this.Text = lblProject.Text;
				}

				// As frmPreJect names its tabs: step k takes its name from the k-th Procestrin row
				// and counts the items with Procestrin k+1.
				Table = new clsDatabase().RunSQL("SELECT Navn FROM Procestrin ORDER BY Procestrin");
				for (int k = 0; k < 4; k++)
				{
					DataTable Count = new clsDatabase().RunSQL("SELECT COUNT(*) FROM Information WHERE Procestrin=" + (k + 1).ToString() + " AND ProjectID = @ProjectID", "@ProjectID", frmLogin.ProjectID);
					cmdStep[k].Text = (k < Table.Rows.Count ? Table.Rows[k]["Navn"].ToString() : "") + "\r\n\r\n" + Count.Rows[0][0].ToString();
				}

				for (int Kind = 0; Kind < 3; Kind++)
				{
					Table = new clsDatabase().RunSQL("SELECT Attribut7, COUNT(*) FROM Information WHERE " + KindWhere[Kind] + " AND ProjectID = @ProjectID GROUP BY Attribut7", "@ProjectID", frmLogin.ProjectID);
					for (int i = 0; i < 9; i++)
					{
						SIPCount[Kind, i] = 0;
					}
					foreach (DataRow Row in Table.Rows)
					{
						string Letter = Row[0].ToString().ToUpper();
						if (Letter.Length == 1 && SIPLetters.Contains(Letter))
						{
							SIPCount[Kind, SIPLetters.IndexOf(Letter)] += Convert.ToInt32(Row[1]);
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
			ShowSIP();
		}
		// The list kind chosen above the matrix: 0 concepts, 1 concepts with a design, 2 designs.
		private int SIPKind()
		{
			return optConcepts.Checked ? 0 : (optConceptsDesign.Checked ? 1 : 2);
		}
		private void ShowSIP()
		{
			for (int i = 0; i < 9; i++)
			{
				cmdSIP[i].Text = SIPLayout[i] + "\r\n" + SIPCount[SIPKind(), SIPLetters.IndexOf(SIPLayout[i])].ToString();
			}
		}
		private void optKind_CheckedChanged(object sender, System.EventArgs e)
		{
			ShowSIP();
		}
		private void cmdStep_Click(object sender, System.EventArgs e)
		{
			if (Sheet != null && !Sheet.IsDisposed)
			{
				Sheet.Activate();
				return;
			}
			Sheet = new frmPreJect(Convert.ToInt32(((Button)sender).Tag));
			// The sheet closes itself with Dispose(), which need not raise its FormClosed, so the
			// screen also reloads when it is disposed.
			Sheet.Disposed += delegate { RefreshMainScreen = true; };
			Sheet.Show(this);
		}
		private void cmdSIP_Click(object sender, System.EventArgs e)
		{
			string Letter = ((Button)sender).Tag.ToString();
			int Kind = SIPKind();
			// An empty list closes itself at once, so it is not opened.
			if (SIPCount[Kind, SIPLetters.IndexOf(Letter)] == 0)
			{
				MessageBox.Show("There are no " + KindNames[Kind] + " with SIP " + Letter + ".", "SIP");
				return;
			}
			frmListInformation ListInformation = new frmListInformation(ListTypes[Kind], 0, Letter);
			ListInformation.Show(this);
		}
		private void cmdAdmin_Click(object sender, System.EventArgs e)
		{
			frmMain Administration = new frmMain();
			Administration.Show(this);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.lblProject = new System.Windows.Forms.Label();
			this.grpSteps = new System.Windows.Forms.GroupBox();
			this.grpSIP = new System.Windows.Forms.GroupBox();
			this.optConcepts = new System.Windows.Forms.RadioButton();
			this.optConceptsDesign = new System.Windows.Forms.RadioButton();
			this.optDesigns = new System.Windows.Forms.RadioButton();
			this.lblPotential = new System.Windows.Forms.Label();
			this.lblDifferentiation = new System.Windows.Forms.Label();
			this.cmdAdmin = new System.Windows.Forms.Button();
			this.grpSteps.SuspendLayout();
			this.grpSIP.SuspendLayout();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// lblProject
			// 
			this.lblProject.AutoSize = true;
			this.lblProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.lblProject.Location = new System.Drawing.Point(12, 12);
			this.lblProject.Name = "lblProject";
			this.lblProject.TabIndex = 0;
			// 
			// grpSteps: cmdStep[k] opens the project sheet at step k+1 (Tag = tab index k)
			// 
			for (int k = 0; k < 4; k++)
			{
				this.cmdStep[k] = new System.Windows.Forms.Button();
				this.cmdStep[k].Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
				this.cmdStep[k].Location = new System.Drawing.Point(12 + k * 140, 22);
				this.cmdStep[k].Name = "cmdStep" + (k + 1).ToString();
				this.cmdStep[k].Size = new System.Drawing.Size(130, 75);
				this.cmdStep[k].TabIndex = k;
				this.cmdStep[k].Tag = k;
				this.cmdStep[k].UseVisualStyleBackColor = true;
				this.cmdStep[k].Click += new System.EventHandler(this.cmdStep_Click);
				this.grpSteps.Controls.Add(this.cmdStep[k]);
			}
			this.grpSteps.Location = new System.Drawing.Point(12, 45);
			this.grpSteps.Name = "grpSteps";
			this.grpSteps.Size = new System.Drawing.Size(576, 110);
			this.grpSteps.TabIndex = 1;
			this.grpSteps.TabStop = false;
			this.grpSteps.Text = "Process steps";
			// 
			// optConcepts, optConceptsDesign, optDesigns: which list a SIP letter opens
			// 
			this.optConcepts.AutoSize = true;
			this.optConcepts.Checked = true;
			this.optConcepts.Location = new System.Drawing.Point(120, 22);
			this.optConcepts.Name = "optConcepts";
			this.optConcepts.TabIndex = 0;
			this.optConcepts.Text = "Concepts";
			this.optConcepts.CheckedChanged += new System.EventHandler(this.optKind_CheckedChanged);
			this.optConceptsDesign.AutoSize = true;
			this.optConceptsDesign.Location = new System.Drawing.Point(230, 22);
			this.optConceptsDesign.Name = "optConceptsDesign";
			this.optConceptsDesign.TabIndex = 1;
			this.optConceptsDesign.Text = "Concepts with a design";
			this.optConceptsDesign.CheckedChanged += new System.EventHandler(this.optKind_CheckedChanged);
			this.optDesigns.AutoSize = true;
			this.optDesigns.Location = new System.Drawing.Point(420, 22);
			this.optDesigns.Name = "optDesigns";
			this.optDesigns.TabIndex = 2;
			this.optDesigns.Text = "Designs";
			this.optDesigns.CheckedChanged += new System.EventHandler(this.optKind_CheckedChanged);
			// 
			// cmdSIP: the 3x3 matrix, columns green, blue, red (Tag = letter)
			// 
			Color[] SIPColors = { Color.Green, Color.Blue, Color.Red };
			for (int i = 0; i < 9; i++)
			{
				this.cmdSIP[i] = new System.Windows.Forms.Button();
				this.cmdSIP[i].BackColor = SIPColors[i % 3];
				this.cmdSIP[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
				this.cmdSIP[i].ForeColor = System.Drawing.Color.White;
				this.cmdSIP[i].Location = new System.Drawing.Point(120 + (i % 3) * 136, 55 + (i / 3) * 81);
				this.cmdSIP[i].Name = "cmdSIP" + SIPLayout[i];
				this.cmdSIP[i].Size = new System.Drawing.Size(130, 75);
				this.cmdSIP[i].TabIndex = 3 + i;
				this.cmdSIP[i].Tag = SIPLayout[i].ToString();
				this.cmdSIP[i].UseVisualStyleBackColor = false;
				this.cmdSIP[i].Click += new System.EventHandler(this.cmdSIP_Click);
				this.grpSIP.Controls.Add(this.cmdSIP[i]);
			}
			// 
			// lblPotential
			// 
			this.lblPotential.AutoSize = true;
			this.lblPotential.Location = new System.Drawing.Point(20, 160);
			this.lblPotential.Name = "lblPotential";
			this.lblPotential.Text = "Potential ↑";
			// 
			// lblDifferentiation
			// 
			this.lblDifferentiation.AutoSize = true;
			this.lblDifferentiation.Location = new System.Drawing.Point(280, 298);
			this.lblDifferentiation.Name = "lblDifferentiation";
			this.lblDifferentiation.Text = "Differentiation →";
			// 
			// grpSIP
			// 
			this.grpSIP.Controls.Add(this.optConcepts);
			this.grpSIP.Controls.Add(this.optConceptsDesign);
			this.grpSIP.Controls.Add(this.optDesigns);
			this.grpSIP.Controls.Add(this.lblPotential);
			this.grpSIP.Controls.Add(this.lblDifferentiation);
			this.grpSIP.Location = new System.Drawing.Point(12, 165);
			this.grpSIP.Name = "grpSIP";
			this.grpSIP.Size = new System.Drawing.Size(576, 320);
			this.grpSIP.TabIndex = 2;
			this.grpSIP.TabStop = false;
			this.grpSIP.Text = "SIP - Strategic Idea Portfolio (click a letter for its list)";
			// 
			// cmdAdmin
			// 
			this.cmdAdmin.Location = new System.Drawing.Point(12, 497);
			this.cmdAdmin.Name = "cmdAdmin";
			this.cmdAdmin.Size = new System.Drawing.Size(110, 29);
			this.cmdAdmin.TabIndex = 3;
			this.cmdAdmin.Text = "&Administration";
			this.cmdAdmin.UseVisualStyleBackColor = true;
			this.cmdAdmin.Click += new System.EventHandler(this.cmdAdmin_Click);
			// 
			// frmStepView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(600, 540);
			this.Controls.Add(this.cmdAdmin);
			this.Controls.Add(this.grpSIP);
			this.Controls.Add(this.grpSteps);
			this.Controls.Add(this.lblProject);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmStepView";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Main screen";
			this.Load += new System.EventHandler(this.frmStepView_Load);
			this.grpSteps.ResumeLayout(false);
			this.grpSIP.ResumeLayout(false);
			this.grpSIP.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#endregion
	}
}
