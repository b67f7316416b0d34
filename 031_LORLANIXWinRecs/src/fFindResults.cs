/*
 * Shows search results in a ResultsGrid filled from the supplied DataSet and hands the user's
 * choice back through SearchResult. The constructor stores the find name, controller and DataSet
 * and wires events; Load restores screen settings, builds the grid and shows a match count. Moving
 * between rows refreshes a merge banner, and when the grid raises FindResultsSelected the result
 * is stored and the form closes, while Escape closes with no result. Closing saves screen
 * settings, and Dispose unhooks handlers, keeps grid settings and releases the DataSet.
 */
#region using

using System;
using System.Data;
using System.Windows.Forms;
using Instance = LORLANIX.DataAccess.cDataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using Xceed.Editors;
using Xceed.Grid;

#endregion

namespace LORLANIX.WinRecs {
    /// <summary>
    ///     Find Results screen List
    /// </summary>
    public class fFindResults : Form {
        #region Constructors
        /// <summary>
        ///     base constructor
        /// </summary>
        /// <param name="findName"></param>
        /// <param name="coreController"></param>
        /// <param name="dataSet"></param>
        public fFindResults(string findName, ICoreController coreController, DataSet dataSet) {
            // The Xceed grid licence key is assigned before InitializeComponent creates any grid
            // control.
            Xceed.Grid.Licenser.LicenseKey = "<XCEED_GRID_LICENSE_KEY>";

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            FindName = findName;
            CoreController = coreController;
            this.dataSet = dataSet;
            // Starts with no selection, so closing without choosing a record leaves SearchResult
            // null.
            SearchResult = null;

            // Handlers are attached only after InitializeComponent, once the controls they
            // subscribe to exist.
            resultsGrid.FindResultsRowSelect += resultsGrid_FindResultsRowSelect;
            resultsGrid.FindResultsSelected += resultsGrid_FindResultsSelected;
            Load += fFindResults_Load;
            Shown += fFindResults_Shown;
            KeyDown += fFindResults_KeyDown;
            FormClosing += fFindResults_FormClosing;
            wbtnSelect.Click += wbtnSelect_Click;
        }
        #endregion

        #region private properties
        private string FindName { get; set; }

        private ICoreController CoreController { get; set; }

        private DataSet dataSet { get; set; }
        #endregion

        #region public properties
        /// <summary>
        ///     selected Record ID
        /// </summary>
        public cSearchResult SearchResult { get; private set; }
        #endregion

        #region Methods

        #region UI methods
        /// <summary>
        /// Sets captions
        /// </summary>
        private void SetUpStrings() {
            // Captions come from the controller's string resources keyed by enum, replacing the
            // designer's literal text.
            Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.SearchResults];
            wbtnSelect.Text = CoreController.CoreControlDetail.StringResource[eStringResourceButtons.SelectRecord];
        }

        private void SelectRecord() {
            // The Select button and the Enter key both route through this single call into the
            // grid.
            resultsGrid.SelectRecord();
        }
        #endregion

        #region ResultsGrid events

        private void resultsGrid_FindResultsRowSelect(cSearchResult searchResults) {
            // RecordKey is passed as the record ID; since only Central Patient Index results are
            // looked up, other modules get empty text.
            lblMerge.Text = cGetMergeChartText.Execute(searchResults.ModuleID, searchResults.RecordKey);
            // The label starts hidden and is shown only while the selected row has merge text.
            lblMerge.Visible = lblMerge.Text.Length > 0;
        }

        private void resultsGrid_FindResultsSelected(cSearchResult searchResults) {
            // The result is stored before Close so the caller can read it once the form has
            // closed.
            SearchResult = searchResults;
            Close();
        }

        #endregion

        #region Screen events
        private void fFindResults_Load(object sender, EventArgs e) {
            // Saved screen settings for this user are applied before the grid is built.
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 80, 80);
            //	Call build grid method
            long recordCount = resultsGrid.Build(FindName, CoreController.CoreControlDetail.User, dataSet);

