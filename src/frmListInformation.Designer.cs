namespace PRIRAVEL
{
	partial class frmListInformation
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Button cmdBlueTab1;
		private System.Windows.Forms.Button cmdRedTab1;
		private System.Windows.Forms.Button cmdGreenTab1;
		private System.Windows.Forms.Button cmdMakeReport;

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
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.cmdBlueTab1 = new System.Windows.Forms.Button();
			this.cmdRedTab1 = new System.Windows.Forms.Button();
			this.cmdGreenTab1 = new System.Windows.Forms.Button();
			this.cmdMakeReport = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Location = new System.Drawing.Point(7, 14);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.Size = new System.Drawing.Size(881, 467);
			this.dataGridView1.TabIndex = 0;
			this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
			// 
			// cmdBlueTab1
			// 
			this.cmdBlueTab1.BackColor = System.Drawing.Color.Transparent;
			this.cmdBlueTab1.ForeColor = System.Drawing.Color.Black;
			this.cmdBlueTab1.Location = new System.Drawing.Point(778, 495);
			this.cmdBlueTab1.Name = "cmdBlueTab1";
			this.cmdBlueTab1.Size = new System.Drawing.Size(23, 25);
			this.cmdBlueTab1.TabIndex = 96;
			this.cmdBlueTab1.Text = "B";
			this.cmdBlueTab1.UseVisualStyleBackColor = false;
			this.cmdBlueTab1.Click += new System.EventHandler(this.cmdBlueTab1_Click);
			// 
			// cmdRedTab1
			// 
			this.cmdRedTab1.BackColor = System.Drawing.Color.Transparent;
			this.cmdRedTab1.ForeColor = System.Drawing.Color.Black;
			this.cmdRedTab1.Location = new System.Drawing.Point(817, 495);
			this.cmdRedTab1.Name = "cmdRedTab1";
			this.cmdRedTab1.Size = new System.Drawing.Size(23, 25);
			this.cmdRedTab1.TabIndex = 95;
			this.cmdRedTab1.Text = "R";
			this.cmdRedTab1.UseVisualStyleBackColor = false;
			this.cmdRedTab1.Click += new System.EventHandler(this.cmdRedTab1_Click);
			// 
			// cmdGreenTab1
			// 
			this.cmdGreenTab1.BackColor = System.Drawing.Color.Transparent;
			this.cmdGreenTab1.ForeColor = System.Drawing.Color.Black;
			this.cmdGreenTab1.Location = new System.Drawing.Point(739, 495);
			this.cmdGreenTab1.Name = "cmdGreenTab1";
			this.cmdGreenTab1.Size = new System.Drawing.Size(23, 25);
			this.cmdGreenTab1.TabIndex = 94;
			this.cmdGreenTab1.Text = "G";
			this.cmdGreenTab1.UseVisualStyleBackColor = false;
			this.cmdGreenTab1.Click += new System.EventHandler(this.cmdGreenTab1_Click);
			// 
			// cmdMakeReport
			// 
			this.cmdMakeReport.Location = new System.Drawing.Point(12, 497);
			this.cmdMakeReport.Name = "cmdMakeReport";
			this.cmdMakeReport.Size = new System.Drawing.Size(101, 23);
			this.cmdMakeReport.TabIndex = 97;
			this.cmdMakeReport.Text = "Make Report";
			this.cmdMakeReport.UseVisualStyleBackColor = true;
			this.cmdMakeReport.Click += new System.EventHandler(this.cmdMakeReport_Click);
			// 
			// frmListInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(897, 532);
			this.Controls.Add(this.cmdMakeReport);
			this.Controls.Add(this.cmdBlueTab1);
			this.Controls.Add(this.cmdRedTab1);
			this.Controls.Add(this.cmdGreenTab1);
			this.Controls.Add(this.dataGridView1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.Name = "frmListInformation";
			this.Text = "frmListInformation";
			this.Load += new System.EventHandler(this.frmListInformation_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListInformation_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
