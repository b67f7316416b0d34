/*
 * Shows rows fetched from cFecthSubmitHistoryIRRS in an upper ListView. For whichever row becomes
 * selected, a lower ListView shows the messages fetched for that row's transaction ID. Selecting a
 * history row drives FillMessages. A right-click selects the row under the cursor and offers to
 * copy its transaction ID. A double-click raises VisitSelected with the module and record IDs kept
 * in the row's Tag. Column widths for both lists are restored by LoadSettings and saved by
 * KeepSettings under SubHistIRRS_ and SubMsgIRRS_ keys, and Build saves them again before
 * refilling the history. Each list keeps its own sort state: SortColumnLink for the history and
 * SortColumnOther for the messages.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Xceed.UI;

namespace LORLANIX.WinRecs
{
    public class IRRS_SubmitFailSubToolWindow : UserControl
    {
        /// <summary>
        /// Right-click menu for lvHistory with a single Copy Transaction ID entry. It is built in
        /// the constructor and shown by lvHistory_MouseUp.
        /// </summary>
        private ContextMenuStrip contextMenu;

        private IContainer components;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Upper list of history rows; its selection decides what lvErrors shows.
        /// </summary>
        private ListView lvHistory;
        /// <summary>
        /// Lower list, refilled by FillMessages each time a history row becomes selected.
        /// </summary>
        private ListView lvErrors;

        /// <summary>
        /// Raised only through OnVisitSelected, after its checks on subscriber, module and record
        /// ID.
        /// </summary>
        public event VisitSelectedEvent? VisitSelected;

        public IRRS_SubmitFailSubToolWindow(ICoreController coreController)
        {
            this.ModuleID = eModuleID.None;
            this.RecordID = 0;
            this.CoreController = coreController;
            this.PreviousToColumn = -1;

            // InitializeComponent creates the split container and both lists, so it must run
            // before headers are added or handlers are wired.
            this.InitializeComponent();

            this.contextMenu = new System.Windows.Forms.ContextMenuStrip();
            var contextItem = new System.Windows.Forms.ToolStripMenuItem("Copy Transaction ID", null, this.OnCopyClick);
            this.contextMenu.Items.Add(contextItem);

            this.SortColumnLink = -1;
            this.SortColumnOther = -1;

            // Both header sets must exist before LoadSettings, which indexes Columns[0] to [9] of
            // the history list and [0] to [4] of the message list.
            this.CreateHeaderHistory();
            this.CreateHeaderMessage();

            this.lvHistory.FullRowSelect = true;
            this.lvHistory.ColumnClick += this.lvHistory_ColumnClick;
            this.lvHistory.MouseUp += this.lvHistory_MouseUp;
            this.lvHistory.DoubleClick += this.lvHistory_DoubleClick;
            // Selection changes are what load the message list; see
            // lvHistory_ItemSelectionChanged.
            this.lvHistory.ItemSelectionChanged += this.lvHistory_ItemSelectionChanged;

            this.lvErrors.ColumnClick += this.lvErrors_ColumnClick;

            this.LoadSettings();
        }

        private ICoreController CoreController { get; set; }

        private int PreviousToColumn { get; set; }

        /// <summary>
        /// Last sorted column in lvHistory, while SortColumnOther plays the same role for lvErrors.
        /// Starting at -1 means the first click on any column sorts ascending.
        /// </summary>
        private int SortColumnLink { get; set; }

        private int SortColumnOther { get; set; }

        public eModuleID ModuleID { get; private set; }

        public long RecordID { get; private set; }

        private void CreateHeaderHistory()
        {
            this.lvHistory.Columns.Add("Assess Type", 50);
            this.lvHistory.Columns.Add("Visit Date", 50);
            this.lvHistory.Columns.Add("Case Rec. No.", 50);
            this.lvHistory.Columns.Add("Submit Type", 50);
            this.lvHistory.Columns.Add("Proccess Type", 50);
            this.lvHistory.Columns.Add("Status", 50);
            this.lvHistory.Columns.Add("Nurse Area", 50);
            this.lvHistory.Columns.Add("Transaction ID", 100);
            this.lvHistory.Columns.Add("Process Date", 100);
            this.lvHistory.Columns.Add("Coder", 50);
            this.lvHistory.View = View.Details;
        }

        private void CreateHeaderMessage()
        {
            this.lvErrors.Columns.Add("Proccess Type", 50);
            this.lvErrors.Columns.Add("Severity", 50);
            this.lvErrors.Columns.Add("Issue Code", 50);
            this.lvErrors.Columns.Add("Code", 50);
            this.lvErrors.Columns.Add("Display", 100);
            this.lvErrors.View = View.Details;
        }

        /// <summary>
        /// Fields 4 to 13 fill the ten cells in order, so SubItems[7] holds field 11, the
        /// transaction ID read by OnCopyClick and lvHistory_ItemSelectionChanged. Fields 0 and 1
        /// are parsed into the long[] Tag that lvHistory_DoubleClick reads as module ID, then
        /// record ID. Changing the field order here changes what those handlers see.
        /// </summary>
        private void AddRecordItemHistory(
            DataRow dataRow)
        {
            var item = this.lvHistory.Items.Add(dataRow[4].ToString());

            item.SubItems.Add(dataRow[5].ToString());
            item.SubItems.Add(dataRow[6].ToString());
            item.SubItems.Add(dataRow[7].ToString());
            item.SubItems.Add(dataRow[8].ToString());
            item.SubItems.Add(dataRow[9].ToString());
            item.SubItems.Add(dataRow[10].ToString());
            item.SubItems.Add(dataRow[11].ToString());
            item.SubItems.Add(dataRow[12].ToString());
            item.SubItems.Add(dataRow[13].ToString());
            item.Tag = new long[]
            {
                cCommonMethods.ParseLong(dataRow[0].ToString()),
                cCommonMethods.ParseLong(dataRow[1].ToString())
            };
        }

        /// <summary>
        /// The message list is cleared first, so a history row with an empty transaction ID leaves
        /// it empty instead of showing the previous row's messages. Otherwise, every row of the
        /// first table fetched for that ID is added.
        /// </summary>
        private void FillMessages(
            string transactionID)
        {
            this.lvErrors.Items.Clear();
            if (transactionID.Length > 0)
            {
                DataSet dataSet = cFecthSubmitMessageIRRS.Fetch(transactionID);
                // The DataSet is disposed once its rows have been copied into list items as
                // strings.
                using (dataSet)
                {
                    foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                    {
                        this.AddRecordItemMessage(dataRow);
                    }
                }
            }
        }

        /// <summary>
        /// Fields 0 to 4 of a message row fill the five columns made by CreateHeaderMessage, in the
        /// same order.
        /// </summary>
        private void AddRecordItemMessage(
            DataRow dataRow)
        {
            var item = this.lvErrors.Items.Add(dataRow[0].ToString());
            item.SubItems.Add(dataRow[1].ToString());
            item.SubItems.Add(dataRow[2].ToString());
            item.SubItems.Add(dataRow[3].ToString());
            item.SubItems.Add(dataRow[4].ToString());
        }

        private void LoadSettings()
        {
            IUserSettings userSettings = this.CoreController.CoreControlDetail.User.UserSettings;

            // History column i is read from key SubHistIRRS_(i + 2), so column 9 comes from
            // SubHistIRRS_11. Each value goes through cCheckUserSizeSetting.Execute with 50 or 100
            // as the second argument, then is raised to at least 5 pixels; a result of 2 becomes
            // 5.
            this.lvHistory.Columns[0].Width = cCheckUserSizeSetting.Execute(userSettings["SubHistIRRS_2"], 50);
            if (this.lvHistory.Columns[0].Width < 5)
            {
                this.lvHistory.Columns[0].Width = 5;
            }

            this.lvHistory.Columns[1].Width = cCheckUserSizeSetting.Execute(userSettings["SubHistIRRS_3"], 50);
            if (this.lvHistory.Columns[1].Width < 5)
            {
                this.lvHistory.Columns[1].Width = 5;
            }

            this.lvHistory.Columns[2].Width = cCheckUserSizeSetting.Execute(userSettings["SubHistIRRS_4"], 50);
            if (this.lvHistory.Columns[2].Width < 5)
            {
                this.lvHistory.Columns[2].Width = 5;
            }

            this.lvHistory.Columns[3].Width = cCheckUserSizeSetting.Execute(userSettings["SubHistIRRS_5"], 50);
            if (this.lvHistory.Columns[3].Width < 5)
            {
                this.lvHistory.Columns[3].Width = 5;
            }

            this.lvHistory.Columns[4].Width = cCheckUserSizeSetting.Execute(userSettings["SubHistIRRS_6"], 50);
            if (this.lvHistory.Columns[4].Width < 5)
            {
                this.lvHistory.Columns[4].Width = 5;
            }

            // Columns 5 through 8 pass 100 as the second argument; the others here pass 50.
            this.lvHistory.Columns[5].Width = cCheckUserSizeSetting.Execute(userSettings["SubHistIRRS_7"], 100);
            if (this.lvHistory.Columns[5].Width < 5)
            {
                this.lvHistory.Columns[5].Width = 5;
            }

            this.lvHistory.Columns[6].Width = cCheckUserSizeSetting.Execute(userSettings["SubHistIRRS_8"], 100);
            if (this.lvHistory.Columns[6].Width < 5)
            {
                this.lvHistory.Columns[6].Width = 5;
            }

            this.lvHistory.Columns[7].Width = cCheckUserSizeSetting.Execute(userSettings["SubHistIRRS_9"], 100);
            if (this.lvHistory.Columns[7].Width < 5)
            {
                this.lvHistory.Columns[7].Width = 5;
            }

            this.lvHistory.Columns[8].Width = cCheckUserSizeSetting.Execute(userSettings["SubHistIRRS_10"], 100);
            if (this.lvHistory.Columns[8].Width < 5)
            {
                this.lvHistory.Columns[8].Width = 5;
            }

            this.lvHistory.Columns[9].Width = cCheckUserSizeSetting.Execute(userSettings["SubHistIRRS_11"], 50);
            if (this.lvHistory.Columns[9].Width < 5)
            {
                this.lvHistory.Columns[9].Width = 5;
            }

            // Message columns use keys numbered the same as the column, SubMsgIRRS_0 to
            // SubMsgIRRS_4, with the same lower bound of 5.
            this.lvErrors.Columns[0].Width = cCheckUserSizeSetting.Execute(userSettings["SubMsgIRRS_0"], 50);
            if (this.lvErrors.Columns[0].Width < 5)
            {
                this.lvErrors.Columns[0].Width = 5;
            }

            this.lvErrors.Columns[1].Width = cCheckUserSizeSetting.Execute(userSettings["SubMsgIRRS_1"], 50);
            if (this.lvErrors.Columns[1].Width < 5)
            {
                this.lvErrors.Columns[1].Width = 5;
            }

            this.lvErrors.Columns[2].Width = cCheckUserSizeSetting.Execute(userSettings["SubMsgIRRS_2"], 50);
            if (this.lvErrors.Columns[2].Width < 5)
            {
                this.lvErrors.Columns[2].Width = 5;
            }

            this.lvErrors.Columns[3].Width = cCheckUserSizeSetting.Execute(userSettings["SubMsgIRRS_3"], 50);
            if (this.lvErrors.Columns[3].Width < 5)
            {
                this.lvErrors.Columns[3].Width = 5;
            }

            this.lvErrors.Columns[4].Width = cCheckUserSizeSetting.Execute(userSettings["SubMsgIRRS_4"], 50);
            if (this.lvErrors.Columns[4].Width < 5)
            {
                this.lvErrors.Columns[4].Width = 5;
            }
        }

        public void Build()
        {
            // Saving widths first keeps any resizing done since the last load before the history
            // list is cleared and refetched.
            this.KeepSettings();
            this.lvHistory.Items.Clear();

            // The fetch arguments are fixed values. Every row of the first returned table becomes
            // a history item.
            using (DataSet dataSet = cFecthSubmitHistoryIRRS.Fetch(0, 0, 0, "", "", "", false, true))
            {
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    this.AddRecordItemHistory(row);
                }
            }
        }

        public void KeepSettings()
        {
            IUserSettings userSettings = this.CoreController.CoreControlDetail.User.UserSettings;

            // These keys must match LoadSettings: history column i goes to SubHistIRRS_(i + 2) and
            // message column i to SubMsgIRRS_i.
            userSettings["SubHistIRRS_2"] = this.lvHistory.Columns[0].Width.ToString();
            userSettings["SubHistIRRS_3"] = this.lvHistory.Columns[1].Width.ToString();
            userSettings["SubHistIRRS_4"] = this.lvHistory.Columns[2].Width.ToString();
            userSettings["SubHistIRRS_5"] = this.lvHistory.Columns[3].Width.ToString();
            userSettings["SubHistIRRS_6"] = this.lvHistory.Columns[4].Width.ToString();
            userSettings["SubHistIRRS_7"] = this.lvHistory.Columns[5].Width.ToString();
            userSettings["SubHistIRRS_8"] = this.lvHistory.Columns[6].Width.ToString();
            userSettings["SubHistIRRS_9"] = this.lvHistory.Columns[7].Width.ToString();
            userSettings["SubHistIRRS_10"] = this.lvHistory.Columns[8].Width.ToString();
            userSettings["SubHistIRRS_11"] = this.lvHistory.Columns[9].Width.ToString();

            userSettings["SubMsgIRRS_0"] = this.lvErrors.Columns[0].Width.ToString();
            userSettings["SubMsgIRRS_1"] = this.lvErrors.Columns[1].Width.ToString();
            userSettings["SubMsgIRRS_2"] = this.lvErrors.Columns[2].Width.ToString();
            userSettings["SubMsgIRRS_3"] = this.lvErrors.Columns[3].Width.ToString();
            userSettings["SubMsgIRRS_4"] = this.lvErrors.Columns[4].Width.ToString();
        }

        public void SetFontSize(int font)
        {
            // Sizes under 8 become 8. Both lists get the same point size, each in its own current
            // font family.
            if (font < 8)
            {
                font = 8;
            }

            this.lvHistory.Font = new System.Drawing.Font(this.lvHistory.Font.FontFamily, font);
            this.lvErrors.Font = new System.Drawing.Font(this.lvErrors.Font.FontFamily, font);
        }

        private void OnVisitSelected(
            eModuleID moduleID, 
            long recordID)
        {
            // Returns quietly without a subscriber, for eModuleID.None, or for a record ID of zero
            // or less, so a row whose Tag fields parsed to 0 opens nothing.
            if ((this.VisitSelected == null)
                || (moduleID == eModuleID.None)
                || (recordID <= 0))
            {
                return;
            }

            this.VisitSelected(new cSelectRecord(moduleID, recordID));
        }

        #region Private methods

        private void lvTo_ColumeClick(
            object sender,
            ColumnClickEventArgs e)
        {
        }

        private void lvHistory_DoubleClick(
            object sender,
            EventArgs e)
        {
            // Only the first selected item is used, and its Tag is taken to be the long[] set by
            // AddRecordItemHistory.
            if (this.lvHistory.SelectedItems.Count <= 0)
            {
                return;
            }

            long[] valOf;

            valOf = ((long[])this.lvHistory.SelectedItems[0].Tag);

            // The module number goes back through ParseEnum with eModuleID.None as the second
            // argument. A None result is then dropped by OnVisitSelected.
            eModuleID id = cCommonMethods.ParseEnum(valOf[0].ToString(), eModuleID.None);
            long recordID = valOf[1];

            this.OnVisitSelected(id, recordID);
        }

        private void lvHistory_ColumnClick(
            object sender, 
            ColumnClickEventArgs e)
        {
            // A new column sorts ascending, and the same column clicked again flips direction.
            // Clicking Visit Date twice gives ascending, then descending; clicking Status
            // afterwards starts ascending again.
            if (e.Column != this.SortColumnLink)
            {
                this.SortColumnLink = e.Column;
                this.lvHistory.Sorting = SortOrder.Ascending;
            }
            else
            {
                if (this.lvHistory.Sorting == System.Windows.Forms.SortOrder.Ascending)
                {
                    this.lvHistory.Sorting = System.Windows.Forms.SortOrder.Descending;
                }
                else
                {
                    this.lvHistory.Sorting = System.Windows.Forms.SortOrder.Ascending;
                }
            }
            this.lvHistory.Sort();
            // Assigning a new cToolsListSorter for the clicked column and direction makes the list
            // re-sort with that comparer.
            this.lvHistory.ListViewItemSorter = new cToolsListSorter(e.Column, this.lvHistory.Sorting);
        }

        private void lvHistory_MouseUp(
            object sender, 
            MouseEventArgs e)
        {
            // Only a right-click over an actual row opens the menu; a right-click on empty space
            // does nothing.
            if (e.Button == MouseButtons.Right)
            {
                // Did the user click on an item? 
                ListViewItem itemCurrent = lvHistory.GetItemAt(e.X, e.Y);
                if (itemCurrent != null)
                {
                    // Select the item the user clicked on. 
                    itemCurrent.Selected = true;

                    // Setting Selected raises ItemSelectionChanged when the row was not already
                    // selected, so the message list switches to that row before the menu opens.
                    this.contextMenu.Show(this.lvHistory, e.Location);
                }
            }
        }

        private void OnCopyClick(
            object sender, 
            EventArgs e)
        {
            if (this.lvHistory.SelectedItems.Count > 0)
            {
                // SubItems[7] is the Transaction ID cell. An empty value is not put on the
                // clipboard, so the clipboard keeps its previous text.
                string transactionID = this.lvHistory.SelectedItems[0].SubItems[7].Text;
                if (!string.IsNullOrEmpty(transactionID))
                {
                    System.Windows.Forms.Clipboard.SetText(transactionID);
                }
            }
        }

        private void lvHistory_ItemSelectionChanged(
            object sender, 
            ListViewItemSelectionChangedEventArgs e)
        {
            // Deselection events are ignored, so the message list keeps the last loaded messages
            // until another row is selected.
            if (e.IsSelected)
            {
                this.FillMessages(e.Item.SubItems[7].Text);
            }
        }

        private void lvErrors_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // This is the same toggle as lvHistory_ColumnClick, but tracked in SortColumnOther.
            // Sorting one list therefore leaves the other list's column and direction as they
            // were.
            if (e.Column != this.SortColumnOther)
            {
                this.SortColumnOther = e.Column;
                this.lvErrors.Sorting = SortOrder.Ascending;
            }
            else
            {
                if (this.lvErrors.Sorting == System.Windows.Forms.SortOrder.Ascending)
                {
                    this.lvErrors.Sorting = System.Windows.Forms.SortOrder.Descending;
                }
                else
                {
                    this.lvErrors.Sorting = System.Windows.Forms.SortOrder.Ascending;
                }
            }
            this.lvErrors.Sort();
            this.lvErrors.ListViewItemSorter = new cToolsListSorter(e.Column, this.lvErrors.Sorting);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Besides releasing designer components, disposing drops the CoreController reference this
        /// control holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing)
            {
                this.CoreController = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// A horizontal SplitContainer fills the control, with lvHistory in the top panel and
        /// lvErrors in the bottom one, and the splitter at 422 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lvHistory = new System.Windows.Forms.ListView();
            this.lvErrors = new System.Windows.Forms.ListView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lvHistory);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lvErrors);
            this.splitContainer1.Size = new System.Drawing.Size(1101, 570);
            this.splitContainer1.SplitterDistance = 422;
            this.splitContainer1.TabIndex = 17;
            // 
            // lvHistory
            // 
            this.lvHistory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvHistory.FullRowSelect = true;
            this.lvHistory.Location = new System.Drawing.Point(0, 0);
            this.lvHistory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lvHistory.MinimumSize = new System.Drawing.Size(1020, 415);
            this.lvHistory.Name = "lvHistory";
            this.lvHistory.Size = new System.Drawing.Size(1101, 422);
            this.lvHistory.TabIndex = 10;
            this.lvHistory.UseCompatibleStateImageBehavior = false;
            this.lvHistory.View = System.Windows.Forms.View.Details;
            // 
            // lvErrors
            // 
            this.lvErrors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvErrors.FullRowSelect = true;
            this.lvErrors.Location = new System.Drawing.Point(0, 0);
            this.lvErrors.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lvErrors.MultiSelect = false;
            this.lvErrors.Name = "lvErrors";
            this.lvErrors.Size = new System.Drawing.Size(1101, 144);
            this.lvErrors.TabIndex = 9;
            this.lvErrors.UseCompatibleStateImageBehavior = false;
            this.lvErrors.View = System.Windows.Forms.View.Details;
            // 
            // IRRS_SubmitFailSubToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "IRRS_SubmitFailSubToolWindow";
            this.Size = new System.Drawing.Size(1101, 570);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
