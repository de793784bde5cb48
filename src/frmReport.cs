/*
 * Manages a project's report files: each report is a file in a rapporter folder under the
 * application's startup directory, with a matching file-name row in the Rapporter table. Loading
 * the form fills the list from the table. Add copies a chosen file in and inserts a row, and
 * double-click passes the file path to Process.Start. Delete removes the row and then the file
 * before reloading the list. Escape and Exit both dispose the form.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PRIRAVEL;

public class frmReport : Form
{
    private ListBox lbReports;

    private Button cmdDelete;

    private Button cmdExit;

    private Button cmdAddReport;

    private Label label6;

    public frmReport()
    {
        InitializeComponent();
    }

    private void frmReport_KeyDown(object sender, KeyEventArgs e)
    {
        // Escape reaches the form before its controls because KeyPreview is set in
        // InitializeComponent.
        if (e.KeyCode == Keys.Escape)
        {
            Dispose();
        }
    }

    private void frmReport_Load(object sender, EventArgs e)
    {
        UpdateReportList();
    }

    private void cmdAddReport_Click(object sender, EventArgs e)
    {
        OpenFileDialog openFileDialog = new OpenFileDialog();
        if (openFileDialog.ShowDialog() == DialogResult.OK)
        {
            try
            {
                // SafeFileName is the chosen file's name without its folder, so the copy always
                // lands directly in rapporter.
                string targetPath = Application.StartupPath + "\\rapporter\\" + openFileDialog.SafeFileName;
                try
                {
                    string path = Application.StartupPath + "\\rapporter";
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }
                catch (Exception ex)
                {
                    // A failure here is only reported; the copy below then fails and the outer
                    // catch reports it as well.
                    MessageBox.Show("Error during creation of directory for rapporter:" + ex.Message);
                }
                // Answering No to the overwrite question returns before copying, so the existing
                // file and row stay unchanged.
                if (File.Exists(targetPath) && MessageBox.Show(this, "Repport exists. Do you want to overwrite ?", "Create Document", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                File.Copy(openFileDialog.FileName, targetPath, overwrite: true);
                // An overwritten report is already in the table and the list.
                if (lbReports.Items.Contains(openFileDialog.SafeFileName))
                {
                    return;
                }
                string sql = "INSERT INTO Rapporter (ExcelRapport) VALUES (";
                // Single quotes are doubled for the SQL literal, e.g. O'Neil.xlsx becomes
                // 'O''Neil.xlsx'.
                sql = sql + "'" + openFileDialog.SafeFileName.Replace("'", "''") + "')";
                clsDatabase Database = new clsDatabase();
                Database.ExecuteSQLCommand(sql);
                lbReports.Items.Add(openFileDialog.SafeFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error during creating of report:" + ex.Message);
            }
        }
    }

    private void lbReports_DoubleClick(object sender, EventArgs e)
    {
        try
        {
            // With nothing selected, SelectedItem is null, the ToString call throws, and the empty
            // catch turns the double-click into a no-op.
            string reportPath = Application.StartupPath + "\\rapporter\\" + lbReports.SelectedItem.ToString();
            if (reportPath != "")
            {
                Process.Start(reportPath);
            }
        }
        catch (Exception)
        {
        }
    }

    private void cmdDelete_Click(object sender, EventArgs e)
    {
        // Only Yes proceeds; No, Cancel or an empty selection leave both the row and the file
        // alone.
        if (lbReports.SelectedIndex < 0 || MessageBox.Show(this, "Do you want to delete this report ?", "Delete Report", MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
        {
            return;
        }
        clsDatabase Database = new clsDatabase();
        // lbReports.Text is the selected item's text, which is the stored file name.
        string sql = "DELETE FROM Rapporter WHERE ExcelRapport = '" + lbReports.Text.Replace("'", "''") + "'";
        Database.ExecuteSQLCommand(sql);
        // The row is deleted first; File.Delete does not throw if the file is already gone.
        File.Delete(Application.StartupPath + "\\rapporter\\" + lbReports.Text);
        UpdateReportList();
    }

    private void UpdateReportList()
    {
        lbReports.Items.Clear();
        clsDatabase Database = new clsDatabase();
        DataSet dataSet = Database.GetDataSet("SELECT * FROM Rapporter ORDER BY ExcelRapport");
        // rowsLeft counts the remaining rows while rowIndex indexes them; NULL names are skipped.
        int rowsLeft = dataSet.Tables["Result"].Rows.Count;
        int rowIndex = 0;
        while (rowsLeft > 0)
        {
            if (dataSet.Tables["Result"].Rows[rowIndex]["ExcelRapport"] != DBNull.Value)
            {
                lbReports.Items.Add(dataSet.Tables["Result"].Rows[rowIndex]["ExcelRapport"].ToString());
            }
            rowsLeft--;
            rowIndex++;
        }
    }

    private void cmdExit_Click(object sender, EventArgs e)
    {
        Dispose();
    }

    private void InitializeComponent()
    {
        lbReports = new ListBox();
        cmdDelete = new Button();
        cmdExit = new Button();
        cmdAddReport = new Button();
        label6 = new Label();
        SuspendLayout();
        lbReports.FormattingEnabled = true;
        lbReports.Location = new Point(18, 87);
        lbReports.Name = "lbReports";
        lbReports.Size = new Size(493, 303);
        lbReports.TabIndex = 0;
        lbReports.DoubleClick += new EventHandler(lbReports_DoubleClick);
        cmdDelete.Location = new Point(211, 421);
        cmdDelete.Name = "cmdDelete";
        cmdDelete.Size = new Size(100, 29);
        cmdDelete.TabIndex = 32;
        cmdDelete.Text = "&Delete Report";
        cmdDelete.UseVisualStyleBackColor = true;
        cmdDelete.Click += new EventHandler(cmdDelete_Click);
        cmdExit.Location = new Point(392, 421);
        cmdExit.Name = "cmdExit";
        cmdExit.Size = new Size(100, 29);
        cmdExit.TabIndex = 31;
        cmdExit.Text = "&Exit";
        cmdExit.UseVisualStyleBackColor = true;
        cmdExit.Click += new EventHandler(cmdExit_Click);
        cmdAddReport.Location = new Point(31, 421);
        cmdAddReport.Name = "cmdAddReport";
        cmdAddReport.Size = new Size(100, 29);
        cmdAddReport.TabIndex = 33;
        cmdAddReport.Text = "&Add Report";
        cmdAddReport.UseVisualStyleBackColor = true;
        cmdAddReport.Click += new EventHandler(cmdAddReport_Click);
        label6.AutoSize = true;
        label6.Location = new Point(15, 18);
        label6.Name = "label6";
        label6.Size = new Size(333, 52);
        label6.TabIndex = 34;
        label6.Text = "This page contains a list of reports defined for this project.\r\nThe report can be opened by 'dobble clicking' on the report in the list.\r\n\r\nTo add new report use the 'Add Report' button.";
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(532, 462);
        Controls.Add(label6);
        Controls.Add(cmdAddReport);
        Controls.Add(cmdDelete);
        Controls.Add(cmdExit);
        Controls.Add(lbReports);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        KeyPreview = true;
        Name = "frmReport";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Reports";
        Load += new EventHandler(frmReport_Load);
        KeyDown += new KeyEventHandler(frmReport_KeyDown);
        ResumeLayout(false);
        PerformLayout();
    }
}
