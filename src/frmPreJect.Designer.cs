namespace PRIRAVEL
{
	partial class frmPreJect
	{
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPreJect));
			this.tabSteps = new System.Windows.Forms.TabControl();
			this.tabStep1 = new System.Windows.Forms.TabPage();
			this.picHideTab1 = new System.Windows.Forms.PictureBox();
			this.lblOverskriftTab1 = new System.Windows.Forms.Label();
			this.picInfo100 = new System.Windows.Forms.PictureBox();
			this.picBackTab1 = new System.Windows.Forms.PictureBox();
			this.picForwardTab1 = new System.Windows.Forms.PictureBox();
			this.picDeleteTab1 = new System.Windows.Forms.PictureBox();
			this.lblIndexPosTab1 = new System.Windows.Forms.Label();
			this.txtInputTab1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.picInfo101 = new System.Windows.Forms.PictureBox();
			this.rtbDescriptionTab1 = new System.Windows.Forms.RichTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmdGreenTab1 = new System.Windows.Forms.Button();
			this.cmdBlueTab1 = new System.Windows.Forms.Button();
			this.cmdRedTab1 = new System.Windows.Forms.Button();
			this.picInfo102 = new System.Windows.Forms.PictureBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cbHistoryTab1 = new System.Windows.Forms.ComboBox();
			this.picInfo105 = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cmdAddPictureTab1 = new System.Windows.Forms.Button();
			this.picInfo103 = new System.Windows.Forms.PictureBox();
			this.lbPicturesTab1 = new System.Windows.Forms.ListBox();
			this.pictureBox1Tab1 = new System.Windows.Forms.PictureBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cmdAddLinkTab1 = new System.Windows.Forms.Button();
			this.picInfo104 = new System.Windows.Forms.PictureBox();
			this.lbLinksTab1 = new System.Windows.Forms.ListBox();
			this.label25 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cmdAddClass = new System.Windows.Forms.Button();
			this.cmdClassListing = new System.Windows.Forms.Button();
			this.picInfo109 = new System.Windows.Forms.PictureBox();
			this.clbClassesTab1 = new System.Windows.Forms.CheckedListBox();
			this.labelTestTab1 = new System.Windows.Forms.Label();
			this.lblConcepts = new System.Windows.Forms.Label();
			this.picInfo108 = new System.Windows.Forms.PictureBox();
			this.clbIdeas = new System.Windows.Forms.CheckedListBox();
			this.label21 = new System.Windows.Forms.Label();
			this.picInfo107 = new System.Windows.Forms.PictureBox();
			this.clbTechnique = new System.Windows.Forms.CheckedListBox();
			this.label24 = new System.Windows.Forms.Label();
			this.pictureBox33 = new System.Windows.Forms.PictureBox();
			this.clbTechniqueUsed = new System.Windows.Forms.CheckedListBox();
			this.button1 = new System.Windows.Forms.Button();
			this.cmdSave = new System.Windows.Forms.Button();
			this.cmdAddInformationTab1 = new System.Windows.Forms.Button();
			this.cmdBasicForIdea = new System.Windows.Forms.Button();
			this.cmdNoteTab1 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.tabStep2 = new System.Windows.Forms.TabPage();
			this.picHideTab2 = new System.Windows.Forms.PictureBox();
			this.lblOverskriftTab2 = new System.Windows.Forms.Label();
			this.pictureBox17 = new System.Windows.Forms.PictureBox();
			this.picBackTab2 = new System.Windows.Forms.PictureBox();
			this.picForwardTab2 = new System.Windows.Forms.PictureBox();
			this.picDeleteTab2 = new System.Windows.Forms.PictureBox();
			this.lblIndexPosTab2 = new System.Windows.Forms.Label();
			this.txtInputTab2 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtWorkNameTab2 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.pictureBox16 = new System.Windows.Forms.PictureBox();
			this.rtbDescriptionTab2 = new System.Windows.Forms.RichTextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.cmdGreenTab2 = new System.Windows.Forms.Button();
			this.cmdBlueTab2 = new System.Windows.Forms.Button();
			this.cmdRedTab2 = new System.Windows.Forms.Button();
			this.pictureBox11 = new System.Windows.Forms.PictureBox();
			this.lblResponsibleTab2 = new System.Windows.Forms.Label();
			this.cbResponsibleTab2 = new System.Windows.Forms.ComboBox();
			this.pictureBox9 = new System.Windows.Forms.PictureBox();
			this.label16 = new System.Windows.Forms.Label();
			this.cbHistoryTab2 = new System.Windows.Forms.ComboBox();
			this.pictureBox14 = new System.Windows.Forms.PictureBox();
			this.lblConceptCreated = new System.Windows.Forms.Label();
			this.pictureBox19 = new System.Windows.Forms.PictureBox();
			this.cmdAddPictureTab2 = new System.Windows.Forms.Button();
			this.pictureBox12 = new System.Windows.Forms.PictureBox();
			this.lbPicturesTab2 = new System.Windows.Forms.ListBox();
			this.pictureBox1Tab2 = new System.Windows.Forms.PictureBox();
			this.cmdAddLinkTab2 = new System.Windows.Forms.Button();
			this.pictureBox20 = new System.Windows.Forms.PictureBox();
			this.lbLinksTab2 = new System.Windows.Forms.ListBox();
			this.cmdAddDocumentTab2 = new System.Windows.Forms.Button();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.lbDocumentsTab2 = new System.Windows.Forms.ListBox();
			this.label6 = new System.Windows.Forms.Label();
			this.lbIdeasTab2 = new System.Windows.Forms.ListBox();
			this.label15 = new System.Windows.Forms.Label();
			this.pictureBox15 = new System.Windows.Forms.PictureBox();
			this.dataGridInputsTab2 = new System.Windows.Forms.DataGridView();
			this.cmdSaveTab2 = new System.Windows.Forms.Button();
			this.cmdAddInformationTab2 = new System.Windows.Forms.Button();
			this.cmdCreateConceptTab2 = new System.Windows.Forms.Button();
			this.chkJumpTab2 = new System.Windows.Forms.CheckBox();
			this.cmdCopyTab2 = new System.Windows.Forms.Button();
			this.cmdFilterTab2 = new System.Windows.Forms.Button();
			this.cmdNoteTab2 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.tabStep3 = new System.Windows.Forms.TabPage();
			this.picHideTab3 = new System.Windows.Forms.PictureBox();
			this.lblOverskriftTab3 = new System.Windows.Forms.Label();
			this.pictureBox30 = new System.Windows.Forms.PictureBox();
			this.picBackTab3 = new System.Windows.Forms.PictureBox();
			this.picForwardTab3 = new System.Windows.Forms.PictureBox();
			this.picDeleteTab3 = new System.Windows.Forms.PictureBox();
			this.lblIndexPosTab3 = new System.Windows.Forms.Label();
			this.txtInputTab3 = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.pictureBox22 = new System.Windows.Forms.PictureBox();
			this.txtWorkNameTab3 = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.pictureBox29 = new System.Windows.Forms.PictureBox();
			this.rtbDescriptionTab3 = new System.Windows.Forms.RichTextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.cbResponsibleTab3 = new System.Windows.Forms.ComboBox();
			this.pictureBox25 = new System.Windows.Forms.PictureBox();
			this.label28 = new System.Windows.Forms.Label();
			this.cbResponsible2Tab3 = new System.Windows.Forms.ComboBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.label30 = new System.Windows.Forms.Label();
			this.cbHistoryTab3 = new System.Windows.Forms.ComboBox();
			this.pictureBox28 = new System.Windows.Forms.PictureBox();
			this.labelDesignCreated = new System.Windows.Forms.Label();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.label18 = new System.Windows.Forms.Label();
			this.pictureBox27 = new System.Windows.Forms.PictureBox();
			this.rtbPowers = new System.Windows.Forms.RichTextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.pictureBox23 = new System.Windows.Forms.PictureBox();
			this.rtbProblems = new System.Windows.Forms.RichTextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.pictureBox32 = new System.Windows.Forms.PictureBox();
			this.rtbSeenBefore = new System.Windows.Forms.RichTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.cmdSIP = new System.Windows.Forms.Button();
			this.picSIP = new System.Windows.Forms.PictureBox();
			this.cmdAddContact = new System.Windows.Forms.Button();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.clbContacts = new System.Windows.Forms.CheckedListBox();
			this.cmdExpertListTab3 = new System.Windows.Forms.Button();
			this.pictureBox13 = new System.Windows.Forms.PictureBox();
			this.cmdAddPictureTab3 = new System.Windows.Forms.Button();
			this.pictureBox26 = new System.Windows.Forms.PictureBox();
			this.lbPicturesTab3 = new System.Windows.Forms.ListBox();
			this.pictureBox1Tab3 = new System.Windows.Forms.PictureBox();
			this.cmdAddLinkTab3 = new System.Windows.Forms.Button();
			this.pictureBox21 = new System.Windows.Forms.PictureBox();
			this.lbLinksTab3 = new System.Windows.Forms.ListBox();
			this.cmdAddDocumentsTab3 = new System.Windows.Forms.Button();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.lbDocumentsTab3 = new System.Windows.Forms.ListBox();
			this.cmdSaveTab3 = new System.Windows.Forms.Button();
			this.cmdAddInformationTab3 = new System.Windows.Forms.Button();
			this.cmdCreateDesignFromConcept = new System.Windows.Forms.Button();
			this.cmdCopyTab3 = new System.Windows.Forms.Button();
			this.cmdFilterTab3 = new System.Windows.Forms.Button();
			this.cmdNoteTab3 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.tabStep4 = new System.Windows.Forms.TabPage();
			this.picHideTab4 = new System.Windows.Forms.PictureBox();
			this.lblOverskriftTab4 = new System.Windows.Forms.Label();
			this.pictureBox18 = new System.Windows.Forms.PictureBox();
			this.picBackTab4 = new System.Windows.Forms.PictureBox();
			this.picForwardTab4 = new System.Windows.Forms.PictureBox();
			this.picDeleteTab4 = new System.Windows.Forms.PictureBox();
			this.lblIndexPosTab4 = new System.Windows.Forms.Label();
			this.txtInputTab4 = new System.Windows.Forms.TextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.txtWorkNameTab4 = new System.Windows.Forms.TextBox();
			this.label33 = new System.Windows.Forms.Label();
			this.pictureBox10 = new System.Windows.Forms.PictureBox();
			this.rtbDescriptionTab4 = new System.Windows.Forms.RichTextBox();
			this.label34 = new System.Windows.Forms.Label();
			this.txtResponsibleTab4 = new System.Windows.Forms.TextBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.label7 = new System.Windows.Forms.Label();
			this.lblSIPTab4 = new System.Windows.Forms.Label();
			this.pictureBox40 = new System.Windows.Forms.PictureBox();
			this.cmdAddPictureTab4 = new System.Windows.Forms.Button();
			this.pictureBox24 = new System.Windows.Forms.PictureBox();
			this.lbPicturesTab4 = new System.Windows.Forms.ListBox();
			this.pictureBox1Tab4 = new System.Windows.Forms.PictureBox();
			this.label36 = new System.Windows.Forms.Label();
			this.pictureBox34 = new System.Windows.Forms.PictureBox();
			this.rtbPowersTab4 = new System.Windows.Forms.RichTextBox();
			this.label37 = new System.Windows.Forms.Label();
			this.pictureBox31 = new System.Windows.Forms.PictureBox();
			this.rtbProblemsTab4 = new System.Windows.Forms.RichTextBox();
			this.label38 = new System.Windows.Forms.Label();
			this.pictureBox36 = new System.Windows.Forms.PictureBox();
			this.rtbPlanTab4 = new System.Windows.Forms.RichTextBox();
			this.label39 = new System.Windows.Forms.Label();
			this.pictureBox35 = new System.Windows.Forms.PictureBox();
			this.rtbPloyTab4 = new System.Windows.Forms.RichTextBox();
			this.label40 = new System.Windows.Forms.Label();
			this.pictureBox39 = new System.Windows.Forms.PictureBox();
			this.rtbPatternTab4 = new System.Windows.Forms.RichTextBox();
			this.label41 = new System.Windows.Forms.Label();
			this.pictureBox38 = new System.Windows.Forms.PictureBox();
			this.rtbPositionTab4 = new System.Windows.Forms.RichTextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.pictureBox37 = new System.Windows.Forms.PictureBox();
			this.rtbPerspectiveTab4 = new System.Windows.Forms.RichTextBox();
			this.cmdSaveTab4 = new System.Windows.Forms.Button();
			this.cmdAddInformationTab4 = new System.Windows.Forms.Button();
			this.cmdFilterTab4 = new System.Windows.Forms.Button();
			this.cmdNoteTab4 = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.tabStep5 = new System.Windows.Forms.TabPage();
			this.label29 = new System.Windows.Forms.Label();
			this.txtInputTab5 = new System.Windows.Forms.TextBox();
			this.lblIndexPosTab5 = new System.Windows.Forms.Label();
			this.pic1Tab5 = new System.Windows.Forms.PictureBox();
			this.pic2Tab5 = new System.Windows.Forms.PictureBox();
			this.pic3Tab5 = new System.Windows.Forms.PictureBox();
			this.pic4Tab5 = new System.Windows.Forms.PictureBox();
			this.pic5Tab5 = new System.Windows.Forms.PictureBox();
			this.pic6Tab5 = new System.Windows.Forms.PictureBox();
			this.cmdReverse = new System.Windows.Forms.Button();
			this.cmdForward = new System.Windows.Forms.Button();
			this.cmdMain = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tabSteps.SuspendLayout();
			this.tabStep1.SuspendLayout();
			this.tabStep2.SuspendLayout();
			this.tabStep3.SuspendLayout();
			this.tabStep4.SuspendLayout();
			this.tabStep5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridInputsTab2)).BeginInit();
			this.SuspendLayout();
			// 
			// tabSteps
			// 
			this.tabSteps.Controls.Add(this.tabStep1);
			this.tabSteps.Controls.Add(this.tabStep2);
			this.tabSteps.Controls.Add(this.tabStep3);
			this.tabSteps.Controls.Add(this.tabStep4);
			this.tabSteps.Controls.Add(this.tabStep5);
			this.tabSteps.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabSteps.Location = new System.Drawing.Point(0, 0);
			this.tabSteps.Name = "tabSteps";
			this.tabSteps.SelectedIndex = 0;
			this.tabSteps.Size = new System.Drawing.Size(1180, 770);
			this.tabSteps.TabIndex = 0;
			this.tabSteps.SelectedIndexChanged += new System.EventHandler(this.tabSteps_SelectedIndexChanged);
			// 
			// tabStep1
			// 
			this.tabStep1.Controls.Add(this.picHideTab1);
			this.tabStep1.Controls.Add(this.lblOverskriftTab1);
			this.tabStep1.Controls.Add(this.picInfo100);
			this.tabStep1.Controls.Add(this.picBackTab1);
			this.tabStep1.Controls.Add(this.picForwardTab1);
			this.tabStep1.Controls.Add(this.picDeleteTab1);
			this.tabStep1.Controls.Add(this.lblIndexPosTab1);
			this.tabStep1.Controls.Add(this.txtInputTab1);
			this.tabStep1.Controls.Add(this.label2);
			this.tabStep1.Controls.Add(this.picInfo101);
			this.tabStep1.Controls.Add(this.rtbDescriptionTab1);
			this.tabStep1.Controls.Add(this.label5);
			this.tabStep1.Controls.Add(this.cmdGreenTab1);
			this.tabStep1.Controls.Add(this.cmdBlueTab1);
			this.tabStep1.Controls.Add(this.cmdRedTab1);
			this.tabStep1.Controls.Add(this.picInfo102);
			this.tabStep1.Controls.Add(this.label8);
			this.tabStep1.Controls.Add(this.cbHistoryTab1);
			this.tabStep1.Controls.Add(this.picInfo105);
			this.tabStep1.Controls.Add(this.label3);
			this.tabStep1.Controls.Add(this.cmdAddPictureTab1);
			this.tabStep1.Controls.Add(this.picInfo103);
			this.tabStep1.Controls.Add(this.lbPicturesTab1);
			this.tabStep1.Controls.Add(this.pictureBox1Tab1);
			this.tabStep1.Controls.Add(this.label12);
			this.tabStep1.Controls.Add(this.cmdAddLinkTab1);
			this.tabStep1.Controls.Add(this.picInfo104);
			this.tabStep1.Controls.Add(this.lbLinksTab1);
			this.tabStep1.Controls.Add(this.label25);
			this.tabStep1.Controls.Add(this.label1);
			this.tabStep1.Controls.Add(this.cmdAddClass);
			this.tabStep1.Controls.Add(this.cmdClassListing);
			this.tabStep1.Controls.Add(this.picInfo109);
			this.tabStep1.Controls.Add(this.clbClassesTab1);
			this.tabStep1.Controls.Add(this.labelTestTab1);
			this.tabStep1.Controls.Add(this.lblConcepts);
			this.tabStep1.Controls.Add(this.picInfo108);
			this.tabStep1.Controls.Add(this.clbIdeas);
			this.tabStep1.Controls.Add(this.label21);
			this.tabStep1.Controls.Add(this.picInfo107);
			this.tabStep1.Controls.Add(this.clbTechnique);
			this.tabStep1.Controls.Add(this.label24);
			this.tabStep1.Controls.Add(this.pictureBox33);
			this.tabStep1.Controls.Add(this.clbTechniqueUsed);
			this.tabStep1.Controls.Add(this.button1);
			this.tabStep1.Controls.Add(this.cmdSave);
			this.tabStep1.Controls.Add(this.cmdAddInformationTab1);
			this.tabStep1.Controls.Add(this.cmdBasicForIdea);
			this.tabStep1.Controls.Add(this.cmdNoteTab1);
			this.tabStep1.Controls.Add(this.button4);
			this.tabStep1.Location = new System.Drawing.Point(4, 22);
			this.tabStep1.Name = "tabStep1";
			this.tabStep1.Padding = new System.Windows.Forms.Padding(3);
			this.tabStep1.Size = new System.Drawing.Size(1172, 744);
			this.tabStep1.TabIndex = 0;
			this.tabStep1.Text = "Input";
			this.tabStep1.UseVisualStyleBackColor = true;
			this.tabStep1.Click += new System.EventHandler(this.tabStep1_Click);
			// 
			// picHideTab1
			// 
			this.picHideTab1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picHideTab1.Name = "picHideTab1";
			this.picHideTab1.Click += new System.EventHandler(this.picHideTab1_Click);
			// 
			// lblOverskriftTab1
			// 
			this.lblOverskriftTab1.AutoSize = true;
			this.lblOverskriftTab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOverskriftTab1.Location = new System.Drawing.Point(10, 14);
			this.lblOverskriftTab1.Name = "lblOverskriftTab1";
			this.lblOverskriftTab1.Text = "Input:";
			// 
			// picInfo100
			// 
			this.picInfo100.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picInfo100.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.picInfo100.Location = new System.Drawing.Point(120, 12);
			this.picInfo100.Name = "picInfo100";
			this.picInfo100.Size = new System.Drawing.Size(16, 16);
			this.picInfo100.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picInfo100.Click += new System.EventHandler(this.picInfo100_Click);
			this.picInfo100.MouseHover += new System.EventHandler(this.picInfo100_MouseHover);
			this.picInfo100.MouseLeave += new System.EventHandler(this.picInfo100_MouseLeave);
			// 
			// picBackTab1
			// 
			this.picBackTab1.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picBackTab1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picBackTab1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picBackTab1.Location = new System.Drawing.Point(210, 8);
			this.picBackTab1.Name = "picBackTab1";
			this.picBackTab1.Size = new System.Drawing.Size(24, 24);
			this.toolTip1.SetToolTip(this.picBackTab1, "Previous input (Page Down)");
			this.picBackTab1.Click += new System.EventHandler(this.picBackTab1_Click);
			// 
			// picForwardTab1
			// 
			this.picForwardTab1.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picForwardTab1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picForwardTab1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picForwardTab1.Location = new System.Drawing.Point(318, 8);
			this.picForwardTab1.Name = "picForwardTab1";
			this.picForwardTab1.Size = new System.Drawing.Size(24, 24);
			this.toolTip1.SetToolTip(this.picForwardTab1, "Next input (Page Up)");
			this.picForwardTab1.Click += new System.EventHandler(this.picForwardTab1_Click);
			// 
			// picDeleteTab1
			// 
			this.picDeleteTab1.BackColor = System.Drawing.Color.LightCoral;
			this.picDeleteTab1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picDeleteTab1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picDeleteTab1.Location = new System.Drawing.Point(356, 8);
			this.picDeleteTab1.Name = "picDeleteTab1";
			this.picDeleteTab1.Size = new System.Drawing.Size(24, 24);
			this.toolTip1.SetToolTip(this.picDeleteTab1, "Delete this input");
			this.picDeleteTab1.Click += new System.EventHandler(this.picDeleteTab1_Click);
			// 
			// lblIndexPosTab1
			// 
			this.lblIndexPosTab1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblIndexPosTab1.Location = new System.Drawing.Point(236, 14);
			this.lblIndexPosTab1.Name = "lblIndexPosTab1";
			this.lblIndexPosTab1.Size = new System.Drawing.Size(80, 13);
			this.lblIndexPosTab1.Text = "[0 of 0]";
			this.lblIndexPosTab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblIndexPosTab1.Click += new System.EventHandler(this.lblIndexPosTab1_Click);
			// 
			// txtInputTab1
			// 
			this.txtInputTab1.Location = new System.Drawing.Point(10, 36);
			this.txtInputTab1.Name = "txtInputTab1";
			this.txtInputTab1.Size = new System.Drawing.Size(370, 20);
			this.txtInputTab1.TabIndex = 0;
			this.txtInputTab1.TextChanged += new System.EventHandler(this.txtInputTab1_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 66);
			this.label2.Name = "label2";
			this.label2.Text = "Description:";
			// 
			// picInfo101
			// 
			this.picInfo101.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picInfo101.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.picInfo101.Location = new System.Drawing.Point(364, 64);
			this.picInfo101.Name = "picInfo101";
			this.picInfo101.Size = new System.Drawing.Size(16, 16);
			this.picInfo101.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picInfo101.Click += new System.EventHandler(this.picInfo101_Click);
			this.picInfo101.MouseHover += new System.EventHandler(this.picInfo101_MouseHover);
			this.picInfo101.MouseLeave += new System.EventHandler(this.picInfo101_MouseLeave);
			// 
			// rtbDescriptionTab1
			// 
			this.rtbDescriptionTab1.Location = new System.Drawing.Point(10, 84);
			this.rtbDescriptionTab1.Name = "rtbDescriptionTab1";
			this.rtbDescriptionTab1.Size = new System.Drawing.Size(370, 506);
			this.rtbDescriptionTab1.TabIndex = 1;
			this.rtbDescriptionTab1.Leave += new System.EventHandler(this.rtbDescriptionTab1_Leave);
			this.rtbDescriptionTab1.TextChanged += new System.EventHandler(this.rtbDescriptionTab1_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(10, 610);
			this.label5.Name = "label5";
			this.label5.Text = "Colour:";
			// 
			// cmdGreenTab1
			// 
			this.cmdGreenTab1.BackColor = System.Drawing.Color.Transparent;
			this.cmdGreenTab1.Location = new System.Drawing.Point(90, 604);
			this.cmdGreenTab1.Name = "cmdGreenTab1";
			this.cmdGreenTab1.Size = new System.Drawing.Size(23, 25);
			this.cmdGreenTab1.TabIndex = 2;
			this.cmdGreenTab1.Text = "G";
			this.cmdGreenTab1.UseVisualStyleBackColor = false;
			this.cmdGreenTab1.Click += new System.EventHandler(this.cmdGreenTab1_Click);
			// 
			// cmdBlueTab1
			// 
			this.cmdBlueTab1.BackColor = System.Drawing.Color.Transparent;
			this.cmdBlueTab1.Location = new System.Drawing.Point(119, 604);
			this.cmdBlueTab1.Name = "cmdBlueTab1";
			this.cmdBlueTab1.Size = new System.Drawing.Size(23, 25);
			this.cmdBlueTab1.TabIndex = 3;
			this.cmdBlueTab1.Text = "B";
			this.cmdBlueTab1.UseVisualStyleBackColor = false;
			this.cmdBlueTab1.Click += new System.EventHandler(this.cmdBlueTab1_Click);
			// 
			// cmdRedTab1
			// 
			this.cmdRedTab1.BackColor = System.Drawing.Color.Transparent;
			this.cmdRedTab1.Location = new System.Drawing.Point(148, 604);
			this.cmdRedTab1.Name = "cmdRedTab1";
			this.cmdRedTab1.Size = new System.Drawing.Size(23, 25);
			this.cmdRedTab1.TabIndex = 4;
			this.cmdRedTab1.Text = "R";
			this.cmdRedTab1.UseVisualStyleBackColor = false;
			this.cmdRedTab1.Click += new System.EventHandler(this.cmdRedTab1_Click);
			// 
			// picInfo102
			// 
			this.picInfo102.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picInfo102.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.picInfo102.Location = new System.Drawing.Point(177, 608);
			this.picInfo102.Name = "picInfo102";
			this.picInfo102.Size = new System.Drawing.Size(16, 16);
			this.picInfo102.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picInfo102.Click += new System.EventHandler(this.picInfo102_Click);
			this.picInfo102.MouseHover += new System.EventHandler(this.picInfo102_MouseHover);
			this.picInfo102.MouseLeave += new System.EventHandler(this.picInfo102_MouseLeave);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(10, 644);
			this.label8.Name = "label8";
			this.label8.Text = "Changed by:";
			// 
			// cbHistoryTab1
			// 
			this.cbHistoryTab1.Location = new System.Drawing.Point(90, 640);
			this.cbHistoryTab1.Name = "cbHistoryTab1";
			this.cbHistoryTab1.Size = new System.Drawing.Size(270, 21);
			this.cbHistoryTab1.TabIndex = 5;
			// 
			// picInfo105
			// 
			this.picInfo105.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picInfo105.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.picInfo105.Location = new System.Drawing.Point(364, 642);
			this.picInfo105.Name = "picInfo105";
			this.picInfo105.Size = new System.Drawing.Size(16, 16);
			this.picInfo105.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picInfo105.Click += new System.EventHandler(this.picInfo105_Click);
			this.picInfo105.MouseHover += new System.EventHandler(this.picInfo105_MouseHover);
			this.picInfo105.MouseLeave += new System.EventHandler(this.picInfo105_MouseLeave);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(395, 14);
			this.label3.Name = "label3";
			this.label3.Text = "Pictures:";
			// 
			// cmdAddPictureTab1
			// 
			this.cmdAddPictureTab1.Location = new System.Drawing.Point(527, 8);
			this.cmdAddPictureTab1.Name = "cmdAddPictureTab1";
			this.cmdAddPictureTab1.Size = new System.Drawing.Size(98, 23);
			this.cmdAddPictureTab1.TabIndex = 6;
			this.cmdAddPictureTab1.Text = "Add picture...";
			this.cmdAddPictureTab1.Click += new System.EventHandler(this.cmdAddPictureTab1_Click);
			// 
			// picInfo103
			// 
			this.picInfo103.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picInfo103.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.picInfo103.Location = new System.Drawing.Point(629, 12);
			this.picInfo103.Name = "picInfo103";
			this.picInfo103.Size = new System.Drawing.Size(16, 16);
			this.picInfo103.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picInfo103.Click += new System.EventHandler(this.picInfo103_Click);
			this.picInfo103.MouseHover += new System.EventHandler(this.picInfo103_MouseHover);
			this.picInfo103.MouseLeave += new System.EventHandler(this.picInfo103_MouseLeave);
			// 
			// lbPicturesTab1
			// 
			this.lbPicturesTab1.Location = new System.Drawing.Point(395, 36);
			this.lbPicturesTab1.Name = "lbPicturesTab1";
			this.lbPicturesTab1.Size = new System.Drawing.Size(250, 108);
			this.lbPicturesTab1.TabIndex = 7;
			this.lbPicturesTab1.DoubleClick += new System.EventHandler(this.lbPicturesTab1_DoubleClick);
			this.lbPicturesTab1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbPicturesTab1_KeyDown);
			this.lbPicturesTab1.SelectedIndexChanged += new System.EventHandler(this.lbPicturesTab1_SelectedIndexChanged);
			// 
			// pictureBox1Tab1
			// 
			this.pictureBox1Tab1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1Tab1.Location = new System.Drawing.Point(395, 150);
			this.pictureBox1Tab1.Name = "pictureBox1Tab1";
			this.pictureBox1Tab1.Size = new System.Drawing.Size(250, 200);
			this.pictureBox1Tab1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1Tab1.DoubleClick += new System.EventHandler(this.pictureBox1Tab1_DoubleClick);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(395, 386);
			this.label12.Name = "label12";
			this.label12.Text = "Links:";
			// 
			// cmdAddLinkTab1
			// 
			this.cmdAddLinkTab1.Location = new System.Drawing.Point(527, 377);
			this.cmdAddLinkTab1.Name = "cmdAddLinkTab1";
			this.cmdAddLinkTab1.Size = new System.Drawing.Size(98, 23);
			this.cmdAddLinkTab1.TabIndex = 8;
			this.cmdAddLinkTab1.Text = "Add link...";
			this.cmdAddLinkTab1.Click += new System.EventHandler(this.cmdAddLinkTab1_Click);
			// 
			// picInfo104
			// 
			this.picInfo104.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picInfo104.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.picInfo104.Location = new System.Drawing.Point(629, 384);
			this.picInfo104.Name = "picInfo104";
			this.picInfo104.Size = new System.Drawing.Size(16, 16);
			this.picInfo104.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picInfo104.Click += new System.EventHandler(this.picInfo104_Click);
			this.picInfo104.MouseHover += new System.EventHandler(this.picInfo104_MouseHover);
			this.picInfo104.MouseLeave += new System.EventHandler(this.picInfo104_MouseLeave);
			// 
			// lbLinksTab1
			// 
			this.lbLinksTab1.Location = new System.Drawing.Point(395, 404);
			this.lbLinksTab1.Name = "lbLinksTab1";
			this.lbLinksTab1.Size = new System.Drawing.Size(250, 236);
			this.lbLinksTab1.TabIndex = 9;
			this.lbLinksTab1.DoubleClick += new System.EventHandler(this.lbLinksTab1_DoubleClick);
			this.lbLinksTab1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lbLinksTab1_PreviewKeyDown);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(395, 644);
			this.label25.Name = "label25";
			this.label25.Text = "Double-click to open, Enter to edit, Del to delete";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(660, 14);
			this.label1.Name = "label1";
			this.label1.Text = "Classes:";
			// 
			// cmdAddClass
			// 
			this.cmdAddClass.Location = new System.Drawing.Point(728, 8);
			this.cmdAddClass.Name = "cmdAddClass";
			this.cmdAddClass.Size = new System.Drawing.Size(75, 23);
			this.cmdAddClass.TabIndex = 10;
			this.cmdAddClass.Text = "New class";
			this.cmdAddClass.Click += new System.EventHandler(this.cmdAddClass_Click);
			// 
			// cmdClassListing
			// 
			this.cmdClassListing.Location = new System.Drawing.Point(807, 8);
			this.cmdClassListing.Name = "cmdClassListing";
			this.cmdClassListing.Size = new System.Drawing.Size(78, 23);
			this.cmdClassListing.TabIndex = 11;
			this.cmdClassListing.Text = "Class list";
			this.cmdClassListing.Click += new System.EventHandler(this.cmdClassListing_Click);
			// 
			// picInfo109
			// 
			this.picInfo109.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picInfo109.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.picInfo109.Location = new System.Drawing.Point(889, 12);
			this.picInfo109.Name = "picInfo109";
			this.picInfo109.Size = new System.Drawing.Size(16, 16);
			this.picInfo109.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picInfo109.Click += new System.EventHandler(this.picInfo109_Click);
			this.picInfo109.MouseHover += new System.EventHandler(this.picInfo109_MouseHover);
			this.picInfo109.MouseLeave += new System.EventHandler(this.picInfo109_MouseLeave);
			// 
			// clbClassesTab1
			// 
			this.clbClassesTab1.CheckOnClick = true;
			this.clbClassesTab1.Location = new System.Drawing.Point(660, 36);
			this.clbClassesTab1.Name = "clbClassesTab1";
			this.clbClassesTab1.Size = new System.Drawing.Size(245, 310);
			this.clbClassesTab1.TabIndex = 12;
			this.clbClassesTab1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.clbClassesTab1_KeyUp);
			this.clbClassesTab1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clbClassesTab1_MouseUp);
			this.clbClassesTab1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.clbClassesTab1_PreviewKeyDown);
			// 
			// labelTestTab1
			// 
			this.labelTestTab1.AutoSize = true;
			this.labelTestTab1.Location = new System.Drawing.Point(660, 350);
			this.labelTestTab1.Name = "labelTestTab1";
			this.labelTestTab1.Text = "Enter to edit, Del to delete";
			// 
			// lblConcepts
			// 
			this.lblConcepts.AutoSize = true;
			this.lblConcepts.Location = new System.Drawing.Point(660, 386);
			this.lblConcepts.Name = "lblConcepts";
			this.lblConcepts.Text = "Ideas based on this input:";
			// 
			// picInfo108
			// 
			this.picInfo108.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picInfo108.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.picInfo108.Location = new System.Drawing.Point(889, 384);
			this.picInfo108.Name = "picInfo108";
			this.picInfo108.Size = new System.Drawing.Size(16, 16);
			this.picInfo108.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picInfo108.MouseHover += new System.EventHandler(this.picInfo108_MouseHover);
			this.picInfo108.MouseLeave += new System.EventHandler(this.picInfo108_MouseLeave);
			// 
			// clbIdeas
			// 
			this.clbIdeas.CheckOnClick = true;
			this.clbIdeas.Location = new System.Drawing.Point(660, 404);
			this.clbIdeas.Name = "clbIdeas";
			this.clbIdeas.Size = new System.Drawing.Size(245, 258);
			this.clbIdeas.TabIndex = 13;
			this.clbIdeas.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbIdeas_ItemCheck);
			this.clbIdeas.KeyUp += new System.Windows.Forms.KeyEventHandler(this.clbIdeas_KeyUp);
			this.clbIdeas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clbIdeas_MouseUp);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(920, 14);
			this.label21.Name = "label21";
			this.label21.Text = "Creativity techniques:";
			// 
			// picInfo107
			// 
			this.picInfo107.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picInfo107.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.picInfo107.Location = new System.Drawing.Point(1146, 12);
			this.picInfo107.Name = "picInfo107";
			this.picInfo107.Size = new System.Drawing.Size(16, 16);
			this.picInfo107.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picInfo107.Click += new System.EventHandler(this.picInfo107_Click);
			this.picInfo107.MouseHover += new System.EventHandler(this.picInfo107_MouseHover);
			this.picInfo107.MouseLeave += new System.EventHandler(this.picInfo107_MouseLeave);
			// 
			// clbTechnique
			// 
			this.clbTechnique.CheckOnClick = true;
			this.clbTechnique.Location = new System.Drawing.Point(920, 36);
			this.clbTechnique.Name = "clbTechnique";
			this.clbTechnique.Size = new System.Drawing.Size(242, 310);
			this.clbTechnique.TabIndex = 14;
			this.clbTechnique.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbTechnique_ItemCheck);
			this.clbTechnique.KeyUp += new System.Windows.Forms.KeyEventHandler(this.clbTechnique_KeyUp);
			this.clbTechnique.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clbTechnique_MouseUp);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(920, 386);
			this.label24.Name = "label24";
			this.label24.Text = "Techniques used in the project:";
			// 
			// pictureBox33
			// 
			this.pictureBox33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox33.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox33.Location = new System.Drawing.Point(1146, 384);
			this.pictureBox33.Name = "pictureBox33";
			this.pictureBox33.Size = new System.Drawing.Size(16, 16);
			this.pictureBox33.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox33.Click += new System.EventHandler(this.pictureBox33_Click);
			this.pictureBox33.MouseHover += new System.EventHandler(this.pictureBox33_MouseHover);
			this.pictureBox33.MouseLeave += new System.EventHandler(this.pictureBox33_MouseLeave);
			// 
			// clbTechniqueUsed
			// 
			this.clbTechniqueUsed.CheckOnClick = true;
			this.clbTechniqueUsed.Location = new System.Drawing.Point(920, 404);
			this.clbTechniqueUsed.Name = "clbTechniqueUsed";
			this.clbTechniqueUsed.Size = new System.Drawing.Size(242, 228);
			this.clbTechniqueUsed.TabIndex = 15;
			this.clbTechniqueUsed.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbTechniqueUsed_ItemCheck);
			this.clbTechniqueUsed.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clbTechniqueUsed_MouseUp);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(920, 637);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(140, 23);
			this.button1.TabIndex = 16;
			this.button1.Text = "Inputs by technique";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// cmdSave
			// 
			this.cmdSave.Location = new System.Drawing.Point(10, 704);
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Size = new System.Drawing.Size(110, 30);
			this.cmdSave.TabIndex = 17;
			this.cmdSave.Text = "Save (F1)";
			this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
			// 
			// cmdAddInformationTab1
			// 
			this.cmdAddInformationTab1.Location = new System.Drawing.Point(126, 704);
			this.cmdAddInformationTab1.Name = "cmdAddInformationTab1";
			this.cmdAddInformationTab1.Size = new System.Drawing.Size(120, 30);
			this.cmdAddInformationTab1.TabIndex = 18;
			this.cmdAddInformationTab1.Text = "Save and new (F5)";
			this.cmdAddInformationTab1.Click += new System.EventHandler(this.cmdAddInformationTab1_Click);
			// 
			// cmdBasicForIdea
			// 
			this.cmdBasicForIdea.Location = new System.Drawing.Point(252, 704);
			this.cmdBasicForIdea.Name = "cmdBasicForIdea";
			this.cmdBasicForIdea.Size = new System.Drawing.Size(130, 30);
			this.cmdBasicForIdea.TabIndex = 19;
			this.cmdBasicForIdea.Text = "Basis for idea (F8)";
			this.cmdBasicForIdea.Click += new System.EventHandler(this.cmdBasicForIdea_Click);
			// 
			// cmdNoteTab1
			// 
			this.cmdNoteTab1.Location = new System.Drawing.Point(388, 704);
			this.cmdNoteTab1.Name = "cmdNoteTab1";
			this.cmdNoteTab1.Size = new System.Drawing.Size(100, 30);
			this.cmdNoteTab1.TabIndex = 20;
			this.cmdNoteTab1.Text = "Note (F2)";
			this.cmdNoteTab1.Click += new System.EventHandler(this.cmdNoteTab1_Click);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(1052, 704);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(110, 30);
			this.button4.TabIndex = 21;
			this.button4.Text = "Exit (Esc)";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// tabStep2
			// 
			this.tabStep2.Controls.Add(this.picHideTab2);
			this.tabStep2.Controls.Add(this.lblOverskriftTab2);
			this.tabStep2.Controls.Add(this.pictureBox17);
			this.tabStep2.Controls.Add(this.picBackTab2);
			this.tabStep2.Controls.Add(this.picForwardTab2);
			this.tabStep2.Controls.Add(this.picDeleteTab2);
			this.tabStep2.Controls.Add(this.lblIndexPosTab2);
			this.tabStep2.Controls.Add(this.txtInputTab2);
			this.tabStep2.Controls.Add(this.label9);
			this.tabStep2.Controls.Add(this.txtWorkNameTab2);
			this.tabStep2.Controls.Add(this.label11);
			this.tabStep2.Controls.Add(this.pictureBox16);
			this.tabStep2.Controls.Add(this.rtbDescriptionTab2);
			this.tabStep2.Controls.Add(this.label13);
			this.tabStep2.Controls.Add(this.cmdGreenTab2);
			this.tabStep2.Controls.Add(this.cmdBlueTab2);
			this.tabStep2.Controls.Add(this.cmdRedTab2);
			this.tabStep2.Controls.Add(this.pictureBox11);
			this.tabStep2.Controls.Add(this.lblResponsibleTab2);
			this.tabStep2.Controls.Add(this.cbResponsibleTab2);
			this.tabStep2.Controls.Add(this.pictureBox9);
			this.tabStep2.Controls.Add(this.label16);
			this.tabStep2.Controls.Add(this.cbHistoryTab2);
			this.tabStep2.Controls.Add(this.pictureBox14);
			this.tabStep2.Controls.Add(this.lblConceptCreated);
			this.tabStep2.Controls.Add(this.pictureBox19);
			this.tabStep2.Controls.Add(this.cmdAddPictureTab2);
			this.tabStep2.Controls.Add(this.pictureBox12);
			this.tabStep2.Controls.Add(this.lbPicturesTab2);
			this.tabStep2.Controls.Add(this.pictureBox1Tab2);
			this.tabStep2.Controls.Add(this.cmdAddLinkTab2);
			this.tabStep2.Controls.Add(this.pictureBox20);
			this.tabStep2.Controls.Add(this.lbLinksTab2);
			this.tabStep2.Controls.Add(this.cmdAddDocumentTab2);
			this.tabStep2.Controls.Add(this.pictureBox2);
			this.tabStep2.Controls.Add(this.lbDocumentsTab2);
			this.tabStep2.Controls.Add(this.label6);
			this.tabStep2.Controls.Add(this.lbIdeasTab2);
			this.tabStep2.Controls.Add(this.label15);
			this.tabStep2.Controls.Add(this.pictureBox15);
			this.tabStep2.Controls.Add(this.dataGridInputsTab2);
			this.tabStep2.Controls.Add(this.cmdSaveTab2);
			this.tabStep2.Controls.Add(this.cmdAddInformationTab2);
			this.tabStep2.Controls.Add(this.cmdCreateConceptTab2);
			this.tabStep2.Controls.Add(this.chkJumpTab2);
			this.tabStep2.Controls.Add(this.cmdCopyTab2);
			this.tabStep2.Controls.Add(this.cmdFilterTab2);
			this.tabStep2.Controls.Add(this.cmdNoteTab2);
			this.tabStep2.Controls.Add(this.button5);
			this.tabStep2.Location = new System.Drawing.Point(4, 22);
			this.tabStep2.Name = "tabStep2";
			this.tabStep2.Padding = new System.Windows.Forms.Padding(3);
			this.tabStep2.Size = new System.Drawing.Size(1172, 744);
			this.tabStep2.TabIndex = 1;
			this.tabStep2.Text = "Idea";
			this.tabStep2.UseVisualStyleBackColor = true;
			// 
			// picHideTab2
			// 
			this.picHideTab2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picHideTab2.Name = "picHideTab2";
			// 
			// lblOverskriftTab2
			// 
			this.lblOverskriftTab2.AutoSize = true;
			this.lblOverskriftTab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOverskriftTab2.Location = new System.Drawing.Point(10, 14);
			this.lblOverskriftTab2.Name = "lblOverskriftTab2";
			this.lblOverskriftTab2.Text = "Idea:";
			// 
			// pictureBox17
			// 
			this.pictureBox17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox17.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox17.Location = new System.Drawing.Point(120, 12);
			this.pictureBox17.Name = "pictureBox17";
			this.pictureBox17.Size = new System.Drawing.Size(16, 16);
			this.pictureBox17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox17.Click += new System.EventHandler(this.pictureBox17_Click);
			this.pictureBox17.MouseHover += new System.EventHandler(this.pictureBox17_MouseHover);
			this.pictureBox17.MouseLeave += new System.EventHandler(this.pictureBox17_MouseLeave);
			// 
			// picBackTab2
			// 
			this.picBackTab2.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picBackTab2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picBackTab2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picBackTab2.Location = new System.Drawing.Point(210, 8);
			this.picBackTab2.Name = "picBackTab2";
			this.picBackTab2.Size = new System.Drawing.Size(24, 24);
			this.toolTip1.SetToolTip(this.picBackTab2, "Previous idea (Page Down)");
			this.picBackTab2.Click += new System.EventHandler(this.picBackTab2_Click);
			// 
			// picForwardTab2
			// 
			this.picForwardTab2.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picForwardTab2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picForwardTab2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picForwardTab2.Location = new System.Drawing.Point(318, 8);
			this.picForwardTab2.Name = "picForwardTab2";
			this.picForwardTab2.Size = new System.Drawing.Size(24, 24);
			this.toolTip1.SetToolTip(this.picForwardTab2, "Next idea (Page Up)");
			this.picForwardTab2.Click += new System.EventHandler(this.picForwardTab2_Click);
			// 
			// picDeleteTab2
			// 
			this.picDeleteTab2.BackColor = System.Drawing.Color.LightCoral;
			this.picDeleteTab2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picDeleteTab2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picDeleteTab2.Location = new System.Drawing.Point(356, 8);
			this.picDeleteTab2.Name = "picDeleteTab2";
			this.picDeleteTab2.Size = new System.Drawing.Size(24, 24);
			this.toolTip1.SetToolTip(this.picDeleteTab2, "Delete this idea");
			this.picDeleteTab2.Click += new System.EventHandler(this.picDeleteTab2_Click);
			// 
			// lblIndexPosTab2
			// 
			this.lblIndexPosTab2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblIndexPosTab2.Location = new System.Drawing.Point(236, 14);
			this.lblIndexPosTab2.Name = "lblIndexPosTab2";
			this.lblIndexPosTab2.Size = new System.Drawing.Size(80, 13);
			this.lblIndexPosTab2.Text = "[0 of 0]";
			this.lblIndexPosTab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblIndexPosTab2.Click += new System.EventHandler(this.lblIndexPosTab2_Click);
			// 
			// txtInputTab2
			// 
			this.txtInputTab2.Location = new System.Drawing.Point(10, 36);
			this.txtInputTab2.Name = "txtInputTab2";
			this.txtInputTab2.Size = new System.Drawing.Size(370, 20);
			this.txtInputTab2.TabIndex = 0;
			this.txtInputTab2.TextChanged += new System.EventHandler(this.txtInputTab2_TextChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(10, 66);
			this.label9.Name = "label9";
			this.label9.Text = "Working name:";
			// 
			// txtWorkNameTab2
			// 
			this.txtWorkNameTab2.Location = new System.Drawing.Point(10, 84);
			this.txtWorkNameTab2.Name = "txtWorkNameTab2";
			this.txtWorkNameTab2.Size = new System.Drawing.Size(370, 20);
			this.txtWorkNameTab2.TabIndex = 1;
			this.txtWorkNameTab2.TextChanged += new System.EventHandler(this.txtWorkNameTab2_TextChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(10, 114);
			this.label11.Name = "label11";
			this.label11.Text = "Description:";
			// 
			// pictureBox16
			// 
			this.pictureBox16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox16.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox16.Location = new System.Drawing.Point(364, 112);
			this.pictureBox16.Name = "pictureBox16";
			this.pictureBox16.Size = new System.Drawing.Size(16, 16);
			this.pictureBox16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox16.Click += new System.EventHandler(this.pictureBox16_Click);
			this.pictureBox16.MouseHover += new System.EventHandler(this.pictureBox16_MouseHover);
			this.pictureBox16.MouseLeave += new System.EventHandler(this.pictureBox16_MouseLeave);
			// 
			// rtbDescriptionTab2
			// 
			this.rtbDescriptionTab2.Location = new System.Drawing.Point(10, 132);
			this.rtbDescriptionTab2.Name = "rtbDescriptionTab2";
			this.rtbDescriptionTab2.Size = new System.Drawing.Size(370, 408);
			this.rtbDescriptionTab2.TabIndex = 2;
			this.rtbDescriptionTab2.TextChanged += new System.EventHandler(this.rtbDescriptionTab2_TextChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(10, 558);
			this.label13.Name = "label13";
			this.label13.Text = "Colour:";
			// 
			// cmdGreenTab2
			// 
			this.cmdGreenTab2.BackColor = System.Drawing.Color.Transparent;
			this.cmdGreenTab2.Location = new System.Drawing.Point(90, 552);
			this.cmdGreenTab2.Name = "cmdGreenTab2";
			this.cmdGreenTab2.Size = new System.Drawing.Size(23, 25);
			this.cmdGreenTab2.TabIndex = 3;
			this.cmdGreenTab2.Text = "G";
			this.cmdGreenTab2.UseVisualStyleBackColor = false;
			this.cmdGreenTab2.Click += new System.EventHandler(this.cmdGreenTab2_Click);
			// 
			// cmdBlueTab2
			// 
			this.cmdBlueTab2.BackColor = System.Drawing.Color.Transparent;
			this.cmdBlueTab2.Location = new System.Drawing.Point(119, 552);
			this.cmdBlueTab2.Name = "cmdBlueTab2";
			this.cmdBlueTab2.Size = new System.Drawing.Size(23, 25);
			this.cmdBlueTab2.TabIndex = 4;
			this.cmdBlueTab2.Text = "B";
			this.cmdBlueTab2.UseVisualStyleBackColor = false;
			this.cmdBlueTab2.Click += new System.EventHandler(this.cmdBlueTab2_Click);
			// 
			// cmdRedTab2
			// 
			this.cmdRedTab2.BackColor = System.Drawing.Color.Transparent;
			this.cmdRedTab2.Location = new System.Drawing.Point(148, 552);
			this.cmdRedTab2.Name = "cmdRedTab2";
			this.cmdRedTab2.Size = new System.Drawing.Size(23, 25);
			this.cmdRedTab2.TabIndex = 5;
			this.cmdRedTab2.Text = "R";
			this.cmdRedTab2.UseVisualStyleBackColor = false;
			this.cmdRedTab2.Click += new System.EventHandler(this.cmdRedTab2_Click);
			// 
			// pictureBox11
			// 
			this.pictureBox11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox11.Location = new System.Drawing.Point(177, 556);
			this.pictureBox11.Name = "pictureBox11";
			this.pictureBox11.Size = new System.Drawing.Size(16, 16);
			this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox11.Click += new System.EventHandler(this.pictureBox11_Click);
			this.pictureBox11.MouseHover += new System.EventHandler(this.pictureBox11_MouseHover);
			this.pictureBox11.MouseLeave += new System.EventHandler(this.pictureBox11_MouseLeave);
			// 
			// lblResponsibleTab2
			// 
			this.lblResponsibleTab2.AutoSize = true;
			this.lblResponsibleTab2.Location = new System.Drawing.Point(10, 592);
			this.lblResponsibleTab2.Name = "lblResponsibleTab2";
			this.lblResponsibleTab2.Text = "Responsible:";
			// 
			// cbResponsibleTab2
			// 
			this.cbResponsibleTab2.Location = new System.Drawing.Point(90, 588);
			this.cbResponsibleTab2.Name = "cbResponsibleTab2";
			this.cbResponsibleTab2.Size = new System.Drawing.Size(270, 21);
			this.cbResponsibleTab2.TabIndex = 6;
			this.cbResponsibleTab2.SelectedIndexChanged += new System.EventHandler(this.cbResponsibleTab2_SelectedIndexChanged);
			// 
			// pictureBox9
			// 
			this.pictureBox9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox9.Location = new System.Drawing.Point(364, 590);
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.Size = new System.Drawing.Size(16, 16);
			this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox9.Click += new System.EventHandler(this.pictureBox9_Click);
			this.pictureBox9.MouseHover += new System.EventHandler(this.pictureBox9_MouseHover);
			this.pictureBox9.MouseLeave += new System.EventHandler(this.pictureBox9_MouseLeave);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(10, 623);
			this.label16.Name = "label16";
			this.label16.Text = "Changed by:";
			// 
			// cbHistoryTab2
			// 
			this.cbHistoryTab2.Location = new System.Drawing.Point(90, 619);
			this.cbHistoryTab2.Name = "cbHistoryTab2";
			this.cbHistoryTab2.Size = new System.Drawing.Size(270, 21);
			this.cbHistoryTab2.TabIndex = 7;
			// 
			// pictureBox14
			// 
			this.pictureBox14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox14.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox14.Location = new System.Drawing.Point(364, 621);
			this.pictureBox14.Name = "pictureBox14";
			this.pictureBox14.Size = new System.Drawing.Size(16, 16);
			this.pictureBox14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox14.Click += new System.EventHandler(this.pictureBox14_Click);
			this.pictureBox14.MouseHover += new System.EventHandler(this.pictureBox14_MouseHover);
			this.pictureBox14.MouseLeave += new System.EventHandler(this.pictureBox14_MouseLeave);
			// 
			// lblConceptCreated
			// 
			this.lblConceptCreated.AutoSize = true;
			this.lblConceptCreated.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblConceptCreated.Location = new System.Drawing.Point(10, 655);
			this.lblConceptCreated.Name = "lblConceptCreated";
			this.lblConceptCreated.Text = "A concept has been made from this idea";
			this.lblConceptCreated.Visible = false;
			// 
			// pictureBox19
			// 
			this.pictureBox19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox19.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox19.Location = new System.Drawing.Point(364, 653);
			this.pictureBox19.Name = "pictureBox19";
			this.pictureBox19.Size = new System.Drawing.Size(16, 16);
			this.pictureBox19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox19.Visible = false;
			this.pictureBox19.Click += new System.EventHandler(this.pictureBox19_Click);
			this.pictureBox19.MouseHover += new System.EventHandler(this.pictureBox19_MouseHover);
			this.pictureBox19.MouseLeave += new System.EventHandler(this.pictureBox19_MouseLeave);
			// 
			// cmdAddPictureTab2
			// 
			this.cmdAddPictureTab2.Location = new System.Drawing.Point(395, 8);
			this.cmdAddPictureTab2.Name = "cmdAddPictureTab2";
			this.cmdAddPictureTab2.Size = new System.Drawing.Size(98, 23);
			this.cmdAddPictureTab2.TabIndex = 8;
			this.cmdAddPictureTab2.Text = "Add picture...";
			this.cmdAddPictureTab2.Click += new System.EventHandler(this.cmdAddPictureTab2_Click);
			// 
			// pictureBox12
			// 
			this.pictureBox12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox12.Location = new System.Drawing.Point(629, 12);
			this.pictureBox12.Name = "pictureBox12";
			this.pictureBox12.Size = new System.Drawing.Size(16, 16);
			this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox12.Click += new System.EventHandler(this.pictureBox12_Click);
			this.pictureBox12.MouseHover += new System.EventHandler(this.pictureBox12_MouseHover);
			this.pictureBox12.MouseLeave += new System.EventHandler(this.pictureBox12_MouseLeave);
			// 
			// lbPicturesTab2
			// 
			this.lbPicturesTab2.Location = new System.Drawing.Point(395, 36);
			this.lbPicturesTab2.Name = "lbPicturesTab2";
			this.lbPicturesTab2.Size = new System.Drawing.Size(250, 108);
			this.lbPicturesTab2.TabIndex = 9;
			this.lbPicturesTab2.DoubleClick += new System.EventHandler(this.lbPicturesTab2_DoubleClick);
			this.lbPicturesTab2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbPicturesTab2_KeyDown);
			this.lbPicturesTab2.SelectedIndexChanged += new System.EventHandler(this.lbPicturesTab2_SelectedIndexChanged);
			// 
			// pictureBox1Tab2
			// 
			this.pictureBox1Tab2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1Tab2.Location = new System.Drawing.Point(395, 150);
			this.pictureBox1Tab2.Name = "pictureBox1Tab2";
			this.pictureBox1Tab2.Size = new System.Drawing.Size(250, 200);
			this.pictureBox1Tab2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1Tab2.Click += new System.EventHandler(this.pictureBox1Tab2_Click);
			this.pictureBox1Tab2.DoubleClick += new System.EventHandler(this.pictureBox1Tab2_DoubleClick);
			// 
			// cmdAddLinkTab2
			// 
			this.cmdAddLinkTab2.Location = new System.Drawing.Point(395, 377);
			this.cmdAddLinkTab2.Name = "cmdAddLinkTab2";
			this.cmdAddLinkTab2.Size = new System.Drawing.Size(98, 23);
			this.cmdAddLinkTab2.TabIndex = 10;
			this.cmdAddLinkTab2.Text = "Add link...";
			this.cmdAddLinkTab2.Click += new System.EventHandler(this.cmdAddLinkTab2_Click);
			// 
			// pictureBox20
			// 
			this.pictureBox20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox20.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox20.Location = new System.Drawing.Point(629, 384);
			this.pictureBox20.Name = "pictureBox20";
			this.pictureBox20.Size = new System.Drawing.Size(16, 16);
			this.pictureBox20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox20.Click += new System.EventHandler(this.pictureBox20_Click);
			this.pictureBox20.MouseHover += new System.EventHandler(this.pictureBox20_MouseHover);
			this.pictureBox20.MouseLeave += new System.EventHandler(this.pictureBox20_MouseLeave);
			// 
			// lbLinksTab2
			// 
			this.lbLinksTab2.Location = new System.Drawing.Point(395, 404);
			this.lbLinksTab2.Name = "lbLinksTab2";
			this.lbLinksTab2.Size = new System.Drawing.Size(250, 110);
			this.lbLinksTab2.TabIndex = 11;
			this.lbLinksTab2.DoubleClick += new System.EventHandler(this.lbLinksTab2_DoubleClick);
			this.lbLinksTab2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lbLinksTab2_PreviewKeyDown);
			// 
			// cmdAddDocumentTab2
			// 
			this.cmdAddDocumentTab2.Location = new System.Drawing.Point(395, 527);
			this.cmdAddDocumentTab2.Name = "cmdAddDocumentTab2";
			this.cmdAddDocumentTab2.Size = new System.Drawing.Size(98, 23);
			this.cmdAddDocumentTab2.TabIndex = 12;
			this.cmdAddDocumentTab2.Text = "Add document...";
			this.cmdAddDocumentTab2.Click += new System.EventHandler(this.cmdAddDocumentTab2_Click);
			// 
			// pictureBox2
			// 
			this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(629, 534);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(16, 16);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
			this.pictureBox2.MouseHover += new System.EventHandler(this.pictureBox2_MouseHover);
			this.pictureBox2.MouseLeave += new System.EventHandler(this.pictureBox2_MouseLeave);
			// 
			// lbDocumentsTab2
			// 
			this.lbDocumentsTab2.Location = new System.Drawing.Point(395, 554);
			this.lbDocumentsTab2.Name = "lbDocumentsTab2";
			this.lbDocumentsTab2.Size = new System.Drawing.Size(250, 108);
			this.lbDocumentsTab2.TabIndex = 13;
			this.lbDocumentsTab2.DoubleClick += new System.EventHandler(this.lbDocumentsTab2_DoubleClick);
			this.lbDocumentsTab2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbDocumentsTab2_KeyDown);
			this.lbDocumentsTab2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lbDocumentsTab2_PreviewKeyDown);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(660, 14);
			this.label6.Name = "label6";
			this.label6.Text = "All ideas:";
			// 
			// lbIdeasTab2
			// 
			this.lbIdeasTab2.Location = new System.Drawing.Point(660, 36);
			this.lbIdeasTab2.Name = "lbIdeasTab2";
			this.lbIdeasTab2.Size = new System.Drawing.Size(502, 336);
			this.lbIdeasTab2.TabIndex = 14;
			this.lbIdeasTab2.SelectedIndexChanged += new System.EventHandler(this.lbIdeasTab2_SelectedIndexChanged);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(660, 386);
			this.label15.Name = "label15";
			this.label15.Text = "Inputs linked to this idea:";
			// 
			// pictureBox15
			// 
			this.pictureBox15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox15.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox15.Location = new System.Drawing.Point(1146, 384);
			this.pictureBox15.Name = "pictureBox15";
			this.pictureBox15.Size = new System.Drawing.Size(16, 16);
			this.pictureBox15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox15.Click += new System.EventHandler(this.pictureBox15_Click);
			this.pictureBox15.MouseHover += new System.EventHandler(this.pictureBox15_MouseHover);
			this.pictureBox15.MouseLeave += new System.EventHandler(this.pictureBox15_MouseLeave);
			// 
			// dataGridInputsTab2
			// 
			this.dataGridInputsTab2.AllowUserToAddRows = false;
			this.dataGridInputsTab2.AllowUserToDeleteRows = false;
			this.dataGridInputsTab2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridInputsTab2.Location = new System.Drawing.Point(660, 404);
			this.dataGridInputsTab2.Name = "dataGridInputsTab2";
			this.dataGridInputsTab2.ReadOnly = true;
			this.dataGridInputsTab2.Size = new System.Drawing.Size(502, 258);
			this.dataGridInputsTab2.TabIndex = 15;
			// 
			// cmdSaveTab2
			// 
			this.cmdSaveTab2.Location = new System.Drawing.Point(10, 704);
			this.cmdSaveTab2.Name = "cmdSaveTab2";
			this.cmdSaveTab2.Size = new System.Drawing.Size(110, 30);
			this.cmdSaveTab2.TabIndex = 16;
			this.cmdSaveTab2.Text = "Save (F1)";
			this.cmdSaveTab2.Click += new System.EventHandler(this.cmdSaveTab2_Click);
			// 
			// cmdAddInformationTab2
			// 
			this.cmdAddInformationTab2.Location = new System.Drawing.Point(126, 704);
			this.cmdAddInformationTab2.Name = "cmdAddInformationTab2";
			this.cmdAddInformationTab2.Size = new System.Drawing.Size(120, 30);
			this.cmdAddInformationTab2.TabIndex = 17;
			this.cmdAddInformationTab2.Text = "Save and back (F5)";
			this.cmdAddInformationTab2.Click += new System.EventHandler(this.cmdAddInformationTab2_Click);
			// 
			// cmdCreateConceptTab2
			// 
			this.cmdCreateConceptTab2.Location = new System.Drawing.Point(252, 704);
			this.cmdCreateConceptTab2.Name = "cmdCreateConceptTab2";
			this.cmdCreateConceptTab2.Size = new System.Drawing.Size(130, 30);
			this.cmdCreateConceptTab2.TabIndex = 18;
			this.cmdCreateConceptTab2.Text = "Create concept (F8)";
			this.cmdCreateConceptTab2.Click += new System.EventHandler(this.cmdCreateConceptTab2_Click);
			// 
			// chkJumpTab2
			// 
			this.chkJumpTab2.AutoSize = true;
			this.chkJumpTab2.Location = new System.Drawing.Point(388, 711);
			this.chkJumpTab2.Name = "chkJumpTab2";
			this.chkJumpTab2.TabIndex = 19;
			this.chkJumpTab2.Text = "Go to concept";
			// 
			// cmdCopyTab2
			// 
			this.cmdCopyTab2.Location = new System.Drawing.Point(494, 704);
			this.cmdCopyTab2.Name = "cmdCopyTab2";
			this.cmdCopyTab2.Size = new System.Drawing.Size(110, 30);
			this.cmdCopyTab2.TabIndex = 20;
			this.cmdCopyTab2.Text = "Copy idea (F10)";
			this.cmdCopyTab2.Click += new System.EventHandler(this.cmdCopyTab2_Click);
			// 
			// cmdFilterTab2
			// 
			this.cmdFilterTab2.Location = new System.Drawing.Point(610, 704);
			this.cmdFilterTab2.Name = "cmdFilterTab2";
			this.cmdFilterTab2.Size = new System.Drawing.Size(100, 30);
			this.cmdFilterTab2.TabIndex = 21;
			this.cmdFilterTab2.Text = "Filter (F4)";
			this.cmdFilterTab2.Click += new System.EventHandler(this.cmdFilterTab2_Click);
			// 
			// cmdNoteTab2
			// 
			this.cmdNoteTab2.Location = new System.Drawing.Point(716, 704);
			this.cmdNoteTab2.Name = "cmdNoteTab2";
			this.cmdNoteTab2.Size = new System.Drawing.Size(100, 30);
			this.cmdNoteTab2.TabIndex = 22;
			this.cmdNoteTab2.Text = "Note (F2)";
			this.cmdNoteTab2.Click += new System.EventHandler(this.cmdNoteTab2_Click);
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(1052, 704);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(110, 30);
			this.button5.TabIndex = 23;
			this.button5.Text = "Exit (Esc)";
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// tabStep3
			// 
			this.tabStep3.Controls.Add(this.picHideTab3);
			this.tabStep3.Controls.Add(this.lblOverskriftTab3);
			this.tabStep3.Controls.Add(this.pictureBox30);
			this.tabStep3.Controls.Add(this.picBackTab3);
			this.tabStep3.Controls.Add(this.picForwardTab3);
			this.tabStep3.Controls.Add(this.picDeleteTab3);
			this.tabStep3.Controls.Add(this.lblIndexPosTab3);
			this.tabStep3.Controls.Add(this.txtInputTab3);
			this.tabStep3.Controls.Add(this.label17);
			this.tabStep3.Controls.Add(this.pictureBox22);
			this.tabStep3.Controls.Add(this.txtWorkNameTab3);
			this.tabStep3.Controls.Add(this.label10);
			this.tabStep3.Controls.Add(this.pictureBox29);
			this.tabStep3.Controls.Add(this.rtbDescriptionTab3);
			this.tabStep3.Controls.Add(this.label19);
			this.tabStep3.Controls.Add(this.cbResponsibleTab3);
			this.tabStep3.Controls.Add(this.pictureBox25);
			this.tabStep3.Controls.Add(this.label28);
			this.tabStep3.Controls.Add(this.cbResponsible2Tab3);
			this.tabStep3.Controls.Add(this.pictureBox5);
			this.tabStep3.Controls.Add(this.label30);
			this.tabStep3.Controls.Add(this.cbHistoryTab3);
			this.tabStep3.Controls.Add(this.pictureBox28);
			this.tabStep3.Controls.Add(this.labelDesignCreated);
			this.tabStep3.Controls.Add(this.pictureBox8);
			this.tabStep3.Controls.Add(this.label18);
			this.tabStep3.Controls.Add(this.pictureBox27);
			this.tabStep3.Controls.Add(this.rtbPowers);
			this.tabStep3.Controls.Add(this.label20);
			this.tabStep3.Controls.Add(this.pictureBox23);
			this.tabStep3.Controls.Add(this.rtbProblems);
			this.tabStep3.Controls.Add(this.label22);
			this.tabStep3.Controls.Add(this.pictureBox32);
			this.tabStep3.Controls.Add(this.rtbSeenBefore);
			this.tabStep3.Controls.Add(this.label4);
			this.tabStep3.Controls.Add(this.label27);
			this.tabStep3.Controls.Add(this.pictureBox1);
			this.tabStep3.Controls.Add(this.cmdSIP);
			this.tabStep3.Controls.Add(this.picSIP);
			this.tabStep3.Controls.Add(this.cmdAddContact);
			this.tabStep3.Controls.Add(this.pictureBox4);
			this.tabStep3.Controls.Add(this.clbContacts);
			this.tabStep3.Controls.Add(this.cmdExpertListTab3);
			this.tabStep3.Controls.Add(this.pictureBox13);
			this.tabStep3.Controls.Add(this.cmdAddPictureTab3);
			this.tabStep3.Controls.Add(this.pictureBox26);
			this.tabStep3.Controls.Add(this.lbPicturesTab3);
			this.tabStep3.Controls.Add(this.pictureBox1Tab3);
			this.tabStep3.Controls.Add(this.cmdAddLinkTab3);
			this.tabStep3.Controls.Add(this.pictureBox21);
			this.tabStep3.Controls.Add(this.lbLinksTab3);
			this.tabStep3.Controls.Add(this.cmdAddDocumentsTab3);
			this.tabStep3.Controls.Add(this.pictureBox3);
			this.tabStep3.Controls.Add(this.lbDocumentsTab3);
			this.tabStep3.Controls.Add(this.cmdSaveTab3);
			this.tabStep3.Controls.Add(this.cmdAddInformationTab3);
			this.tabStep3.Controls.Add(this.cmdCreateDesignFromConcept);
			this.tabStep3.Controls.Add(this.cmdCopyTab3);
			this.tabStep3.Controls.Add(this.cmdFilterTab3);
			this.tabStep3.Controls.Add(this.cmdNoteTab3);
			this.tabStep3.Controls.Add(this.button6);
			this.tabStep3.Location = new System.Drawing.Point(4, 22);
			this.tabStep3.Name = "tabStep3";
			this.tabStep3.Padding = new System.Windows.Forms.Padding(3);
			this.tabStep3.Size = new System.Drawing.Size(1172, 744);
			this.tabStep3.TabIndex = 2;
			this.tabStep3.Text = "Concept";
			this.tabStep3.UseVisualStyleBackColor = true;
			// 
			// picHideTab3
			// 
			this.picHideTab3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picHideTab3.Name = "picHideTab3";
			// 
			// lblOverskriftTab3
			// 
			this.lblOverskriftTab3.AutoSize = true;
			this.lblOverskriftTab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOverskriftTab3.Location = new System.Drawing.Point(10, 14);
			this.lblOverskriftTab3.Name = "lblOverskriftTab3";
			this.lblOverskriftTab3.Text = "Concept:";
			// 
			// pictureBox30
			// 
			this.pictureBox30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox30.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox30.Location = new System.Drawing.Point(120, 12);
			this.pictureBox30.Name = "pictureBox30";
			this.pictureBox30.Size = new System.Drawing.Size(16, 16);
			this.pictureBox30.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox30.Click += new System.EventHandler(this.pictureBox30_Click);
			this.pictureBox30.MouseHover += new System.EventHandler(this.pictureBox30_MouseHover);
			this.pictureBox30.MouseLeave += new System.EventHandler(this.pictureBox30_MouseLeave);
			// 
			// picBackTab3
			// 
			this.picBackTab3.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picBackTab3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picBackTab3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picBackTab3.Location = new System.Drawing.Point(210, 8);
			this.picBackTab3.Name = "picBackTab3";
			this.picBackTab3.Size = new System.Drawing.Size(24, 24);
			this.toolTip1.SetToolTip(this.picBackTab3, "Previous concept (Page Down)");
			this.picBackTab3.Click += new System.EventHandler(this.picBackTab3_Click);
			// 
			// picForwardTab3
			// 
			this.picForwardTab3.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picForwardTab3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picForwardTab3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picForwardTab3.Location = new System.Drawing.Point(318, 8);
			this.picForwardTab3.Name = "picForwardTab3";
			this.picForwardTab3.Size = new System.Drawing.Size(24, 24);
			this.toolTip1.SetToolTip(this.picForwardTab3, "Next concept (Page Up)");
			this.picForwardTab3.Click += new System.EventHandler(this.picForwardTab3_Click);
			// 
			// picDeleteTab3
			// 
			this.picDeleteTab3.BackColor = System.Drawing.Color.LightCoral;
			this.picDeleteTab3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picDeleteTab3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picDeleteTab3.Location = new System.Drawing.Point(356, 8);
			this.picDeleteTab3.Name = "picDeleteTab3";
			this.picDeleteTab3.Size = new System.Drawing.Size(24, 24);
			this.toolTip1.SetToolTip(this.picDeleteTab3, "Delete this concept");
			this.picDeleteTab3.Click += new System.EventHandler(this.picDeleteTab3_Click);
			// 
			// lblIndexPosTab3
			// 
			this.lblIndexPosTab3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblIndexPosTab3.Location = new System.Drawing.Point(236, 14);
			this.lblIndexPosTab3.Name = "lblIndexPosTab3";
			this.lblIndexPosTab3.Size = new System.Drawing.Size(80, 13);
			this.lblIndexPosTab3.Text = "[0 of 0]";
			this.lblIndexPosTab3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblIndexPosTab3.Click += new System.EventHandler(this.lblIndexPosTab3_Click);
			// 
			// txtInputTab3
			// 
			this.txtInputTab3.Location = new System.Drawing.Point(10, 36);
			this.txtInputTab3.Name = "txtInputTab3";
			this.txtInputTab3.Size = new System.Drawing.Size(370, 20);
			this.txtInputTab3.TabIndex = 0;
			this.txtInputTab3.TextChanged += new System.EventHandler(this.txtInputTab3_TextChanged);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(10, 66);
			this.label17.Name = "label17";
			this.label17.Text = "Working name:";
			// 
			// pictureBox22
			// 
			this.pictureBox22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox22.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox22.Location = new System.Drawing.Point(364, 64);
			this.pictureBox22.Name = "pictureBox22";
			this.pictureBox22.Size = new System.Drawing.Size(16, 16);
			this.pictureBox22.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox22.Click += new System.EventHandler(this.pictureBox22_Click);
			this.pictureBox22.MouseHover += new System.EventHandler(this.pictureBox22_MouseHover);
			this.pictureBox22.MouseLeave += new System.EventHandler(this.pictureBox22_MouseLeave);
			// 
			// txtWorkNameTab3
			// 
			this.txtWorkNameTab3.Location = new System.Drawing.Point(10, 84);
			this.txtWorkNameTab3.Name = "txtWorkNameTab3";
			this.txtWorkNameTab3.Size = new System.Drawing.Size(370, 20);
			this.txtWorkNameTab3.TabIndex = 1;
			this.txtWorkNameTab3.TextChanged += new System.EventHandler(this.txtWorkNameTab3_TextChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(10, 114);
			this.label10.Name = "label10";
			this.label10.Text = "Description:";
			// 
			// pictureBox29
			// 
			this.pictureBox29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox29.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox29.Location = new System.Drawing.Point(364, 112);
			this.pictureBox29.Name = "pictureBox29";
			this.pictureBox29.Size = new System.Drawing.Size(16, 16);
			this.pictureBox29.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox29.Click += new System.EventHandler(this.pictureBox29_Click);
			this.pictureBox29.MouseHover += new System.EventHandler(this.pictureBox29_MouseHover);
			this.pictureBox29.MouseLeave += new System.EventHandler(this.pictureBox29_MouseLeave);
			// 
			// rtbDescriptionTab3
			// 
			this.rtbDescriptionTab3.Location = new System.Drawing.Point(10, 132);
			this.rtbDescriptionTab3.Name = "rtbDescriptionTab3";
			this.rtbDescriptionTab3.Size = new System.Drawing.Size(370, 428);
			this.rtbDescriptionTab3.TabIndex = 2;
			this.rtbDescriptionTab3.TextChanged += new System.EventHandler(this.rtbDescriptionTab3_TextChanged);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(10, 578);
			this.label19.Name = "label19";
			this.label19.Text = "Responsible:";
			// 
			// cbResponsibleTab3
			// 
			this.cbResponsibleTab3.Location = new System.Drawing.Point(140, 574);
			this.cbResponsibleTab3.Name = "cbResponsibleTab3";
			this.cbResponsibleTab3.Size = new System.Drawing.Size(220, 21);
			this.cbResponsibleTab3.TabIndex = 3;
			this.cbResponsibleTab3.SelectedIndexChanged += new System.EventHandler(this.cbResponsibleTab3_SelectedIndexChanged);
			// 
			// pictureBox25
			// 
			this.pictureBox25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox25.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox25.Location = new System.Drawing.Point(364, 576);
			this.pictureBox25.Name = "pictureBox25";
			this.pictureBox25.Size = new System.Drawing.Size(16, 16);
			this.pictureBox25.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox25.Click += new System.EventHandler(this.pictureBox25_Click);
			this.pictureBox25.MouseHover += new System.EventHandler(this.pictureBox25_MouseHover);
			this.pictureBox25.MouseLeave += new System.EventHandler(this.pictureBox25_MouseLeave);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(10, 609);
			this.label28.Name = "label28";
			this.label28.Text = "Responsible for design:";
			// 
			// cbResponsible2Tab3
			// 
			this.cbResponsible2Tab3.Location = new System.Drawing.Point(140, 605);
			this.cbResponsible2Tab3.Name = "cbResponsible2Tab3";
			this.cbResponsible2Tab3.Size = new System.Drawing.Size(220, 21);
			this.cbResponsible2Tab3.TabIndex = 4;
			this.cbResponsible2Tab3.SelectedIndexChanged += new System.EventHandler(this.cbResponsible2Tab3_SelectedIndexChanged);
			// 
			// pictureBox5
			// 
			this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox5.Location = new System.Drawing.Point(364, 607);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(16, 16);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
			this.pictureBox5.MouseHover += new System.EventHandler(this.pictureBox5_MouseHover);
			this.pictureBox5.MouseLeave += new System.EventHandler(this.pictureBox5_MouseLeave);
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(10, 640);
			this.label30.Name = "label30";
			this.label30.Text = "Changed by:";
			// 
			// cbHistoryTab3
			// 
			this.cbHistoryTab3.Location = new System.Drawing.Point(140, 636);
			this.cbHistoryTab3.Name = "cbHistoryTab3";
			this.cbHistoryTab3.Size = new System.Drawing.Size(220, 21);
			this.cbHistoryTab3.TabIndex = 5;
			// 
			// pictureBox28
			// 
			this.pictureBox28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox28.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox28.Location = new System.Drawing.Point(364, 638);
			this.pictureBox28.Name = "pictureBox28";
			this.pictureBox28.Size = new System.Drawing.Size(16, 16);
			this.pictureBox28.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox28.Click += new System.EventHandler(this.pictureBox28_Click);
			this.pictureBox28.MouseHover += new System.EventHandler(this.pictureBox28_MouseHover);
			this.pictureBox28.MouseLeave += new System.EventHandler(this.pictureBox28_MouseLeave);
			// 
			// labelDesignCreated
			// 
			this.labelDesignCreated.AutoSize = true;
			this.labelDesignCreated.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDesignCreated.Location = new System.Drawing.Point(10, 670);
			this.labelDesignCreated.Name = "labelDesignCreated";
			this.labelDesignCreated.Text = "A design has been made from this concept";
			this.labelDesignCreated.Visible = false;
			// 
			// pictureBox8
			// 
			this.pictureBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox8.Location = new System.Drawing.Point(364, 668);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(16, 16);
			this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox8.Visible = false;
			this.pictureBox8.Click += new System.EventHandler(this.pictureBox8_Click);
			this.pictureBox8.MouseHover += new System.EventHandler(this.pictureBox8_MouseHover);
			this.pictureBox8.MouseLeave += new System.EventHandler(this.pictureBox8_MouseLeave);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(395, 14);
			this.label18.Name = "label18";
			this.label18.Text = "Powers:";
			// 
			// pictureBox27
			// 
			this.pictureBox27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox27.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox27.Location = new System.Drawing.Point(599, 12);
			this.pictureBox27.Name = "pictureBox27";
			this.pictureBox27.Size = new System.Drawing.Size(16, 16);
			this.pictureBox27.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox27.Click += new System.EventHandler(this.pictureBox27_Click);
			this.pictureBox27.MouseHover += new System.EventHandler(this.pictureBox27_MouseHover);
			this.pictureBox27.MouseLeave += new System.EventHandler(this.pictureBox27_MouseLeave);
			// 
			// rtbPowers
			// 
			this.rtbPowers.Location = new System.Drawing.Point(395, 36);
			this.rtbPowers.Name = "rtbPowers";
			this.rtbPowers.Size = new System.Drawing.Size(220, 190);
			this.rtbPowers.TabIndex = 6;
			this.rtbPowers.TextChanged += new System.EventHandler(this.rtbPowers_TextChanged);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(395, 244);
			this.label20.Name = "label20";
			this.label20.Text = "Problems:";
			// 
			// pictureBox23
			// 
			this.pictureBox23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox23.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox23.Location = new System.Drawing.Point(599, 242);
			this.pictureBox23.Name = "pictureBox23";
			this.pictureBox23.Size = new System.Drawing.Size(16, 16);
			this.pictureBox23.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox23.Click += new System.EventHandler(this.pictureBox23_Click);
			this.pictureBox23.MouseHover += new System.EventHandler(this.pictureBox23_MouseHover);
			this.pictureBox23.MouseLeave += new System.EventHandler(this.pictureBox23_MouseLeave);
			// 
			// rtbProblems
			// 
			this.rtbProblems.Location = new System.Drawing.Point(395, 262);
			this.rtbProblems.Name = "rtbProblems";
			this.rtbProblems.Size = new System.Drawing.Size(220, 190);
			this.rtbProblems.TabIndex = 7;
			this.rtbProblems.TextChanged += new System.EventHandler(this.rtbProblems_TextChanged);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(395, 470);
			this.label22.Name = "label22";
			this.label22.Text = "Seen before:";
			// 
			// pictureBox32
			// 
			this.pictureBox32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox32.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox32.Location = new System.Drawing.Point(599, 468);
			this.pictureBox32.Name = "pictureBox32";
			this.pictureBox32.Size = new System.Drawing.Size(16, 16);
			this.pictureBox32.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox32.Click += new System.EventHandler(this.pictureBox32_Click);
			this.pictureBox32.MouseHover += new System.EventHandler(this.pictureBox32_MouseHover);
			this.pictureBox32.MouseLeave += new System.EventHandler(this.pictureBox32_MouseLeave);
			// 
			// rtbSeenBefore
			// 
			this.rtbSeenBefore.Location = new System.Drawing.Point(395, 488);
			this.rtbSeenBefore.Name = "rtbSeenBefore";
			this.rtbSeenBefore.Size = new System.Drawing.Size(220, 174);
			this.rtbSeenBefore.TabIndex = 8;
			this.rtbSeenBefore.TextChanged += new System.EventHandler(this.rtbSeenBefore_TextChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(630, 14);
			this.label4.Name = "label4";
			this.label4.Text = "SIP matrix (click a square):";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(810, 14);
			this.label27.Name = "label27";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(986, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 16);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			this.pictureBox1.MouseHover += new System.EventHandler(this.pictureBox1_MouseHover);
			this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
			// 
			// cmdSIP
			// 
			this.cmdSIP.Location = new System.Drawing.Point(695, 46);
			this.cmdSIP.Name = "cmdSIP";
			this.cmdSIP.Size = new System.Drawing.Size(30, 30);
			this.cmdSIP.TabIndex = 9;
			this.cmdSIP.Text = "X";
			this.cmdSIP.Visible = false;
			// 
			// picSIP
			// 
			this.picSIP.BackColor = System.Drawing.Color.White;
			this.picSIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picSIP.Location = new System.Drawing.Point(630, 36);
			this.picSIP.Name = "picSIP";
			this.picSIP.Size = new System.Drawing.Size(372, 205);
			this.picSIP.Click += new System.EventHandler(this.picSIP_Click);
			this.picSIP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSIP_MouseClick);
			this.picSIP.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picSIP_MouseMove);
			// 
			// cmdAddContact
			// 
			this.cmdAddContact.Location = new System.Drawing.Point(1012, 8);
			this.cmdAddContact.Name = "cmdAddContact";
			this.cmdAddContact.Size = new System.Drawing.Size(98, 23);
			this.cmdAddContact.TabIndex = 10;
			this.cmdAddContact.Text = "Add expert...";
			this.cmdAddContact.Click += new System.EventHandler(this.cmdAddContact_Click);
			// 
			// pictureBox4
			// 
			this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(1146, 12);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(16, 16);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
			this.pictureBox4.MouseHover += new System.EventHandler(this.pictureBox4_MouseHover);
			this.pictureBox4.MouseLeave += new System.EventHandler(this.pictureBox4_MouseLeave);
			// 
			// clbContacts
			// 
			this.clbContacts.CheckOnClick = true;
			this.clbContacts.Location = new System.Drawing.Point(1012, 36);
			this.clbContacts.Name = "clbContacts";
			this.clbContacts.Size = new System.Drawing.Size(150, 175);
			this.clbContacts.TabIndex = 11;
			this.clbContacts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.clbContacts_KeyDown);
			this.clbContacts.KeyUp += new System.Windows.Forms.KeyEventHandler(this.clbContacts_KeyUp);
			this.clbContacts.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clbContacts_MouseUp);
			// 
			// cmdExpertListTab3
			// 
			this.cmdExpertListTab3.Location = new System.Drawing.Point(1012, 216);
			this.cmdExpertListTab3.Name = "cmdExpertListTab3";
			this.cmdExpertListTab3.Size = new System.Drawing.Size(98, 23);
			this.cmdExpertListTab3.TabIndex = 12;
			this.cmdExpertListTab3.Text = "Experts list";
			this.cmdExpertListTab3.Click += new System.EventHandler(this.cmdExpertListTab3_Click);
			// 
			// pictureBox13
			// 
			this.pictureBox13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox13.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox13.Location = new System.Drawing.Point(1146, 220);
			this.pictureBox13.Name = "pictureBox13";
			this.pictureBox13.Size = new System.Drawing.Size(16, 16);
			this.pictureBox13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox13.Click += new System.EventHandler(this.pictureBox13_Click);
			this.pictureBox13.MouseHover += new System.EventHandler(this.pictureBox13_MouseHover);
			this.pictureBox13.MouseLeave += new System.EventHandler(this.pictureBox13_MouseLeave);
			// 
			// cmdAddPictureTab3
			// 
			this.cmdAddPictureTab3.Location = new System.Drawing.Point(630, 258);
			this.cmdAddPictureTab3.Name = "cmdAddPictureTab3";
			this.cmdAddPictureTab3.Size = new System.Drawing.Size(98, 23);
			this.cmdAddPictureTab3.TabIndex = 13;
			this.cmdAddPictureTab3.Text = "Add picture...";
			this.cmdAddPictureTab3.Click += new System.EventHandler(this.cmdAddPictureTab3_Click);
			// 
			// pictureBox26
			// 
			this.pictureBox26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox26.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox26.Location = new System.Drawing.Point(869, 262);
			this.pictureBox26.Name = "pictureBox26";
			this.pictureBox26.Size = new System.Drawing.Size(16, 16);
			this.pictureBox26.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox26.Click += new System.EventHandler(this.pictureBox26_Click);
			this.pictureBox26.MouseHover += new System.EventHandler(this.pictureBox26_MouseHover);
			this.pictureBox26.MouseLeave += new System.EventHandler(this.pictureBox26_MouseLeave);
			// 
			// lbPicturesTab3
			// 
			this.lbPicturesTab3.Location = new System.Drawing.Point(630, 286);
			this.lbPicturesTab3.Name = "lbPicturesTab3";
			this.lbPicturesTab3.Size = new System.Drawing.Size(255, 82);
			this.lbPicturesTab3.TabIndex = 14;
			this.lbPicturesTab3.Click += new System.EventHandler(this.lbPicturesTab3_Click);
			this.lbPicturesTab3.DoubleClick += new System.EventHandler(this.lbPicturesTab3_DoubleClick);
			this.lbPicturesTab3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbPicturesTab3_KeyDown);
			this.lbPicturesTab3.SelectedIndexChanged += new System.EventHandler(this.lbPicturesTab3_SelectedIndexChanged);
			// 
			// pictureBox1Tab3
			// 
			this.pictureBox1Tab3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1Tab3.Location = new System.Drawing.Point(630, 374);
			this.pictureBox1Tab3.Name = "pictureBox1Tab3";
			this.pictureBox1Tab3.Size = new System.Drawing.Size(255, 288);
			this.pictureBox1Tab3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1Tab3.Click += new System.EventHandler(this.pictureBox1Tab3_Click);
			this.pictureBox1Tab3.DoubleClick += new System.EventHandler(this.pictureBox1Tab3_DoubleClick);
			// 
			// cmdAddLinkTab3
			// 
			this.cmdAddLinkTab3.Location = new System.Drawing.Point(900, 258);
			this.cmdAddLinkTab3.Name = "cmdAddLinkTab3";
			this.cmdAddLinkTab3.Size = new System.Drawing.Size(98, 23);
			this.cmdAddLinkTab3.TabIndex = 15;
			this.cmdAddLinkTab3.Text = "Add link...";
			this.cmdAddLinkTab3.Click += new System.EventHandler(this.cmdAddLinkTab3_Click);
			// 
			// pictureBox21
			// 
			this.pictureBox21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox21.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox21.Location = new System.Drawing.Point(1146, 262);
			this.pictureBox21.Name = "pictureBox21";
			this.pictureBox21.Size = new System.Drawing.Size(16, 16);
			this.pictureBox21.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox21.Click += new System.EventHandler(this.pictureBox21_Click);
			this.pictureBox21.MouseHover += new System.EventHandler(this.pictureBox21_MouseHover);
			this.pictureBox21.MouseLeave += new System.EventHandler(this.pictureBox21_MouseLeave);
			// 
			// lbLinksTab3
			// 
			this.lbLinksTab3.Location = new System.Drawing.Point(900, 286);
			this.lbLinksTab3.Name = "lbLinksTab3";
			this.lbLinksTab3.Size = new System.Drawing.Size(262, 150);
			this.lbLinksTab3.TabIndex = 16;
			this.lbLinksTab3.DoubleClick += new System.EventHandler(this.lbLinksTab3_DoubleClick);
			this.lbLinksTab3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lbLinksTab3_PreviewKeyDown);
			// 
			// cmdAddDocumentsTab3
			// 
			this.cmdAddDocumentsTab3.Location = new System.Drawing.Point(900, 450);
			this.cmdAddDocumentsTab3.Name = "cmdAddDocumentsTab3";
			this.cmdAddDocumentsTab3.Size = new System.Drawing.Size(98, 23);
			this.cmdAddDocumentsTab3.TabIndex = 17;
			this.cmdAddDocumentsTab3.Text = "Add document...";
			this.cmdAddDocumentsTab3.Click += new System.EventHandler(this.cmdAddDocumentsTab3_Click);
			// 
			// pictureBox3
			// 
			this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(1146, 454);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(16, 16);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
			this.pictureBox3.MouseHover += new System.EventHandler(this.pictureBox3_MouseHover);
			this.pictureBox3.MouseLeave += new System.EventHandler(this.pictureBox3_MouseLeave);
			// 
			// lbDocumentsTab3
			// 
			this.lbDocumentsTab3.Location = new System.Drawing.Point(900, 478);
			this.lbDocumentsTab3.Name = "lbDocumentsTab3";
			this.lbDocumentsTab3.Size = new System.Drawing.Size(262, 184);
			this.lbDocumentsTab3.TabIndex = 18;
			this.lbDocumentsTab3.DoubleClick += new System.EventHandler(this.lbDocumentsTab3_DoubleClick);
			this.lbDocumentsTab3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbDocumentsTab3_KeyDown);
			// 
			// cmdSaveTab3
			// 
			this.cmdSaveTab3.Location = new System.Drawing.Point(10, 704);
			this.cmdSaveTab3.Name = "cmdSaveTab3";
			this.cmdSaveTab3.Size = new System.Drawing.Size(110, 30);
			this.cmdSaveTab3.TabIndex = 19;
			this.cmdSaveTab3.Text = "Save (F1)";
			this.cmdSaveTab3.Click += new System.EventHandler(this.cmdSaveTab3_Click);
			// 
			// cmdAddInformationTab3
			// 
			this.cmdAddInformationTab3.Location = new System.Drawing.Point(126, 704);
			this.cmdAddInformationTab3.Name = "cmdAddInformationTab3";
			this.cmdAddInformationTab3.Size = new System.Drawing.Size(120, 30);
			this.cmdAddInformationTab3.TabIndex = 20;
			this.cmdAddInformationTab3.Text = "Save and back (F5)";
			this.cmdAddInformationTab3.Click += new System.EventHandler(this.cmdAddInformationTab3_Click);
			// 
			// cmdCreateDesignFromConcept
			// 
			this.cmdCreateDesignFromConcept.Location = new System.Drawing.Point(252, 704);
			this.cmdCreateDesignFromConcept.Name = "cmdCreateDesignFromConcept";
			this.cmdCreateDesignFromConcept.Size = new System.Drawing.Size(130, 30);
			this.cmdCreateDesignFromConcept.TabIndex = 21;
			this.cmdCreateDesignFromConcept.Text = "Create design (F8)";
			this.cmdCreateDesignFromConcept.Click += new System.EventHandler(this.cmdCreateDesignFromConcept_Click);
			// 
			// cmdCopyTab3
			// 
			this.cmdCopyTab3.Location = new System.Drawing.Point(388, 704);
			this.cmdCopyTab3.Name = "cmdCopyTab3";
			this.cmdCopyTab3.Size = new System.Drawing.Size(120, 30);
			this.cmdCopyTab3.TabIndex = 22;
			this.cmdCopyTab3.Text = "Copy concept (F10)";
			this.cmdCopyTab3.Click += new System.EventHandler(this.cmdCopyTab3_Click);
			// 
			// cmdFilterTab3
			// 
			this.cmdFilterTab3.Location = new System.Drawing.Point(514, 704);
			this.cmdFilterTab3.Name = "cmdFilterTab3";
			this.cmdFilterTab3.Size = new System.Drawing.Size(100, 30);
			this.cmdFilterTab3.TabIndex = 23;
			this.cmdFilterTab3.Text = "Filter (F4)";
			this.cmdFilterTab3.Click += new System.EventHandler(this.cmdFilterTab3_Click);
			// 
			// cmdNoteTab3
			// 
			this.cmdNoteTab3.Location = new System.Drawing.Point(620, 704);
			this.cmdNoteTab3.Name = "cmdNoteTab3";
			this.cmdNoteTab3.Size = new System.Drawing.Size(100, 30);
			this.cmdNoteTab3.TabIndex = 24;
			this.cmdNoteTab3.Text = "Note (F2)";
			this.cmdNoteTab3.Click += new System.EventHandler(this.cmdNoteTab3_Click);
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(1052, 704);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(110, 30);
			this.button6.TabIndex = 25;
			this.button6.Text = "Exit (Esc)";
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// tabStep4
			// 
			this.tabStep4.Controls.Add(this.picHideTab4);
			this.tabStep4.Controls.Add(this.lblOverskriftTab4);
			this.tabStep4.Controls.Add(this.pictureBox18);
			this.tabStep4.Controls.Add(this.picBackTab4);
			this.tabStep4.Controls.Add(this.picForwardTab4);
			this.tabStep4.Controls.Add(this.picDeleteTab4);
			this.tabStep4.Controls.Add(this.lblIndexPosTab4);
			this.tabStep4.Controls.Add(this.txtInputTab4);
			this.tabStep4.Controls.Add(this.label31);
			this.tabStep4.Controls.Add(this.pictureBox7);
			this.tabStep4.Controls.Add(this.txtWorkNameTab4);
			this.tabStep4.Controls.Add(this.label33);
			this.tabStep4.Controls.Add(this.pictureBox10);
			this.tabStep4.Controls.Add(this.rtbDescriptionTab4);
			this.tabStep4.Controls.Add(this.label34);
			this.tabStep4.Controls.Add(this.txtResponsibleTab4);
			this.tabStep4.Controls.Add(this.pictureBox6);
			this.tabStep4.Controls.Add(this.label7);
			this.tabStep4.Controls.Add(this.lblSIPTab4);
			this.tabStep4.Controls.Add(this.pictureBox40);
			this.tabStep4.Controls.Add(this.cmdAddPictureTab4);
			this.tabStep4.Controls.Add(this.pictureBox24);
			this.tabStep4.Controls.Add(this.lbPicturesTab4);
			this.tabStep4.Controls.Add(this.pictureBox1Tab4);
			this.tabStep4.Controls.Add(this.label36);
			this.tabStep4.Controls.Add(this.pictureBox34);
			this.tabStep4.Controls.Add(this.rtbPowersTab4);
			this.tabStep4.Controls.Add(this.label37);
			this.tabStep4.Controls.Add(this.pictureBox31);
			this.tabStep4.Controls.Add(this.rtbProblemsTab4);
			this.tabStep4.Controls.Add(this.label38);
			this.tabStep4.Controls.Add(this.pictureBox36);
			this.tabStep4.Controls.Add(this.rtbPlanTab4);
			this.tabStep4.Controls.Add(this.label39);
			this.tabStep4.Controls.Add(this.pictureBox35);
			this.tabStep4.Controls.Add(this.rtbPloyTab4);
			this.tabStep4.Controls.Add(this.label40);
			this.tabStep4.Controls.Add(this.pictureBox39);
			this.tabStep4.Controls.Add(this.rtbPatternTab4);
			this.tabStep4.Controls.Add(this.label41);
			this.tabStep4.Controls.Add(this.pictureBox38);
			this.tabStep4.Controls.Add(this.rtbPositionTab4);
			this.tabStep4.Controls.Add(this.label42);
			this.tabStep4.Controls.Add(this.pictureBox37);
			this.tabStep4.Controls.Add(this.rtbPerspectiveTab4);
			this.tabStep4.Controls.Add(this.cmdSaveTab4);
			this.tabStep4.Controls.Add(this.cmdAddInformationTab4);
			this.tabStep4.Controls.Add(this.cmdFilterTab4);
			this.tabStep4.Controls.Add(this.cmdNoteTab4);
			this.tabStep4.Controls.Add(this.button7);
			this.tabStep4.Location = new System.Drawing.Point(4, 22);
			this.tabStep4.Name = "tabStep4";
			this.tabStep4.Padding = new System.Windows.Forms.Padding(3);
			this.tabStep4.Size = new System.Drawing.Size(1172, 744);
			this.tabStep4.TabIndex = 3;
			this.tabStep4.Text = "Design";
			this.tabStep4.UseVisualStyleBackColor = true;
			// 
			// picHideTab4
			// 
			this.picHideTab4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picHideTab4.Name = "picHideTab4";
			// 
			// lblOverskriftTab4
			// 
			this.lblOverskriftTab4.AutoSize = true;
			this.lblOverskriftTab4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOverskriftTab4.Location = new System.Drawing.Point(10, 14);
			this.lblOverskriftTab4.Name = "lblOverskriftTab4";
			this.lblOverskriftTab4.Text = "Design:";
			// 
			// pictureBox18
			// 
			this.pictureBox18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox18.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox18.Location = new System.Drawing.Point(120, 12);
			this.pictureBox18.Name = "pictureBox18";
			this.pictureBox18.Size = new System.Drawing.Size(16, 16);
			this.pictureBox18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox18.Click += new System.EventHandler(this.pictureBox18_Click);
			this.pictureBox18.MouseHover += new System.EventHandler(this.pictureBox18_MouseHover);
			this.pictureBox18.MouseLeave += new System.EventHandler(this.pictureBox18_MouseLeave);
			// 
			// picBackTab4
			// 
			this.picBackTab4.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picBackTab4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picBackTab4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picBackTab4.Location = new System.Drawing.Point(210, 8);
			this.picBackTab4.Name = "picBackTab4";
			this.picBackTab4.Size = new System.Drawing.Size(24, 24);
			this.toolTip1.SetToolTip(this.picBackTab4, "Previous design (Page Down)");
			this.picBackTab4.Click += new System.EventHandler(this.picBackTab4_Click);
			// 
			// picForwardTab4
			// 
			this.picForwardTab4.BackColor = System.Drawing.Color.LightSteelBlue;
			this.picForwardTab4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picForwardTab4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picForwardTab4.Location = new System.Drawing.Point(318, 8);
			this.picForwardTab4.Name = "picForwardTab4";
			this.picForwardTab4.Size = new System.Drawing.Size(24, 24);
			this.toolTip1.SetToolTip(this.picForwardTab4, "Next design (Page Up)");
			this.picForwardTab4.Click += new System.EventHandler(this.picForwardTab4_Click);
			// 
			// picDeleteTab4
			// 
			this.picDeleteTab4.BackColor = System.Drawing.Color.LightCoral;
			this.picDeleteTab4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picDeleteTab4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picDeleteTab4.Location = new System.Drawing.Point(356, 8);
			this.picDeleteTab4.Name = "picDeleteTab4";
			this.picDeleteTab4.Size = new System.Drawing.Size(24, 24);
			this.toolTip1.SetToolTip(this.picDeleteTab4, "Delete this design");
			this.picDeleteTab4.Click += new System.EventHandler(this.picDeleteTab4_Click);
			// 
			// lblIndexPosTab4
			// 
			this.lblIndexPosTab4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblIndexPosTab4.Location = new System.Drawing.Point(236, 14);
			this.lblIndexPosTab4.Name = "lblIndexPosTab4";
			this.lblIndexPosTab4.Size = new System.Drawing.Size(80, 13);
			this.lblIndexPosTab4.Text = "[0 of 0]";
			this.lblIndexPosTab4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblIndexPosTab4.Click += new System.EventHandler(this.lblIndexPosTab4_Click_1);
			// 
			// txtInputTab4
			// 
			this.txtInputTab4.Location = new System.Drawing.Point(10, 36);
			this.txtInputTab4.Name = "txtInputTab4";
			this.txtInputTab4.Size = new System.Drawing.Size(370, 20);
			this.txtInputTab4.TabIndex = 0;
			this.txtInputTab4.TextChanged += new System.EventHandler(this.txtInputTab4_TextChanged);
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(10, 66);
			this.label31.Name = "label31";
			this.label31.Text = "Working name:";
			// 
			// pictureBox7
			// 
			this.pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox7.Location = new System.Drawing.Point(364, 64);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(16, 16);
			this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox7.Click += new System.EventHandler(this.pictureBox7_Click);
			this.pictureBox7.MouseHover += new System.EventHandler(this.pictureBox7_MouseHover);
			this.pictureBox7.MouseLeave += new System.EventHandler(this.pictureBox7_MouseLeave);
			// 
			// txtWorkNameTab4
			// 
			this.txtWorkNameTab4.Location = new System.Drawing.Point(10, 84);
			this.txtWorkNameTab4.Name = "txtWorkNameTab4";
			this.txtWorkNameTab4.Size = new System.Drawing.Size(370, 20);
			this.txtWorkNameTab4.TabIndex = 1;
			this.txtWorkNameTab4.Enter += new System.EventHandler(this.txtWorkNameTab4_Enter);
			this.txtWorkNameTab4.TextChanged += new System.EventHandler(this.txtWorkNameTab4_TextChanged);
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(10, 114);
			this.label33.Name = "label33";
			this.label33.Text = "Description:";
			// 
			// pictureBox10
			// 
			this.pictureBox10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox10.Location = new System.Drawing.Point(364, 112);
			this.pictureBox10.Name = "pictureBox10";
			this.pictureBox10.Size = new System.Drawing.Size(16, 16);
			this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox10.Click += new System.EventHandler(this.pictureBox10_Click);
			this.pictureBox10.MouseHover += new System.EventHandler(this.pictureBox10_MouseHover);
			this.pictureBox10.MouseLeave += new System.EventHandler(this.pictureBox10_MouseLeave);
			// 
			// rtbDescriptionTab4
			// 
			this.rtbDescriptionTab4.Location = new System.Drawing.Point(10, 132);
			this.rtbDescriptionTab4.Name = "rtbDescriptionTab4";
			this.rtbDescriptionTab4.Size = new System.Drawing.Size(370, 260);
			this.rtbDescriptionTab4.TabIndex = 2;
			this.rtbDescriptionTab4.TextChanged += new System.EventHandler(this.rtbDescriptionTab4_TextChanged);
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(10, 408);
			this.label34.Name = "label34";
			this.label34.Text = "Design responsible:";
			// 
			// txtResponsibleTab4
			// 
			this.txtResponsibleTab4.Location = new System.Drawing.Point(130, 404);
			this.txtResponsibleTab4.Name = "txtResponsibleTab4";
			this.txtResponsibleTab4.ReadOnly = true;
			this.txtResponsibleTab4.Size = new System.Drawing.Size(230, 20);
			this.txtResponsibleTab4.TabIndex = 3;
			// 
			// pictureBox6
			// 
			this.pictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox6.Location = new System.Drawing.Point(364, 406);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(16, 16);
			this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox6.Click += new System.EventHandler(this.pictureBox6_Click);
			this.pictureBox6.MouseHover += new System.EventHandler(this.pictureBox6_MouseHover);
			this.pictureBox6.MouseLeave += new System.EventHandler(this.pictureBox6_MouseLeave);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(10, 438);
			this.label7.Name = "label7";
			this.label7.Text = "SIP:";
			// 
			// lblSIPTab4
			// 
			this.lblSIPTab4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSIPTab4.Location = new System.Drawing.Point(130, 434);
			this.lblSIPTab4.Name = "lblSIPTab4";
			this.lblSIPTab4.Size = new System.Drawing.Size(40, 20);
			this.lblSIPTab4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictureBox40
			// 
			this.pictureBox40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox40.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox40.Location = new System.Drawing.Point(176, 436);
			this.pictureBox40.Name = "pictureBox40";
			this.pictureBox40.Size = new System.Drawing.Size(16, 16);
			this.pictureBox40.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox40.MouseHover += new System.EventHandler(this.pictureBox40_MouseHover);
			this.pictureBox40.MouseLeave += new System.EventHandler(this.pictureBox40_MouseLeave);
			// 
			// cmdAddPictureTab4
			// 
			this.cmdAddPictureTab4.Location = new System.Drawing.Point(10, 462);
			this.cmdAddPictureTab4.Name = "cmdAddPictureTab4";
			this.cmdAddPictureTab4.Size = new System.Drawing.Size(98, 23);
			this.cmdAddPictureTab4.TabIndex = 4;
			this.cmdAddPictureTab4.Text = "Add picture...";
			this.cmdAddPictureTab4.Click += new System.EventHandler(this.cmdAddPictureTab4_Click);
			// 
			// pictureBox24
			// 
			this.pictureBox24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox24.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox24.Location = new System.Drawing.Point(364, 466);
			this.pictureBox24.Name = "pictureBox24";
			this.pictureBox24.Size = new System.Drawing.Size(16, 16);
			this.pictureBox24.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox24.Click += new System.EventHandler(this.pictureBox24_Click);
			this.pictureBox24.MouseHover += new System.EventHandler(this.pictureBox24_MouseHover);
			this.pictureBox24.MouseLeave += new System.EventHandler(this.pictureBox24_MouseLeave);
			// 
			// lbPicturesTab4
			// 
			this.lbPicturesTab4.Location = new System.Drawing.Point(10, 490);
			this.lbPicturesTab4.Name = "lbPicturesTab4";
			this.lbPicturesTab4.Size = new System.Drawing.Size(140, 172);
			this.lbPicturesTab4.TabIndex = 5;
			this.lbPicturesTab4.DoubleClick += new System.EventHandler(this.lbPicturesTab4_DoubleClick);
			this.lbPicturesTab4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbPicturesTab4_KeyDown);
			this.lbPicturesTab4.SelectedIndexChanged += new System.EventHandler(this.lbPicturesTab4_SelectedIndexChanged);
			// 
			// pictureBox1Tab4
			// 
			this.pictureBox1Tab4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1Tab4.Location = new System.Drawing.Point(160, 490);
			this.pictureBox1Tab4.Name = "pictureBox1Tab4";
			this.pictureBox1Tab4.Size = new System.Drawing.Size(220, 172);
			this.pictureBox1Tab4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1Tab4.DoubleClick += new System.EventHandler(this.pictureBox1Tab4_DoubleClick);
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(395, 18);
			this.label36.Name = "label36";
			this.label36.Text = "Powers:";
			// 
			// pictureBox34
			// 
			this.pictureBox34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox34.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox34.Location = new System.Drawing.Point(629, 16);
			this.pictureBox34.Name = "pictureBox34";
			this.pictureBox34.Size = new System.Drawing.Size(16, 16);
			this.pictureBox34.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox34.Click += new System.EventHandler(this.pictureBox34_Click);
			this.pictureBox34.MouseHover += new System.EventHandler(this.pictureBox34_MouseHover);
			this.pictureBox34.MouseLeave += new System.EventHandler(this.pictureBox34_MouseLeave);
			// 
			// rtbPowersTab4
			// 
			this.rtbPowersTab4.Location = new System.Drawing.Point(395, 36);
			this.rtbPowersTab4.Name = "rtbPowersTab4";
			this.rtbPowersTab4.Size = new System.Drawing.Size(250, 290);
			this.rtbPowersTab4.TabIndex = 6;
			this.rtbPowersTab4.TextChanged += new System.EventHandler(this.rtbPowersTab4_TextChanged);
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(395, 352);
			this.label37.Name = "label37";
			this.label37.Text = "Problems:";
			// 
			// pictureBox31
			// 
			this.pictureBox31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox31.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox31.Location = new System.Drawing.Point(629, 350);
			this.pictureBox31.Name = "pictureBox31";
			this.pictureBox31.Size = new System.Drawing.Size(16, 16);
			this.pictureBox31.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox31.Click += new System.EventHandler(this.pictureBox31_Click);
			this.pictureBox31.MouseHover += new System.EventHandler(this.pictureBox31_MouseHover);
			this.pictureBox31.MouseLeave += new System.EventHandler(this.pictureBox31_MouseLeave);
			// 
			// rtbProblemsTab4
			// 
			this.rtbProblemsTab4.Location = new System.Drawing.Point(395, 370);
			this.rtbProblemsTab4.Name = "rtbProblemsTab4";
			this.rtbProblemsTab4.Size = new System.Drawing.Size(250, 292);
			this.rtbProblemsTab4.TabIndex = 7;
			this.rtbProblemsTab4.TextChanged += new System.EventHandler(this.rtbProblemsTab4_TextChanged);
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(660, 18);
			this.label38.Name = "label38";
			this.label38.Text = "Plan:";
			// 
			// pictureBox36
			// 
			this.pictureBox36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox36.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox36.Location = new System.Drawing.Point(889, 16);
			this.pictureBox36.Name = "pictureBox36";
			this.pictureBox36.Size = new System.Drawing.Size(16, 16);
			this.pictureBox36.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox36.Click += new System.EventHandler(this.pictureBox36_Click);
			this.pictureBox36.MouseHover += new System.EventHandler(this.pictureBox36_MouseHover);
			this.pictureBox36.MouseLeave += new System.EventHandler(this.pictureBox36_MouseLeave);
			// 
			// rtbPlanTab4
			// 
			this.rtbPlanTab4.Location = new System.Drawing.Point(660, 36);
			this.rtbPlanTab4.Name = "rtbPlanTab4";
			this.rtbPlanTab4.Size = new System.Drawing.Size(245, 180);
			this.rtbPlanTab4.TabIndex = 8;
			this.rtbPlanTab4.TextChanged += new System.EventHandler(this.rtbPlanTab4_TextChanged);
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(660, 236);
			this.label39.Name = "label39";
			this.label39.Text = "Ploy:";
			// 
			// pictureBox35
			// 
			this.pictureBox35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox35.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox35.Location = new System.Drawing.Point(889, 234);
			this.pictureBox35.Name = "pictureBox35";
			this.pictureBox35.Size = new System.Drawing.Size(16, 16);
			this.pictureBox35.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox35.Click += new System.EventHandler(this.pictureBox35_Click);
			this.pictureBox35.MouseHover += new System.EventHandler(this.pictureBox35_MouseHover);
			this.pictureBox35.MouseLeave += new System.EventHandler(this.pictureBox35_MouseLeave);
			// 
			// rtbPloyTab4
			// 
			this.rtbPloyTab4.Location = new System.Drawing.Point(660, 254);
			this.rtbPloyTab4.Name = "rtbPloyTab4";
			this.rtbPloyTab4.Size = new System.Drawing.Size(245, 180);
			this.rtbPloyTab4.TabIndex = 9;
			this.rtbPloyTab4.TextChanged += new System.EventHandler(this.rtbPloyTab4_TextChanged);
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(660, 454);
			this.label40.Name = "label40";
			this.label40.Text = "Pattern:";
			// 
			// pictureBox39
			// 
			this.pictureBox39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox39.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox39.Location = new System.Drawing.Point(889, 452);
			this.pictureBox39.Name = "pictureBox39";
			this.pictureBox39.Size = new System.Drawing.Size(16, 16);
			this.pictureBox39.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox39.Click += new System.EventHandler(this.pictureBox39_Click);
			this.pictureBox39.MouseHover += new System.EventHandler(this.pictureBox39_MouseHover);
			this.pictureBox39.MouseLeave += new System.EventHandler(this.pictureBox39_MouseLeave);
			// 
			// rtbPatternTab4
			// 
			this.rtbPatternTab4.Location = new System.Drawing.Point(660, 472);
			this.rtbPatternTab4.Name = "rtbPatternTab4";
			this.rtbPatternTab4.Size = new System.Drawing.Size(245, 190);
			this.rtbPatternTab4.TabIndex = 10;
			this.rtbPatternTab4.TextChanged += new System.EventHandler(this.rtbPatternTab4_TextChanged);
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(920, 18);
			this.label41.Name = "label41";
			this.label41.Text = "Position:";
			// 
			// pictureBox38
			// 
			this.pictureBox38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox38.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox38.Location = new System.Drawing.Point(1146, 16);
			this.pictureBox38.Name = "pictureBox38";
			this.pictureBox38.Size = new System.Drawing.Size(16, 16);
			this.pictureBox38.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox38.Click += new System.EventHandler(this.pictureBox38_Click);
			this.pictureBox38.MouseHover += new System.EventHandler(this.pictureBox38_MouseHover);
			this.pictureBox38.MouseLeave += new System.EventHandler(this.pictureBox38_MouseLeave);
			// 
			// rtbPositionTab4
			// 
			this.rtbPositionTab4.Location = new System.Drawing.Point(920, 36);
			this.rtbPositionTab4.Name = "rtbPositionTab4";
			this.rtbPositionTab4.Size = new System.Drawing.Size(242, 290);
			this.rtbPositionTab4.TabIndex = 11;
			this.rtbPositionTab4.TextChanged += new System.EventHandler(this.rtbPositionTab4_TextChanged);
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(920, 352);
			this.label42.Name = "label42";
			this.label42.Text = "Perspective:";
			// 
			// pictureBox37
			// 
			this.pictureBox37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox37.Image = ((System.Drawing.Image)(resources.GetObject("HelpIcon.Image")));
			this.pictureBox37.Location = new System.Drawing.Point(1146, 350);
			this.pictureBox37.Name = "pictureBox37";
			this.pictureBox37.Size = new System.Drawing.Size(16, 16);
			this.pictureBox37.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox37.Click += new System.EventHandler(this.pictureBox37_Click);
			this.pictureBox37.MouseHover += new System.EventHandler(this.pictureBox37_MouseHover);
			this.pictureBox37.MouseLeave += new System.EventHandler(this.pictureBox37_MouseLeave);
			// 
			// rtbPerspectiveTab4
			// 
			this.rtbPerspectiveTab4.Location = new System.Drawing.Point(920, 370);
			this.rtbPerspectiveTab4.Name = "rtbPerspectiveTab4";
			this.rtbPerspectiveTab4.Size = new System.Drawing.Size(242, 292);
			this.rtbPerspectiveTab4.TabIndex = 12;
			this.rtbPerspectiveTab4.TextChanged += new System.EventHandler(this.rtbPerspectiveTab4_TextChanged);
			// 
			// cmdSaveTab4
			// 
			this.cmdSaveTab4.Location = new System.Drawing.Point(10, 704);
			this.cmdSaveTab4.Name = "cmdSaveTab4";
			this.cmdSaveTab4.Size = new System.Drawing.Size(110, 30);
			this.cmdSaveTab4.TabIndex = 13;
			this.cmdSaveTab4.Text = "Save (F1)";
			this.cmdSaveTab4.Click += new System.EventHandler(this.cmdSaveTab4_Click_1);
			// 
			// cmdAddInformationTab4
			// 
			this.cmdAddInformationTab4.Location = new System.Drawing.Point(126, 704);
			this.cmdAddInformationTab4.Name = "cmdAddInformationTab4";
			this.cmdAddInformationTab4.Size = new System.Drawing.Size(120, 30);
			this.cmdAddInformationTab4.TabIndex = 14;
			this.cmdAddInformationTab4.Text = "Save and back (F5)";
			this.cmdAddInformationTab4.Click += new System.EventHandler(this.cmdAddInformationTab4_Click);
			// 
			// cmdFilterTab4
			// 
			this.cmdFilterTab4.Location = new System.Drawing.Point(252, 704);
			this.cmdFilterTab4.Name = "cmdFilterTab4";
			this.cmdFilterTab4.Size = new System.Drawing.Size(100, 30);
			this.cmdFilterTab4.TabIndex = 15;
			this.cmdFilterTab4.Text = "Filter (F4)";
			this.cmdFilterTab4.Click += new System.EventHandler(this.cmdFilterTab4_Click);
			// 
			// cmdNoteTab4
			// 
			this.cmdNoteTab4.Location = new System.Drawing.Point(358, 704);
			this.cmdNoteTab4.Name = "cmdNoteTab4";
			this.cmdNoteTab4.Size = new System.Drawing.Size(100, 30);
			this.cmdNoteTab4.TabIndex = 16;
			this.cmdNoteTab4.Text = "Note (F2)";
			this.cmdNoteTab4.Click += new System.EventHandler(this.cmdNoteTab4_Click);
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(1052, 704);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(110, 30);
			this.button7.TabIndex = 17;
			this.button7.Text = "Exit (Esc)";
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// tabStep5
			// 
			this.tabStep5.Controls.Add(this.label29);
			this.tabStep5.Controls.Add(this.txtInputTab5);
			this.tabStep5.Controls.Add(this.lblIndexPosTab5);
			this.tabStep5.Controls.Add(this.pic1Tab5);
			this.tabStep5.Controls.Add(this.pic2Tab5);
			this.tabStep5.Controls.Add(this.pic3Tab5);
			this.tabStep5.Controls.Add(this.pic4Tab5);
			this.tabStep5.Controls.Add(this.pic5Tab5);
			this.tabStep5.Controls.Add(this.pic6Tab5);
			this.tabStep5.Controls.Add(this.cmdReverse);
			this.tabStep5.Controls.Add(this.cmdForward);
			this.tabStep5.Controls.Add(this.cmdMain);
			this.tabStep5.Location = new System.Drawing.Point(4, 22);
			this.tabStep5.Name = "tabStep5";
			this.tabStep5.Padding = new System.Windows.Forms.Padding(3);
			this.tabStep5.Size = new System.Drawing.Size(1172, 744);
			this.tabStep5.TabIndex = 4;
			this.tabStep5.Text = "Pictures";
			this.tabStep5.UseVisualStyleBackColor = true;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(10, 14);
			this.label29.Name = "label29";
			this.label29.Text = "Concept:";
			// 
			// txtInputTab5
			// 
			this.txtInputTab5.Location = new System.Drawing.Point(70, 10);
			this.txtInputTab5.Name = "txtInputTab5";
			this.txtInputTab5.ReadOnly = true;
			this.txtInputTab5.Size = new System.Drawing.Size(400, 20);
			this.txtInputTab5.TabIndex = 0;
			// 
			// lblIndexPosTab5
			// 
			this.lblIndexPosTab5.AutoSize = true;
			this.lblIndexPosTab5.Location = new System.Drawing.Point(490, 14);
			this.lblIndexPosTab5.Name = "lblIndexPosTab5";
			this.lblIndexPosTab5.Text = "Click a picture to enlarge it";
			// 
			// pic1Tab5
			// 
			this.pic1Tab5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic1Tab5.Location = new System.Drawing.Point(10, 40);
			this.pic1Tab5.Name = "pic1Tab5";
			this.pic1Tab5.Size = new System.Drawing.Size(377, 300);
			this.pic1Tab5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pic1Tab5.Click += new System.EventHandler(this.pic1Tab4_Click);
			// 
			// pic2Tab5
			// 
			this.pic2Tab5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic2Tab5.Location = new System.Drawing.Point(397, 40);
			this.pic2Tab5.Name = "pic2Tab5";
			this.pic2Tab5.Size = new System.Drawing.Size(377, 300);
			this.pic2Tab5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pic2Tab5.Click += new System.EventHandler(this.pic2Tab4_Click);
			// 
			// pic3Tab5
			// 
			this.pic3Tab5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic3Tab5.Location = new System.Drawing.Point(784, 40);
			this.pic3Tab5.Name = "pic3Tab5";
			this.pic3Tab5.Size = new System.Drawing.Size(377, 300);
			this.pic3Tab5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pic3Tab5.Click += new System.EventHandler(this.pic3Tab4_Click);
			// 
			// pic4Tab5
			// 
			this.pic4Tab5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic4Tab5.Location = new System.Drawing.Point(10, 350);
			this.pic4Tab5.Name = "pic4Tab5";
			this.pic4Tab5.Size = new System.Drawing.Size(377, 300);
			this.pic4Tab5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pic4Tab5.Click += new System.EventHandler(this.pic4Tab4_Click);
			// 
			// pic5Tab5
			// 
			this.pic5Tab5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic5Tab5.Location = new System.Drawing.Point(397, 350);
			this.pic5Tab5.Name = "pic5Tab5";
			this.pic5Tab5.Size = new System.Drawing.Size(377, 300);
			this.pic5Tab5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pic5Tab5.Click += new System.EventHandler(this.pic5Tab4_Click);
			// 
			// pic6Tab5
			// 
			this.pic6Tab5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic6Tab5.Location = new System.Drawing.Point(784, 350);
			this.pic6Tab5.Name = "pic6Tab5";
			this.pic6Tab5.Size = new System.Drawing.Size(377, 300);
			this.pic6Tab5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pic6Tab5.Click += new System.EventHandler(this.pic6Tab4_Click);
			// 
			// cmdReverse
			// 
			this.cmdReverse.Location = new System.Drawing.Point(10, 704);
			this.cmdReverse.Name = "cmdReverse";
			this.cmdReverse.Size = new System.Drawing.Size(110, 30);
			this.cmdReverse.TabIndex = 1;
			this.cmdReverse.Text = "<< Previous";
			this.cmdReverse.Visible = false;
			this.cmdReverse.Click += new System.EventHandler(this.cmdReverse_Click);
			// 
			// cmdForward
			// 
			this.cmdForward.Location = new System.Drawing.Point(126, 704);
			this.cmdForward.Name = "cmdForward";
			this.cmdForward.Size = new System.Drawing.Size(110, 30);
			this.cmdForward.TabIndex = 2;
			this.cmdForward.Text = "Next >>";
			this.cmdForward.Visible = false;
			this.cmdForward.Click += new System.EventHandler(this.cmdForward_Click);
			// 
			// cmdMain
			// 
			this.cmdMain.Location = new System.Drawing.Point(1052, 704);
			this.cmdMain.Name = "cmdMain";
			this.cmdMain.Size = new System.Drawing.Size(110, 30);
			this.cmdMain.TabIndex = 3;
			this.cmdMain.Text = "Exit (Esc)";
			this.cmdMain.Click += new System.EventHandler(this.cmdMain_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 250;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 30000;
			// 
			// frmPreJect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1180, 770);
			this.Controls.Add(this.tabSteps);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmPreJect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Project";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPreJect_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPreJect_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPreJect_KeyDown);
			this.Load += new System.EventHandler(this.frmPreJect_Load);
			this.tabSteps.ResumeLayout(false);
			this.tabStep1.ResumeLayout(false);
			this.tabStep1.PerformLayout();
			this.tabStep2.ResumeLayout(false);
			this.tabStep2.PerformLayout();
			this.tabStep3.ResumeLayout(false);
			this.tabStep3.PerformLayout();
			this.tabStep4.ResumeLayout(false);
			this.tabStep4.PerformLayout();
			this.tabStep5.ResumeLayout(false);
			this.tabStep5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridInputsTab2)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
