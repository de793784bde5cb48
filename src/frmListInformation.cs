/*
 * Shows one of eleven fixed lists of project records in a read-only grid, chosen by the list
 * number passed to the constructor, and can export the grid to an Excel sheet. Load turns the list
 * number into a SQL query, a sheet name and an optional responsible value, and UpdateDataGridView
 * runs the query and binds the result. For lists 0 and 1 the colour tag buttons rebuild the query
 * from the shared ResponsibleValue and the three buttons' colours. Double-clicking a row writes
 * its ID into a frmPreJect field chosen by the list number and closes the form, as does Escape.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace PRIRAVEL
{
	public partial class frmListInformation : Form
	{
		
		/// <summary>
		/// The list number from the constructor. It selects the query in Load, the Procestrin the
		/// colour buttons filter on (ListType + 1), and the frmPreJect field a double-click writes.
		/// </summary>
		private int ListType;
		
		/// <summary>
		/// Index of the grid row made current after each load. It is not checked against the row
		/// count.
		/// </summary>
		private int StartRow;
		
		/// <summary>
		/// Builds a new clsDatabase on each call and returns its connection string.
		/// </summary>
		private string ConnectionString()
		{
			clsDatabase Database = new clsDatabase();
			return Database.ConnectionString;
		}



		private string ResponsibleFilter = "";
		/// <summary>
		/// Set by Load and used as the window title, the worksheet name and the default file name
		/// of the export.
		/// </summary>
		private string ReportSheetName = "";
		// The responsible filter the list was loaded with; the colour tag buttons keep it.
		private string ResponsibleValue = null;
		/// <summary>
		/// RowStart is narrowed with Convert.ToInt32, which throws OverflowException for values
		/// outside the int range.
		/// </summary>
		public frmListInformation(int ListID, long RowStart, string sResponsibleFilter)
		{
			
			this.InitializeComponent();
			ListType = ListID;
			StartRow = Convert.ToInt32(RowStart);
			ResponsibleFilter = sResponsibleFilter;

		}
		
		private void frmListInformation_Load(object eventSender, EventArgs eventArgs)
		{

			// Only lists 0 and 1 keep the colour tag buttons.
			if ((ListType > 1))
			{
				this.cmdBlueTab1.Visible = false;
				this.cmdGreenTab1.Visible = false;
				this.cmdRedTab1.Visible = false;
			}
			// A ListType outside 0 to 10 matches no case, so SqlSelect stays empty. The command
			// then fails inside UpdateDataGridView, that error is swallowed, 0 rows are returned
			// and the form is disposed.
			string SqlSelect = "";

			switch (ListType)
			{
				case 0:
					ReportSheetName = "Inputs";
					SqlSelect = "SELECT RowGUID as ID,Overskrift as Inputs, Beskrivelse as Description ,GreenIdea as Green,BlueIdea as Blue,RedIdea as Red " + "FROM Information WHERE Procestrin=1 " + "AND ProjectID=" + frmLogin.ProjectID.ToString();
					break;
				case 1:
					ReportSheetName = "Ideas";
					
					// The project ID is concatenated as a number. Only the responsible value goes
					// through the @Responsible parameter.
					SqlSelect = "SELECT RowGUID as ID,Overskrift as Ideas, Beskrivelse as Description ,GreenIdea as Green,BlueIdea as Blue,RedIdea as Red, Attribut2 as Responsible " + "FROM Information WHERE Procestrin=2 " + "AND ProjectID=" + frmLogin.ProjectID.ToString();
					// Lists 1 to 4 filter on the shared frmPreJect.ResponsibleFilter. The
					// constructor's sResponsibleFilter is used only by lists 6, 7 and 10.
					if (frmPreJect.ResponsibleFilter != "") {
						SqlSelect = SqlSelect + " AND Attribut2 = @Responsible";
						ResponsibleValue = frmPreJect.ResponsibleFilter;
					}
					break;
                case 2:
					ReportSheetName = "Concepts";
                    SqlSelect = "SELECT RowGUID as ID,Overskrift as Concepts, Beskrivelse as Description,Attribut7 as SIP, Attribut2 as ResponsibleConcept, Attribut16 as ResponsibleDesign, Attribut3 as Powers, Attribut4 as Problems, Attribut5 as SeenBefore " + "FROM Information WHERE Procestrin=3 " + "AND ProjectID=" + frmLogin.ProjectID.ToString();

                    if (frmPreJect.ResponsibleFilter != "") {
						SqlSelect = SqlSelect + " AND Attribut2 = @Responsible";
						ResponsibleValue = frmPreJect.ResponsibleFilter;
					}
					break;
				case 3:
					ReportSheetName = "Inputs";
					
					SqlSelect = "SELECT RowGUID as ID,Overskrift as Headline, Beskrivelse as Description " + "FROM Information WHERE Procestrin=1 " + "AND ProjectID=" + frmLogin.ProjectID.ToString();
					if (frmPreJect.ResponsibleFilter != "")
					{
						SqlSelect = SqlSelect + " AND Attribut2 = @Responsible";
						ResponsibleValue = frmPreJect.ResponsibleFilter;
					}
					
					break;
                case 4:
					ReportSheetName = "Concepts";
                    // Opened from the design tab, which shows step-4 rows: only designs with a
                    // non-empty Attribut16 are listed, so a chosen row loads there as a design.
                    SqlSelect = "SELECT RowGUID as ID,Overskrift as Concepts, Beskrivelse as Description,Attribut7 as SIP, Attribut2 as ResponsibleConcept, Attribut16 as ResponsibleDesign, Attribut3 as Powers, Attribut4 as Problems, Attribut11 as Plan, Attribut12 as Ploy, Attribut13 as Pattern, Attribut14 as Pos, Attribut15 as Persepctive " + "FROM Information WHERE Procestrin=4 AND Attribut16 <> '' " + "AND ProjectID=" + frmLogin.ProjectID.ToString();
                    if (frmPreJect.ResponsibleFilter != "")
                    {
						SqlSelect = SqlSelect + " AND Attribut2 = @Responsible";
						ResponsibleValue = frmPreJect.ResponsibleFilter;
					}

					break;
				case 5:
					ReportSheetName = "Experts";
					
					// Inner joins give one row per linked contact, so a concept with three experts
					// shows three times, and a concept with none is left out.
					SqlSelect = "SELECT Information.RowGUID as ID, Information.Overskrift as Concept, Information.Beskrivelse as Description, Kontakt.Navn as Expert";
					SqlSelect = SqlSelect + " FROM (Information INNER JOIN KontaktTilknytning ON Information.RowGUID = KontaktTilknytning.InformationID) INNER JOIN Kontakt ON KontaktTilknytning.KontaktID = Kontakt.RowGUID";
					SqlSelect = SqlSelect + " WHERE (((Information.Procestrin)=3)) AND Information.ProjectID=" + frmLogin.ProjectID.ToString();
					break;
				case 6:
					ReportSheetName = "Concepts";
					// Filters on Attribut7 (shown as SIP) with the constructor's value. The
					// null-coalescing means a parameter is always bound, even for a null filter.
					SqlSelect = "SELECT RowGUID as ID,Overskrift as Concepts, Beskrivelse as Description,Attribut7 as SIP, Attribut16 as Responsible " + "FROM Information WHERE Procestrin=3 AND Attribut7 = @Responsible AND ProjectID=" + frmLogin.ProjectID.ToString();
					ResponsibleValue = ResponsibleFilter ?? "";
					break;
				case 7:
					ReportSheetName = "Concepts";
					// Same as list 6, but only rows with a non-empty Attribut16 are listed.
					SqlSelect = "SELECT RowGUID as ID,Overskrift as Concepts, Beskrivelse as Description,Attribut7 as SIP, Attribut16 as Responsible " + "FROM Information WHERE Procestrin=3 AND Attribut16 <> '' AND Attribut7 = @Responsible AND ProjectID=" + frmLogin.ProjectID.ToString();
					ResponsibleValue = ResponsibleFilter ?? "";
					break;
				case 8:
					ReportSheetName = "Classes";
					// Same join pattern as list 5: one row per class linked to a step-1 row.
					SqlSelect = "SELECT Information.RowGUID as ID, Information.Overskrift as Inputs, Information.Beskrivelse as Description, Klasse.Navn as Class";
					SqlSelect = SqlSelect + " FROM (Klasse INNER JOIN KlasseTilknytning ON Klasse.RowGUID = KlasseTilknytning.KlasseID) INNER JOIN Information ON KlasseTilknytning.InformationID = Information.RowGUID";
					SqlSelect = SqlSelect + " WHERE (((Information.Procestrin)=1)) AND Information.ProjectID=" + frmLogin.ProjectID.ToString();
					break;
				case 9:
					ReportSheetName = "Creativity Technique";
					// One row per creativity technique linked to a step-1 row.
					SqlSelect = "SELECT Information.RowGUID as ID, Information.Overskrift as Inputs, Information.Beskrivelse as Description, CreativityTechnique.GroupName as Method, CreativityTechnique.TechniqueName as Technique";
					SqlSelect = SqlSelect + " FROM (CreativityTechnique INNER JOIN TechniqueTilknytning ON CreativityTechnique.Id = TechniqueTilknytning.TechniqueID) INNER JOIN Information ON TechniqueTilknytning.InformationID = Information.RowGUID";
					SqlSelect = SqlSelect + " WHERE (((Information.Procestrin)=1)) AND Information.ProjectID=" + frmLogin.ProjectID.ToString();
					break;
				case 10:
					ReportSheetName = "Designs";
					// Same filter as list 7, but on step-4 rows.
					SqlSelect = "SELECT RowGUID as ID,Overskrift as Designs, Beskrivelse as Description,Attribut7 as SIP, Attribut16 as Responsible " + "FROM Information WHERE Procestrin=4 AND Attribut16 <> '' AND Attribut7 = @Responsible AND ProjectID=" + frmLogin.ProjectID.ToString();
					ResponsibleValue = ResponsibleFilter ?? "";
					break;
			}
			this.Text = ReportSheetName;
			// ResponsibleValue is still null here unless a case set it, so no parameter is bound
			// for lists without a responsible filter.
			int ResultRows = UpdateDataGridView(SqlSelect, ResponsibleValue);
			if ((ResultRows < 1))
			{
				// An empty result, or a failed connection or query, closes the form right after it
				// loads.
				this.Dispose();
			}
			
		}
		
		/// <summary>
		/// The button's BackColor is the only record of whether the green tag is on. All three
		/// click handlers read all three buttons.
		/// </summary>
		private void cmdGreenTab1_Click(object eventSender, EventArgs eventArgs)
		{
			if (this.cmdGreenTab1.BackColor == Color.Transparent)
			{
				this.cmdGreenTab1.BackColor = Color.Green;
			}
			else
			{
				this.cmdGreenTab1.BackColor = Color.Transparent;
			}
			// Procestrin is ListType + 1. For example, ListType 1 gives Procestrin=2 (Ideas). Each
			// active tag adds another AND, so green plus red lists only rows tagged with both.
			// A responsible filter applied at load time is kept.
			string SqlSelect = "SELECT RowGUID as ID,Overskrift as Inputs, Beskrivelse as Description ,GreenIdea as Green,BlueIdea as Blue,RedIdea as Red " + "FROM Information WHERE Procestrin=" + Convert.ToString(ListType + 1) + " AND ProjectID=" + frmLogin.ProjectID.ToString();
			if (this.cmdGreenTab1.BackColor != Color.Transparent)
			{
				SqlSelect = SqlSelect + " AND GreenIdea = 1";
			}
			if (this.cmdBlueTab1.BackColor != Color.Transparent)
			{
				SqlSelect = SqlSelect + " AND BlueIdea = 1";
			}
			if (this.cmdRedTab1.BackColor != Color.Transparent)
			{
				SqlSelect = SqlSelect + " AND RedIdea = 1";
			}
			if (ResponsibleValue != null)
			{
				SqlSelect = SqlSelect + " AND Attribut2 = @Responsible";
			}
			UpdateDataGridView(SqlSelect, ResponsibleValue);
			
		}
		
		/// <summary>
		/// Same as the green handler, with blue toggled. The query is built again in full, not
		/// narrowed.
		/// </summary>
		private void cmdBlueTab1_Click(object eventSender, EventArgs eventArgs)
		{
			if (this.cmdBlueTab1.BackColor == Color.Transparent)
			{
				this.cmdBlueTab1.BackColor = Color.Blue;
			}
			else
			{
				this.cmdBlueTab1.BackColor = Color.Transparent;
			}
			string SqlSelect = "SELECT RowGUID as ID,Overskrift as Inputs, Beskrivelse as Description ,GreenIdea as Green,BlueIdea as Blue,RedIdea as Red " + "FROM Information WHERE Procestrin=" + Convert.ToString(ListType + 1) + " AND ProjectID=" + frmLogin.ProjectID.ToString();
			if (this.cmdGreenTab1.BackColor != Color.Transparent)
			{
				SqlSelect = SqlSelect + " AND GreenIdea = 1";
			}
			if (this.cmdBlueTab1.BackColor != Color.Transparent)
			{
				SqlSelect = SqlSelect + " AND BlueIdea = 1";
			}
			if (this.cmdRedTab1.BackColor != Color.Transparent)
			{
				SqlSelect = SqlSelect + " AND RedIdea = 1";
			}
			if (ResponsibleValue != null)
			{
				SqlSelect = SqlSelect + " AND Attribut2 = @Responsible";
			}
			UpdateDataGridView(SqlSelect, ResponsibleValue);
		}
		
		/// <summary>
		/// Same as the green handler, with red toggled.
		/// </summary>
		private void cmdRedTab1_Click(object eventSender, EventArgs eventArgs)
		{
			if (this.cmdRedTab1.BackColor == Color.Transparent)
			{
				this.cmdRedTab1.BackColor = Color.Red;
			}
			else
			{
				this.cmdRedTab1.BackColor = Color.Transparent;
			}
			string SqlSelect = "SELECT RowGUID as ID,Overskrift as Inputs, Beskrivelse as Description ,GreenIdea as Green,BlueIdea as Blue,RedIdea as Red " + "FROM Information WHERE Procestrin=" + Convert.ToString(ListType + 1) + " AND ProjectID=" + frmLogin.ProjectID.ToString();
			if (this.cmdGreenTab1.BackColor != Color.Transparent)
			{
				SqlSelect = SqlSelect + " AND GreenIdea = 1";
			}
			if (this.cmdBlueTab1.BackColor != Color.Transparent)
			{
				SqlSelect = SqlSelect + " AND BlueIdea = 1";
			}
			if (this.cmdRedTab1.BackColor != Color.Transparent)
			{
				SqlSelect = SqlSelect + " AND RedIdea = 1";
			}
			if (ResponsibleValue != null)
			{
				SqlSelect = SqlSelect + " AND Attribut2 = @Responsible";
			}
			UpdateDataGridView(SqlSelect, ResponsibleValue);
		}
		/// <summary>
		/// Returns the number of rows loaded, or 0 when the connection cannot be opened. In that
		/// case the error is shown in a message box.
		/// </summary>
		private int UpdateDataGridView(string SQL, string Responsible = null)
		{
			
			DataTable dt = new DataTable();
			SqlConnection cn;
			try {
				cn = new SqlConnection(ConnectionString());
				cn.Open();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message.ToString());
				return 0;
			}
			
			try
			{
				SqlCommand cmd = new SqlCommand(SQL, cn);
				// A null Responsible binds no parameter, so the SQL must contain @Responsible only
				// when a value is passed.
				if (Responsible != null)
				{
					cmd.Parameters.AddWithValue("@Responsible", Responsible);
				}
				SqlDataAdapter ad = new SqlDataAdapter(cmd);
				dt = new DataTable();
				ad.Fill(dt);
				this.dataGridView1.DataSource = dt;
				if ((dt.Rows.Count > 0))
				{
					// If StartRow is at or past the last row, this throws. The catch below leaves
					// the grid bound, and the row count is still returned.
					this.dataGridView1.CurrentCell = this.dataGridView1.Rows[StartRow].Cells[0];
				}
				

			}
			catch (Exception)
			{
			}
			finally
			{
				// The connection is disposed on every path after a successful open.
				cn.Dispose();
			}

			return dt.Rows.Count;
		}
		
		private void cmdMakeReport_Click(object eventSender, EventArgs eventArgs)
		{
			MakeExcelReport(ReportSheetName);
		}
		/// <summary>
		/// Writes the grid as shown, not the database, so it exports whatever the colour filters
		/// left in it.
		/// </summary>
		private void MakeExcelReport(string SheetName)
		{
			
			System.Windows.Forms.SaveFileDialog SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			SaveFileDialog1.Filter = "report files (*.xlsx)|*.xlsx";
			SaveFileDialog1.FilterIndex = 1;
			SaveFileDialog1.FileName = SheetName;
			if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string strFile = SaveFileDialog1.FileName;
                // The using declaration disposes the workbook when the if-block ends, after
                // SaveAs.
                using var workbook = new XLWorkbook();
                var ws = workbook.Worksheets.Add(SheetName);

                int Numberfields = this.dataGridView1.ColumnCount;
				// The grid does not allow added rows, so Rows.Count has no empty new-row line and
				// equals the data rows.
				int Numberrecords = this.dataGridView1.Rows.Count;

				//Header Creation
				for (var x = 0; x < Numberfields; x++)
				{
					// ClosedXML cells are 1-based: row 1 holds the headers, and column x of the
					// grid goes to column x + 1.
					ws.Cell(1, x + 1).Value = this.dataGridView1.Columns[x].HeaderText;
				}

				for (var y = 0; y < Numberrecords; y++)
				{
					for (var x = 0; x < Numberfields; x++)
					{
						// Data starts at sheet row 2, below the headers. Each value is written as
						// text through ToString, so numbers and flags are stored as strings.
						ws.Cell(y + 2, x + 1).Value = this.dataGridView1.Rows[y].Cells[x].Value.ToString();
					}
				}
				workbook.SaveAs(strFile);
			}
		}

		private void frmListInformation_KeyDown(object eventSender, KeyEventArgs eventArgs)
		{
			// The designer sets KeyPreview, so Escape reaches the form even while the grid has
			// focus.
			if ((eventArgs.KeyCode == Keys.Escape))
			{
				this.Dispose();
			}

		}

		private void dataGridView1_CellMouseDoubleClick(object eventSender, DataGridViewCellMouseEventArgs eventArgs)
		{
			try
			{
				// Set current row
                DataGridViewRow Row = dataGridView1.Rows[eventArgs.RowIndex];

				// Lists 0, 8 and 9 set ChangeInformationID1, list 1 sets ID2, lists 2 and 5 set
				// ID3, and lists 4 and 10 set ID4. Lists 3, 6 and 7 set nothing, so for them a
				// double-click only closes the form.
				switch (ListType)
				{
					case 0:
						// Cell 0 is the ID column of every query, because each SELECT lists
						// RowGUID as ID first.
						frmPreJect.ChangeInformationID1 = Convert.ToInt32(Row.Cells[0].Value);
						break;
					case 1:
						frmPreJect.ChangeInformationID2 = Convert.ToInt32(Row.Cells[0].Value);
						break;
					case 2:
						frmPreJect.ChangeInformationID3 = Convert.ToInt32(Row.Cells[0].Value);
						break;
					case 4:
						frmPreJect.ChangeInformationID4 = Convert.ToInt32(Row.Cells[0].Value);
						break;
					case 5:
						frmPreJect.ChangeInformationID3 = Convert.ToInt32(Row.Cells[0].Value);
						break;
					case 8:
						frmPreJect.ChangeInformationID1 = Convert.ToInt32(Row.Cells[0].Value);
						break;
					case 9:
						frmPreJect.ChangeInformationID1 = Convert.ToInt32(Row.Cells[0].Value);
						break;
					case 10:
						frmPreJect.ChangeInformationID4 = Convert.ToInt32(Row.Cells[0].Value);
						break;
				}

			}
			catch (Exception)
			{
			}
			finally
			{
				// The form closes on every double-click, whether or not an ID was written.
				this.Dispose();
			}
		}
	}
}
