using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The look-up search of a record field (cShowLookUp): the field's look-up rows matching the
    /// criteria in a LookUpResultsGrid, searched when the form is built (SearchCount: the row count,
    /// -1 without a look-up view). SearchResult is the select key of the chosen row (a single match
    /// is chosen at once), "-1" (the caller's cancel) on Escape; a double click closes the form; Enter
    /// searches the edited text again.
    /// Written from its caller.
    /// </summary>
    public class fLookUpFindResults : Form
    {
        private readonly TextBox txtSearchText;
        private readonly LookUpResultsGrid lookUpResultsGrid;

        public fLookUpFindResults(ICoreControlDetail coreControlDetail, IField field, IFieldElement fieldElement, string header, string criteria, bool f2)
        {
            CoreControlDetail = coreControlDetail;
            Field = field;
            FieldElement = fieldElement;
            SearchResult = "";

            this.txtSearchText = new TextBox();
            this.txtSearchText.Dock = DockStyle.Top;
            this.txtSearchText.Text = criteria;
            this.lookUpResultsGrid = new LookUpResultsGrid();
            this.lookUpResultsGrid.Dock = DockStyle.Fill;
            this.lookUpResultsGrid.LookUpFindResultsSelected += new LookUpFindResultsSelectedEvent(this.lookUpResultsGrid_LookUpFindResultsSelected);
            this.Controls.Add(this.lookUpResultsGrid);
            this.Controls.Add(this.txtSearchText);
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.KeyPreview = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = header;
            this.KeyDown += new KeyEventHandler(this.fLookUpFindResults_KeyDown);
            this.FormClosing += new FormClosingEventHandler(this.fLookUpFindResults_FormClosing);

            ExecuteSearch(criteria);
        }

        public long SearchCount { get; private set; }

        public string SearchResult { get; private set; }

        private ICoreControlDetail CoreControlDetail { get; set; }
        private IField Field { get; set; }
        private IFieldElement FieldElement { get; set; }

        private void ExecuteSearch(string criteria)
        {
            SearchCount = lookUpResultsGrid.Build(CoreControlDetail, Field, FieldElement, criteria);
            if (SearchCount == 1) { lookUpResultsGrid.SelectRecord(false); }
        }

        private void lookUpResultsGrid_LookUpFindResultsSelected(string searchResult, bool doubleClick)
        {
            SearchResult = searchResult;
            if (doubleClick) { Close(); }
        }

        private void fLookUpFindResults_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { SearchResult = "-1"; Close(); return; }
            if (e.KeyCode != Keys.Enter) { return; }
            e.Handled = true;
            e.SuppressKeyPress = true;
            if (this.ActiveControl == txtSearchText) { ExecuteSearch(txtSearchText.Text); }
            else { Close(); }
        }

        private void fLookUpFindResults_FormClosing(object sender, FormClosingEventArgs e)
        {
            lookUpResultsGrid.KeepSettings();
        }
    }
}
