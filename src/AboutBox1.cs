/*
 * Fills an About dialog from the executing assembly's metadata when the form is built, and closes
 * it by disposing the form. Each text except the version goes through AssemblyAttribute, which
 * reads one attribute type and falls back to a given value when the attribute is absent or its
 * text is empty.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace PRIRAVEL;

/// <summary>
/// The standard About box: product, version, copyright, company and description are read from the
/// assembly's attributes, with plain fallbacks for an attribute that is missing.
/// </summary>
public class AboutBox1 : Form
{
	private PictureBox logoPictureBox;
	private Label labelProductName;
	private Label labelVersion;
	private Label labelCopyright;
	private Label labelCompanyName;
	private TextBox textBoxDescription;
	private Button okButton;

	public AboutBox1()
	{
		InitializeComponent();
		AssemblyName AssemblyName = Assembly.GetExecutingAssembly().GetName();
		this.Text = "About " + AssemblyAttribute<AssemblyTitleAttribute>(a => a.Title, AssemblyName.Name);
		this.labelProductName.Text = AssemblyAttribute<AssemblyProductAttribute>(a => a.Product, AssemblyName.Name);
		this.labelVersion.Text = "Version " + AssemblyName.Version.ToString();
		this.labelCopyright.Text = AssemblyAttribute<AssemblyCopyrightAttribute>(a => a.Copyright, "");
		this.labelCompanyName.Text = AssemblyAttribute<AssemblyCompanyAttribute>(a => a.Company, "");
		this.textBoxDescription.Text = AssemblyAttribute<AssemblyDescriptionAttribute>(a => a.Description,
			"Innovation projects from inputs through ideas and concepts to designs, with the administration of their master data.");
	}

	/// <summary>
	/// The value of the assembly's attribute T, or Fallback when it is missing or empty.
	/// </summary>
	static string AssemblyAttribute<T>(Func<T, string> Value, string Fallback) where T : Attribute
	{
		// The false argument skips inherited attributes, which makes no difference for an
		// assembly.
		object[] Found = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(T), false);
		// Only the first match is used; with none, the empty string lets the next line choose the
		// caller's fallback.
		string Result = Found.Length > 0 ? Value((T)Found[0]) : "";
		return string.IsNullOrEmpty(Result) ? Fallback : Result;
	}

	private void okButton_Click(object sender, EventArgs e)
	{
		// OK is also the form's AcceptButton and CancelButton, so Enter and Escape both end up
		// here.
		this.Dispose();
	}

	private void InitializeComponent()
	{
		this.logoPictureBox = new System.Windows.Forms.PictureBox();
		this.labelProductName = new System.Windows.Forms.Label();
		this.labelVersion = new System.Windows.Forms.Label();
		this.labelCopyright = new System.Windows.Forms.Label();
		this.labelCompanyName = new System.Windows.Forms.Label();
		this.textBoxDescription = new System.Windows.Forms.TextBox();
		this.okButton = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
		this.SuspendLayout();
		// 
		// logoPictureBox
		// 
		this.logoPictureBox.Location = new System.Drawing.Point(12, 12);
		this.logoPictureBox.Name = "logoPictureBox";
		this.logoPictureBox.Size = new System.Drawing.Size(131, 259);
		this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.logoPictureBox.TabIndex = 12;
		this.logoPictureBox.TabStop = false;
		// 
		// labelProductName
		// 
		this.labelProductName.Location = new System.Drawing.Point(155, 12);
		this.labelProductName.Name = "labelProductName";
		this.labelProductName.Size = new System.Drawing.Size(268, 17);
		this.labelProductName.TabIndex = 19;
		this.labelProductName.Text = "Product Name";
		// 
		// labelVersion
		// 
		this.labelVersion.Location = new System.Drawing.Point(155, 38);
		this.labelVersion.Name = "labelVersion";
		this.labelVersion.Size = new System.Drawing.Size(268, 17);
		this.labelVersion.TabIndex = 0;
		this.labelVersion.Text = "Version";
		// 
		// labelCopyright
		// 
		this.labelCopyright.Location = new System.Drawing.Point(155, 64);
		this.labelCopyright.Name = "labelCopyright";
		this.labelCopyright.Size = new System.Drawing.Size(268, 17);
		this.labelCopyright.TabIndex = 21;
		this.labelCopyright.Text = "Copyright";
		// 
		// labelCompanyName
		// 
		this.labelCompanyName.Location = new System.Drawing.Point(155, 90);
		this.labelCompanyName.Name = "labelCompanyName";
		this.labelCompanyName.Size = new System.Drawing.Size(268, 17);
		this.labelCompanyName.TabIndex = 22;
		this.labelCompanyName.Text = "Company Name";
		// 
		// textBoxDescription
		// 
		this.textBoxDescription.Location = new System.Drawing.Point(155, 116);
		this.textBoxDescription.Multiline = true;
		this.textBoxDescription.Name = "textBoxDescription";
		this.textBoxDescription.ReadOnly = true;
		this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		this.textBoxDescription.Size = new System.Drawing.Size(268, 117);
		this.textBoxDescription.TabIndex = 23;
		this.textBoxDescription.TabStop = false;
		this.textBoxDescription.Text = "Description";
		// 
		// okButton
		// 
		this.okButton.Location = new System.Drawing.Point(347, 242);
		this.okButton.Name = "okButton";
		this.okButton.Size = new System.Drawing.Size(76, 29);
		this.okButton.TabIndex = 24;
		this.okButton.Text = "&OK";
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new System.EventHandler(this.okButton_Click);
		// 
		// AboutBox1
		// 
		this.AcceptButton = this.okButton;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.okButton;
		this.ClientSize = new System.Drawing.Size(435, 283);
		this.Controls.Add(this.okButton);
		this.Controls.Add(this.textBoxDescription);
		this.Controls.Add(this.labelCompanyName);
		this.Controls.Add(this.labelCopyright);
		this.Controls.Add(this.labelVersion);
		this.Controls.Add(this.labelProductName);
		this.Controls.Add(this.logoPictureBox);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "AboutBox1";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "AboutBox1";
		((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
