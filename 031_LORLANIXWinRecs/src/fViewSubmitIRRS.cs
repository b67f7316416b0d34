/*
 * A search-and-pick dialog over submission records. At construction it fills the institution,
 * nurse area and coder lookups, the date and chart inputs, and the column headers of three list
 * views. On Load it restores the user's saved filters. Search passes the filters to one of two
 * fetch calls and fills either the history list or the approved list; both share one panel and
 * only one is visible at a time. Picking a history row loads its messages into the lower list.
 * Select, F7 or a double-click stores the row's module and record keys in ModuleID and RecordID
 * and closes the form. Filters and column widths go back into the user settings on every search
 * and on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.DataAccess.Cache;
using LORLANIX.DataAccess;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	public class fViewSubmitIRRS : Form
	{
        /// <summary>
        /// Built in the constructor, not the designer. It appears on a right-click over a history
        /// row, and its single item copies that row's Transaction ID.
        /// </summary>
        private ContextMenuStrip contextMenuHistory;
        /// <summary>
        /// Built in the constructor. It appears on a right-click over a message row, and its single
        /// item copies the Display column.
        /// </summary>
        private ContextMenuStrip contextMenuMessage;
        private IContainer components;
		private Panel panel1;
        private SplitContainer splitContainer1;
        private ListView lvHistory;
        private ListView lvErrors;
        private ComboBox cboInstNum;
        private Label lblInstNum;
        private Label lblDateFrom;
        private Label lblDateTo;
        private Button btnSelect;
        private CheckBox chkFail;
        private Label lblFail;
        private CheckBox chkSuccess;
        private Label lblSuccess;
        private MaintenanceInputBox mibDateFrom;
        private MaintenanceInputBox mibDateTo;
        private Button btnSearch;
        private ComboBox cboCoder;
        private Label lblCoder;
        private ComboBox cboNurseArea;
        private Label lblNurseArea;
        private MaintenanceInputBox mibChart;
        private Label lblChart;
        private CheckBox chkApproved;
        private Label lblApproved;
        /// <summary>
        /// Docked to fill the same split panel as lvHistory. ShowListView keeps exactly one of the
        /// two visible, following chkApproved.
        /// </summary>
        private ListView lvApproved;

        /// <summary>
        /// The order matters. Lookups and headers are built before Load, so SetSettings can restore
        /// combo positions into filled lists and KeepSettings always finds every column it indexes.
        /// Handlers are wired here, before Load, so the checkbox values restored in SetSettings
        /// also fire the mutual-exclusion handlers.
        /// </summary>
        public fViewSubmitIRRS(ICoreController coreController)
		{
			InitializeComponent();

            // Starts with no result, so closing the window without a successful selection reports
            // None and 0 to whoever reads these properties.
            this.ModuleID = eModuleID.None;
            this.RecordID = 0;

            CoreController = coreController;

            // Each menu is shown only by the matching MouseUp handler. Neither is assigned as the
            // ContextMenuStrip of a list.
            this.contextMenuHistory = new ContextMenuStrip();
            this.contextMenuMessage = new ContextMenuStrip();

            ToolStripMenuItem toolStripItemTransCopy = new ToolStripMenuItem("Copy Transaction ID", null, new EventHandler(OnCopyTransClick));
            this.contextMenuHistory.Items.Add(toolStripItemTransCopy);
            ToolStripMenuItem toolStripItemMsgCopy = new ToolStripMenuItem("Copy Message", null, new EventHandler(OnCopyMsgClick));
            this.contextMenuMessage.Items.Add(toolStripItemMsgCopy);

            // The history list is the one shown until chkApproved is checked.
            lvApproved.Visible = false;

            // Each Fill call clears and rebuilds its control. Saved selections are applied later,
            // in Form_Load.
            FillInstitution();
            FillNurseArea();
            FillCoder();
            FillDates();
            FillChart();

            // -1 matches no real column, so the first header click on either list is always
            // treated as a new column and sorts ascending.
            SortColumnLink = -1;
            SortColumnOther = -1;

            // The column order built here must line up with AddRecordItem* and with the fixed
            // column indexes read in KeepSettings, OnCopyTransClick, OnCopyMsgClick and
            // lvHistory_ItemSelectionChanged.
            CreateHeaderHistory();
            CreateHeaderApproved();
            CreateHeaderMessage();

            // Events
            this.chkApproved.CheckedChanged += new System.EventHandler(this.chkApproved_CheckedChanged);
            // The three checkbox handlers call into each other when they change values. See
            // chkApproved_CheckedChanged for how the cascade settles.
            this.chkFail.CheckedChanged += new System.EventHandler(this.chkFail_CheckedChanged);
            this.chkSuccess.CheckedChanged += new System.EventHandler(this.chkSuccess_CheckedChanged);

            this.lvHistory.FullRowSelect = true;
            this.lvHistory.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvHistory_ColumnClick);
            this.lvHistory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvHistory_MouseUp);
            // Selecting a history row is what loads the lower message list. The message list is
            // not loaded anywhere else.
            this.lvHistory.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvHistory_ItemSelectionChanged);
            this.lvHistory.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(lvHistory_MouseDoubleClick);

            this.lvApproved.FullRowSelect = true;
            this.lvApproved.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvApproved_ColumnClick);
            this.lvApproved.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvApproved_MouseDoubleClick);

            this.lvErrors.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvErrors_ColumnClick);
            this.lvErrors.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvErrors_MouseUp);

            // Load runs SetSettings, which restores the checkboxes and combo positions, after all
            // handlers above are attached.
            this.Load += new System.EventHandler(this.Form_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            // Form-level key handling works because the designer sets KeyPreview to true, so the
            // form sees keys before the focused control does.
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);

            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
		}

        /// <summary>
        /// The public result of the dialog. It is written by SelectAssessment and btnCancel_Click
        /// and read after the form closes.
        /// </summary>
        public eModuleID ModuleID { get; private set; }
        public long RecordID { get; private set; }
        private ICoreController CoreController { get; set; }
        /// <summary>
        /// The last sorted column, shared by both lvHistory and lvApproved. Clicking the same
        /// column index in the other list therefore flips the direction instead of starting
        /// ascending.
        /// </summary>
        private int SortColumnLink { get; set; }
        /// <summary>
        /// The last sorted column of lvErrors, tracked apart from the upper lists.
        /// </summary>
        private int SortColumnOther { get; set; }

        private void SetText()
        {
            this.SetCaption();
        }

        private void SetCaption()
        {
			 // Replaces the designer caption when the form loads.
			 this.Text = "IRRS - Submission History Viewer";
        }

        /// <summary>
        /// Fills the institution combo from the INST_LookUp table. Item 0 is "Show All" with key 0,
        /// followed by one item per row, keyed by the integer in column 0.
        /// </summary>
        private void FillInstitution()
        {
            // Prepare Institution Number
            this.cboInstNum.DropDownHeight = 500;
            // DropDownList means the user can only pick an item, never type free text, so the
            // selected item always carries a key.
            this.cboInstNum.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboInstNum.Items.Clear();

            using System.Data.DataSet dataSet = cGetLookUpTable.Execute("INST_LookUp", 700000.ToString(), CoreController);

            // With no data set or no rows the method returns before adding "Show All", so the
            // combo is left with no items at all.
            if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
            {
                return;
            }

            // Add Show All
            this.cboInstNum.Items.Add(new WRComboBoxItem(0, "", "Show All"));

            foreach (System.Data.DataRow row in dataSet.Tables[0].Rows)
            {
                // Columns 3 and 4 are preferred. If either one is blank after trimming, both are
                // replaced by columns 1 and 2. For example, a code in column 3 with an empty name
                // in column 4 still falls back to the values in columns 1 and 2.
                string hCode = row[3].ToString().Trim();
                string hName = row[4].ToString().Trim();

                if (hCode.Length == 0 || hName.Length == 0)
                {
                    hCode = row[1].ToString().Trim();
                    hName = row[2].ToString().Trim();
                }

                // ParseInteger turns the column 0 text into the key that the search fetch later
                // receives through cGetWinRecsComboBoxKey.
                this.cboInstNum.Items.Add(
                    new WRComboBoxItem(cCommonMethods.ParseInteger(row[0].ToString()), hCode, hName)
                    );
            }
        }


        /// <summary>
        /// Works the same way as FillInstitution, on the LU_NurseAreas table with an empty filter
        /// argument.
        /// </summary>
        private void FillNurseArea()
        {
            // Prepare Nurse Area
            this.cboNurseArea.DropDownHeight = 500;
            this.cboNurseArea.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboNurseArea.Items.Clear();

            using System.Data.DataSet dataSet = cGetLookUpTable.Execute("LU_NurseAreas", "", CoreController);

            // As with institutions, an empty result leaves the combo without a "Show All" item.
            if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
            {
                return;
            }

            // Add Show All
            this.cboNurseArea.Items.Add(new WRComboBoxItem(0, "", "Show All"));

            foreach (System.Data.DataRow row in dataSet.Tables[0].Rows)
            {
                string hCode = row[3].ToString().Trim();
                string hName = row[4].ToString().Trim();

                if (hCode.Length == 0 || hName.Length == 0)
                {
                    hCode = row[1].ToString().Trim();
                    hName = row[2].ToString().Trim();
                }

                this.cboNurseArea.Items.Add(
                    new WRComboBoxItem(cCommonMethods.ParseInteger(row[0].ToString()), hCode, hName)
                    );
            }
        }

        /// <summary>
        /// Fills the coder combo from the cached user profile table rather than from a database
        /// lookup. Only recently valid profiles are listed, ordered by UserCode.
        /// </summary>
        private void FillCoder()
        {
            this.cboCoder.AllowDrop = false;

            // Prepare Coder
            this.cboCoder.DropDownHeight = 500;
            this.cboCoder.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCoder.Items.Clear();

            // Get all coders from Cache
            CachedLookUps cachedLookUps = CachedLookUps.GetInstance();

            // filter to last six months if last approve is greater than 6 months.
            DateTime dDateFromRange = DateTime.Now.Subtract(TimeSpan.FromDays(183));
            // Keeps only profiles whose ValidTo is later than the moment 183 days before now. A
            // profile that stopped being valid 200 days ago is dropped; one that stopped 100 days
            // ago is kept.
            var filteredLookUpUSERProfileTable = cachedLookUps.LookUpUSERProfileTable.Rows
                .Where(e => e.ValidTo > dDateFromRange);

            // The ordering is by UserCode even when the displayed code later falls back to
            // CoderNumber.
            IOrderedEnumerable<LookUpUSERProfileRow> orderByCoderIndex = filteredLookUpUSERProfileTable.OrderBy(l => l.UserCode);

            // Add Show All
            this.cboCoder.Items.Add(new WRComboBoxItem(0, "", "Show All"));

            foreach (LookUpUSERProfileRow row in orderByCoderIndex)
            {
                // Profiles with RecordId below 10 are never offered. The key of each coder item is
                // its RecordId.
                if (row.RecordId >= 10)
                {
                    string hCode = row.UserCode.Trim();
                    string hName = row.UserDescription.Trim();

                    // Same fallback rule as the lookup combos: if either UserCode or
                    // UserDescription is blank, both are taken from CoderNumber and
                    // ValidateDescription.
                    if (hCode.Length == 0 || hName.Length == 0)
                    {
                        hCode = row.CoderNumber.Trim();
                        hName = row.ValidateDescription.Trim();
                    }

                    this.cboCoder.Items.Add(
                        new WRComboBoxItem(row.RecordId, hCode, hName)
                        );
                }
            }
        }
        /// <summary>
        /// Both date boxes are built as date inputs before any text is assigned to them.
        /// </summary>
        private void FillDates()
        {
            this.mibDateFrom.Build(CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            this.mibDateTo.Build(CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            string d1 = CoreController.CoreControlDetail.User.UserSettings["SrchHistIRRS_DF"];
            // A saved From date that is not a valid date is replaced by one month before today,
            // formatted yyyy/MM/dd. AddMonths clamps the day, so running on the 31st of a month
            // gives the last day of the previous month when that month is shorter.
            if (!cCommonMethods.IsDate(d1))
            {
                DateTime dtt = DateTime.Now;
                dtt = dtt.AddMonths(-1);
                d1 = dtt.ToString("yyyy/MM/dd");
            }

            mibDateFrom.InputText = d1;
            // Date To is never restored from settings. It always opens as today.
            mibDateTo.InputText = DateTime.Now.ToString("yyyy/MM/dd");
        }

        /// <summary>
        /// Restores the chart number text saved under SrchHistIRRS_CN. SetSettings assigns it again
        /// on Load.
        /// </summary>
        private void FillChart()
        {
            this.mibChart.Build(CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibChart.InputText = CoreController.CoreControlDetail.User.UserSettings["SrchHistIRRS_CN"];
        }

        /// <summary>
        /// Runs the history search. KeepSettings runs first, so the current filters and column
        /// widths are saved even when validation below stops the search.
        /// </summary>
        private void FillHistory()
        {
            // Keep Settings
            KeepSettings();

            // Cleared before any check, so a failed validation or an unticked filter leaves the
            // list empty instead of showing stale rows.
            lvHistory.Items.Clear();

            // With neither Successful nor Failed ticked, nothing is fetched and no message is
            // shown.
            if (chkSuccess.Checked || chkFail.Checked)
            {
                string sDateFrom = mibDateFrom.InputText;
                string sDateTo = mibDateTo.InputText;

                if (!cCommonMethods.IsDate(sDateFrom))
                {
                    cShowMessageWindow.Execute(eMessageType.Information, "Please enter the Date From");
                    return;
                }

                if (!cCommonMethods.IsDate(sDateTo))
                {
                    cShowMessageWindow.Execute(eMessageType.Information, "Please enter the Date To");
                    return;
                }

                // A negative comparison result is rejected with the ordering message. Equal From
                // and To dates are not rejected by this check.
                if (cCommonMethods.DateDiffCompare(sDateFrom, sDateTo) < 0)
                {
                    cShowMessageWindow.Execute(eMessageType.Information, "Date From must be before Date To");
                    return;
                }

                // Each key is that of the selected combo item. "Show All" carries key 0.
                int iCoderIndex = cGetWinRecsComboBoxKey.Execute(cboCoder);
                int iNurseIndex = cGetWinRecsComboBoxKey.Execute(cboNurseArea);
                string sChart = mibChart.InputText;

                // Both flags are passed through, so ticking both requests successful and failed
                // submissions in one fetch.
                System.Data.DataSet dataSet = cFecthSubmitHistoryIRRS.Fetch(
                    cGetWinRecsComboBoxKey.Execute(cboInstNum),
                    iCoderIndex,
                    iNurseIndex,
                    sDateFrom, sDateTo,
                    sChart, 
                    chkSuccess.Checked, chkFail.Checked);

                // Disposes the data set once its rows have been copied into list items.
                using (dataSet)
                {
                    foreach (System.Data.DataRow row in dataSet.Tables[0].Rows)
                    {
                        this.AddRecordItemHistory(row);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the approved search with the same filters as FillHistory, but without the
        /// Successful and Failed flags.
        /// </summary>
        private void FillApproved()
        {
            // Keep Settings
            KeepSettings();

            lvApproved.Items.Clear();

            // Fetch Data
            if (chkApproved.Checked)
            {
                string sDateFrom = mibDateFrom.InputText;
                string sDateTo = mibDateTo.InputText;

                // Unlike FillHistory, missing or invalid dates are not reported here. The ordering
                // check applies only when both texts are valid dates; otherwise the texts go to
                // the fetch as typed.
                if (cCommonMethods.IsDate(sDateFrom) && cCommonMethods.IsDate(sDateTo) &&
                    cCommonMethods.DateDiffCompare(sDateFrom, sDateTo) < 0)
                {
                    cShowMessageWindow.Execute(eMessageType.Information, "Date From must be before Date To");
                    return;
                }

                string sChart = mibChart.InputText;
                int iCoderIndex = cGetWinRecsComboBoxKey.Execute(cboCoder);
                int iNurseIndex = cGetWinRecsComboBoxKey.Execute(cboNurseArea);

                // The institution key is read inline; the coder and nurse area keys come from the
                // two lines above.
                System.Data.DataSet dataSet = cFecthSubmitApproveIRRS.Fetch(cGetWinRecsComboBoxKey.Execute(cboInstNum), iCoderIndex, iNurseIndex, sDateFrom, sDateTo, sChart);

                using (dataSet)
                {
                    foreach (System.Data.DataRow row in dataSet.Tables[0].Rows)
                    {
                        this.AddRecordItemApproved(row);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the ten history columns. Each one starts at a default width, is then given the
        /// saved fSubHistIRRS_n width, and is clamped to at least 5 pixels so a column cannot be
        /// restored too narrow to grab. The settings suffix n is the column index plus 2, the same
        /// mapping KeepSettings writes.
        /// </summary>
        private void CreateHeaderHistory()
        {
            // Assess Type
            ColumnHeader columnHeader;
            columnHeader = this.lvHistory.Columns.Add("Assess Type", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubHistIRRS_2"], 50);
            // Any saved or computed width under 5, such as 0 or a negative value, becomes 5.
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // Visit Date
            columnHeader = this.lvHistory.Columns.Add("Visit Date", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubHistIRRS_3"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // Case Record No.
            columnHeader = this.lvHistory.Columns.Add("Case Rec. No.", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubHistIRRS_4"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // Submit Type
            columnHeader = this.lvHistory.Columns.Add("Submit Type", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubHistIRRS_5"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // Proccess Type
            columnHeader = this.lvHistory.Columns.Add("Proccess Type", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubHistIRRS_6"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // Status
            columnHeader = this.lvHistory.Columns.Add("Status", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubHistIRRS_7"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // NurseArea
            columnHeader = this.lvHistory.Columns.Add("Nurse Area", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubHistIRRS_8"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // TransactionID
            columnHeader = this.lvHistory.Columns.Add("Transaction ID", 100);
            // Column index 7. OnCopyTransClick and lvHistory_ItemSelectionChanged read SubItems[7]
            // and rely on this position.
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubHistIRRS_9"], 100);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // ProccessDate
            columnHeader = this.lvHistory.Columns.Add("Process Date", 100);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubHistIRRS_10"], 100);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // Coder
            columnHeader = this.lvHistory.Columns.Add("Coder", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubHistIRRS_11"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // Details view is needed for the column headers to show.
            this.lvHistory.View = View.Details;
        }

        /// <summary>
        /// Builds the seven approved columns under the same width and clamp rule. The settings
        /// suffix is again the column index plus 2.
        /// </summary>
        private void CreateHeaderApproved()
        {
            // Institution Number
            ColumnHeader columnHeader;
            columnHeader = this.lvApproved.Columns.Add("Institution", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubHistApprove_2"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // Assess Type
            columnHeader = this.lvApproved.Columns.Add("Assess Type", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubHistApprove_3"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // Case Record No.
            columnHeader = this.lvApproved.Columns.Add("Case Rec. No.", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubHistApprove_4"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // Visit Date
            columnHeader = this.lvApproved.Columns.Add("Visit Date", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubHistApprove_5"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // Nurse Area
            columnHeader = this.lvApproved.Columns.Add("Nurse Area", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubHistApprove_6"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // Submit
            columnHeader = this.lvApproved.Columns.Add("Submit", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubHistApprove_7"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // Correct
            columnHeader = this.lvApproved.Columns.Add("Correct", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubHistApprove_8"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            this.lvApproved.View = View.Details;
        }

        /// <summary>
        /// Maps data row columns 4 to 13 onto the ten history columns in order. Column 4 is the
        /// item text (column 0), and SubItems[k] holds data column 4+k.
        /// </summary>
        private void AddRecordItemHistory(System.Data.DataRow dataRow)
        {
            ListViewItem item = lvHistory.Items.Add(dataRow[4].ToString());

            item.SubItems.Add(dataRow[5].ToString());
            item.SubItems.Add(dataRow[6].ToString());
            item.SubItems.Add(dataRow[7].ToString());
            item.SubItems.Add(dataRow[8].ToString());
            item.SubItems.Add(dataRow[9].ToString());
            item.SubItems.Add(dataRow[10].ToString());
            // SubItems[7], which is data column 11, lands in the Transaction ID column.
            item.SubItems.Add(dataRow[11].ToString());
            item.SubItems.Add(dataRow[12].ToString());
            item.SubItems.Add(dataRow[13].ToString());

            // The Tag holds data columns 0 and 1 as longs. SelectAssessment treats the first as
            // the module id and the second as the record id.
            long[] keys = new long[2];
            keys[0] = cCommonMethods.ParseLong(dataRow[0].ToString());
            keys[1] = cCommonMethods.ParseLong(dataRow[1].ToString());

            item.Tag = keys;
        }

        /// <summary>
        /// Maps data row columns 4 to 10 onto the seven approved columns. The same two-key Tag is
        /// used as for history rows.
        /// </summary>
        private void AddRecordItemApproved(System.Data.DataRow dataRow)
        {
            ListViewItem item = lvApproved.Items.Add(dataRow[4].ToString());

            item.SubItems.Add(dataRow[5].ToString());
            item.SubItems.Add(dataRow[6].ToString());
            item.SubItems.Add(dataRow[7].ToString());
            item.SubItems.Add(dataRow[8].ToString());
            item.SubItems.Add(dataRow[9].ToString());
            item.SubItems.Add(dataRow[10].ToString());

            long[] keys = new long[2];
            keys[0] = cCommonMethods.ParseLong(dataRow[0].ToString());
            keys[1] = cCommonMethods.ParseLong(dataRow[1].ToString());

            item.Tag = keys;
        }

        /// <summary>
        /// Reloads the message list for one transaction. An empty id only clears the list and
        /// fetches nothing.
        /// </summary>
        private void FillMessages(string transactionID)
        {
            this.lvErrors.Items.Clear();

            if (transactionID.Length > 0)
            {
                // Fetch Data
                System.Data.DataSet dataSet = cFecthSubmitMessageIRRS.Fetch(transactionID);

                using (dataSet)
                {
                    foreach (System.Data.DataRow row in dataSet.Tables[0].Rows)
                    {
                        this.AddRecordItemMessage(row);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the five message columns. Here the settings suffix equals the column index,
        /// starting at fSubMsgIRRS_0.
        /// </summary>
        private void CreateHeaderMessage()
        {
            // Proccess Type
            ColumnHeader columnHeader;
            columnHeader = this.lvErrors.Columns.Add("Proccess Type", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubMsgIRRS_0"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // Severity
            columnHeader = this.lvErrors.Columns.Add("Severity", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubMsgIRRS_1"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // Issue Code
            columnHeader = this.lvErrors.Columns.Add("Issue Code", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubMsgIRRS_2"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // Code
            columnHeader = this.lvErrors.Columns.Add("Code", 50);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubMsgIRRS_3"], 50);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            // Display
            columnHeader = this.lvErrors.Columns.Add("Display", 100);
            columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fSubMsgIRRS_4"], 100);
            if (columnHeader.Width < 5) columnHeader.Width = 5;

            this.lvErrors.View = View.Details;
        }
        /// <summary>
        /// Data columns 0 to 4 map one-to-one onto the five message columns. Column 4 is the
        /// Display text that OnCopyMsgClick copies.
        /// </summary>
        private void AddRecordItemMessage(System.Data.DataRow dataRow)
        {
            ListViewItem item = lvErrors.Items.Add(dataRow[0].ToString());

            item.SubItems.Add(dataRow[1].ToString());
            item.SubItems.Add(dataRow[2].ToString());
            item.SubItems.Add(dataRow[3].ToString());
            item.SubItems.Add(dataRow[4].ToString());
        }

        /// <summary>
        /// Restores the saved filters on Load. The values come from the keys written by
        /// KeepSettings.
        /// </summary>
        private void SetSettings()
        {
            IUserSettings settings = CoreController.CoreControlDetail.User.UserSettings;

            //selections
            chkFail.Checked = cCommonMethods.ParseBoolean(settings["SrchHistIRRS_Fail"]);
            chkSuccess.Checked = cCommonMethods.ParseBoolean(settings["SrchHistIRRS_Pass"]);
            // Assigned after Failed and Successful. If it was saved as true, its handler unticks
            // the other two, so a saved Approved view wins over the saved history flags.
            chkApproved.Checked = cCommonMethods.ParseBoolean(settings["SrchHistIRRS_Approve"]);
            // The saved value is a list position, not an item key. IndexWithinItems turns a
            // position beyond the current item count into -1, which leaves nothing selected.
            cboInstNum.SelectedIndex = IndexWithinItems(cboInstNum, cCommonMethods.ParseIntegerNegative(settings["SrchHistIRRS_Inst"]));
            cboNurseArea.SelectedIndex = IndexWithinItems(cboNurseArea, cCommonMethods.ParseIntegerNegative(settings["SrchHistIRRS_Nurse"]));
            cboCoder.SelectedIndex = IndexWithinItems(cboCoder, cCommonMethods.ParseIntegerNegative(settings["SrchHistIRRS_Coder"]));
            // Date From is applied only when the saved text parses as a date. Otherwise the
            // default set by FillDates stays.
            mibChart.InputText = settings["SrchHistIRRS_CN"];

            // Dates
            if (cCommonMethods.IsDate(settings["SrchHistIRRS_DF"]))
                mibDateFrom.InputText = settings["SrchHistIRRS_DF"];

            mibDateTo.InputText = DateTime.Now.ToString("yyyy/MM/dd");
        }

        /// <summary>
        /// Returns the index unchanged when it is below the item count, and -1 otherwise. For
        /// example, 3 with 5 items gives 3, while 12 with 5 items gives -1. An empty combo turns 0
        /// into -1.
        /// </summary>
        private static int IndexWithinItems(ComboBox comboBox, int index)
        {
            return index < comboBox.Items.Count ? index : -1;
        }

        /// <summary>
        /// Writes the current filters and every column width to the user settings. It runs on each
        /// search and on close, so its column indexes assume all three lists still have their full
        /// header sets.
        /// </summary>
        private void KeepSettings()
        {
            IUserSettings settings = CoreController.CoreControlDetail.User.UserSettings;

            //selections
            settings["SrchHistIRRS_Fail"] = this.chkFail.Checked.ToString();
            settings["SrchHistIRRS_Pass"] = this.chkSuccess.Checked.ToString();
            settings["SrchHistIRRS_Approve"] = this.chkApproved.Checked.ToString();
            // Stores SelectedIndex, so the saved value is a position in the list. Restoring it
            // selects whatever item sits at that position on the next load.
            settings["SrchHistIRRS_Inst"] = this.cboInstNum.SelectedIndex.ToString();
            settings["SrchHistIRRS_Nurse"] = this.cboNurseArea.SelectedIndex.ToString();
            settings["SrchHistIRRS_Coder"] = this.cboCoder.SelectedIndex.ToString();
            settings ["SrchHistIRRS_CN"] = mibChart.InputText;
            settings["SrchHistIRRS_DF"] = mibDateFrom.InputText;

            // List Column Size
            settings["fSubHistIRRS_2"] = this.lvHistory.Columns[0].Width.ToString();
            // History widths are stored under suffix = column index + 2, matching
            // CreateHeaderHistory (index 0 goes to fSubHistIRRS_2).
            settings["fSubHistIRRS_3"] = this.lvHistory.Columns[1].Width.ToString();
            settings["fSubHistIRRS_4"] = this.lvHistory.Columns[2].Width.ToString();
            settings["fSubHistIRRS_5"] = this.lvHistory.Columns[3].Width.ToString();
            settings["fSubHistIRRS_6"] = this.lvHistory.Columns[4].Width.ToString();
            settings["fSubHistIRRS_7"] = this.lvHistory.Columns[5].Width.ToString();
            settings["fSubHistIRRS_8"] = this.lvHistory.Columns[6].Width.ToString();
            settings["fSubHistIRRS_9"] = this.lvHistory.Columns[7].Width.ToString();
            settings["fSubHistIRRS_10"] = this.lvHistory.Columns[8].Width.ToString();
            settings["fSubHistIRRS_11"] = this.lvHistory.Columns[9].Width.ToString();

            // Approved widths use the same index + 2 mapping as CreateHeaderApproved.
            settings["fSubHistApprove_2"] = this.lvApproved.Columns[0].Width.ToString();
            settings["fSubHistApprove_3"] = this.lvApproved.Columns[1].Width.ToString();
            settings["fSubHistApprove_4"] = this.lvApproved.Columns[2].Width.ToString();
            settings["fSubHistApprove_5"] = this.lvApproved.Columns[3].Width.ToString();
            settings["fSubHistApprove_6"] = this.lvApproved.Columns[4].Width.ToString();
            settings["fSubHistApprove_7"] = this.lvApproved.Columns[5].Width.ToString();
            settings["fSubHistApprove_8"] = this.lvApproved.Columns[6].Width.ToString();

            // Message widths use suffix = column index, matching CreateHeaderMessage.
            settings["fSubMsgIRRS_0"] = this.lvErrors.Columns[0].Width.ToString();
            settings["fSubMsgIRRS_1"] = this.lvErrors.Columns[1].Width.ToString();
            settings["fSubMsgIRRS_2"] = this.lvErrors.Columns[2].Width.ToString();
            settings["fSubMsgIRRS_3"] = this.lvErrors.Columns[3].Width.ToString();
            settings["fSubMsgIRRS_4"] = this.lvErrors.Columns[4].Width.ToString();
        }

        // Events
        private void Form_Load(object sender, EventArgs e)
        {
            // Setup form size, settings, and dropdowns
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this);

            // SetText replaces the designer caption once the screen settings have been applied.
            this.SetText();
            // Runs after the handlers are wired, so restoring the checkboxes also switches the
            // visible list through ShowListView.
            this.SetSettings();
        }

        /// <summary>
        /// Escape cancels and closes, F4 searches, and F7 selects. The button handlers are called
        /// directly with null arguments and do not read them.
        /// </summary>
        private void Form_KeyDown(Object sender, KeyEventArgs e)
        {
            // Trap the Escape, F4 and F7 Keys

            if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel_Click(null, null);
            }
            else if (e.KeyCode == Keys.F4)
            {
                this.btnSearch_Click(null, null);
            }
            else if (e.KeyCode == Keys.F7)
            {
                this.btnSelect_Click(null, null);
            }
        }

        /// <summary>
        /// Runs on every close, including the Close calls in SelectAssessment and btnCancel_Click,
        /// so the settings are saved whichever way the dialog ends.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keep Screen Settings
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);

            // Keep Settings
            KeepSettings();
        }

        /// <summary>
        /// Shows the approved list when chkApproved is ticked and the history list otherwise, never
        /// both.
        /// </summary>
        private void ShowListView()
        {
            if (chkApproved.Checked)
            {
                this.lvApproved.Visible = true;
                this.lvHistory.Visible = false;
            }
            else
            {
                this.lvHistory.Visible = true;
                this.lvApproved.Visible = false;
            }
        }

        /// <summary>
        /// Unticking Failed or Successful fires their handlers, which see Approved still ticked and
        /// untick it. That in turn reruns this handler with Approved false.
        /// </summary>
        private void chkApproved_CheckedChanged(System.Object sender, EventArgs e)
        {
            // When Checked, uncheck others
            if (chkApproved.Checked)
            {
                chkFail.Checked = false;
                chkSuccess.Checked = false;
                // Re-ticks Approved after the cascade above may have cleared it. When this
                // assignment changes the value, the handler runs again, finds the other two
                // already unticked, and stops.
                chkApproved.Checked = true;
            }

            ShowListView();
        }

        /// <summary>
        /// Any change to Failed, ticking or unticking, clears Approved, so the history and approved
        /// views are never both selected.
        /// </summary>
        private void chkFail_CheckedChanged(System.Object sender, EventArgs e)
        {
            // Uncheck View Approved
            if (chkApproved.Checked) chkApproved.Checked = false;

            ShowListView();
        }

        private void chkSuccess_CheckedChanged(System.Object sender, EventArgs e)
        {
            // Uncheck View Approved
            if (chkApproved.Checked) chkApproved.Checked = false;

            ShowListView();
        }

        /// <summary>
        /// F4 and the Search button both end here. Which fetch runs depends only on chkApproved.
        /// </summary>
        private void btnSearch_Click(System.Object sender, EventArgs e)
        {
            if (chkApproved.Checked)
            {
                FillApproved();
            }
            else
            {
                FillHistory();
            }
        }

        /// <summary>
        /// The properties are written before the check. A failed check shows an error and leaves
        /// the form open, and the values just written stay in ModuleID and RecordID.
        /// </summary>
        private void SelectAssessment(long[] keys)
        {
            // The first key is turned into text and parsed as an eModuleID, with None as the
            // fallback value.
            eModuleID eModule = cCommonMethods.ParseEnum<eModuleID>(keys[0].ToString(), eModuleID.None);

            this.ModuleID = eModule;
            this.RecordID = keys[1];

            // A selection is accepted only if the module is not None and the record id is
            // non-zero.
            if (eModule == eModuleID.None || this.RecordID == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "You must select an assessment ");
                return;
            }

            // close the window.
            this.Close();
        }

        private void btnSelect_Click(System.Object sender, EventArgs e)
        {
            // With no row selected, keys stays {0, 0}, so RecordID is 0 and SelectAssessment shows
            // its error whatever the module parses to.
            long[] keys = new long[2];

            if (chkApproved.Checked)
            {
                if (lvApproved.SelectedItems.Count > 0)
                {
                    keys = ((long[])lvApproved.SelectedItems[0].Tag);
                }
            }
            else
            {
                if (lvHistory.SelectedItems.Count > 0)
                {
                    keys = ((long[])lvHistory.SelectedItems[0].Tag);
                }
            }

            // Reads the first selected row of whichever list chkApproved makes visible.
            this.SelectAssessment(keys);
        }

        /// <summary>
        /// Clears the result before closing, so a cancelled dialog always reports None and 0.
        /// </summary>
        private void btnCancel_Click(System.Object sender, EventArgs e)
        {
            this.ModuleID = eModuleID.None;
            this.RecordID = 0;

            // close the window.
            this.Close();
        }

        private void OnCopyTransClick(System.Object sender, EventArgs e)
        {
            if (this.lvHistory.SelectedItems.Count > 0)
            {
                // Index 7 is the Transaction ID column set up in CreateHeaderHistory.
                Clipboard.SetText(this.lvHistory.SelectedItems[0].SubItems[7].Text);
            }
        }

        private void OnCopyMsgClick(System.Object sender, EventArgs e)
        {
            if (this.lvErrors.SelectedItems.Count > 0)
            {
                // Index 4 is the Display column of the message list.
                Clipboard.SetText(this.lvErrors.SelectedItems[0].SubItems[4].Text);
            }
        }

        /// <summary>
        /// A click on a new column sorts it ascending; a repeat click on the same column flips the
        /// direction. The state lives in SortColumnLink, which lvApproved shares.
        /// </summary>
        private void lvHistory_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != SortColumnLink)
            {
                SortColumnLink = e.Column;
                lvHistory.Sorting = SortOrder.Ascending;
            }
            else
            {
                if (lvHistory.Sorting == SortOrder.Ascending)
                    lvHistory.Sorting = SortOrder.Descending;
                else
                    lvHistory.Sorting = SortOrder.Ascending;
            }

            // Assigning ListViewItemSorter below makes the ListView sort again with the new column
            // and order.
            lvHistory.Sort();
            this.lvHistory.ListViewItemSorter = new cToolsListSorter(e.Column, lvHistory.Sorting);
        }

        /// <summary>
        /// Only a right-click that lands on a row does anything; clicks on empty space are ignored.
        /// </summary>
        private void lvHistory_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ListViewItem item = lvHistory.GetItemAt(e.X, e.Y);

                if (item != null)
                {
                    // Selecting the row fires ItemSelectionChanged, so the messages for that row
                    // load before the menu appears.
                    item.Selected = true;
                    contextMenuHistory.Show(lvHistory, e.Location);
                }
            }
        }

        private void lvHistory_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lvHistory.SelectedItems.Count > 0)
            {
                long[] keys = new long[2];
                keys = ((long[])this.lvHistory.SelectedItems[0].Tag);
                SelectAssessment(keys);
            }
        }

        private void lvHistory_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                // Only selection events load messages. A deselection leaves the previous messages
                // on screen.
                FillMessages(e.Item.SubItems[7].Text);
            }
        }

        /// <summary>
        /// Uses the same toggle logic as lvHistory_ColumnClick and the same SortColumnLink state.
        /// </summary>
        private void lvApproved_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != SortColumnLink)
            {
                SortColumnLink = e.Column;
                lvApproved.Sorting = SortOrder.Ascending;
            }
            else
            {
                if (lvApproved.Sorting == SortOrder.Ascending)
                    lvApproved.Sorting = SortOrder.Descending;
                else
                    lvApproved.Sorting = SortOrder.Ascending;
            }

            lvApproved.Sort();
            this.lvApproved.ListViewItemSorter = new cToolsListSorter(e.Column, lvApproved.Sorting);
        }

        private void lvApproved_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lvApproved.SelectedItems.Count > 0)
            {
                long[] keys = new long[2];
                keys = ((long[])this.lvApproved.SelectedItems[0].Tag);
                SelectAssessment(keys);
            }
        }

        /// <summary>
        /// Uses the same toggle logic as the upper lists but keeps its own SortColumnOther state.
        /// </summary>
        private void lvErrors_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != SortColumnOther)
            {
                SortColumnOther = e.Column;
                lvErrors.Sorting = SortOrder.Ascending;
            }
            else
            {
                if (lvErrors.Sorting == SortOrder.Ascending)
                    lvErrors.Sorting = SortOrder.Descending;
                else
                    lvErrors.Sorting = SortOrder.Ascending;
            }

            lvErrors.Sort();
            this.lvErrors.ListViewItemSorter = new cToolsListSorter(e.Column, lvErrors.Sorting);
        }

        /// <summary>
        /// Right-clicking a message row selects it and shows the Copy Message menu at the cursor.
        /// </summary>
        private void lvErrors_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ListViewItem item = lvErrors.GetItemAt(e.X, e.Y);

                if (item != null)
                {
                    item.Selected = true;
                    contextMenuMessage.Show(lvErrors, e.Location);
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container when the form is disposed, then lets the base
        /// Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        #region " Windows Form Designer generated code "

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fViewSubmitIRRS));
            panel1 = new Panel();
            mibChart = new MaintenanceInputBox();
            lblChart = new Label();
            chkApproved = new CheckBox();
            lblApproved = new Label();
            cboCoder = new ComboBox();
            lblCoder = new Label();
            cboNurseArea = new ComboBox();
            lblNurseArea = new Label();
            btnSearch = new Button();
            mibDateFrom = new MaintenanceInputBox();
            mibDateTo = new MaintenanceInputBox();
            btnSelect = new Button();
            chkFail = new CheckBox();
            lblFail = new Label();
            chkSuccess = new CheckBox();
            lblSuccess = new Label();
            lblDateTo = new Label();
            lblDateFrom = new Label();
            cboInstNum = new ComboBox();
            lblInstNum = new Label();
            splitContainer1 = new SplitContainer();
            lvApproved = new ListView();
            lvHistory = new ListView();
            lvErrors = new ListView();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(mibChart);
            panel1.Controls.Add(lblChart);
            panel1.Controls.Add(chkApproved);
            panel1.Controls.Add(lblApproved);
            panel1.Controls.Add(cboCoder);
            panel1.Controls.Add(lblCoder);
            panel1.Controls.Add(cboNurseArea);
            panel1.Controls.Add(lblNurseArea);
            panel1.Controls.Add(btnSearch);
            panel1.Controls.Add(mibDateFrom);
            panel1.Controls.Add(mibDateTo);
            panel1.Controls.Add(btnSelect);
            panel1.Controls.Add(chkFail);
            panel1.Controls.Add(lblFail);
            panel1.Controls.Add(chkSuccess);
            panel1.Controls.Add(lblSuccess);
            panel1.Controls.Add(lblDateTo);
            panel1.Controls.Add(lblDateFrom);
            panel1.Controls.Add(cboInstNum);
            panel1.Controls.Add(lblInstNum);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(1141, 101);
            panel1.TabIndex = 0;
            // 
            // mibChart
            // 
            mibChart.BackColor = SystemColors.Window;
            mibChart.InputText = "";
            mibChart.Location = new Point(769, 24);
            mibChart.MaintenanceInputProperty = null;
            mibChart.Margin = new Padding(5, 3, 5, 3);
            mibChart.MaxLength = 0;
            mibChart.Name = "mibChart";
            mibChart.Size = new Size(142, 23);
            mibChart.TabIndex = 17;
            mibChart.Tag = "From";
            mibChart.TagText = "";
            // 
            // lblChart
            // 
            lblChart.AutoSize = true;
            lblChart.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblChart.Location = new Point(769, 6);
            lblChart.Margin = new Padding(4, 0, 4, 0);
            lblChart.Name = "lblChart";
            lblChart.Size = new Size(142, 13);
            lblChart.TabIndex = 16;
            lblChart.Text = "Case Record No (Chart)";
            // 
            // chkApproved
            // 
            chkApproved.AutoSize = true;
            chkApproved.Location = new Point(121, 54);
            chkApproved.Margin = new Padding(4, 3, 4, 3);
            chkApproved.Name = "chkApproved";
            chkApproved.Size = new Size(15, 14);
            chkApproved.TabIndex = 5;
            chkApproved.UseVisualStyleBackColor = true;
            // 
            // lblApproved
            // 
            lblApproved.AutoSize = true;
            lblApproved.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblApproved.Location = new Point(13, 55);
            lblApproved.Margin = new Padding(4, 0, 4, 0);
            lblApproved.Name = "lblApproved";
            lblApproved.Size = new Size(92, 13);
            lblApproved.TabIndex = 4;
            lblApproved.Text = "View Approved";
            // 
            // cboCoder
            // 
            cboCoder.FormattingEnabled = true;
            cboCoder.Location = new Point(456, 72);
            cboCoder.Margin = new Padding(4, 3, 4, 3);
            cboCoder.Name = "cboCoder";
            cboCoder.Size = new Size(304, 23);
            cboCoder.TabIndex = 15;
            // 
            // lblCoder
            // 
            lblCoder.AutoSize = true;
            lblCoder.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCoder.Location = new Point(456, 54);
            lblCoder.Margin = new Padding(4, 0, 4, 0);
            lblCoder.Name = "lblCoder";
            lblCoder.Size = new Size(87, 13);
            lblCoder.TabIndex = 14;
            lblCoder.Text = "Coder Number";
            // 
            // cboNurseArea
            // 
            cboNurseArea.FormattingEnabled = true;
            cboNurseArea.Location = new Point(456, 24);
            cboNurseArea.Margin = new Padding(4, 3, 4, 3);
            cboNurseArea.Name = "cboNurseArea";
            cboNurseArea.Size = new Size(304, 23);
            cboNurseArea.TabIndex = 13;
            // 
            // lblNurseArea
            // 
            lblNurseArea.AutoSize = true;
            lblNurseArea.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNurseArea.Location = new Point(456, 6);
            lblNurseArea.Margin = new Padding(4, 0, 4, 0);
            lblNurseArea.Name = "lblNurseArea";
            lblNurseArea.Size = new Size(109, 13);
            lblNurseArea.TabIndex = 12;
            lblNurseArea.Text = "Nursing Unit/Area";
            // 
            // btnSearch
            // 
            btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSearch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSearch.Image = (System.Drawing.Image)resources.GetObject("btnSearch.Image");
            btnSearch.Location = new Point(1004, 6);
            btnSearch.Margin = new Padding(3, 4, 3, 4);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(125, 41);
            btnSearch.TabIndex = 25;
            btnSearch.TabStop = false;
            btnSearch.Text = "   Search";
            btnSearch.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnSearch.UseVisualStyleBackColor = true;
            // 
            // mibDateFrom
            // 
            mibDateFrom.BackColor = SystemColors.Window;
            mibDateFrom.InputText = "";
            mibDateFrom.Location = new Point(144, 72);
            mibDateFrom.MaintenanceInputProperty = null;
            mibDateFrom.Margin = new Padding(5, 3, 5, 3);
            mibDateFrom.MaxLength = 0;
            mibDateFrom.Name = "mibDateFrom";
            mibDateFrom.Size = new Size(130, 23);
            mibDateFrom.TabIndex = 9;
            mibDateFrom.Tag = "From";
            mibDateFrom.TagText = "";
            // 
            // mibDateTo
            // 
            mibDateTo.BackColor = SystemColors.Window;
            mibDateTo.InputText = "";
            mibDateTo.Location = new Point(284, 72);
            mibDateTo.MaintenanceInputProperty = null;
            mibDateTo.Margin = new Padding(5, 3, 5, 3);
            mibDateTo.MaxLength = 0;
            mibDateTo.Name = "mibDateTo";
            mibDateTo.Size = new Size(130, 23);
            mibDateTo.TabIndex = 11;
            mibDateTo.Tag = "From";
            mibDateTo.TagText = "";
            // 
            // btnSelect
            // 
            btnSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSelect.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSelect.Image = (System.Drawing.Image)resources.GetObject("btnSelect.Image");
            btnSelect.Location = new Point(1004, 55);
            btnSelect.Margin = new Padding(3, 4, 3, 4);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new Size(125, 41);
            btnSelect.TabIndex = 22;
            btnSelect.TabStop = false;
            btnSelect.Text = "   Select";
            btnSelect.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnSelect.UseVisualStyleBackColor = true;
            // 
            // chkFail
            // 
            chkFail.AutoSize = true;
            chkFail.Location = new Point(121, 8);
            chkFail.Margin = new Padding(4, 3, 4, 3);
            chkFail.Name = "chkFail";
            chkFail.Size = new Size(15, 14);
            chkFail.TabIndex = 1;
            chkFail.UseVisualStyleBackColor = true;
            // 
            // lblFail
            // 
            lblFail.AutoSize = true;
            lblFail.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblFail.Location = new Point(13, 9);
            lblFail.Margin = new Padding(4, 0, 4, 0);
            lblFail.Name = "lblFail";
            lblFail.Size = new Size(72, 13);
            lblFail.TabIndex = 0;
            lblFail.Text = "View Failed";
            // 
            // chkSuccess
            // 
            chkSuccess.AutoSize = true;
            chkSuccess.Location = new Point(121, 31);
            chkSuccess.Margin = new Padding(4, 3, 4, 3);
            chkSuccess.Name = "chkSuccess";
            chkSuccess.Size = new Size(15, 14);
            chkSuccess.TabIndex = 3;
            chkSuccess.UseVisualStyleBackColor = true;
            // 
            // lblSuccess
            // 
            lblSuccess.AutoSize = true;
            lblSuccess.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSuccess.Location = new Point(13, 32);
            lblSuccess.Margin = new Padding(4, 0, 4, 0);
            lblSuccess.Name = "lblSuccess";
            lblSuccess.Size = new Size(100, 13);
            lblSuccess.TabIndex = 2;
            lblSuccess.Text = "View Successful";
            // 
            // lblDateTo
            // 
            lblDateTo.AutoSize = true;
            lblDateTo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDateTo.Location = new Point(284, 54);
            lblDateTo.Margin = new Padding(4, 0, 4, 0);
            lblDateTo.Name = "lblDateTo";
            lblDateTo.Size = new Size(53, 13);
            lblDateTo.TabIndex = 10;
            lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            lblDateFrom.AutoSize = true;
            lblDateFrom.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDateFrom.Location = new Point(144, 54);
            lblDateFrom.Margin = new Padding(4, 0, 4, 0);
            lblDateFrom.Name = "lblDateFrom";
            lblDateFrom.Size = new Size(65, 13);
            lblDateFrom.TabIndex = 8;
            lblDateFrom.Text = "Date From";
            // 
            // cboInstNum
            // 
            cboInstNum.FormattingEnabled = true;
            cboInstNum.Location = new Point(144, 24);
            cboInstNum.Margin = new Padding(4, 3, 4, 3);
            cboInstNum.Name = "cboInstNum";
            cboInstNum.Size = new Size(304, 23);
            cboInstNum.TabIndex = 7;
            // 
            // lblInstNum
            // 
            lblInstNum.AutoSize = true;
            lblInstNum.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblInstNum.Location = new Point(144, 6);
            lblInstNum.Margin = new Padding(4, 0, 4, 0);
            lblInstNum.Name = "lblInstNum";
            lblInstNum.Size = new Size(110, 13);
            lblInstNum.TabIndex = 6;
            lblInstNum.Text = "Institution Number";
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 101);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(lvApproved);
            splitContainer1.Panel1.Controls.Add(lvHistory);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(lvErrors);
            splitContainer1.Size = new Size(1141, 494);
            splitContainer1.SplitterDistance = 321;
            splitContainer1.TabIndex = 15;
            // 
            // lvApproved
            // 
            lvApproved.Alignment = ListViewAlignment.Default;
            lvApproved.BorderStyle = BorderStyle.FixedSingle;
            lvApproved.Dock = DockStyle.Fill;
            lvApproved.FullRowSelect = true;
            lvApproved.Location = new Point(0, 0);
            lvApproved.Margin = new Padding(3, 4, 3, 4);
            lvApproved.Name = "lvApproved";
            lvApproved.Size = new Size(1141, 321);
            lvApproved.TabIndex = 0;
            lvApproved.UseCompatibleStateImageBehavior = false;
            lvApproved.View = View.Details;
            // 
            // lvHistory
            // 
            lvHistory.BorderStyle = BorderStyle.FixedSingle;
            lvHistory.Dock = DockStyle.Fill;
            lvHistory.FullRowSelect = true;
            lvHistory.Location = new Point(0, 0);
            lvHistory.Margin = new Padding(3, 4, 3, 4);
            lvHistory.Name = "lvHistory";
            lvHistory.Size = new Size(1141, 321);
            lvHistory.TabIndex = 9;
            lvHistory.UseCompatibleStateImageBehavior = false;
            lvHistory.View = View.Details;
            // 
            // lvErrors
            // 
            lvErrors.BorderStyle = BorderStyle.FixedSingle;
            lvErrors.Dock = DockStyle.Fill;
            lvErrors.FullRowSelect = true;
            lvErrors.Location = new Point(0, 0);
            lvErrors.Margin = new Padding(3, 4, 3, 4);
            lvErrors.MultiSelect = false;
            lvErrors.Name = "lvErrors";
            lvErrors.Size = new Size(1141, 169);
            lvErrors.TabIndex = 0;
            lvErrors.UseCompatibleStateImageBehavior = false;
            lvErrors.View = View.Details;
            // 
            // fViewSubmitIRRS
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(1141, 595);
            Controls.Add(splitContainer1);
            Controls.Add(panel1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Margin = new Padding(3, 4, 3, 4);
            MinimumSize = new Size(1020, 415);
            Name = "fViewSubmitIRRS";
            SizeGripStyle = SizeGripStyle.Show;
            StartPosition = FormStartPosition.CenterParent;
            Text = " LORLANIX";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
