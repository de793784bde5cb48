/*
 * Lets the user pick a responsible contact for a filter. On load, the combo box is filled with the
 * non-NULL names of contacts linked to the project in frmLogin.ProjectID. OK stores the choice in
 * frmPreJect.NewResponsibleFilter and closes the form, while Cancel closes it without touching
 * that field.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PRIRAVEL;

public class frmResponsibleFilter : Form
{
    private IContainer components;

    private Label label4;

    private ComboBox cbResponsibleTab3;

    private Label label1;

    private Button cmdCancel;

    private Button cmdOK;

    public frmResponsibleFilter()
    {
        InitializeComponent();
    }

    private void cmdCancel_Click(object sender, EventArgs e)
    {
        Dispose();
    }

    private void frmResponsibleFilter_Load(object sender, EventArgs e)
    {
        clsDatabase Database = new clsDatabase();
        string sql = "select Kontakt.Navn from Kontakt inner join ProjektTilknytning on Kontakt.RowGUID = ProjektTilknytning.KontaktId where ProjektTilknytning.ProjektId = " + frmLogin.ProjectID;
        DataSet dataSet = Database.GetDataSet(sql);
        int rowIndex = 0;
        int rowsLeft = dataSet.Tables["Result"].Rows.Count;
        cbResponsibleTab3.Items.Clear();
        while (rowsLeft > 0)
        {
            if (dataSet.Tables["Result"].Rows[rowIndex]["Navn"] != DBNull.Value)
            {
                cbResponsibleTab3.Items.Add(dataSet.Tables["Result"].Rows[rowIndex]["Navn"].ToString());
            }
            rowsLeft--;
            rowIndex++;
        }
    }

    private void cmdOK_Click(object sender, EventArgs e)
    {
        // An empty box stores the marker "CLR", which the label describes as removing the filter.
        // The box is editable, so typed text that is not in the list is stored as well.
        if (cbResponsibleTab3.Text == "")
        {
            frmPreJect.NewResponsibleFilter = "CLR";
        }
        else
        {
            frmPreJect.NewResponsibleFilter = cbResponsibleTab3.Text;
        }
        Dispose();
    }

    /// <summary>
    /// Disposes the components container when it exists, then the form itself.
    /// </summary>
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
        label4 = new Label();
        cbResponsibleTab3 = new ComboBox();
        label1 = new Label();
        cmdCancel = new Button();
        cmdOK = new Button();
        SuspendLayout();
        label4.AutoSize = true;
        label4.Location = new Point(12, 9);
        label4.Name = "label4";
        label4.Size = new Size(251, 65);
        label4.TabIndex = 31;
        label4.Text = "Applying this filter will only show the ideas, concepts\r\nand design this person is responsible for.\r\n\r\nIf you leave the box empty and select 'OK' the filter\r\nwill be removed.";
        cbResponsibleTab3.FormattingEnabled = true;
        cbResponsibleTab3.Location = new Point(15, 111);
        cbResponsibleTab3.Name = "cbResponsibleTab3";
        cbResponsibleTab3.Size = new Size(240, 21);
        cbResponsibleTab3.TabIndex = 158;
        label1.AutoSize = true;
        label1.Location = new Point(12, 95);
        label1.Name = "label1";
        label1.Size = new Size(68, 13);
        label1.TabIndex = 159;
        label1.Text = "Seltect Filter:";
        cmdCancel.Location = new Point(33, 153);
        cmdCancel.Name = "cmdCancel";
        cmdCancel.Size = new Size(76, 29);
        cmdCancel.TabIndex = 161;
        cmdCancel.Text = "&Cancel";
        cmdCancel.UseVisualStyleBackColor = true;
        cmdCancel.Click += new EventHandler(cmdCancel_Click);
        cmdOK.Location = new Point(156, 153);
        cmdOK.Name = "cmdOK";
        cmdOK.Size = new Size(76, 29);
        cmdOK.TabIndex = 160;
        cmdOK.Text = "&OK";
        cmdOK.UseVisualStyleBackColor = true;
        cmdOK.Click += new EventHandler(cmdOK_Click);
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(273, 197);
        Controls.Add(cmdCancel);
        Controls.Add(cmdOK);
        Controls.Add(label1);
        Controls.Add(cbResponsibleTab3);
        Controls.Add(label4);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = "frmResponsibleFilter";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Filter Responsible";
        Load += new EventHandler(frmResponsibleFilter_Load);
        ResumeLayout(false);
        PerformLayout();
    }
}
