/*
 * Dialog that searches a module's roster by chart number and hands the picked record back through
 * SearchResult. Load applies saved screen settings and captions and binds the chart-number input
 * to the module's field, and Shown enables the deleted-records option from the user profile. Find
 * or Enter builds a roster-list searcher from the menu flag and the entered criteria and runs the
 * query. Rows open a results dialog; if that dialog yields a result, it is copied here and this
 * form closes. The caller then reads SearchResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

using LORLANIX.WinRecs;

namespace LORLANIX.WinRecs
    {
    public partial class fRosterListVALREFEN : Form
        {
        #region fRosterListVALREFEN
        public fRosterListVALREFEN(ICoreController coreController, IModule module)
            {
            InitializeComponent();
            CoreController = coreController;
            Module = module;
            // Placeholder result of zeros and eModuleID.None, so a caller reading SearchResult
            // after a close without a pick gets this value rather than null, until disposal clears
            // it.
            SearchResult = new cSearchResult(0L, eModuleID.None, 0L, 0L);
            Load += new EventHandler(fRosterList_Load);
            Shown += new EventHandler(fRosterList_Shown);
            KeyDown += new KeyEventHandler(fRosterList_KeyDown);
            KeyPress += new KeyPressEventHandler(fRosterList_KeyPress);
            FormClosing += new FormClosingEventHandler(fRosterList_FormClosing);
            wbtnFind.Click += new EventHandler(wbtnFind_Click);
            }

        #region Constructor Properties
        private ICoreController CoreController
            { get; set; }

        private IModule Module
            { get; set; }

        public cSearchResult SearchResult
            { get; private set; }
        #endregion Constructor Properties

        #region SetUpStrings
        private void SetUpStrings()
            {
            Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.PatientRosterSearchVALREFEN];
            wbtnFind.Text = CoreController.CoreControlDetail.StringResource[eStringResourceButtons.FindRecord];

            // The input is filled from the module, then bound to the FK100107 field, and its
            // show-result and exact-match options are hidden for this search.
            fciChartNumber.Fill(Module);
            fciChartNumber.Field = Module.Fields["FK100107"];
            fciChartNumber.VisibleShowResult = false;
            fciChartNumber.VisibleExactMatch = false;
            }
        #endregion SetUpStrings

        #region SetUpUserSettings
        private void SetUpUserSettings()
            {
            // The menu item can be used only when the profile element for viewing deleted records
            // is exactly "1"; any other value leaves it disabled. This runs on Shown, after Load
            // has set up the form.
            viewDeletedFlagRecordsToolStripMenuItem.Enabled = CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ViewDeleteRecord) == "1";
            }
        #endregion SetUpUserSettings

        #region FindRecord
        private void FindRecord()
            {
            cRosterListSearcherVALREFEN rosterListSearch = new cRosterListSearcherVALREFEN(new cRosterListElements(Module.CoreController.CoreControlDetail, Module.ModuleElement.ModuleType, Module.ModuleElement.ModuleID));

            // Boolean.ToString stores the checked state as "True" or "False".
            rosterListSearch.RosterListElements[eRosterListElement.ViewDeleteFlagRecord] = viewDeletedFlagRecordsToolStripMenuItem.Checked.ToString();
            // A null search field leaves the chart-number element unset, so the query runs without
            // that criterion.
            IncludeSearchField(rosterListSearch, eRosterListElement.ChartNumberValue, fciChartNumber.SearchField);

            // Runs before the query whatever its outcome.
            fciChartNumber.Keep();

            // The using block disposes the data set on every exit, including the early returns and
            // after a result closes the form.
            using (DataSet dataSet = rosterListSearch.Query())
                {
                if (dataSet == null)
                    return;
                if (!CheckRecordCount(dataSet))
                    return;

                fFindResults frmFindResults = new fFindResults("fRosterList_" + Module.ModuleElement.ModuleID.ToString(), CoreController, dataSet);
                frmFindResults.ShowDialog();

                // Without a result the form stays open so the user can search again.
                if (frmFindResults.SearchResult != null)
                    {
                    SearchResult = frmFindResults.SearchResult;
                    frmFindResults.Dispose();
                    Close();
                    }
                }
            }

        /// <summary>
        /// Adds a criterion only when a search field exists, keeping the searcher's defaults
        /// otherwise.
        /// </summary>
        private void IncludeSearchField(cRosterListSearcherVALREFEN rosterListSearch, eRosterListElement rosterListElement, cSearchField searchField)
            {
            if (searchField == null)
                return;
            rosterListSearch.RosterListElements[rosterListElement] = searchField.Criteria;
            }

        /// <summary>
        /// Only the first table is checked; zero rows colour the input as no match and stop before
        /// the results dialog, while any rows colour it as a match.
        /// </summary>
        private Boolean CheckRecordCount(DataSet dataSet)
            {
            if (dataSet.Tables[0].Rows.Count == 0)
                {
                fciChartNumber.BackColorNoMatch();
                return false;
                }

            fciChartNumber.BackColorMatch();
            return true;
            }
        #endregion FindRecord
        #endregion fRosterListVALREFEN

        #region Event
        #region Form Event
        private void fRosterList_Load(object sender, EventArgs e)
            {
            // Captions and the field binding are set here because they need CoreController and
            // Module from the constructor.
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 80, 80);
            SetUpStrings();
            }

        private void fRosterList_Shown(object sender, EventArgs e)
            {
            SetUpUserSettings();
            }

        private void fRosterList_KeyPress(object sender, KeyPressEventArgs e)
            {
            // Marks a carriage return as handled so the Enter character is not passed on;
            // KeyPreview lets the form see it before its controls.
            if (e.KeyChar == (Char)13)
                e.Handled = true;
            }

        private void fRosterList_KeyDown(object sender, KeyEventArgs e)
            {
            if (e.KeyCode == Keys.Escape)
                WhenKeyEscape();
            else if (e.KeyCode == Keys.F1)
                WhenKeyF1();
            else if (e.KeyCode == Keys.F8)
                WhenKeyF8();
            else if (e.KeyCode == Keys.Enter)
                {
                // Enter is consumed here; plain Enter runs the search, while Shift+Enter reaches a
                // handler with no body.
                e.Handled = true;

                if (e.Shift)
                    {
                    WhenKeyEnter_Shift();
                    }
                else
                    WhenKeyEnter();
                }
            }

        private void fRosterList_FormClosing(object sender, FormClosingEventArgs e)
            {
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
            }

        private void wbtnFind_Click(object sender, EventArgs e)
            {
            FindRecord();
            }
        #endregion Form Event

        #region Non Form Event
        private void WhenKeyEscape()
            {
            Close();
            }

        private void WhenKeyF1()
            {
            }

        private void WhenKeyF8()
            {
            }

        private void WhenKeyEnter()
            {
            FindRecord();
            }

        private void WhenKeyEnter_Shift()
            {
            }
        #endregion Non Form Event
        #endregion Event

        #region Dispose
        protected override void Dispose(bool disposing)
            {
            // Designer components are released first, then the handlers added in the constructor
            // are detached and the references cleared before the base disposal.
            if (disposing)
                if (components != null)
                    components.Dispose();

            if (disposing)
                {
                Load -= new EventHandler(fRosterList_Load);
                Shown -= new EventHandler(fRosterList_Shown);
                KeyDown -= new KeyEventHandler(fRosterList_KeyDown);
                KeyPress -= new KeyPressEventHandler(fRosterList_KeyPress);
                wbtnFind.Click -= new EventHandler(wbtnFind_Click);
                CoreController = null;
                Module = null;
                SearchResult = null;
                }

            base.Dispose(disposing);
            }
        #endregion Dispose

        #region InitializeComponent
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fRosterListVALREFEN));
            this.imglFolders = new System.Windows.Forms.ImageList(this.components);
            this.imglLogo = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.searchOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewDeletedFlagRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wbtnFind = new Xceed.Editors.WinButton();
            this.fciChartNumber = new LORLANIX.WinRecs.FindCriteriaInput();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imglFolders
            // 
            imglFolders.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglFolders.ImageStream")));
            imglFolders.TransparentColor = System.Drawing.Color.Transparent;
            imglFolders.Images.SetKeyName(0, "forward16.ico");
            imglFolders.Images.SetKeyName(1, "folder_grape16.ico");
            imglFolders.Images.SetKeyName(2, "folder_green16.ico");
            imglFolders.Images.SetKeyName(3, "folder_gray16.ico");
            imglFolders.Images.SetKeyName(4, "folder_blue16.ico");
            imglFolders.Images.SetKeyName(5, "folder_red16.ico");
            imglFolders.Images.SetKeyName(6, "folder_yellow16.ico");
            // 
            // imglLogo
            // 
            imglLogo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglLogo.ImageStream")));
            imglLogo.TransparentColor = System.Drawing.Color.Transparent;
            imglLogo.Images.SetKeyName(0, "NewLogoSM.jpg");
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchOptionsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(505, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // searchOptionsToolStripMenuItem
            // 
            this.searchOptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewDeletedFlagRecordsToolStripMenuItem});
            this.searchOptionsToolStripMenuItem.Name = "searchOptionsToolStripMenuItem";
            this.searchOptionsToolStripMenuItem.Size = new System.Drawing.Size(92, 20);
            this.searchOptionsToolStripMenuItem.Text = "Search Options";
            // 
            // viewDeletedFlagRecordsToolStripMenuItem
            // 
            this.viewDeletedFlagRecordsToolStripMenuItem.CheckOnClick = true;
            this.viewDeletedFlagRecordsToolStripMenuItem.Name = "viewDeletedFlagRecordsToolStripMenuItem";
            this.viewDeletedFlagRecordsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.viewDeletedFlagRecordsToolStripMenuItem.Text = "View Deleted Records";
            // 
            // wbtnFind
            // 
            this.wbtnFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wbtnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnFind.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnFind.Image = ((System.Drawing.Image)(resources.GetObject("wbtnFind.Image")));
            this.wbtnFind.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnFind.Location = new System.Drawing.Point(357, 112);
            this.wbtnFind.Margins = new Xceed.Editors.Margins(5, 25, 0, 0);
            this.wbtnFind.Name = "wbtnFind";
            this.wbtnFind.Size = new System.Drawing.Size(142, 40);
            this.wbtnFind.TabIndex = 2;
            this.wbtnFind.Text = "Find Record";
            this.wbtnFind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fciChartNumber
            // 
            this.fciChartNumber.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.fciChartNumber.Location = new System.Drawing.Point(0, 41);
            this.fciChartNumber.Name = "fciChartNumber";
            this.fciChartNumber.Size = new System.Drawing.Size(500, 32);
            this.fciChartNumber.TabIndex = 1;
            this.fciChartNumber.VisibleExactMatch = true;
            this.fciChartNumber.VisibleShowResult = true;
            // 
            // fRosterListVALREFEN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 155);
            this.Controls.Add(this.fciChartNumber);
            this.Controls.Add(this.wbtnFind);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fRosterListVALREFEN";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VALREFEN Roster List Search";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            }
        #endregion InitializeComponent

        private FindCriteriaInput findCriteriaControl;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imglFolders;
        private System.Windows.Forms.ImageList imglLogo;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem searchOptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewDeletedFlagRecordsToolStripMenuItem;
        private Xceed.Editors.WinButton wbtnFind;
        private FindCriteriaInput fciChartNumber;
        }
    }
