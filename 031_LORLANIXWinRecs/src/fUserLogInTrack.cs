/*
 * Lists log-in track entries, one grid row per user. The current user can clear their own stale
 * entries, and admins can log off one user or everyone. The constructor shows toolbar tools
 * according to admin rights and builds the grid straight away. Each clear or log-off action asks
 * for confirmation, calls UserLogInTrack.Clear and rebuilds the grid through BuildGrid. Column
 * widths and the header row height are restored from user settings during the build and saved back
 * in FormClosing. A shared changingRowHeight flag stops height changes made by code from feeding
 * back into the HeightChanged handler.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.Utils.Collections;

#endregion

namespace LORLANIX.WinRecs {
    public class fUserLogInTrack : Form {
        /// <summary>
        /// Positions of the columns in the first table of the DataSet returned by
        /// UserLogInTrack.List. COL_ID is read as the user ID but is not shown as a grid column; it
        /// goes into the row Tag instead.
        /// </summary>
        private const int COL_CODER = 0;
        private const int COL_USER = 1;
        private const int COL_DATE = 2;
        private const int COL_ID = 3;
        /// <summary>
        /// True while heights are being set by code, so gridControl_DataRow_HeightChanged ignores
        /// the HeightChanged events those changes raise instead of calling ChangeRowHeight again.
        /// </summary>
        private bool changingRowHeight;
        private IContainer components = null;
        private SmartToolBar stbTools;
        private Tool tbLogOffUser;
        private Tool tbLogOffAll;
        private Tool tbReports;
        private SeparatorTool separatorTool2;
        private GridControl gridControl;
        private Xceed.Grid.DataRow dataRow1;
        private GroupByRow groupByRow2;
        private ColumnManagerRow columnManagerRow1;
        private Tool tbClearMy;

        /// <summary>
        /// CoreController must be assigned before SetUpToolbar, SetUpStrings and BuildGrid, since
        /// all three read from it; the grid is therefore filled here, before Load runs.
        /// </summary>
        public fUserLogInTrack(ICoreController coreController) {
            Xceed.Grid.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";
            InitializeComponent();
            CoreController = coreController;
            SetUpToolbar();
            SetUpStrings();
            BuildGrid();
            Load += Form_Load;
            Shown += Form_Shown;
            KeyDown += Form_KeyDown;
            FormClosing += Form_FormClosing;
            tbClearMy.Click += tbClearMy_Click;
            tbLogOffUser.Click += tbLogOffUser_Click;
            tbLogOffAll.Click += tbLogOffAll_Click;
        }

        private ICoreController CoreController { get; }

        /// <summary>
        /// Sizes below 8 are raised to 8, so a FontSize of 0 or 6 becomes 8 points. The BoldGrid
        /// profile flag switches the style to bold; otherwise style 0, regular, is used.
        /// </summary>
        public void SetFontSize(int font) {
            if (font < 8) font = 8;
            var fStyle = 0;
            if (cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(
                eProfileElement.BoldGrid))) fStyle = (int)FontStyle.Bold;
            gridControl.Font =
                new System.Drawing.Font(gridControl.Font.FontFamily, font, (FontStyle)fStyle);
        }

        private void SetUpStrings() { Text = CoreController.CoreControlDetail.StringResource[eStringResourceCaptions.UserLogInTrack]; }

        /// <summary>
        /// Clear My is shown to everyone, the two log-off tools appear only for users whose profile
        /// IsAdmin is YES, and Reports stays hidden.
        /// </summary>
        private void SetUpToolbar() {
            tbClearMy.Visible = true;
            tbLogOffUser.Visible = false;
            tbLogOffAll.Visible = false;
            if (CoreController.CoreControlDetail.User.UserProfile.IsAdmin == eIsAdmin.YES) {
                tbLogOffUser.Visible = true;
                tbLogOffAll.Visible = true;
            }

            tbReports.Visible = false;
        }

        /// <summary>
        /// Saves the three column widths and the header row height under the userLogInTrack_ keys
        /// that SetUpColumnsH and BuildGrid read back. With no columns nothing is saved, so the
        /// stored values are left as they were.
        /// </summary>
        private void KeepSettings() {
            if (gridControl.Columns.Count == 0) return;
            CoreController.CoreControlDetail.User.UserSettings["userLogInTrack_ColCoder"] =
                gridControl.Columns[0].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["userLogInTrack_ColUser"] =
                gridControl.Columns[1].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["userLogInTrack_ColDate"] =
                gridControl.Columns[2].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["userLogInTrack_Row"] = columnManagerRow1.Height.ToString();
        }

        /// <summary>
        /// Any answer other than Yes leaves the data untouched; otherwise only the current user's
        /// entries are cleared and the grid is reloaded.
        /// </summary>
        private void DoClearMine() {
            if (cShowMessageWindow.Execute(eMessageType.Question,
                    "This will clear your previous log in entries. Are you sure that you want to proceed?") !=
                eMessageResponse.Yes) {
                return;
            }

            CoreController.CoreControlDetail.UserLogInTrack.Clear(CoreController.CoreControlDetail.User.UserID);
            BuildGrid();
        }

        /// <summary>
        /// Needs a selected row, whose Tag holds the user ID string put there by AddRowH. Record
        /// locks and batch locks held by that user are cleared before the log-in entry, then the
        /// grid is rebuilt. An ID that parses to 0 or less does nothing and shows no message.
        /// </summary>
        private void DoLogOffUser() {
            if (gridControl.SelectedRows.Count <= 0) {
                cShowMessageWindow.Execute(eMessageType.Information, "You must select a User");
                return;
            }

            long userId = cCommonMethods.ParseLong(gridControl.SelectedRows[0].Tag.ToString());
            if (userId > 0) {
                if (cShowMessageWindow.Execute(eMessageType.Question,
                        "This will clear the log in entry for the selected User. This will cause the system to boot them off. Are you sure that you want to proceed?") !=
                    eMessageResponse.Yes) {
                    return;
                }

                cRecordLock.Clear(userId);
                cBatchLock.Clear(userId);
                CoreController.CoreControlDetail.UserLogInTrack.Clear(userId);
                BuildGrid();
            }
        }

        /// <summary>
        /// Clear with no argument removes the entries of every logged-in user; the grid is rebuilt
        /// afterwards to show the result.
        /// </summary>
        private void DoLogOffAll() {
            if (cShowMessageWindow.Execute(eMessageType.Question,
                    "This will clear the log in entry for all logged in Users. This will cause the system to boot them off. Are you sure that you want to proceed?") !=
                eMessageResponse.Yes) {
                return;
            }

            CoreController.CoreControlDetail.UserLogInTrack.Clear();
            BuildGrid();
        }

        private void DoReportsRecord() {
        }

        private void Form_Load(object sender, EventArgs e) {
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);
        }

        private void Form_Shown(object sender, EventArgs e) {
        }

        private void Form_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) Close();
        }

        /// <summary>
        /// Saves window placement and the grid layout so the next opening of the form restores
        /// them.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e) {
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);
            KeepSettings();
        }

        private void tbClearMy_Click(object sender,
            SmartItemClickEventArgs e) { DoClearMine(); }

        private void tbLogOffUser_Click(object sender,
            SmartItemClickEventArgs e) {
            DoLogOffUser();
        }

        private void tbLogOffAll_Click(object sender,
            SmartItemClickEventArgs e) {
            DoLogOffAll();
        }

        private void tbReports_Click(object sender, SmartItemClickEventArgs e) { DoReportsRecord(); }

        /// <summary>
        /// The flag wraps the call so the HeightChanged events it raises are ignored by
        /// gridControl_DataRow_HeightChanged; the flag is left false afterwards.
        /// </summary>
        private void ChangeRowHeight(int height) {
            changingRowHeight = true;

            // Set the height of the grid's column manager rows to the desired height
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);

            changingRowHeight = false;
        }

        #region Set up the Grid

        /// <summary>
        /// Existing rows and columns are dropped, font and columns are set up again, and each data
        /// row becomes a grid row. Runs at construction and after each clear or log-off.
        /// </summary>
        private void BuildGrid() {
            System.Data.DataSet dataSet = CoreController.CoreControlDetail.UserLogInTrack.List(CoreController.CoreControlDetail.User);
            using (dataSet) {
                // Clear any existing content
                gridControl.DataRows.Clear();
                gridControl.Columns.Clear();

                // Set the grid's font and size
                SetFontSize(cCommonMethods.ParseInteger(CoreController.CoreControlDetail.Profile.GetProfileElement(
                    eProfileElement.FontSize)));

                changingRowHeight = true;

                gridControl.RowSelectorPane.Visible = true;

                // Stops the user from moving the columns themselves
                columnManagerRow1.AllowSort = true;
                columnManagerRow1.AllowColumnReorder = false;

                columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.WhenFixedColumnsExist;
                // Resizing the header row sends its new height through the same handler that data
                // rows use.
                columnManagerRow1.HeightChanged += gridControl_DataRow_HeightChanged;

                SetUpColumnsH();

                // Only the first of consecutive rows with the same user ID is added. For example,
                // IDs 5, 5, 7, 5 give three grid rows (5, 7, 5), so duplicates are dropped only
                // when adjacent. Because the start value is 0, a first row with ID 0 is skipped
                // too.
                long saveHospice = 0;
                using (dataSet) {
                    foreach (System.Data.DataRow row in dataSet.Tables[0].Rows) {
                        var newUserId = cCommonMethods.ParseLong(row[COL_ID].ToString());
                        if (newUserId != saveHospice) {
                            saveHospice = newUserId;
                            AddRowH(row[COL_CODER].ToString(), row[COL_USER].ToString(), row[COL_DATE].ToString(),
                                row[COL_ID].ToString());
                        }
                    }
                }

                // Restores the saved header row height, with 20 passed as the fallback.
                ChangeRowHeight(cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["userLogInTrack_Row"], 20));
                gridControl.EndInit();

                changingRowHeight = false;
            }
        }

        #region Columns

        private void SetUpColumnsH() {
            // Widths come from the saved userLogInTrack_Col settings with 150 as the fallback; a
            // maxWidth of 0 leaves the columns without a maximum.
            AddColumnH("UpdateCoder", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.UserLogCoder],
                0, cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["userLogInTrack_ColCoder"], 150));
            AddColumnH("UpdateUser", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.UserLogUser],
                0, cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["userLogInTrack_ColUser"], 150));
            AddColumnH("UpdateDate", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.UserLogDate],
                0, cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["userLogInTrack_ColDate"], 150));
        }

        /// <summary>
        /// A maxWidth of 0 or less sets no MaxWidth, and the width is applied after MinWidth 20.
        /// Columns are read-only and sortable and cannot be grouped.
        /// </summary>
        private void AddColumnH(string columnName, string title, int maxWidth, int colWidth) {
            var columnA = new Column(columnName);
            columnA.Title = title;
            columnA.Tag = true;
            columnA.Visible = true;
            columnA.ReadOnly = true;
            columnA.MinWidth = 20;
            if (maxWidth > 0) columnA.MaxWidth = maxWidth;
            columnA.Width = colWidth;
            columnA.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            columnA.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            columnA.CanBeGrouped = false;
            columnA.CanBeSorted = true;
            gridControl.Columns.Add(columnA);
        }

        #endregion

        #region Rows

        /// <summary>
        /// Cells are filled by position, so they must match the order of columns added in
        /// SetUpColumnsH. The user ID goes in Tag for DoLogOffUser to read.
        /// </summary>
        private void AddRowH(string logCoder, string logUser, string logDate, string logUserID) {
            var row = gridControl.DataRows.AddNew();
            row.Cells[0].Value = logCoder;
            row.Cells[1].Value = logUser;
            row.Cells[2].Value = logDate;
            row.Tag = logUserID;
            row.HeightChanged += gridControl_DataRow_HeightChanged;
            row.EndEdit();
        }

        #endregion

        #endregion

        #region Heights

        // Called when grid control row height has changed
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e) {
            // Skips events raised while code sets heights, which would otherwise recurse through
            // ChangeRowHeight.
            if (changingRowHeight) return;

            Row row = null;
            if (sender is Row) row = (Row)sender;

            if (row == null) return;

            // A height dragged on any one row, header or data, is passed on to
            // cChangeGridRowHeight for the column manager row.
            ChangeRowHeight(row.Height);
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The Text set here is replaced by SetUpStrings in the constructor, and the tool
        /// visibility set here is overridden by SetUpToolbar.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(fUserLogInTrack));
            stbTools = new SmartToolBar(components);
            tbLogOffUser = new Tool();
            tbLogOffAll = new Tool();
            tbReports = new Tool();
            separatorTool2 = new SeparatorTool();
            gridControl = new GridControl();
            dataRow1 = new Xceed.Grid.DataRow();
            groupByRow2 = new GroupByRow();
            columnManagerRow1 = new ColumnManagerRow();
            tbClearMy = new Tool();
            ((ISupportInitialize)stbTools).BeginInit();
            ((ISupportInitialize)gridControl).BeginInit();
            ((ISupportInitialize)dataRow1).BeginInit();
            ((ISupportInitialize)columnManagerRow1).BeginInit();
            SuspendLayout();
            //
            // stbTools
            //
            stbTools.Items.AddRange(new SmartItem[] { tbClearMy, separatorTool2, tbLogOffUser, tbLogOffAll, tbReports });
            stbTools.Location = new Point(0, 0);
            stbTools.Name = "stbTools";
            stbTools.Size = new Size(737, 42);
            stbTools.TabIndex = 73;
            stbTools.Text = "stbTools";
            stbTools.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WindowsXP;
            //
            // tbLogOffUser
            //
            tbLogOffUser.Image = (Image)resources.GetObject("tbLogOffUser.Image");
            tbLogOffUser.Name = "tool2";
            tbLogOffUser.ToolTipText = "Log Off User";
            //
            // tbLogOffAll
            //
            tbLogOffAll.Image = (Image)resources.GetObject("tbLogOffAll.Image");
            tbLogOffAll.Name = "tbExecute";
            tbLogOffAll.ToolTipText = "Log Off All Users";
            //
            // tbReports
            //
            tbReports.Image = (Image)resources.GetObject("tbReports.Image");
            tbReports.Name = "tool9";
            tbReports.ToolTipText = "Reports  [F10]";
            tbReports.Visible = false;
            //
            // separatorTool2
            //
            separatorTool2.Name = "separatorTool2";
            //
            // gridControl
            //
            gridControl.AllowCellNavigation = false;
            gridControl.BorderStyle = BorderStyle.FixedSingle;
            gridControl.CellEditorDisplayConditions = CellEditorDisplayConditions.RowIsBeingEdited;
            gridControl.DataRowTemplate = dataRow1;
            gridControl.Dock = DockStyle.Fill;
            gridControl.FixedColumnSplitter.AllowRepositioning = false;
            gridControl.FixedHeaderRows.Add(groupByRow2);
            gridControl.FixedHeaderRows.Add(columnManagerRow1);
            gridControl.HideSelection = true;
            gridControl.Location = new Point(0, 42);
            gridControl.Name = "gridControl";
            gridControl.SelectionMode = SelectionMode.One;
            gridControl.ShowFocusRectangle = false;
            gridControl.Size = new Size(737, 530);
            gridControl.TabIndex = 74;
            gridControl.UIStyle = Xceed.UI.UIStyle.System;
            //
            // groupByRow2
            //
            groupByRow2.CellBackColor = SystemColors.Control;
            groupByRow2.Visible = false;
            //
            // tbClearMy
            //
            tbClearMy.Image = (Image)resources.GetObject("tbClearMy.Image");
            tbClearMy.Name = "tbClearMy";
            tbClearMy.ToolTipText = "Clear My Dead Log In";
            //
            // fUserLogInTrack
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(737, 572);
            Controls.Add(gridControl);
            Controls.Add(stbTools);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimizeBox = false;
            Name = "fUserLogInTrack";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.Manual;
            Text = "Patient Visit History";
            ((ISupportInitialize)stbTools).EndInit();
            ((ISupportInitialize)gridControl).EndInit();
            ((ISupportInitialize)dataRow1).EndInit();
            ((ISupportInitialize)columnManagerRow1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
