/*
 * Runs a lookup search and shows its matches in a grid so the user can pick one record. The
 * constructor stores the lookup parameters, fills the search box with the given criteria and runs
 * the first search before any form events are attached. ExecuteSearch fills the grid and shows the
 * match count; a single match is selected at once. The picked values arrive through the grid's
 * LookUpFindResultsSelected event, which closes the form. The caller then reads SystemValue,
 * SelectedValue, UserDescription, IsSelected and SearchCancel.
 */
using Xceed.SmartUI;
using Xceed.Grid;
using LORLANIX.ClassInterfaces;
using System;
using System.Windows.Forms;

namespace LORLANIX.WinRecs.EditEngineControls
{
    // LookUp Support
    //  fLookUpFindResults
    //  eELookUpResultsGrid

    public partial class fEELookUpFindResults : Form
    {
        //
        // Constructor
        //
        public fEELookUpFindResults(ICoreControlDetail coreControlDetail, string fieldHeader, string fieldKey, string lookUpID, string tableName, string criteria)
        {
            // License the Grid
            Xceed.Grid.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";
            //
            InitializeComponent();
            // Set the FieldHeader from the calling form
            lblLookUpField.Text = fieldHeader;
            // The TextChanged handler is attached only at the end of the constructor, so filling
            // the box here does not cancel the first search.
            txtSearchText.Text = criteria;
            // Assign Parameters
            CoreControlDetail = coreControlDetail;
            // These values are passed to the grid's Build on every search; Criteria is later
            // replaced by the search box text when Enter is pressed with no results.
            FieldKey = fieldKey;
            LookUpID = lookUpID;
            TableName = tableName;
            Criteria = criteria;
            // Result Grid Event
            this.lookUpResultsGrid.LookUpFindResultsSelected += new EELookUpFindResultsSelectedEvent(lookUpResultsGrid_LookUpFindResultsSelected);
            // Prepare Selected Values
            SelectedValue = "";
            // Outputs start empty, so a caller sees empty strings unless a record is picked.
            SystemValue = "";
            UserDescription = "";
            SearchCancel = false;
            IsSelected = false;
            // Invoke the Search
            ExecuteSearch();
            // Form Event Handlers
            Load += new System.EventHandler(FormLoad_EventHandler);
            Shown += new System.EventHandler(fLookUpFindResults_Shown);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(fLookUpFindResults_FormClosing);
            // Search TextBox Event
            txtSearchText.TextBoxArea.TextChanged += new System.EventHandler(txtSearchText_TextChanged);
            // View Results Button
            wbtnSelect.Click += new System.EventHandler(wbtnSelect_Click);
        }

        //
        // Properties
        //
        private ICoreControlDetail CoreControlDetail { get; set; }
        private string FieldKey { get; set; }
        private string LookUpID { get; set; }
        private string TableName { get; set; }
        private string Criteria { get; set; }
        /// <summary>
        /// SearchCount is whatever the grid's Build returned; a value of 0 switches Escape, Up,
        /// Down and Enter from results mode to search-entry mode.
        /// </summary>
        public long SearchCount { get; private set; }
        public bool SearchCancel { get; private set; }
        public string SystemValue { get; private set; }
        public string SelectedValue { get; private set; }
        public string UserDescription { get; private set; }
        public bool IsSelected { get; private set; }

        //
        // Other Methods
        //
        private void SetUpStrings()
        {
            // Captions
            this.Text                      = CoreControlDetail.StringResource[eStringResourceCaptions.SearchResults];                                   // 12
            // Buttons
            wbtnSelect.Text                = CoreControlDetail.StringResource[eStringResourceButtons.SelectRecord];                                     // 10005
        }

        /// <summary>
        /// Setting SearchCount back to 0 here is what makes the next Enter run a new search instead
        /// of selecting.
        /// </summary>
        private void CancelSearch() 
        {
            //=================================================================================================
            // Handles Escape and Text Changes.  Escape and Text Changes Cancel any existing search results
            //=================================================================================================
            SearchCount = 0;
            lookUpResultsGrid.Clear();
            //
            pnlRecordCount.Text = CoreControlDetail.StringResource[eStringResourceLabels.MatchFound];
            // Hides the too-many-results warning that ExecuteSearch shows at 100 or more matches.
            lblTopCount.Visible = false;
            //
            // Position back on Search Criteria
            txtSearchText.Focus();
        }
        