            // A count of 999, or one whose digits equal the TopSearchRecordCount profile string,
            // gets the top-count label: with a profile value of "200", a count of 200 shows
            // MatchFoundTopCount while 150 shows MatchFound.
            if (recordCount == 999 ||
                recordCount.ToString() == CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.TopSearchRecordCount)) //	Check to see if we hit our row limit
                pnlRecordCount.Text = recordCount + CoreController.CoreControlDetail.StringResource[eStringResourceLabels.MatchFoundTopCount];
            else
                pnlRecordCount.Text = recordCount + CoreController.CoreControlDetail.StringResource[eStringResourceLabels.MatchFound];
        }

        private void fFindResults_Shown(object sender, EventArgs e) {
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form even when a child
        /// control has focus.
        /// </summary>
        private void fFindResults_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                WhenKeyEscape();
            } else if (e.KeyCode == Keys.F1) {
                WhenKeyF1();
            } else if (e.KeyCode == Keys.Enter) {
                WhenKeyEnter();
            }
        }

        private void fFindResults_FormClosing(object sender, FormClosingEventArgs e) {
            // Runs on every close, including Escape and after a selection, so screen settings are
            // saved each time.
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
        }
        #endregion

        #region Control events
        private void wbtnSelect_Click(object sender, EventArgs e) {
            SelectRecord();
        }
        #endregion

        #region Key Handling
        private void WhenKeyEscape() {
            // Clears any selection so the caller sees Escape as a cancel.
            SearchResult = null;
            Close();
        }

        private void WhenKeyF1() {
        }

        private void WhenKeyEnter() {
            SelectRecord();
        }
        #endregion

        #endregion

        #region Designer code
        #region Designer General
        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            // Event handlers are detached and the grid and DataSet held by this form are released.
            if (disposing) {
                resultsGrid.FindResultsSelected -= resultsGrid_FindResultsSelected;
                Load -= fFindResults_Load;
                Shown -= fFindResults_Shown;
                KeyDown -= fFindResults_KeyDown;
                FormClosing -= fFindResults_FormClosing;
                wbtnSelect.Click -= wbtnSelect_Click;
                if (resultsGrid != null) {
                    // Grid settings are kept before the grid is disposed, while its state is still
                    // available.
                    resultsGrid.KeepSettings();
                    resultsGrid.Dispose();
                }
                if (dataSet != null) {
                    dataSet.Clear();
                    dataSet.Dispose();
                    dataSet = null;
                }
                CoreController = null;
                SearchResult = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code

        private System.ComponentModel.IContainer components;
        private ResultsGrid resultsGrid;
        private WinButton wbtnSelect;
        private Xceed.SmartUI.Controls.StatusBar.SmartStatusBar smartStatusBar1;
        private Xceed.SmartUI.Controls.StatusBar.Panel pnlRecordCount;
        private System.Windows.Forms.Label lblMerge;

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fFindResults));
			this.wbtnSelect = new Xceed.Editors.WinButton();
			this.smartStatusBar1 = new Xceed.SmartUI.Controls.StatusBar.SmartStatusBar(components);
			this.pnlRecordCount = new Xceed.SmartUI.Controls.StatusBar.Panel("Matches Found");
			this.lblMerge = new System.Windows.Forms.Label();
			this.resultsGrid = new LORLANIX.WinRecs.ResultsGrid();
			((System.ComponentModel.ISupportInitialize)(this.smartStatusBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// wbtnSelect
			// 
			this.wbtnSelect.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.wbtnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.wbtnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wbtnSelect.Image = ((System.Drawing.Image)(resources.GetObject("wbtnSelect.Image")));
			this.wbtnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.wbtnSelect.Location = new System.Drawing.Point(500, 370);
			this.wbtnSelect.Margins = new Xceed.Editors.Margins(5, 25, 0, 0);
			this.wbtnSelect.Name = "wbtnSelect";
			this.wbtnSelect.Size = new System.Drawing.Size(153, 40);
			this.wbtnSelect.TabIndex = 72;
			this.wbtnSelect.Text = "Select Record";
			this.wbtnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// smartStatusBar1
			// 
			this.smartStatusBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.pnlRecordCount});
			this.smartStatusBar1.Location = new System.Drawing.Point(0, 416);
			this.smartStatusBar1.Name = "smartStatusBar1";
			this.smartStatusBar1.Size = new System.Drawing.Size(653, 23);
			this.smartStatusBar1.TabIndex = 73;
			// 
			// pnlRecordCount
			// 
			this.pnlRecordCount.Name = "pnlRecordCount";
			this.pnlRecordCount.Text = "Matches Found";
			// 
			// lblMerge
			// 
			this.lblMerge.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMerge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMerge.ForeColor = System.Drawing.Color.Maroon;
			this.lblMerge.Location = new System.Drawing.Point(0, 0);
			this.lblMerge.Name = "lblMerge";
			this.lblMerge.Size = new System.Drawing.Size(653, 16);
			this.lblMerge.TabIndex = 74;
			this.lblMerge.Text = "Merged with Chart: ";
			this.lblMerge.Visible = false;
			// 
			// resultsGrid
			// 
			this.resultsGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.resultsGrid.Location = new System.Drawing.Point(0, 19);
			this.resultsGrid.Name = "resultsGrid";
			this.resultsGrid.Size = new System.Drawing.Size(650, 345);
			this.resultsGrid.TabIndex = 70;
			// 
			// fFindResults
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(653, 439);
			this.Controls.Add(this.lblMerge);
			this.Controls.Add(this.smartStatusBar1);
			this.Controls.Add(this.wbtnSelect);
			this.Controls.Add(this.resultsGrid);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.Name = "fFindResults";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Search Results";
			((System.ComponentModel.ISupportInitialize)(this.smartStatusBar1)).EndInit();
			this.ResumeLayout(false);

		}
        #endregion
        #endregion
    }
}
