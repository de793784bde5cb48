/*
 * Imports records and files from another Access database, chosen by the user, into the
 * PRIRAVEL2.mdb file in the application folder. Browsing to a .mdb file fills the responsible list
 * from that file's Kontakt table. Pressing Import then runs the steps in a fixed order and logs
 * each count to the result box. New Procestrin 1 records are copied only when they are absent
 * locally. Procestrin 2 and 3 records, notes and index information are taken only for the checked
 * responsible names, and the picture and document folders beside the import file are then copied
 * into the local folders. ImportDatabasePath, the import file's folder, is state shared by these
 * steps: both Browse and Import set it before the copy steps read it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace PRIRAVEL;

public class frmSyncronize : Form
{
	private IContainer components;

	private PictureBox pictureBox1;

	private Label label1;

	private TextBox txtImportDatabase;

	private Label label2;

	private Button cmdBrowse;

	private GroupBox groupBox1;

	/// <summary>
	/// Log of timestamps and counts written by cmdImport_Click.
	/// </summary>
	private TextBox txtResult;

	private Label label3;

	private Button cmdCancel;

	private Button cmdImport;

	private Label label4;

	/// <summary>
	/// Names from the import file's Kontakt table; only checked names feed ImportIdeas,
	/// ImportConcepts, ImportNotes and ImportIndexInformation.
	/// </summary>
	private CheckedListBox clbResponsible;

	/// <summary>
	/// Folder holding the import file; the billeder and dokumenter folders read by CopyPictures and
	/// CopyDocuments are resolved against it, so it must be set before those run.
	/// </summary>
	private string ImportDatabasePath = "";

	public frmSyncronize()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Doubles each single quote so the text can sit between quotes in a SQL literal, e.g. O'Neil
	/// becomes O''Neil.
	/// </summary>
	private static string EscapeSql(string value)
	{
		return value.Replace("'", "''");
	}

	/// <summary>
	/// Renders a value as a SQL literal: the listed numeric types go in bare, formatted with the
	/// invariant culture so 1.5 stays 1.5 even where the decimal separator is a comma, and every
	/// other value is converted to text, escaped and wrapped in single quotes.
	/// </summary>
	private static string SqlValue(object value)
	{
		if (value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint || value is long || value is ulong || value is float || value is double || value is decimal)
		{
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
		return "'" + EscapeSql(Convert.ToString(value, CultureInfo.InvariantCulture)) + "'";
	}

	private void cmdBrowse_Click(object sender, EventArgs e)
	{
		using (OpenFileDialog openFileDialog = new OpenFileDialog())
		{
			// Only Access .mdb files can be picked.
			openFileDialog.Filter = "Database Files (*.mdb)|*.mdb";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					txtImportDatabase.Text = openFileDialog.FileName;
					// The folder is kept for the picture and document copy steps.
					ImportDatabasePath = Path.GetDirectoryName(txtImportDatabase.Text);
					if (txtImportDatabase.Text != "")
					{
						// Reloading the names clears any check marks made for a previously chosen
						// file.
						UpdateResponsible();
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show("Error during creating of document:" + ex.Message);
				}
			}
		}
	}

	private void cmdCancel_Click(object sender, EventArgs e)
	{
		// Disposing the form closes it without importing.
		Dispose();
	}

	private void cmdImport_Click(object sender, EventArgs e)
	{
		// The text box can also be edited by hand, so the path is checked and its folder taken
		// again here instead of relying on what Browse stored.
		if (!File.Exists(txtImportDatabase.Text))
		{
			MessageBox.Show("Could not find file '" + txtImportDatabase.Text + "'.");
			return;
		}
		ImportDatabasePath = Path.GetDirectoryName(txtImportDatabase.Text);
		base.Cursor = Cursors.WaitCursor;
		txtResult.Clear();
		txtResult.Text = DateTime.Now.ToLongTimeString() + "  import started ...\n\r";
		// Steps run in this order and each appends its count to the log; with no responsible
		// checked, the idea and concept steps report 0 and the note and index steps change
		// nothing.
		int count = ImportInputs();
		txtResult.AppendText("\n\r" + DateTime.Now.ToLongTimeString() + "  " + count.ToString() + " new inputs imported\n\r");
		count = ImportIdeas();
		txtResult.AppendText("\n\r" + DateTime.Now.ToLongTimeString() + "  " + count.ToString() + " ideas updated\n\r");
		count = ImportConcepts();
		txtResult.AppendText("\n\r" + DateTime.Now.ToLongTimeString() + "  " + count.ToString() + " concepts & design updated\n\r");
		// The note and index steps return no count, so nothing is logged for them.
		ImportNotes();
		ImportIndexInformation();
		count = CopyPictures();
		txtResult.AppendText("\n\r" + DateTime.Now.ToLongTimeString() + "  " + count.ToString() + " pictures updated\n\r");
		count = CopyDocuments();
		txtResult.AppendText("\n\r" + DateTime.Now.ToLongTimeString() + "  " + count.ToString() + " documents updated\n\r");
		txtResult.AppendText("\n\r" + DateTime.Now.ToLongTimeString() + "  import finished\n\r");
		base.Cursor = Cursors.Default;
	}

	private void UpdateResponsible()
	{
		try
		{
			// Only contacts with a non-empty Pwd are offered, sorted by name.
			string sql = "SELECT * from Kontakt WHERE Pwd <> '' ORDER BY Navn";
			clsDatabase Database = new clsDatabase();
			DataSet dataSetFromClientDatabase = Database.GetDataSetFromClientDatabase(sql, txtImportDatabase.Text);
			// Rows are walked by index while count counts down; rows whose Navn is null are
			// skipped, so the list can be shorter than the row count.
			int count = dataSetFromClientDatabase.Tables["Result"].Rows.Count;
			int row = 0;
			clbResponsible.Items.Clear();
			while (count > 0)
			{
				if (dataSetFromClientDatabase.Tables["Result"].Rows[row]["Navn"] != DBNull.Value)
				{
					clbResponsible.Items.Add(dataSetFromClientDatabase.Tables["Result"].Rows[row]["Navn"].ToString());
				}
				row++;
				count--;
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message.ToString());
		}
	}

	private int ImportInputs()
	{
		clsDatabase Database = new clsDatabase();
		string sql = "";
		DataSet dataSetFromClientDatabase;
		int rowsLeft;
		int row = 0;
		int imported = 0;
		// Procestrin 1 rows are taken from the import file whichever names are checked.
		sql = "SELECT * FROM Information WHERE Procestrin = 1";
		dataSetFromClientDatabase = Database.GetDataSetFromClientDatabase(sql, txtImportDatabase.Text);
		rowsLeft = dataSetFromClientDatabase.Tables["Result"].Rows.Count;
		while (rowsLeft > 0)
		{
			sql = "SELECT * FROM Information WHERE RowGUID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
			// The RowGUID is looked up through GetDataSet, without the import path; unless exactly
			// one match is found there, the row and its children are copied.
			if (Database.GetDataSet(sql).Tables["Result"].Rows.Count != 1)
			{
				// Access INSERT ... IN syntax: run against the import file, the SELECT reads from
				// it and the rows are written into PRIRAVEL2.mdb in the application folder.
				sql = "INSERT INTO Information IN '" + Application.StartupPath + "\\PRIRAVEL2.mdb' SELECT * FROM Information WHERE RowGUID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
				Database.ExecuteSQLCommandOnExternalDatabase(sql, txtImportDatabase.Text);
				// Child rows in Hyperlinks, Billeder and Dokumenter are copied by their
				// InformationID, compared with the parent's RowGUID.
				sql = "INSERT INTO Hyperlinks IN '" + Application.StartupPath + "\\PRIRAVEL2.mdb' SELECT * FROM Hyperlinks WHERE InformationID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
				Database.ExecuteSQLCommandOnExternalDatabase(sql, txtImportDatabase.Text);
				sql = "INSERT INTO Billeder IN '" + Application.StartupPath + "\\PRIRAVEL2.mdb' SELECT * FROM Billeder WHERE InformationID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
				Database.ExecuteSQLCommandOnExternalDatabase(sql, txtImportDatabase.Text);
				sql = "INSERT INTO Dokumenter IN '" + Application.StartupPath + "\\PRIRAVEL2.mdb' SELECT * FROM Dokumenter WHERE InformationID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
				Database.ExecuteSQLCommandOnExternalDatabase(sql, txtImportDatabase.Text);
				// Counts records, not rows copied; children are not counted.
				imported++;
			}
			row++;
			rowsLeft--;
		}
		return imported;
	}

	private int ImportIdeas()
	{
		clsDatabase Database = new clsDatabase();
		string sql = "";
		DataSet dataSetFromClientDatabase;
		int rowsLeft;
		int row = 0;
		int updated = 0;
		foreach (object checkedItem in clbResponsible.CheckedItems)
		{
			// Procestrin 2 rows whose Attribut2 equals the checked name.
			sql = "SELECT * FROM Information WHERE Procestrin = 2 AND Attribut2 = '" + EscapeSql(checkedItem.ToString()) + "'";
			dataSetFromClientDatabase = Database.GetDataSetFromClientDatabase(sql, txtImportDatabase.Text);
			rowsLeft = dataSetFromClientDatabase.Tables["Result"].Rows.Count;
			// row restarts at 0 because each name gets its own result set.
			row = 0;
			while (rowsLeft > 0)
			{
				sql = "INSERT INTO Information IN '" + Application.StartupPath + "\\PRIRAVEL2.mdb' SELECT * FROM Information WHERE RowGUID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
				// When the insert into PRIRAVEL2.mdb reports 0, the matching local row is deleted
				// through ExecuteSQLCommand, which is given no import path; the same test is
				// applied to each related table below.
				if (Database.ExecuteSQLCommandOnExternalDatabase(sql, txtImportDatabase.Text) == 0)
				{
					sql = "DELETE FROM Information WHERE RowGUID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
					Database.ExecuteSQLCommand(sql);
				}
				// InformationTilknytning rows are matched on ParentID rather than InformationID.
				sql = "INSERT INTO InformationTilknytning IN '" + Application.StartupPath + "\\PRIRAVEL2.mdb' SELECT * FROM InformationTilknytning WHERE ParentID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
				if (Database.ExecuteSQLCommandOnExternalDatabase(sql, txtImportDatabase.Text) == 0)
				{
					sql = "DELETE FROM InformationTilknytning WHERE ParentID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
					Database.ExecuteSQLCommand(sql);
				}
				sql = "INSERT INTO Hyperlinks IN '" + Application.StartupPath + "\\PRIRAVEL2.mdb' SELECT * FROM Hyperlinks WHERE InformationID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
				if (Database.ExecuteSQLCommandOnExternalDatabase(sql, txtImportDatabase.Text) == 0)
				{
					sql = "DELETE FROM Hyperlinks WHERE InformationID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
					Database.ExecuteSQLCommand(sql);
				}
				sql = "INSERT INTO Billeder IN '" + Application.StartupPath + "\\PRIRAVEL2.mdb' SELECT * FROM Billeder WHERE InformationID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
				if (Database.ExecuteSQLCommandOnExternalDatabase(sql, txtImportDatabase.Text) == 0)
				{
					sql = "DELETE FROM Billeder WHERE InformationID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
					Database.ExecuteSQLCommand(sql);
				}
				sql = "INSERT INTO Dokumenter IN '" + Application.StartupPath + "\\PRIRAVEL2.mdb' SELECT * FROM Dokumenter WHERE InformationID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
				if (Database.ExecuteSQLCommandOnExternalDatabase(sql, txtImportDatabase.Text) == 0)
				{
					sql = "DELETE FROM Dokumenter WHERE InformationID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
					Database.ExecuteSQLCommand(sql);
				}
				row++;
				// updated grows for every row read, whatever the inserts returned; e.g. two
				// checked names with 3 and 1 matching rows give 4.
				updated++;
				rowsLeft--;
			}
		}
		return updated;
	}

	private int ImportConcepts()
	{
		clsDatabase Database = new clsDatabase();
		string sql = "";
		DataSet dataSetFromClientDatabase;
		int rowsLeft;
		int row = 0;
		int updated = 0;
		foreach (object checkedItem in clbResponsible.CheckedItems)
		{
			// Attribut16, when set, decides the responsible: a row with Attribut2 'A' and
			// Attribut16 'B' is taken when B is checked, not A; Attribut2 counts only where
			// Attribut16 is null.
			sql = "SELECT * FROM Information WHERE Procestrin = 3 AND ((Attribut2 = '" + EscapeSql(checkedItem.ToString()) + "' AND Attribut16 is null) OR (Attribut16 = '" + EscapeSql(checkedItem.ToString()) + "'))";
			dataSetFromClientDatabase = Database.GetDataSetFromClientDatabase(sql, txtImportDatabase.Text);
			rowsLeft = dataSetFromClientDatabase.Tables["Result"].Rows.Count;
			row = 0;
			while (rowsLeft > 0)
			{
				// Same insert-then-delete sequence per table as ImportIdeas.
				sql = "INSERT INTO Information IN '" + Application.StartupPath + "\\PRIRAVEL2.mdb' SELECT * FROM Information WHERE RowGUID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
				if (Database.ExecuteSQLCommandOnExternalDatabase(sql, txtImportDatabase.Text) == 0)
				{
					sql = "DELETE FROM Information WHERE RowGUID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
					Database.ExecuteSQLCommand(sql);
				}
				sql = "INSERT INTO InformationTilknytning IN '" + Application.StartupPath + "\\PRIRAVEL2.mdb' SELECT * FROM InformationTilknytning WHERE ParentID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
				if (Database.ExecuteSQLCommandOnExternalDatabase(sql, txtImportDatabase.Text) == 0)
				{
					sql = "DELETE FROM InformationTilknytning WHERE ParentID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
					Database.ExecuteSQLCommand(sql);
				}
				sql = "INSERT INTO Hyperlinks IN '" + Application.StartupPath + "\\PRIRAVEL2.mdb' SELECT * FROM Hyperlinks WHERE InformationID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
				if (Database.ExecuteSQLCommandOnExternalDatabase(sql, txtImportDatabase.Text) == 0)
				{
					sql = "DELETE FROM Hyperlinks WHERE InformationID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
					Database.ExecuteSQLCommand(sql);
				}
				sql = "INSERT INTO Billeder IN '" + Application.StartupPath + "\\PRIRAVEL2.mdb' SELECT * FROM Billeder WHERE InformationID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
				if (Database.ExecuteSQLCommandOnExternalDatabase(sql, txtImportDatabase.Text) == 0)
				{
					sql = "DELETE FROM Billeder WHERE InformationID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
					Database.ExecuteSQLCommand(sql);
				}
				sql = "INSERT INTO Dokumenter IN '" + Application.StartupPath + "\\PRIRAVEL2.mdb' SELECT * FROM Dokumenter WHERE InformationID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
				if (Database.ExecuteSQLCommandOnExternalDatabase(sql, txtImportDatabase.Text) == 0)
				{
					sql = "DELETE FROM Dokumenter WHERE InformationID = " + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[row]["RowGUID"]);
					Database.ExecuteSQLCommand(sql);
				}
				row++;
				// Counted per row read, as in ImportIdeas.
				updated++;
				rowsLeft--;
			}
		}
		return updated;
	}

	private int ImportNotes()
	{
		clsDatabase Database = new clsDatabase();
		string sql = "";
		DataSet dataSetFromClientDatabase;
		foreach (object checkedItem in clbResponsible.CheckedItems)
		{
			// Reads the note stored under the checked name in the import file.
			sql = "SELECT UserNote FROM Kontakt WHERE Navn = '" + EscapeSql(checkedItem.ToString()) + "'";
			dataSetFromClientDatabase = Database.GetDataSetFromClientDatabase(sql, txtImportDatabase.Text);
			// Only the first matching row is used, and a null note leaves the local one untouched.
			if (dataSetFromClientDatabase.Tables["Result"].Rows.Count > 0 && dataSetFromClientDatabase.Tables["Result"].Rows[0]["UserNote"] != DBNull.Value)
			{
				// Updates every local Kontakt row with that Navn; the note is escaped because it
				// is placed inside quotes.
				sql = "UPDATE Kontakt SET UserNote ='" + EscapeSql(dataSetFromClientDatabase.Tables["Result"].Rows[0]["UserNote"].ToString()) + "' WHERE Navn = '" + EscapeSql(checkedItem.ToString()) + "'";
				Database.ExecuteSQLCommand(sql);
			}
		}
		// Always returns 0.
		return 0;
	}

	private int ImportIndexInformation()
	{
		clsDatabase Database = new clsDatabase();
		string sql = "";
		DataSet dataSetFromClientDatabase;
		foreach (object checkedItem in clbResponsible.CheckedItems)
		{
			sql = "SELECT IndexInformation FROM Kontakt WHERE Navn = '" + EscapeSql(checkedItem.ToString()) + "'";
			dataSetFromClientDatabase = Database.GetDataSetFromClientDatabase(sql, txtImportDatabase.Text);
			if (dataSetFromClientDatabase.Tables["Result"].Rows.Count > 0 && dataSetFromClientDatabase.Tables["Result"].Rows[0]["IndexInformation"] != DBNull.Value)
			{
				// SqlValue writes a numeric IndexInformation unquoted and any other value quoted.
				sql = "UPDATE Kontakt SET IndexInformation =" + SqlValue(dataSetFromClientDatabase.Tables["Result"].Rows[0]["IndexInformation"]) + " WHERE Navn = '" + EscapeSql(checkedItem.ToString()) + "'";
				Database.ExecuteSQLCommand(sql);
			}
		}
		return 0;
	}

	private int CopyPictures()
	{
		// Source is the billeder folder beside the import file.
		DirectoryInfo directoryInfo = new DirectoryInfo(ImportDatabasePath + "\\billeder");
		int copied = 0;
		try
		{
			// CreateDirectory does nothing when the folder already exists.
			Directory.CreateDirectory(Application.StartupPath + "\\billeder");
			FileInfo[] files = directoryInfo.GetFiles("*.*");
			foreach (FileInfo fileInfo in files)
			{
				// Same-named files in the application folder are overwritten.
				fileInfo.CopyTo(Application.StartupPath + "\\billeder\\" + fileInfo.Name, overwrite: true);
				copied++;
			}
			return copied;
		}
		catch (Exception ex)
		{
			// On any error, including a missing source folder, the message is shown and the count
			// so far is returned, e.g. 2 if the third of five files fails.
			MessageBox.Show(ex.Message.ToString());
		}
		return copied;
	}

	private int CopyDocuments()
	{
		// Mirrors CopyPictures for the dokumenter folder, with the same overwrite and error
		// behaviour.
		DirectoryInfo directoryInfo = new DirectoryInfo(ImportDatabasePath + "\\dokumenter");
		int copied = 0;
		try
		{
			Directory.CreateDirectory(Application.StartupPath + "\\dokumenter");
			FileInfo[] files = directoryInfo.GetFiles("*.*");
			foreach (FileInfo fileInfo in files)
			{
				fileInfo.CopyTo(Application.StartupPath + "\\dokumenter\\" + fileInfo.Name, overwrite: true);
				copied++;
			}
			return copied;
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message.ToString());
		}
		return copied;
	}

	protected override void Dispose(bool disposing)
	{
		// Releases the designer's component container before the base form cleanup.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout; it wires the Browse, Cancel and Import buttons to their click handlers.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(PRIRAVEL.frmSyncronize));
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.label1 = new System.Windows.Forms.Label();
		this.txtImportDatabase = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.cmdBrowse = new System.Windows.Forms.Button();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.label4 = new System.Windows.Forms.Label();
		this.clbResponsible = new System.Windows.Forms.CheckedListBox();
		this.txtResult = new System.Windows.Forms.TextBox();
		this.label3 = new System.Windows.Forms.Label();
		this.cmdCancel = new System.Windows.Forms.Button();
		this.cmdImport = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
		this.groupBox1.SuspendLayout();
		base.SuspendLayout();
		this.pictureBox1.Image = (System.Drawing.Image)componentResourceManager.GetObject("pictureBox1.Image");
		this.pictureBox1.Location = new System.Drawing.Point(513, 12);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(99, 103);
		this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pictureBox1.TabIndex = 0;
		this.pictureBox1.TabStop = false;
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(14, 23);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(343, 39);
		this.label1.TabIndex = 1;
		this.label1.Text = "It is possible to import informations from other databases using this tool.\r\nThe informations in this database will be updated  (written over) with the\r\ninformations selected from the other database. ";
		this.txtImportDatabase.Location = new System.Drawing.Point(17, 136);
		this.txtImportDatabase.Name = "txtImportDatabase";
		this.txtImportDatabase.Size = new System.Drawing.Size(481, 20);
		this.txtImportDatabase.TabIndex = 2;
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(14, 120);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(130, 13);
		this.label2.TabIndex = 3;
		this.label2.Text = "Database To Import From:";
		this.cmdBrowse.Location = new System.Drawing.Point(513, 132);
		this.cmdBrowse.Name = "cmdBrowse";
		this.cmdBrowse.Size = new System.Drawing.Size(98, 27);
		this.cmdBrowse.TabIndex = 4;
		this.cmdBrowse.Text = "&Browse";
		this.cmdBrowse.UseVisualStyleBackColor = true;
		this.cmdBrowse.Click += new System.EventHandler(cmdBrowse_Click);
		this.groupBox1.Controls.Add(this.label4);
		this.groupBox1.Controls.Add(this.clbResponsible);
		this.groupBox1.Location = new System.Drawing.Point(17, 169);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(480, 167);
		this.groupBox1.TabIndex = 5;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "Import Setup";
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(12, 25);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(68, 13);
		this.label4.TabIndex = 10;
		this.label4.Text = "Responsible:";
		this.clbResponsible.FormattingEnabled = true;
		this.clbResponsible.Location = new System.Drawing.Point(15, 41);
		this.clbResponsible.Name = "clbResponsible";
		this.clbResponsible.Size = new System.Drawing.Size(218, 109);
		this.clbResponsible.TabIndex = 5;
		this.txtResult.Location = new System.Drawing.Point(17, 362);
		this.txtResult.Multiline = true;
		this.txtResult.Name = "txtResult";
		this.txtResult.Size = new System.Drawing.Size(480, 94);
		this.txtResult.TabIndex = 6;
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(14, 346);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(40, 13);
		this.label3.TabIndex = 7;
		this.label3.Text = "Result:";
		this.cmdCancel.Location = new System.Drawing.Point(117, 479);
		this.cmdCancel.Name = "cmdCancel";
		this.cmdCancel.Size = new System.Drawing.Size(98, 27);
		this.cmdCancel.TabIndex = 8;
		this.cmdCancel.Text = "&Cancel";
		this.cmdCancel.UseVisualStyleBackColor = true;
		this.cmdCancel.Click += new System.EventHandler(cmdCancel_Click);
		this.cmdImport.Location = new System.Drawing.Point(306, 479);
		this.cmdImport.Name = "cmdImport";
		this.cmdImport.Size = new System.Drawing.Size(98, 27);
		this.cmdImport.TabIndex = 9;
		this.cmdImport.Text = "&Import";
		this.cmdImport.UseVisualStyleBackColor = true;
		this.cmdImport.Click += new System.EventHandler(cmdImport_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.White;
		base.ClientSize = new System.Drawing.Size(624, 518);
		base.Controls.Add(this.cmdImport);
		base.Controls.Add(this.cmdCancel);
		base.Controls.Add(this.label3);
		base.Controls.Add(this.txtResult);
		base.Controls.Add(this.groupBox1);
		base.Controls.Add(this.cmdBrowse);
		base.Controls.Add(this.label2);
		base.Controls.Add(this.txtImportDatabase);
		base.Controls.Add(this.label1);
		base.Controls.Add(this.pictureBox1);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		base.Name = "frmSyncronize";
		this.Text = " Database Import";
		((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
