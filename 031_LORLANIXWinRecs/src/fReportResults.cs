/*
 * Shows report records in a grid and lets the user pick one, add, edit or delete reports. The
 * constructor stores the find name, controller and data set and wires the grid's selection event
 * and the form's key and lifecycle events. On Load the grid is built from the data set passed in,
 * and the count goes to the status panel. Select or Enter asks the grid to select; the grid then
 * raises FindResultsSelected, which stores SearchResult and closes the form, while Escape closes
 * with it null. After each add, edit or delete the grid is rebuilt from a fresh CheckReportRecord
 * query rather than the original data set.
 */
using System;
using System.Text;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
	public partial class fReportResults : System.Windows.Forms.Form
	{
		private WinRecs.ResultsGrid resultsGrid;
		private Xceed.Editors.WinButton wbtnSelect;
		private Xceed.SmartUI.Controls.StatusBar.SmartStatusBar smartStatusBar1;
		private Xceed.SmartUI.Controls.StatusBar.Panel pnlRecordCount;
		private Xceed.Editors.WinButton btnEditReport;
		private Xceed.Editors.WinButton btnAddReport;
    private Xceed.Editors.WinButton btnDelete;

    /// <summary>
    /// InitializeComponent must run before the handlers are attached, since it creates the grid and
    /// buttons they hook into.
    /// </summary>
    public fReportResults(string findName, ICoreController coreController, System.Data.DataSet dataSet)
		{
			Xceed.Grid.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";
			this.InitializeComponent();
			this.FindName = findName;
			this.CoreController = coreController;
      this.dataSet = dataSet;
      this.SearchResult = null;
			this.resultsGrid.FindResultsSelected += new WinRecs.FindResultsSelectedEvent(resultsGrid_FindResultsSelected);
			this.Load += new EventHandler(fFindResults_Load);
			this.Shown += new EventHandler(fFindResults_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(fFindResults_KeyDown);
			FormClosing += new FormClosingEventHandler(fFindResults_FormClosing);
			this.wbtnSelect.Click += new System.EventHandler(this.wbtnSelect_Click);
		}

		#region Properties
		private string FindName
		{
			get;
			set;
		}

		private ICoreController CoreController
		{
			get;
			set;
		}

    private System.Data.DataSet dataSet
    {
      get;
      set;
    }

    /// <summary>
    /// Set only by the grid's selection event. It stays null when the form closes by Escape or any
    /// other way.
    /// </summary>
    public cSearchResult SearchResult { get; private set; }

		#endregion
		private void SetUpStrings()
		{
			this.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.SearchResults];
			this.wbtnSelect.Text = this.CoreController.CoreControlDetail.StringResource[eStringResourceButtons.SelectRecord];
		}

		/// <summary>
		/// The grid does the selection; the result comes back through
		/// resultsGrid_FindResultsSelected.
		/// </summary>
		private void SelectRecord()
		{
			this.resultsGrid.SelectRecord();
		}

		private Xceed.Grid.DataRow SelectedRecord()
		{
		  return resultsGrid.SelectedRecord();
		}

		/// <summary>
		/// Storing the result before Close lets a caller read SearchResult once the dialog returns.
		/// </summary>
		private void resultsGrid_FindResultsSelected(cSearchResult searchResults)
		{
			SearchResult = searchResults;
			this.Close();
	  }

		private void fFindResults_Load(object sender, System.EventArgs e)
		{
			cScreenSettingsSetup.Execute(this.CoreController.CoreControlDetail.User, this, 100, 100);
			// Build returns the row count. For example, 12 rows show "12" followed by the
			// MatchFound label text.
			long itemCount = this.resultsGrid.Build(this.FindName, this.CoreController.CoreControlDetail.User,this.dataSet );
			this.pnlRecordCount.Text = itemCount.ToString() + this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.MatchFound];
		}

		private void fFindResults_Shown(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// KeyPreview is on, so the form sees these keys before the focused control. Keys other
		/// than Escape, F1 and Return are ignored.
		/// </summary>
		private void fFindResults_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.WhenKeyEscape();
			}
			else if (e.KeyCode == Keys.F1)
			{
				this.WhenKeyF1();
			}
			else if (e.KeyCode == Keys.Return)
			{
				this.WhenKeyEnter();
			}
		}

		/// <summary>
		/// Runs on every close, whether by selection, Escape or the window button, so screen and
		/// grid settings are always saved.
		/// </summary>
		private void fFindResults_FormClosing(object sender, FormClosingEventArgs e)
		{
			cScreenSettingsKeep.Execute(this.CoreController.CoreControlDetail.User, this);
			this.resultsGrid.KeepSettings();
		}

		private void wbtnSelect_Click(object sender, EventArgs e)
		{
			this.SelectRecord();
		}

		private void WhenKeyEscape()
		{
			this.SearchResult = null;
			this.Close();
		}

		private void WhenKeyF1()
		{
		}

		private void WhenKeyEnter()
		{
			this.SelectRecord();
		}

    /// <summary>
    /// Opens the editor modally in "Update" mode. The grid is rebuilt once the editor closes,
    /// whether or not anything was saved.
    /// </summary>
    private void btnEditReport_Click(object sender, EventArgs e)
    {
     
      Xceed.Grid.DataRow r = SelectedRecord();

      // Cells 0, 2 and 3 follow the column order of the query in CheckReportRecord: RecordID,
      // RegionID, UserCode, ReportPath. Cell 1 (RegionID) is not passed on.
      string RecordID = r.Cells[0].Value.ToString();
      string ReportName = r.Cells[2].Value.ToString();
      string ReportPath = r.Cells[3].Value.ToString();

      fEditReport fr = new fEditReport(CoreController, RecordID, ReportName, ReportPath, "Update");
      fr.StartPosition = FormStartPosition.CenterParent;
      fr.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.EditReport];
      fr.ShowDialog();

      long itemCount = this.resultsGrid.Build(FindName, CoreController.CoreControlDetail.User, CheckReportRecord());
      this.pnlRecordCount.Text = itemCount.ToString() + CoreController.CoreControlDetail.StringResource[eStringResourceLabels.MatchFound];
    }

    /// <summary>
    /// Returns every LU_Reports row ordered by UserCode. The SQL does not filter on FindName or the
    /// user. The column order fixes the cell indexes that the edit and delete handlers read.
    /// </summary>
    private System.Data.DataSet CheckReportRecord()
    {
      StringBuilder sb = new StringBuilder();

      sb.Append("select RecordID, RegionID, UserCode, ReportPath");
      sb.Append(" from dbo.LU_Reports  with(nolock) ");
      sb.Append(" order by UserCode ");
     
      
      return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
    }


    private void fReportResults_Load(object sender, EventArgs e)
    {

    }

    private void wbtnSelect_Click_1(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// As with edit, the grid is rebuilt once the modal editor closes.
    /// </summary>
    private void btnAddReport_Click(object sender, EventArgs e)
    {
      // Record ID "0", an empty report name and path, and "New" open the editor for a new report.
      fEditReport fr = new fEditReport(CoreController, "0", "","","New");
      fr.StartPosition = FormStartPosition.CenterParent;
      fr.Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.AddNewReport];
      fr.ShowDialog();
      long itemCount = this.resultsGrid.Build(FindName, CoreController.CoreControlDetail.User, CheckReportRecord());
      this.pnlRecordCount.Text = itemCount.ToString() + CoreController.CoreControlDetail.StringResource[eStringResourceLabels.MatchFound];
    }

    /// <summary>
    /// The delete runs only after a Yes answer.
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
      Xceed.Grid.DataRow r = SelectedRecord();

      if (cShowMessageWindow.Execute(eMessageType.Question, CoreController.CoreControlDetail.StringResource[eStringResourceMessages.DeleteReportConfirm]) == eMessageResponse.Yes)
      {

        StringBuilder sb = new StringBuilder();

        sb.Append("Delete");

        sb.Append(" from dbo.LU_Reports ");
        sb.Append(" where recordid= ");

        long recordId;
        // Only a cell value that parses as a long is appended to the SQL. Non-numeric text skips
        // the delete, but the grid is still rebuilt.
        if (long.TryParse(r.Cells[0].Value.ToString(), out recordId))
        {
          sb.Append(recordId.ToString());

          cDataAccess.GetInstance().ExecuteStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        long itemCount = this.resultsGrid.Build(FindName, CoreController.CoreControlDetail.User, CheckReportRecord());
        this.pnlRecordCount.Text = itemCount.ToString() + " Matches Found";
      }

    }
  }
}
