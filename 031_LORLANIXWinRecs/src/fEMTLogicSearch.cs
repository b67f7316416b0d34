/*
 * A modal look-up form that searches one field's values through the results grid. It reports the
 * picked pair through SystemValue and SelectedValue, or sets SearchCancel when Escape is pressed
 * with nothing listed. The first search runs in the constructor with the caller's criteria.
 * Editing the text clears the results, so Enter then starts a new search instead of selecting. A
 * single match selects itself, and closing then waits until the form is shown if its window does
 * not exist yet.
 */
using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using Xceed.Grid;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    public class fEMTLogicSearch : Form
    {
        System.ComponentModel.IContainer components;
        EMTFieldValueSearchGrid lookUpResultsGrid;
        System.Windows.Forms.Label lblLookUpField;
        Xceed.Editors.WinTextBox txtSearchText;
        Xceed.Editors.WinButton wbtnSelect;
        Xceed.SmartUI.Controls.StatusBar.SmartStatusBar smartStatusBar1;
        Xceed.SmartUI.Controls.StatusBar.Panel pnlRecordCount;
        System.Windows.Forms.Label lblTopCount;

        ICoreControlDetail CoreControlDetail { get; set; }

        IField Field { get; set; }

        string Criteria { get; set; }

        public long SearchCount { get; private set; }

        public bool SearchCancel { get; private set; }

        public string SystemValue { get; private set; }

        public string SelectedValue { get; private set; }

        public bool IsSelected { get; private set; }

        public fEMTLogicSearch(ICoreControlDetail coreControlDetail, IField field, string criteria)
        {
            Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";
            InitializeComponent();

            CoreControlDetail = coreControlDetail;
            Field = field;
            Criteria = criteria;

            // The handler is attached before the constructor's search, so a selection raised by a
            // single-match result is caught.
            lookUpResultsGrid.LookUpFindResultsSelected += lookUpResultsGrid_LookUpFindResultsSelectedEvent;

            SelectedValue = "";
            SystemValue = "";
            SearchCancel = false;
            IsSelected = false;

            lblLookUpField.Text = Field.FieldDetail.UserHeader;
            txtSearchText.Text = criteria;

            // This runs before the Load and Shown handlers are attached, so an auto-selection here
            // happens while the form has no window handle.
            ExecuteSearch();

            Load += FormLoad_EventHandler;
            Shown += fLookUpFindResults_Shown;
            FormClosing += fLookUpFindResults_FormClosing;
            txtSearchText.TextBoxArea.TextChanged += txtSearchText_TextChanged;
            wbtnSelect.Click += wbtnSelect_Click;
        }

        void SetUpStrings()
        {
            Text = CoreControlDetail.StringResource[eStringResourceCaptions.SearchResults];

            wbtnSelect.Text = CoreControlDetail.StringResource[eStringResourceButtons.SelectRecord];
        }

        void CancelSearch()
        {
            SearchCount = 0;
            lookUpResultsGrid.Clear();

            pnlRecordCount.Text = CoreControlDetail.StringResource[eStringResourceLabels.NO_RESULTS_FOUND];
            lblTopCount.Visible = false;

            txtSearchText.Focus();
        }

        void ExecuteSearch()
        {
            SearchCount = lookUpResultsGrid.Build(CoreControlDetail, Field, Criteria);

            // The count and the localized label are joined directly, for example 42 followed by
            // the label text.
            pnlRecordCount.Text = SearchCount.ToString() + CoreControlDetail.StringResource[eStringResourceLabels.MatchFoundTopCount];

            // From 100 matches up the warning label appears, and only CancelSearch hides it again.
            if (SearchCount >= 100)
            {
                lblTopCount.Visible = true;
            }

            // Exactly one match is chosen without user input; zero or several matches wait for the
            // user.
            if (SearchCount == 1)
            {
                SelectRecord();
            }
        }

        void SelectRecord()
        {
            IsSelected = true;
            lookUpResultsGrid.SelectRecord();
        }


        void FormLoad_EventHandler(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(CoreControlDetail.User, this, 100, 100);
        }

        void fLookUpFindResults_Shown(object sender, EventArgs e)
        {
            txtSearchText.Focus();
        }

        void fLookUpFindResults_FormClosing(object sender, FormClosingEventArgs e)
        {
            cScreenSettingsKeep.Execute(CoreControlDetail.User, this);
            lookUpResultsGrid.KeepSettings();
        }

        void lookUpResultsGrid_LookUpFindResultsSelectedEvent(string systemValue, string selectedValue)
        {
            SystemValue = systemValue;
            SelectedValue = selectedValue;

            // Before the window exists, Close is deferred to Shown, and BeginInvoke delays it
            // until the Shown handlers have finished.
            if (IsHandleCreated) { Close(); }
            else { Shown += (s, e) => BeginInvoke(new MethodInvoker(Close)); }
        }

        void txtSearchText_TextChanged(object sender, EventArgs e)
        {
            // Any edit drops the current results and sets SearchCount to 0, so the next Enter
            // searches with the new text.
            IsSelected = false;
            CancelSearch();
        }

        void wbtnSelect_Click(object sender, EventArgs e)
        {
            SelectRecord();
        }

        void fFindResults_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form before the focused text box or grid.
            if (e.KeyCode == Keys.F1) { WhenKeyF1(); }
            else if (e.KeyCode == Keys.Escape) { WhenKeyEscape(); }
            else if (e.KeyCode == Keys.Up) { WhenKeyUp(); }
            else if (e.KeyCode == Keys.Down) { WhenKeyDown(); }
            else if (e.KeyCode == Keys.Enter)
            {
                WhenKeyEnter();
                // Marking Enter as handled keeps it from also reaching the focused control.
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        void WhenKeyF1()
        {
        }

        void WhenKeyEscape()
        {
            // Escape works in two steps: the first press clears the results, and a press with no
            // results cancels and closes.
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

        void WhenKeyUp()
        {
            if (SearchCount > 0)
            {
                lookUpResultsGrid.MoveCurrentRow(VerticalDirection.Up);
            }
        }

        void WhenKeyDown()
        {
            if (SearchCount > 0)
            {
                lookUpResultsGrid.MoveCurrentRow(VerticalDirection.Down);
            }
        }

        void WhenKeyEnter()
        {
            // With results listed, Enter selects the grid's current row; with none, it searches
            // with the typed text.
            if (SearchCount > 0)
            {
                SelectRecord();
            }
            else
            {
                Criteria = txtSearchText.Text;
                ExecuteSearch();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fEMTLogicSearch));
            lblLookUpField = new System.Windows.Forms.Label();
            txtSearchText = new Xceed.Editors.WinTextBox();
            wbtnSelect = new Xceed.Editors.WinButton();
            smartStatusBar1 = new Xceed.SmartUI.Controls.StatusBar.SmartStatusBar(components);
            pnlRecordCount = new Xceed.SmartUI.Controls.StatusBar.Panel();
            lblTopCount = new System.Windows.Forms.Label();
            lookUpResultsGrid = new EMTFieldValueSearchGrid();
            ((System.ComponentModel.ISupportInitialize)(txtSearchText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(smartStatusBar1)).BeginInit();
            SuspendLayout();
            // 
            // lblLookUpField
            // 
            lblLookUpField.Dock = System.Windows.Forms.DockStyle.Top;
            lblLookUpField.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLookUpField.ForeColor = System.Drawing.Color.Maroon;
            lblLookUpField.Location = new System.Drawing.Point(0, 0);
            lblLookUpField.Name = "lblLookUpField";
            lblLookUpField.Size = new System.Drawing.Size(659, 16);
            lblLookUpField.TabIndex = 0;
            lblLookUpField.Text = "Look Up Field Name";
            // 
            // txtSearchText
            // 
            txtSearchText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            txtSearchText.Controls.Add(txtSearchText.TextBoxArea);
            txtSearchText.DropDownButton = null;
            txtSearchText.Location = new System.Drawing.Point(3, 23);
            txtSearchText.Name = "txtSearchText";
            txtSearchText.Size = new System.Drawing.Size(265, 20);
            txtSearchText.TabIndex = 1;
            txtSearchText.TabStop = true;
            // 
            // wbtnSelect
            // 
            wbtnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            wbtnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            wbtnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            wbtnSelect.Image = ((System.Drawing.Image)(resources.GetObject("wbtnSelect.Image")));
            wbtnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            wbtnSelect.Location = new System.Drawing.Point(513, 381);
            wbtnSelect.Name = "wbtnSelect";
            wbtnSelect.Size = new System.Drawing.Size(140, 40);
            wbtnSelect.TabIndex = 4;
            wbtnSelect.TabStop = false;
            wbtnSelect.Text = "Select Record";
            wbtnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // smartStatusBar1
            // 
            smartStatusBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            pnlRecordCount});
            smartStatusBar1.Location = new System.Drawing.Point(0, 425);
            smartStatusBar1.Name = "smartStatusBar1";
            smartStatusBar1.Size = new System.Drawing.Size(659, 23);
            smartStatusBar1.TabIndex = 5;
            // 
            // pnlRecordCount
            // 
            pnlRecordCount.Name = "pnlRecordCount";
            pnlRecordCount.Tag = null;
            pnlRecordCount.Text = "Matches Found";
            // 
            // lblTopCount
            // 
            lblTopCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTopCount.ForeColor = System.Drawing.Color.Maroon;
            lblTopCount.Location = new System.Drawing.Point(274, 25);
            lblTopCount.Name = "lblTopCount";
            lblTopCount.Size = new System.Drawing.Size(350, 16);
            lblTopCount.TabIndex = 2;
            lblTopCount.Text = "There may be more results. Consider refining your search criteria";
            lblTopCount.Visible = false;
            // 
            // lookUpResultsGrid
            // 
            lookUpResultsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lookUpResultsGrid.Location = new System.Drawing.Point(3, 49);
            lookUpResultsGrid.Name = "lookUpResultsGrid";
            lookUpResultsGrid.Size = new System.Drawing.Size(650, 326);
            lookUpResultsGrid.TabIndex = 3;
            lookUpResultsGrid.TabStop = false;
            // 
            // fEMTLogicSearch
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(659, 448);
            Controls.Add(lblTopCount);
            Controls.Add(smartStatusBar1);
            Controls.Add(wbtnSelect);
            Controls.Add(txtSearchText);
            Controls.Add(lblLookUpField);
            Controls.Add(lookUpResultsGrid);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MinimizeBox = false;
            Name = "fEMTLogicSearch";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Search Results";
            KeyDown += new System.Windows.Forms.KeyEventHandler(fFindResults_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(txtSearchText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(smartStatusBar1)).EndInit();
            ResumeLayout(false);
        }
    }
}
