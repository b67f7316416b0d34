/*
 * Shows a grid of values matching a search on one field and lets the user pick one, reporting the
 * outcome through SystemValue, SelectedValue, IsSelected and SearchCancel. The constructor runs
 * the first search at once, and if exactly one match comes back it is selected straight away, so
 * the form can close as soon as it is shown. Keys are caught at form level: Enter searches or
 * selects, Up and Down move the grid row, and Escape first clears the results and then cancels.
 * Editing the search text drops the current results, so the next Enter searches again.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
	public partial class fEMTFieldValueSearch : Form
	{
		public fEMTFieldValueSearch(ICoreControlDetail coreControlDetail, IField field, string criteria)
		{
			Xceed.Grid.Licenser.LicenseKey = "XCEED-GRID-LICENSE-KEY";
			InitializeComponent();

			CoreControlDetail = coreControlDetail;
			Field = field;
			Criteria = criteria;

			// Hooked before ExecuteSearch below so that a selection made by the single-match
			// auto-select still reaches the handler.
			lookUpResultsGrid.LookUpFindResultsSelected += new EMTLookUpFindResultsSelectedEvent(lookUpResultsGrid_LookUpFindResultsSelectedEvent);

			// Reset before the first search, so the IsSelected value set by an auto-select is not
			// overwritten afterwards.
			SelectedValue = "";
			SystemValue = "";
			SearchCancel = false;
			IsSelected = false;

			lblLookUpField.Text = Field.FieldDetail.UserHeader;
			// Set before the TextChanged handler is attached, so loading the initial criteria does
			// not clear the results.
			txtSearchText.Text = criteria;

			ExecuteSearch();

			Load += new EventHandler(FormLoad_EventHandler);
			Shown += new EventHandler(fLookUpFindResults_Shown);
			FormClosing += new FormClosingEventHandler(fLookUpFindResults_FormClosing);
			txtSearchText.TextBoxArea.TextChanged += new EventHandler(txtSearchText_TextChanged);
			btnSelect.Click += new EventHandler(btnSelect_Click);
		}

		#region public

		public long SearchCount { get; private set; }
		public bool SearchCancel { get; private set; }
		public string SystemValue { get; private set; }
		public string SelectedValue { get; private set; }
		public bool IsSelected { get; private set; }

		#endregion public

		#region private 

		private ICoreControlDetail CoreControlDetail { get; set; }
		private IField Field { get; set; }
		private string Criteria { get; set; }

		#endregion private

		#region private functions

		#region SetUpStrings

		private void SetUpStrings()
		{
			Text = CoreControlDetail.StringResource[eStringResourceCaptions.SearchResults];
			btnSelect.Text = CoreControlDetail.StringResource[eStringResourceButtons.SelectRecord];
		}

		#endregion SetUpStrings

		#region CancelSearch

		private void CancelSearch()
		{
			// A zero count makes the next Escape close the form and the next Enter run a new
			// search.
			SearchCount = 0;
			lookUpResultsGrid.Clear();
			pnlRecordCount.Text = CoreControlDetail.StringResource[eStringResourceLabels.NO_RESULTS_FOUND];
			lblTopCount.Visible = false;
			txtSearchText.Focus();
		}

		#endregion CancelSearch

		#region ExecuteSearch

		private void ExecuteSearch()
		{
			// The count returned by the grid drives the Escape, Up, Down and Enter handlers, and
			// only CancelSearch hides lblTopCount again.
			SearchCount = lookUpResultsGrid.Build(CoreControlDetail, Field, Criteria);
			pnlRecordCount.Text = SearchCount + CoreControlDetail.StringResource[eStringResourceLabels.MatchFound];
			// At 100 or more matches, for example exactly 100, the list may be cut short, so the
			// hint to refine the search is shown.
			if (SearchCount >= 100) { lblTopCount.Visible = true; }
			// A single match is selected without waiting for the user.
			if (SearchCount == 1) { SelectRecord(); }
		}

		#endregion ExecuteSearch

		#region SelectRecord

		private void SelectRecord()
		{
			// Set before the grid is asked to select, so the flag is already true if the selection
			// handler closes the form.
			IsSelected = true;
			lookUpResultsGrid.SelectRecord();
		}

		#endregion SelectRecord

		#endregion private functions

		#region event functions

		#region FormLoad_EventHandler

		private void FormLoad_EventHandler(object sender, EventArgs e)
		{
			cScreenSettingsSetup.Execute(CoreControlDetail.User, this, 100, 100);
		}

		#endregion FormLoad_EventHandler

		#region fLookUpFindResults_Shown

		private void fLookUpFindResults_Shown(object sender, EventArgs e)
		{
			txtSearchText.Focus();
		}

		#endregion fLookUpFindResults_Shown

		#region fLookUpFindResults_FormClosing

		private void fLookUpFindResults_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saves the window and grid layout so that the Load handler can restore them the next
			// time the form opens.
			cScreenSettingsKeep.Execute(CoreControlDetail.User, this);
			lookUpResultsGrid.KeepSettings();
		}

		#endregion fLookUpFindResults_FormClosing

		#region lookUpResultsGrid_LookUpFindResultsSelectedEvent

		private void lookUpResultsGrid_LookUpFindResultsSelectedEvent(string systemValue, string selectedValue)
		{
			this.SystemValue = systemValue;
			this.SelectedValue = selectedValue;
			// Without a handle, as while the constructor's search is still running, closing is put
			// off until Shown and posted with BeginInvoke so it runs after the form has finished
			// showing.
			if (IsHandleCreated) { Close(); }
			else { Shown += (s, e) => BeginInvoke(new MethodInvoker(Close)); }
		}

		#endregion lookUpResultsGrid_LookUpFindResultsSelectedEvent

		#region txtSearchText_TextChanged

		private void txtSearchText_TextChanged(object sender, EventArgs e)
		{
			// Typing makes both the selection and the shown results stale.
			IsSelected = false;
			CancelSearch();
		}

		#endregion txtSearchText_TextChanged

		#region btnSelect_Click_EventHandler

		private void btnSelect_Click(object sender, EventArgs e)
		{
			SelectRecord();
		}

		#endregion btnSelect_Click_EventHandler

		#region fFindResults_KeyDown

		private void fFindResults_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1) { WhenKeyF1(); return; }
			if (e.KeyCode == Keys.Escape) { WhenKeyEscape(); return; }
			// Up and Down move the grid row while focus stays in the search box, which KeyPreview
			// makes possible.
			if (e.KeyCode == Keys.Up) { WhenKeyUp(); return; };
			if (e.KeyCode == Keys.Down) { WhenKeyDown(); return; };
			// Enter is marked handled and suppressed so it does not also reach the focused
			// control.
			if (e.KeyCode == Keys.Enter) { WhenKeyEnter(); e.Handled = true; e.SuppressKeyPress = true; return; };
		}

		#region SubEvents

		private void WhenKeyF1() { }
		private void WhenKeyEscape()
		{
			// With results, Escape only clears them; with none, it closes the form with empty
			// values and SearchCancel set.
			if (SearchCount > 0)
			{
				CancelSearch();
			}
			else
			{
				SystemValue = "";
				SelectedValue = "";
				SearchCancel = true;
				Close();
			}
		}
		private void WhenKeyUp()
		{
			if (SearchCount > 0)
			{
				lookUpResultsGrid.MoveCurrentRow(Xceed.Grid.VerticalDirection.Up);
			}
		}
		private void WhenKeyDown()
		{
			if (SearchCount > 0)
			{
				lookUpResultsGrid.MoveCurrentRow(Xceed.Grid.VerticalDirection.Down);
			}
		}
		private void WhenKeyEnter()
		{
			if (SearchCount > 0)
			{
				SelectRecord();
			}
			else
			{
				// Picks up the edited text, because Criteria otherwise still holds the value given
				// to the constructor.
				Criteria = txtSearchText.Text;
				ExecuteSearch();
			}
		}
		#endregion SubEvents

		#endregion fFindResults_KeyDown

		#endregion event functions
	}
}
