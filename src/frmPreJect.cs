/*
 * Sets up a four-step tabbed editor whose steps match the Procestrin numbers 1 to 4 in the
 * Information table. Each tab has its own parallel set of fields: a current information ID and
 * index, a step name, a responsible person and one changed-flag per editable text control. The
 * constructor only stores the requested start tab. The Load handler runs LoadGUI, which reads step
 * names, the project title, SystemSetup visibility switches and per-step record counts, adds a
 * placeholder input when step 1 is empty, and asks clsDatabase for the first record of each step.
 * Load then selects the start tab and fills the first tab if it was chosen.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Media;
using System.Data.SqlClient;
using ClosedXML.Excel;

namespace PRIRAVEL
{
	public partial class frmPreJect : System.Windows.Forms.Form
{
    /// <summary>
    /// One public flag per step tab, numbered like the tabStep pages; all four start false.
    /// </summary>
    public bool UpdatingTab1 = false;
    public bool UpdatingTab2 = false;
    public bool UpdatingTab3 = false;
    public bool UpdatingTab4 = false;
    /// <summary>
    /// Creates a new clsDatabase on every call and returns its ConnectionString. LoadGUI calls it
    /// once to open the SqlConnection it uses for the Procestrin, Projekt and SystemSetup queries.
    /// </summary>
    private string ConnectionString()
    {
        clsDatabase Database = new clsDatabase();
        return Database.ConnectionString;
    }
    public int SIP_No;
    bool RedrawIdeasTab2 = true;
    /// <summary>
    /// Starts at -1, which is outside the 0-based index range of a TabControl, so it matches no
    /// tab.
    /// </summary>
    int LastTabSelected = -1;
    string ResponsibleTab2 = "";
    string ResponsibleTab3 = "";
    string Responsible2Tab3 = "";
    /// <summary>
    /// Filled by LoadGUI from Procestrin rows 0 to 3, with the same text given to the matching tab
    /// caption. Each stays "" when the table has fewer rows or that row's Navn is null.
    /// </summary>
    string NameTab1 = "";
    string NameTab2 = "";
    string NameTab3 = "";
    string NameTab4 = "";
    int PictureStartTab5 = 0;
    long ExpertID = 0;
    /// <summary>
    /// Each editable text control has one changed-flag, and all start false. Step 4 has ten (input,
    /// work name, description and the seven analysis boxes). Step 3 has six; its Powers, Problems
    /// and SeenBefore flags carry no Tab3 suffix, matching the control names. Step 2 has three and
    /// step 1 has two.
    /// </summary>
    bool txtInputTab4TextChanged = false;
    bool txtWorkNameTab4TextChanged = false;
    bool rtbDescriptionTab4TextChanged = false;
    bool rtbPowersTab4TextChanged = false;
    bool rtbProblemsTab4TextChanged = false;
    bool rtbPlanTab4TextChanged = false;
    bool rtbPloyTab4TextChanged = false;
    bool rtbPatternTab4TextChanged = false;
    bool rtbPositionTab4TextChanged = false;
    bool rtbPerspectiveTab4TextChanged = false;
    bool txtInputTab3TextChanged = false;
    bool txtWorkNameTab3TextChanged = false;
    bool rtbDescriptionTab3TextChanged = false;
    bool rtbPowersTextChanged = false;
    bool rtbProblemsTextChanged = false;
    bool rtbSeenBeforeTextChanged = false;
    bool txtInputTab2TextChanged = false;
    bool txtWorkNameTab2TextChanged = false;
    bool rtbDescriptionTab2TextChanged = false;
    bool txtInputTab1TextChanged = false;
    bool rtbDescriptionTab1TextChanged = false;
    bool RefreshTechniques = false;
    bool TechniqueChanged = false;
    bool IdeaChanged = false;
    bool RefreshIdeas = false;
    bool TechniquesLoaded = false;
    private ToolTip tt;
    /// <summary>
    /// Record counts per step for the current project, set by LoadGUI from Procestrin 1 to 4 in
    /// that order. NumInputs also decides whether a placeholder input is created.
    /// </summary>
    private int NumInputs;
    private int NumIdeas;
    private int NumConcepts;
    private int NumDesigns;
    private IContainer components;
    private TabPage tabStep5;
    private TabPage tabStep3;
    private PictureBox pictureBox32;
    private RichTextBox rtbSeenBefore;
    private RichTextBox rtbProblems;
    private RichTextBox rtbPowers;
    private TextBox txtWorkNameTab3;
    private RichTextBox rtbDescriptionTab3;
    private TextBox txtInputTab3;
    private Button cmdAddLinkTab3;
    private PictureBox pictureBox21;
    private Label label10;
    private ComboBox cbHistoryTab3;
    private Label label17;
    private PictureBox pictureBox22;
    private Label label18;
    private PictureBox pictureBox23;
    private PictureBox pictureBox25;
    private Label label20;
    private ComboBox cbResponsibleTab3;
    private PictureBox pictureBox26;
    private PictureBox pictureBox27;
    private PictureBox pictureBox28;
    private PictureBox pictureBox29;
    private PictureBox pictureBox30;
    private Button cmdAddPictureTab3;
    private PictureBox pictureBox1Tab3;
    private Label label22;
    private Label lblOverskriftTab3;
    private TabPage tabStep2;
    private Button cmdAddLinkTab2;
    private PictureBox pictureBox20;
    private Label label16;
    private ComboBox cbHistoryTab2;
    private Label label9;
    private TextBox txtWorkNameTab2;
    private RichTextBox rtbDescriptionTab2;
    private TextBox txtInputTab2;
    private Button cmdBlueTab2;
    private Button cmdRedTab2;
    private Button cmdGreenTab2;
    private PictureBox pictureBox15;
    private DataGridView dataGridInputsTab2;
    private PictureBox pictureBox11;
    private PictureBox pictureBox9;
    private Label lblResponsibleTab2;
    private ComboBox cbResponsibleTab2;
    private PictureBox pictureBox12;
    private PictureBox pictureBox14;
    private PictureBox pictureBox16;
    private PictureBox pictureBox17;
    private Button cmdAddPictureTab2;
    private Label label11;
    private PictureBox pictureBox1Tab2;
    private Label label13;
    private Label lblOverskriftTab2;
    private TabPage tabStep1;
    private Button cmdAddLinkTab1;
    private ComboBox cbHistoryTab1;
    private PictureBox picInfo104;
    private Label label12;
    private Label lblIndexPosTab1;
    private PictureBox picInfo102;
    private Button cmdBlueTab1;
    private Button cmdRedTab1;
    private PictureBox picInfo107;
    private Label label5;
    private Button cmdGreenTab1;
    private PictureBox picInfo103;
    private PictureBox picInfo108;
    private PictureBox picInfo105;
    private PictureBox picInfo109;
    private PictureBox picInfo101;
    private PictureBox picInfo100;
    private Label label3;
    private Button cmdAddPictureTab1;
    private Label lblConcepts;
    private Label label2;
    private PictureBox pictureBox1Tab1;
    private RichTextBox rtbDescriptionTab1;
    private Label label1;
    private Label lblOverskriftTab1;
    private TabControl tabSteps;
    private Label label25;
    private Label label24;
    private Label label21;
    private ListBox lbLinksTab1;
    private Button cmdAddInformationTab1;
    private Label label8;
    private TextBox txtInputTab1;
    private Button cmdAddClass;
    private System.Windows.Forms.Timer timer1;
    private PictureBox pictureBox1;
    private Button cmdAddInformationTab2;
    private CheckedListBox clbClassesTab1;
    private CheckedListBox clbIdeas;
    private ListBox lbIdeasTab2;
    private Label lblIndexPosTab2;
    private Label lblIndexPosTab3;
    private Label label6;
    private ListBox lbLinksTab2;
    private ListBox lbLinksTab3;
    private Label label19;
    private ListBox lbDocumentsTab3;
    private Button cmdAddDocumentsTab3;
    private PictureBox pictureBox3;
    private Label label15;
    private ListBox lbDocumentsTab2;
    private Button cmdAddDocumentTab2;
    private PictureBox pictureBox2;
    private Button cmdBasicForIdea;
    private PictureBox picSIP;
    private Button cmdSIP;
    private Label label27;
    private PictureBox pictureBox4;
    private Button cmdAddContact;
    private Label label28;
    private CheckedListBox clbContacts;
    private PictureBox pic6Tab5;
    private PictureBox pic5Tab5;
    private PictureBox pic4Tab5;
    private PictureBox pic3Tab5;
    private PictureBox pic2Tab5;
    private PictureBox pic1Tab5;
    private Button cmdMain;
    private Button cmdReverse;
    private Button cmdForward;
    private Label lblIndexPosTab5;
    private TextBox txtInputTab5;
    private Label label29;
    private Label label30;
    private PictureBox pictureBox5;
    private ComboBox cbResponsible2Tab3;
    private TabPage tabStep4;
    private Label label31;
    private PictureBox pictureBox6;
    private Label lblIndexPosTab4;
    private TextBox txtWorkNameTab4;
    private RichTextBox rtbDescriptionTab4;
    private TextBox txtInputTab4;
    private Label label33;
    private Label label34;
    private Label lblOverskriftTab4;
    private PictureBox pictureBox7;
    private PictureBox pictureBox10;
    private PictureBox pictureBox18;
    private Label label42;
    private RichTextBox rtbPatternTab4;
    private PictureBox pictureBox39;
    private Label label40;
    private Label label41;
    private RichTextBox rtbPerspectiveTab4;
    private RichTextBox rtbPositionTab4;
    private PictureBox pictureBox37;
    private PictureBox pictureBox38;
    private Label label38;
    private Label label39;
    private RichTextBox rtbPloyTab4;
    private RichTextBox rtbPlanTab4;
    private PictureBox pictureBox35;
    private PictureBox pictureBox36;
    private Label label36;
    private Label label37;
    private RichTextBox rtbProblemsTab4;
    private RichTextBox rtbPowersTab4;
    private PictureBox pictureBox31;
    private PictureBox pictureBox34;
    private Button cmdAddPictureTab4;
    private PictureBox pictureBox1Tab4;
    private Label lblSIPTab4;
    private TextBox txtResponsibleTab4;
    private PictureBox pictureBox24;
    private PictureBox picHideTab3;
    private PictureBox picHideTab2;
    private PictureBox picHideTab1;
    private PictureBox picHideTab4;
    private PictureBox picBackTab1;
    private PictureBox picForwardTab1;
    private PictureBox picBackTab3;
    private PictureBox picForwardTab3;
    private PictureBox picBackTab2;
    private PictureBox picForwardTab2;
    private PictureBox picBackTab4;
    private PictureBox picForwardTab4;
    private CheckBox chkJumpTab2;
    private Button cmdNoteTab1;
    private Button cmdNoteTab2;
    private Button cmdFilterTab2;
    private Button cmdNoteTab3;
    private Button cmdFilterTab3;
    private Button cmdNoteTab4;
    private Button cmdFilterTab4;
    private Button cmdCopyTab2;
    private Button cmdCreateConceptTab2;
    private Label lblConceptCreated;
    private Button cmdCopyTab3;
    private PictureBox picDeleteTab1;
    private PictureBox picDeleteTab3;
    private PictureBox picDeleteTab2;
    private PictureBox picDeleteTab4;
    private ListBox lbPicturesTab3;
    private ListBox lbPicturesTab2;
    private ListBox lbPicturesTab1;
    private ListBox lbPicturesTab4;
    private Button cmdExpertListTab3;
    private Button cmdCreateDesignFromConcept;
    private Button cmdClassListing;
    private Button cmdSave;
    private Button cmdSaveTab2;
    private Button cmdSaveTab3;
    private Button cmdSaveTab4;
    private Button button1;
    private CheckedListBox clbTechnique;
    private Button cmdAddInformationTab3;
    private Button cmdAddInformationTab4;
    private CheckedListBox clbTechniqueUsed;
    private PictureBox pictureBox33;
    private Label label7;
    private Label labelTestTab1;
    private ToolTip toolTip1;
    private Label label4;
    private Button button6;
    private Button button5;
    private Button button4;
    private Button button7;
    private Label labelDesignCreated;
    private PictureBox pictureBox8;
    private PictureBox pictureBox13;
    private PictureBox pictureBox40;
    private PictureBox pictureBox19;
    /// <summary>
    /// Each starts at 0 and is overwritten by LoadGUI with the ID SeekFirstInformation returns for
    /// steps 1 to 4. If LoadGUI leaves early because the connection fails, they stay 0, and
    /// frmPreJect_Load passes that 0 to UpdateTab1.
    /// </summary>
    long InformationIDTab1 = 0;
    long InformationIDTab2 = 0;
    long InformationIDTab3 = 0;
    long InformationIDTab4 = 0;

    /// <summary>
    /// These have no initializer, so as class fields they start at 0.
    /// </summary>
    long InformationIndexTab1;
    long InformationIndexTab2;
    long InformationIndexTab3;
    long InformationIndexTab4;
    /// <summary>
    /// InitializeComponent has to run first, because it creates the designer controls that LoadGUI
    /// fills later. StartTab is only stored here, and frmPreJect_Load applies it as a 0-based index
    /// into tabSteps after LoadGUI has finished.
    /// </summary>
    public frmPreJect(int StartTab)
    {
            InitializeComponent();

        StartupTabIndex = StartTab;
    }

    int StartupTabIndex;
        private void tabStep1_Click(object sender, EventArgs e)
        {

        }

    /// <summary>
    /// LoadGUI must run before UpdateTab1, because it sets InformationIDTab1, the ID passed on. The
    /// tab is selected even when LoadGUI returned early. Setting SelectedIndex to a different value
    /// raises the TabControl's SelectedIndexChanged event, so any handler for it runs before
    /// UpdateTab1. Only start tab 0 triggers an explicit load here.
    /// </summary>
    private void frmPreJect_Load(object sender, EventArgs e)
    {
        LoadGUI();
        tabSteps.SelectedIndex = StartupTabIndex;
        if(StartupTabIndex == 0)
        {
            UpdateTab1(InformationIDTab1);
        }
        

    }
    /// <summary>
    /// Loads and configures the graphical user interface (GUI) for the frmPreJect form by initializing database-related components, retrieving system setup, 
    ///         and configuring controls based on database queries.
    /// </summary>
    /// <remarks>
    /// The LoadGUI method performs several key operations:
    /// - Establishes a database connection using the ConnectionString method
    /// - Retrieves and sets the names of four tab controls (tabStep1-tabStep4) from the Procestrin table
    /// - Loads and displays the project name and customer information from the Projekt table
    /// - Configures visibility of hide buttons based on system setup values
    /// - Loads information counts for inputs, ideas, concepts, and designs
    /// - Retrieves the first information record for each tab
    /// - Sets up tooltips for various UI controls
    /// - Sets the cursor back to default and enables a timer control
    /// </remarks>
    private void LoadGUI()
    {
        // The wait cursor is reset only at the end of the method. A connection failure returns
        // before that reset.
        Cursor.Current = Cursors.WaitCursor;
        SqlConnection conn;
        try
        {
            // If opening fails, the message is shown and the method returns. Tab names, counts and
            // information IDs then keep their defaults, the tooltips are not set, tabStep5 stays
            // in the TabControl and timer1 is not enabled here.
            conn = new SqlConnection(ConnectionString());
            conn.Open();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message.ToString());
            return;
        }

        // Rows are matched to tabs by position after the ascending sort, so the four lowest
        // Procestrin rows name tabStep1 to tabStep4. Any further rows are ignored. A null Navn
        // leaves the designer caption and the NameTab field unchanged.
        SqlCommand cmd1 = new SqlCommand("SELECT * FROM Procestrin ORDER BY Procestrin ASC", conn);

        SqlDataAdapter DA1 = new SqlDataAdapter(cmd1);
        DataSet DS1 = new DataSet();
        DA1.Fill(DS1, "Procestrin");
        int NumProcessStep = DS1.Tables["Procestrin"].Rows.Count;
        if (NumProcessStep >= 1)
        {
            if (DS1.Tables["Procestrin"].Rows[0]["Navn"] != System.DBNull.Value)
            {
                // The chained assignment sets the tab caption and NameTab1 to the same string in
                // one statement.
                this.NameTab1 = tabStep1.Text = Convert.ToString(DS1.Tables["Procestrin"].Rows[0]["Navn"]);
            }
        }
        if (NumProcessStep >= 2)
        {
            if (DS1.Tables["Procestrin"].Rows[1]["Navn"] != System.DBNull.Value)
            {
                this.NameTab2 = tabStep2.Text = Convert.ToString(DS1.Tables["Procestrin"].Rows[1]["Navn"]);
            }
        }
        if (NumProcessStep >= 3)
        {
            if (DS1.Tables["Procestrin"].Rows[2]["Navn"] != System.DBNull.Value)
            {
                this.NameTab3 = tabStep3.Text = Convert.ToString(DS1.Tables["Procestrin"].Rows[2]["Navn"]);
            }
        }
        if (NumProcessStep >= 4)
        {
            if (DS1.Tables["Procestrin"].Rows[3]["Navn"] != System.DBNull.Value)
            {
                this.NameTab4 = tabStep4.Text = Convert.ToString(DS1.Tables["Procestrin"].Rows[3]["Navn"]);
            }
        }
        cmd1.Dispose();
        DA1.Dispose();
        DS1.Dispose();

        // The project is looked up by RowGUID, using the ProjectID held on frmLogin, which is
        // passed as a parameter.
        cmd1 = new SqlCommand("SELECT * FROM Projekt WHERE RowGUID = @ProjectID", conn);
        cmd1.Parameters.AddWithValue("@ProjectID", frmLogin.ProjectID);

        DA1 = new SqlDataAdapter(cmd1);
        DS1 = new DataSet();
        DA1.Fill(DS1, "Projekt");
        int NumProjects = DS1.Tables["Projekt"].Rows.Count;

        // Only the first matching project row is used. FormHeader is emptied first, so a null
        // Navn does not keep the header an earlier load left in the static.
        FormHeader = "";
        if (NumProjects >= 1)
        {
            if (DS1.Tables["Projekt"].Rows[0]["Navn"] != System.DBNull.Value)
            {
                FormHeader = Convert.ToString(DS1.Tables["Projekt"].Rows[0]["Navn"]);
            }
        }

        if (NumProjects >= 1)
        {
            if (DS1.Tables["Projekt"].Rows[0]["Kunde"] != System.DBNull.Value)
            {
                // Produces a title such as "Alpha    [ Acme ]", with four spaces before the
                // bracket. If there is no name, the title starts with the bracketed customer
                // alone.
                FormHeader = FormHeader + "    [ " + Convert.ToString(DS1.Tables["Projekt"].Rows[0]["Kunde"]) + " ]";
            }
        }
        // FormHeader is static, so every open instance of this form shares the same value; the
        // latest load wins. A responsible filter in force (also static) is shown after it, as
        // timer1_Tick shows it before calling this method.
        this.Text = FormHeader;
        if (ResponsibleFilter != "")
        {
            this.Text = FormHeader + "   [Filter Responsible: " + ResponsibleFilter + "]";
        }

        cmd1.Dispose();
        DA1.Dispose();
        DS1.Dispose();

        cmd1 = new SqlCommand("SELECT * FROM SystemSetup", conn);
        DA1 = new SqlDataAdapter(cmd1);
        DS1 = new DataSet();
        DA1.Fill(DS1, "SystemSetup");
        int NumSystemSetup = DS1.Tables["SystemSetup"].Rows.Count;

        // Only the first SystemSetup row is read. A ShowInput value hides picHideTab1 whenever it
        // is non-null and not empty, so even "0" hides it, because only emptiness is tested. A
        // null or "" value leaves the picture's designed visibility alone. The same rule links
        // ShowIdea, ShowConcept and ShowDesign to tabs 2 to 4.
        if (NumSystemSetup >= 1)
        {
            if ((DS1.Tables["SystemSetup"].Rows[0]["ShowInput"] != System.DBNull.Value) && (Convert.ToString(DS1.Tables["SystemSetup"].Rows[0]["ShowInput"]) != ""))
            {
                this.picHideTab1.Visible = false;
            }
        }
        if (NumSystemSetup >= 1)
        {
            if ((DS1.Tables["SystemSetup"].Rows[0]["ShowIdea"] != System.DBNull.Value) && (Convert.ToString(DS1.Tables["SystemSetup"].Rows[0]["ShowIdea"]) != ""))
            {
                this.picHideTab2.Visible = false;
            }
        }
        if (NumSystemSetup >= 1)
        {
            if ((DS1.Tables["SystemSetup"].Rows[0]["ShowConcept"] != System.DBNull.Value) && (Convert.ToString(DS1.Tables["SystemSetup"].Rows[0]["ShowConcept"]) != ""))
            {
                this.picHideTab3.Visible = false;
            }
        }
        if (NumSystemSetup >= 1)
        {
            if ((DS1.Tables["SystemSetup"].Rows[0]["ShowDesign"] != System.DBNull.Value) && (Convert.ToString(DS1.Tables["SystemSetup"].Rows[0]["ShowDesign"]) != ""))
            {
                this.picHideTab4.Visible = false;
            }
        }

        // Each count covers Information rows for one step number within the current project. The
        // ProjectID is written into the SQL text here rather than passed as a parameter. The same
        // clsDatabase instance later serves the SeekFirstInformation calls.
        clsDatabase Database = new clsDatabase();
        NumInputs = Database.GetRecordCountInt("SELECT COUNT(*) FROM Information WHERE Procestrin=1 AND ProjectID=" + frmLogin.ProjectID.ToString());
        NumIdeas = Database.GetRecordCountInt("SELECT COUNT(*) FROM Information WHERE Procestrin=2 AND ProjectID=" + frmLogin.ProjectID.ToString());
        NumConcepts = Database.GetRecordCountInt("SELECT COUNT(*) FROM Information WHERE Procestrin=3 AND ProjectID=" + frmLogin.ProjectID.ToString());
        NumDesigns = Database.GetRecordCountInt("SELECT COUNT(*) FROM Information WHERE Procestrin=4 AND ProjectID=" + frmLogin.ProjectID.ToString());

        // A project with no step-1 rows gets one placeholder input, so tab 1 has a record to show.
        // AddInformationTab1 receives the placeholder description and an empty second argument.
        // NumInputs keeps the 0 it was read as.
        if (NumInputs == 0)
        {
            AddInformationTab1("<first input - auto generated - change description>", "");
        }

        cmd1.Dispose();
        DA1.Dispose();
        DS1.Dispose();

        // The connection is released here, before the seek calls, because those go through the
        // clsDatabase instance and do not use conn.
        conn.Dispose();

        // The seeks run after the placeholder input is added, so InformationIDTab1 can pick it up.
        // Each call takes the step number 1 to 4 and the static ResponsibleFilter, which stays
        // "" (no filter) until something assigns it.
        InformationIDTab1 = Database.SeekFirstInformation(1, ResponsibleFilter);
        InformationIDTab2 = Database.SeekFirstInformation(2, ResponsibleFilter);
        InformationIDTab3 = Database.SeekFirstInformation(3, ResponsibleFilter);
        InformationIDTab4 = Database.SeekFirstInformation(4, ResponsibleFilter);

        // Removing tabStep5 only takes it out of the TabControl. The page and its controls, such
        // as pic1Tab5 and txtInputTab5, still exist as fields.
        tabSteps.TabPages.Remove(tabStep5);

        // Each step tab's buttons get matching tooltips from the same few texts, so changing one
        // wording usually means changing its copies for the other tabs too. The "\n" sequences
        // show as line breaks in the tooltip.
        toolTip1.SetToolTip(cmdSave, "By typing F1 all you record and changes is saved");
        toolTip1.SetToolTip(cmdNoteTab1, "For your own use - you can type any information to remember");
        toolTip1.SetToolTip(cmdAddInformationTab1, "Save changes and creates a new input");
        toolTip1.SetToolTip(cmdBasicForIdea, "Will generate an input based on the input shown.");
        toolTip1.SetToolTip(button4, "By pressing ESC you will return to the main sheet. Here you have an\noverview of all concept, their potential, and colors for each step.");
        toolTip1.SetToolTip(cmdSaveTab2, "By typing F1 all you record and changes is saved");
        toolTip1.SetToolTip(cmdNoteTab2, "For your own use - you can type any information to remember");
        toolTip1.SetToolTip(cmdAddInformationTab2, "Then using the F8 bottom you get to another sheet.\nAfter editing this record you type F5 and the registered/changes is stored and you is back to the origin.");
        toolTip1.SetToolTip(cmdFilterTab2, "By type F4 you get a filter.\nThis content all teams members registered, and by choosing one only\nthis person's idea, concept or idears appears.\nMake it easier to get an overview of own records.");
        toolTip1.SetToolTip(cmdCreateConceptTab2, "By pressing F8 you copy all registered dates from the present level to the next level.\nDone then it makes sense, after the process the idea or concept\nis to be changed or modified in the new level according to the new obtain knowledge,\nand by pressing F5 all is saved and you return to the original level");
        toolTip1.SetToolTip(cmdCopyTab2, "An idea and concept or design can be copied by pressing F9.\nMight be argued in two different approaches to an idea/concept/design\nand the process is not to choose between the different approaches\nbut to choose both by copying and work prallel");
        toolTip1.SetToolTip(button5, "By pressing ESC you will return to the main sheet. Here you have an\noverview of all concept, their potential, and colors for each step.");
        toolTip1.SetToolTip(cmdSaveTab3, "By typing F1 all you record and changes is saved");
        toolTip1.SetToolTip(cmdNoteTab3, "For your own use - you can type any information to remember");
        toolTip1.SetToolTip(cmdAddInformationTab3, "Then using the F8 bottom you get to another sheet.\nAfter editing this record you type F5 and the registered/changes is stored and you is back to the origin.");
        toolTip1.SetToolTip(cmdFilterTab3, "By type F4 you get a filter.\nThis content all teams members registered, and by choosing one only\nthis person's idea, concept or idears appears.\nMake it easier to get an overview of own records.");
        toolTip1.SetToolTip(cmdCreateDesignFromConcept, "By pressing F8 you copy all registered dates from the present level to the next level.\nDone then it makes sense, after the process the idea or concept\nis to be changed or modified in the new level according to the new obtain knowledge,\nand by pressing F5 all is saved and you return to the original level");
        toolTip1.SetToolTip(cmdCopyTab3, "An idea and concept or design can be copied by pressing F9.\nMight be argued in two different approaches to an idea/concept/design\nand the process is not to choose between the different approaches\nbut to choose both by copying and work prallel");
        toolTip1.SetToolTip(button6, "By pressing ESC you will return to the main sheet. Here you have an\noverview of all concept, their potential, and colors for each step.");
        toolTip1.SetToolTip(cmdSaveTab4, "By typing F1 all you record and changes is saved");
        toolTip1.SetToolTip(cmdNoteTab4, "For your own use - you can type any information to remember");
        toolTip1.SetToolTip(cmdAddInformationTab4, "Then using the F8 bottom you get to another sheet.\nAfter editing this record you type F5 and the registered/changes is stored and you is back to the origin.");
        toolTip1.SetToolTip(cmdFilterTab4, "By type F4 you get a filter.\nThis content all teams members registered, and by choosing one only\nthis person's idea, concept or idears appears.\nMake it easier to get an overview of own records.");
        toolTip1.SetToolTip(button7, "By pressing ESC you will return to the main sheet. Here you have an\noverview of all concept, their potential, and colors for each step.");
        // The cursor is restored before timer1 starts, so the timer's Tick only begins once every
        // step above has completed.
        Cursor.Current = Cursors.Default;
        timer1.Enabled = true;



    }
}
}