        /// <summary>
        /// Example: if Build returns 100, the panel shows "100" followed by the MatchFound text and
        /// the warning appears. If it returns 1, the record is picked without user action. If it
        /// returns 0, only the count is shown.
        /// </summary>
        private void ExecuteSearch()
        {
            //
            SearchCount = lookUpResultsGrid.Build(CoreControlDetail, FieldKey, LookUpID, TableName, "ValidateCode", Criteria);
            //
            pnlRecordCount.Text = SearchCount.ToString() + CoreControlDetail.StringResource[eStringResourceLabels.MatchFound];
            //
            if (SearchCount >= 100)
                { lblTopCount.Visible = true; }
            //
            if (SearchCount == 1)
                { SelectRecord(); }
        }

        /// <summary>
        /// IsSelected is set before the grid is asked to select. The values themselves are only
        /// stored by lookUpResultsGrid_LookUpFindResultsSelected.
        /// </summary>
        private void SelectRecord()
        {
            IsSelected = true;
            lookUpResultsGrid.SelectRecord();
        }

        //
        // Event Handler Methods
        //
        private void FormLoad_EventHandler(object sender, System.EventArgs e)
        {
            // Screen Settings
            cScreenSettingsSetup.Execute(CoreControlDetail.User, this, 100, 100);
        }

        private void fLookUpFindResults_Shown(object sender, EventArgs e)
        {
            txtSearchText.Focus();
        }

        private void fLookUpFindResults_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every way of closing, so screen and grid settings are kept whether a record
            // was picked or the search was cancelled.
            cScreenSettingsKeep.Execute(CoreControlDetail.User, this);
            lookUpResultsGrid.KeepSettings();
        }

        /// <summary>
        /// SystemValue and SelectedValue both get the same system value.
        /// </summary>
        private void lookUpResultsGrid_LookUpFindResultsSelected(string systemValue, string userDescription)
        {
            SystemValue = systemValue;
            SelectedValue = systemValue;
            UserDescription = userDescription;
            // Close the form
            this.Close();
        }

        /// <summary>
        /// Any edit of the criteria throws away the current results and clears the selection flag.
        /// </summary>
        private void txtSearchText_TextChanged(object sender, System.EventArgs e)
        {
            IsSelected = false;
            CancelSearch();
        }

        private void wbtnSelect_Click(object sender, System.EventArgs e)
        {
            SelectRecord();
        }

        /// <summary>
        /// The form has KeyPreview set, so it sees these keys before the focused control. Enter is
        /// also suppressed so no key press reaches the control.
        /// </summary>
        private void fFindResults_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                { WhenKeyF1(); }
            else if (e.KeyCode == Keys.Escape)
            {
                WhenKeyEscape();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up)
                { WhenKeyUp(); }
            else if (e.KeyCode == Keys.Down)
                { WhenKeyDown(); }
            else if (e.KeyCode == Keys.Enter)
            {
                WhenKeyEnter();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void WhenKeyF1() { }

        /// <summary>
        /// Escape works in two steps: the first press clears the results, and a second press with
        /// no results closes the form with SearchCancel set.
        /// </summary>
        private void WhenKeyEscape()
        {
            // Exit requested
            if (SearchCount > 0)
                { CancelSearch(); }
            else
            {
                SystemValue = "";
                SelectedValue = "";
                SearchCancel = true;
                Close();
            }
        }

        /// <summary>
        /// Up and Down move the grid's current row only while there are results.
        /// </summary>
        private void WhenKeyUp()
        {
            if (SearchCount > 0)
                { this.lookUpResultsGrid.MoveCurrentRow(VerticalDirection.Up); }
        }

        private void WhenKeyDown()
        {
            if (SearchCount > 0)
                { this.lookUpResultsGrid.MoveCurrentRow(VerticalDirection.Down); }
        }

        /// <summary>
        /// Enter picks the current row when there are results; otherwise it searches again with the
        /// box text.
        /// </summary>
        private void WhenKeyEnter()
        {
            if (SearchCount > 0)
                { SelectRecord(); }
            else
            {
                Criteria = txtSearchText.Text;
                ExecuteSearch();
            }
        }
    }
}
