using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PRIRAVEL;

/// <summary>
/// The score definitions as a tree, with buttons that open frmCreateScore to create a top-level
/// score, create a score under the selected one, or edit the selected one (also by double-click
/// or Enter). The tree is read again when that window closes.
/// </summary>
public class frmScore : Form
{
	private Label label1;
	private TreeView treeScores;
	private Button cmdNew;
	private Button cmdNewSub;
	private Button cmdEdit;
	private Button cmdClose;

	public frmScore()
	{
		InitializeComponent();
	}

	private void frmScore_Load(object sender, EventArgs e)
	{
		UpdateScoreTree();
	}

	/// <summary>
	/// Shows each score as "Navn [Weight]", or only Navn without a weight, keyed by RowGUID.
	/// </summary>
	private void UpdateScoreTree()
	{
		// The key is the score's RowGUID, so the same score can be selected again after the
		// reload. If the query gives null, the tree is left as it was.
		string Selected = treeScores.SelectedNode == null ? "" : treeScores.SelectedNode.Name;
		DataTable dt = new clsDatabase().RunSQL("SELECT RowGUID, ParentID, Navn, Weight FROM Score");
		if (dt == null)
			return;
		treeScores.Nodes.Clear();
		// Top-level scores have ParentID 0. A row whose ParentID matches no RowGUID is never
		// shown.
		AddScores(treeScores.Nodes, dt, 0);
		treeScores.ExpandAll();
		TreeNode[] Found = treeScores.Nodes.Find(Selected, true);
		if (Found.Length > 0)
			treeScores.SelectedNode = Found[0];
	}

	private void AddScores(TreeNodeCollection Nodes, DataTable dt, long ParentID)
	{
		foreach (DataRow Row in dt.Select("ParentID=" + ParentID.ToString(), "Navn"))
		{
			// A NULL Weight converts to "", so such a score is shown without brackets.
			string Weight = Convert.ToString(Row["Weight"]);
			TreeNode Node = Nodes.Add(Convert.ToString(Row["RowGUID"]), Convert.ToString(Row["Navn"]) + (Weight == "" ? "" : " [" + Weight + "]"));
			AddScores(Node.Nodes, dt, Convert.ToInt64(Row["RowGUID"]));
		}
	}

	private void OpenScore(bool Create, bool Selection)
	{
		if (Selection && treeScores.SelectedNode == null)
		{
			MessageBox.Show("Select a score first.", "Missing Information");
			return;
		}
		// Id 0 with Create opens the window for a new top-level score.
		frmCreateScore frm = new frmCreateScore(Selection ? Convert.ToInt64(treeScores.SelectedNode.Name) : 0, Create);
		// The tree is not reloaded once this form is closing or closed.
		frm.Disposed += delegate { if (!this.IsDisposed && !this.Disposing) UpdateScoreTree(); };
		frm.Show(this);
	}

	private void cmdNew_Click(object sender, EventArgs e)
	{
		OpenScore(true, false);
	}

	private void cmdNewSub_Click(object sender, EventArgs e)
	{
		OpenScore(true, true);
	}

	private void cmdEdit_Click(object sender, EventArgs e)
	{
		OpenScore(false, true);
	}

	private void treeScores_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		OpenScore(false, true);
	}

	private void treeScores_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Enter)
			OpenScore(false, true);
	}

	private void cmdClose_Click(object sender, EventArgs e)
	{
		this.Dispose();
	}

	private void frmScore_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Escape)
			this.Dispose();
	}

	private void InitializeComponent()
	{
		this.label1 = new System.Windows.Forms.Label();
		this.treeScores = new System.Windows.Forms.TreeView();
		this.cmdNew = new System.Windows.Forms.Button();
		this.cmdNewSub = new System.Windows.Forms.Button();
		this.cmdEdit = new System.Windows.Forms.Button();
		this.cmdClose = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// label1
		// 
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(12, 9);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(330, 13);
		this.label1.TabIndex = 5;
		this.label1.Text = "The scores an information can be given, with their weight in brackets.";
		// 
		// treeScores
		// 
		this.treeScores.HideSelection = false;
		this.treeScores.Location = new System.Drawing.Point(15, 30);
		this.treeScores.Name = "treeScores";
		this.treeScores.Size = new System.Drawing.Size(410, 316);
		this.treeScores.TabIndex = 0;
		this.treeScores.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeScores_NodeMouseDoubleClick);
		this.treeScores.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeScores_KeyDown);
		// 
		// cmdNew
		// 
		this.cmdNew.Location = new System.Drawing.Point(15, 359);
		this.cmdNew.Name = "cmdNew";
		this.cmdNew.Size = new System.Drawing.Size(76, 29);
		this.cmdNew.TabIndex = 1;
		this.cmdNew.Text = "&New";
		this.cmdNew.UseVisualStyleBackColor = true;
		this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
		// 
		// cmdNewSub
		// 
		this.cmdNewSub.Location = new System.Drawing.Point(107, 359);
		this.cmdNewSub.Name = "cmdNewSub";
		this.cmdNewSub.Size = new System.Drawing.Size(76, 29);
		this.cmdNewSub.TabIndex = 2;
		this.cmdNewSub.Text = "New &Sub";
		this.cmdNewSub.UseVisualStyleBackColor = true;
		this.cmdNewSub.Click += new System.EventHandler(this.cmdNewSub_Click);
		// 
		// cmdEdit
		// 
		this.cmdEdit.Location = new System.Drawing.Point(199, 359);
		this.cmdEdit.Name = "cmdEdit";
		this.cmdEdit.Size = new System.Drawing.Size(76, 29);
		this.cmdEdit.TabIndex = 3;
		this.cmdEdit.Text = "&Edit";
		this.cmdEdit.UseVisualStyleBackColor = true;
		this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
		// 
		// cmdClose
		// 
		this.cmdClose.Location = new System.Drawing.Point(349, 359);
		this.cmdClose.Name = "cmdClose";
		this.cmdClose.Size = new System.Drawing.Size(76, 29);
		this.cmdClose.TabIndex = 4;
		this.cmdClose.Text = "&Close";
		this.cmdClose.UseVisualStyleBackColor = true;
		this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
		// 
		// frmScore
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(440, 400);
		this.Controls.Add(this.cmdClose);
		this.Controls.Add(this.cmdEdit);
		this.Controls.Add(this.cmdNewSub);
		this.Controls.Add(this.cmdNew);
		this.Controls.Add(this.treeScores);
		this.Controls.Add(this.label1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.KeyPreview = true;
		this.Name = "frmScore";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Scores";
		this.Load += new System.EventHandler(this.frmScore_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmScore_KeyDown);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
