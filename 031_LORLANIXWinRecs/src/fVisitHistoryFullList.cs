/*
 * Shows a supplied DataSet of visit history in a ResultsGrid under the PatVisitHist find name and
 * hands the chosen record back to the caller through SearchResult. The grid is built in Load, and
 * the number of records it shows is written into the status bar panel. The Select button and the
 * Enter key both ask the grid to select a record; when the grid raises FindResultsSelected, the
 * result is stored and the form closes. Escape, or closing without a selection, leaves
 * SearchResult null. On closing, the grid's settings are kept and the grid is disposed.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.SmartUI;

#endregion

namespace LORLANIX.WinRecs {
    public class fVisitHistoryFullList : Form {
        private IContainer components = null;
        private ResultsGrid resultsGrid;
        private WinButton wbtnSelect;
        private Xceed.SmartUI.Controls.StatusBar.SmartStatusBar smartStatusBar1;
        private Xceed.SmartUI.Controls.StatusBar.Panel pnlRecordCount;

        /// <summary>
        /// The DataSet is only stored here; it is turned into grid rows in Load.
        /// </summary>
        public fVisitHistoryFullList(ICoreController coreController, DataSet dataSet) {
            Xceed.Grid.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";
            InitializeComponent();
            FindName = eFindView.PatVisitHist.ToString();
            CoreController = coreController;
            this.dataSet = dataSet;
            // Starts as null, so closing the form without a selection leaves the caller with no
            // result.
            SearchResult = null;
            resultsGrid.FindResultsSelected += resultsGrid_FindResultsSelected;
            Load += fFindResults_Load;
            Shown += fFindResults_Shown;
            KeyDown += fFindResults_KeyDown;
            FormClosing += fFindResults_FormClosing;
            wbtnSelect.Click += wbtnSelect_Click;
        }

        private string FindName { get; }

        private ICoreController CoreController { get; }

        private DataSet dataSet { get; }

        public cSearchResult SearchResult { get; private set; }

        private void SetUpStrings() {
            Text = CoreController.CoreControlDetail.StringResource[
                eStringResourceCaptions.VisitHistory];
            wbtnSelect.Text = CoreController.CoreControlDetail.StringResource[
                eStringResourceButtons.SelectRecord];
        }

        private void SelectRecord() {
            resultsGrid.SelectRecord();
        }

        #region Event Handlers

        /// <summary>
        /// Receives the chosen record from the grid, stores it for the caller and closes the form.
        /// </summary>
        private void resultsGrid_FindResultsSelected(cSearchResult searchResults) {
            SearchResult = searchResults;
            Close();
        }

        #region Form

        private void fFindResults_Load(object sender, EventArgs e) {
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);

            // Build returns the number of records shown, which is written in front of the
            // MatchFound label text, for example 12 followed by that label.
            long count = resultsGrid.Build(FindName, CoreController.CoreControlDetail.User, dataSet);
            pnlRecordCount.Text = count + CoreController.CoreControlDetail.StringResource[
                eStringResourceLabels
                    .MatchFound];
        }

        private void fFindResults_Shown(object sender, EventArgs e) {
        }

        private void fFindResults_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) WhenKeyEscape();

            if (e.KeyCode == Keys.F1) WhenKeyF1();

            if (e.KeyCode == Keys.Enter) WhenKeyEnter();
        }

        /// <summary>
        /// KeepSettings runs before Dispose so the grid still exists when its layout is saved.
        /// </summary>
        private void fFindResults_FormClosing(object sender, FormClosingEventArgs e) {
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
            resultsGrid.KeepSettings();
            resultsGrid.Dispose();
        }

        #endregion

        #region Buttons and Grid

        private void wbtnSelect_Click(object sender, EventArgs e) {
            SelectRecord();
        }

        #endregion

        #region Keys

        /// <summary>
        /// Escape clears any stored result before closing, so the caller sees null.
        /// </summary>
        private void WhenKeyEscape() {
            SearchResult = null;
            Close();
        }

        private void WhenKeyF1() {
            return;
        }

        private void WhenKeyEnter() {
            SelectRecord();
        }

        #endregion

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(fVisitHistoryFullList));
            wbtnSelect = new WinButton();
            smartStatusBar1 = new Xceed.SmartUI.Controls.StatusBar.SmartStatusBar(components);
            pnlRecordCount = new Xceed.SmartUI.Controls.StatusBar.Panel();
            resultsGrid = new ResultsGrid();
            ((ISupportInitialize)smartStatusBar1).BeginInit();
            SuspendLayout();
            //
            // wbtnSelect
            //
            wbtnSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            wbtnSelect.FlatStyle = FlatStyle.Flat;
            wbtnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            wbtnSelect.Image = (Image)resources.GetObject("wbtnSelect.Image");
            wbtnSelect.ImageAlign = ContentAlignment.MiddleLeft;
            wbtnSelect.Location = new Point(499, 324);
            wbtnSelect.Margins = new Margins(5, 25, 0, 0);
            wbtnSelect.Name = "wbtnSelect";
            wbtnSelect.Size = new Size(153, 40);
            wbtnSelect.TabIndex = 72;
            wbtnSelect.Text = "Select Record";
            wbtnSelect.TextAlign = ContentAlignment.MiddleRight;
            //
            // smartStatusBar1
            //
            smartStatusBar1.Items.AddRange(new SmartItem[] { pnlRecordCount });
            smartStatusBar1.Location = new Point(0, 370);
            smartStatusBar1.Name = "smartStatusBar1";
            smartStatusBar1.Size = new Size(653, 23);
            smartStatusBar1.TabIndex = 73;
            //
            // pnlRecordCount
            //
            pnlRecordCount.Name = "pnlRecordCount";
            pnlRecordCount.Tag = null;
            pnlRecordCount.Text = "Matches Found";
            //
            // resultsGrid
            //
            resultsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            resultsGrid.Location = new Point(2, 3);
            resultsGrid.Name = "resultsGrid";
            resultsGrid.Size = new Size(650, 315);
            resultsGrid.TabIndex = 70;
            //
            // fVisitHistoryFullList
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(653, 393);
            Controls.Add(smartStatusBar1);
            Controls.Add(wbtnSelect);
            Controls.Add(resultsGrid);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimizeBox = false;
            Name = "fVisitHistoryFullList";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Patient Visit History";
            ((ISupportInitialize)smartStatusBar1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
