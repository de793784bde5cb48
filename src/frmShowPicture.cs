using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PRIRAVEL
{
	// Shows one picture file, zoomed to fit the window. The callers download a blob to a temp
	// file and open it here; they catch any failure of this constructor.
	public class frmShowPicture : Form
	{
		private System.Windows.Forms.PictureBox picPicture;

		public frmShowPicture(string FileName)
		{
			InitializeComponent();
			// The file is read into memory and copied, so it is not kept open: the same temp path
			// is downloaded to again when the picture is opened once more.
			using (MemoryStream Stream = new MemoryStream(File.ReadAllBytes(FileName)))
			{
				using (Image Picture = Image.FromStream(Stream))
				{
					picPicture.Image = new Bitmap(Picture);
				}
			}
			this.Text = Path.GetFileName(FileName);
		}
		private void frmShowPicture_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				this.Dispose();
			}
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.picPicture = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// picPicture
			// 
			this.picPicture.BackColor = System.Drawing.Color.White;
			this.picPicture.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picPicture.Name = "picPicture";
			this.picPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picPicture.TabIndex = 0;
			this.picPicture.TabStop = false;
			// 
			// frmShowPicture
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.picPicture);
			this.KeyPreview = true;
			this.Name = "frmShowPicture";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmShowPicture_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.picPicture)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
