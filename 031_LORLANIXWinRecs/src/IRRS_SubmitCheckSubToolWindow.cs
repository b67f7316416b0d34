/*
 * Lists rows fetched from cFecthSubmitApproveIRRS in a single detail-view ListView, and a
 * double-click on a row raises VisitSelected with the module and record IDs kept in that row's
 * Tag. The constructor builds the control, adds seven column headers, wires the click handlers and
 * then restores saved column widths. Build saves the current widths, clears the list and refills
 * it from a new fetch. Widths travel through the user's settings: KeepSettings writes them and
 * LoadSettings reads them back, with column i stored under key SubApprovIRRS_(i + 2).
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
    public class IRRS_SubmitCheckSubToolWindow : UserControl
    {
        private IContainer components;

        private ListView lvHistory;
      
        public event VisitSelectedEvent? VisitSelected;

        public IRRS_SubmitCheckSubToolWindow(ICoreController coreController)
        {
            this.ModuleID = eModuleID.None;
            this.RecordID = 0;
            this.CoreController = coreController;
            this.PreviousToColumn = -1;

            // InitializeComponent creates lvHistory, so it must run before anything below touches
            // the list.
            this.InitializeComponent();

            this.SortColumnLink = -1;
            this.SortColumnOther = -1;

            // Headers must exist before LoadSettings, because it indexes Columns[0] to Columns[6].
            this.CreateHeaderHistory();

            this.lvHistory.FullRowSelect = true;
            this.lvHistory.ColumnClick += this.lvHistory_ColumnClick;
            this.lvHistory.DoubleClick += this.lvHistory_DoubleClick;

            this.LoadSettings();
        }

        private ICoreController CoreController { get; set; }

        private int PreviousToColumn { get; set; }

        private int SortColumnLink { get; set; }

        /// <summary>
        /// Index of the column last clicked for sorting. It starts at -1, which matches no real
        /// column, so the first click on any column sorts ascending.
        /// </summary>
        private int SortColumnOther { get; set; }

        public eModuleID ModuleID { get; private set; }

        public long RecordID { get; private set; }

        private void CreateHeaderHistory()
        {
            this.lvHistory.Columns.Add("Institution", 50);
            this.lvHistory.Columns.Add("Assess Type", 50);
            this.lvHistory.Columns.Add("Case Rec. No.", 50);
            this.lvHistory.Columns.Add("Visit Date", 100);
            this.lvHistory.Columns.Add("Nurse Area", 100);
            this.lvHistory.Columns.Add("Submit", 50);
            this.lvHistory.Columns.Add("Correct", 50);
            this.lvHistory.View = View.Details;
        }

        /// <summary>
        /// Fields 4 to 10 of the row become the seven visible cells in header order. Fields 0 and 1
        /// are parsed to longs and stored as a two-element Tag array, which lvHistory_DoubleClick
        /// reads back as module ID, then record ID.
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
            item.Tag = new long[]
            {
                cCommonMethods.ParseLong(dataRow[0].ToString()),
                cCommonMethods.ParseLong(dataRow[1].ToString())
            };
        }

        private void LoadSettings()
        {
            IUserSettings userSettings = this.CoreController.CoreControlDetail.User.UserSettings;

            // Each width comes from cCheckUserSizeSetting.Execute on the saved string, with 50
            // passed as the second argument. The result is then raised to at least 5 pixels, so a
            // result of 3 becomes 5.
            this.lvHistory.Columns[0].Width = cCheckUserSizeSetting.Execute(userSettings["SubApprovIRRS_2"], 50);
            if (this.lvHistory.Columns[0].Width < 5)
            {
                this.lvHistory.Columns[0].Width = 5;
            }

            this.lvHistory.Columns[1].Width = cCheckUserSizeSetting.Execute(userSettings["SubApprovIRRS_3"], 50);
            if (this.lvHistory.Columns[1].Width < 5)
            {
                this.lvHistory.Columns[1].Width = 5;
            }

            this.lvHistory.Columns[2].Width = cCheckUserSizeSetting.Execute(userSettings["SubApprovIRRS_4"], 50);
            if (this.lvHistory.Columns[2].Width < 5)
            {
                this.lvHistory.Columns[2].Width = 5;
            }

            this.lvHistory.Columns[3].Width = cCheckUserSizeSetting.Execute(userSettings["SubApprovIRRS_5"], 50);
            if (this.lvHistory.Columns[3].Width < 5)
            {
                this.lvHistory.Columns[3].Width = 5;
            }

            this.lvHistory.Columns[4].Width = cCheckUserSizeSetting.Execute(userSettings["SubApprovIRRS_6"], 50);
            if (this.lvHistory.Columns[4].Width < 5)
            {
                this.lvHistory.Columns[4].Width = 5;
            }

            this.lvHistory.Columns[5].Width = cCheckUserSizeSetting.Execute(userSettings["SubApprovIRRS_7"], 50);
            if (this.lvHistory.Columns[5].Width < 5)
            {
                this.lvHistory.Columns[5].Width = 5;
            }

            this.lvHistory.Columns[6].Width = cCheckUserSizeSetting.Execute(userSettings["SubApprovIRRS_8"], 50);
        }

        public void Build()
        {
            // Widths are saved before the list is rebuilt, so any resizing done since the last
            // load stays in the settings.
            this.KeepSettings();
            this.lvHistory.Items.Clear();
            // The DataSet is disposed once the rows of its first table have been copied into list
            // items as strings and Tag arrays.
            using (DataSet dataSet = cFecthSubmitApproveIRRS.Fetch(0, 0, 0, "", "", ""))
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

            // These keys must stay in step with LoadSettings: column 0 goes to SubApprovIRRS_2,
            // and so on up to column 6 at SubApprovIRRS_8.
            userSettings["SubApprovIRRS_2"] = this.lvHistory.Columns[0].Width.ToString();
            userSettings["SubApprovIRRS_3"] = this.lvHistory.Columns[1].Width.ToString();
            userSettings["SubApprovIRRS_4"] = this.lvHistory.Columns[2].Width.ToString();
            userSettings["SubApprovIRRS_5"] = this.lvHistory.Columns[3].Width.ToString();
            userSettings["SubApprovIRRS_6"] = this.lvHistory.Columns[4].Width.ToString();
            userSettings["SubApprovIRRS_7"] = this.lvHistory.Columns[5].Width.ToString();
            userSettings["SubApprovIRRS_8"] = this.lvHistory.Columns[6].Width.ToString();
        }

        public void SetFontSize(int font)
        {
            // Sizes below 8 are raised to 8, so SetFontSize(6) gives an 8-point font in the list's
            // current family.
            if (font < 8)
            {
                font = 8;
            }

            this.lvHistory.Font = new System.Drawing.Font(this.lvHistory.Font.FontFamily, font);
        }

        private void OnVisitSelected(
            eModuleID moduleID, 
            long recordID)
        {
            // Nothing is raised without a subscriber, for eModuleID.None, or for a record ID of
            // zero or less, so a row whose Tag parsed to 0 opens nothing.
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
            // Only the first selected item is used. The Tag cast relies on every item having been
            // added by AddRecordItemHistory.
            if (this.lvHistory.SelectedItems.Count <= 0)
            {
                return;
            }

            long[] valOf;

            valOf = ((long[])this.lvHistory.SelectedItems[0].Tag);

            // The stored module number goes back through ParseEnum with eModuleID.None as the
            // second argument. A None result is then dropped by OnVisitSelected.
            eModuleID id = cCommonMethods.ParseEnum(valOf[0].ToString(), eModuleID.None);
            long recordID = valOf[1];

            this.OnVisitSelected(id, recordID);
        }

        private void lvHistory_ColumnClick(
            object sender, 
            ColumnClickEventArgs e)
        {
            // A new column sorts ascending, and the same column clicked again flips direction. For
            // example, clicking column 2 twice gives ascending, then descending; clicking column 3
            // afterwards starts ascending again.
            if (e.Column != this.SortColumnOther)
            {
                this.SortColumnOther = e.Column;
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
            // Assigning a new cToolsListSorter for the clicked column and direction makes the
            // ListView re-sort with that comparer.
            this.lvHistory.ListViewItemSorter = new cToolsListSorter(e.Column, this.lvHistory.Sorting);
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

        private void InitializeComponent()
        {
            this.lvHistory = new ListView();
            this.SuspendLayout();
            // 
            // lvHistory
            // 
            this.lvHistory.BorderStyle = BorderStyle.FixedSingle;
            this.lvHistory.Dock = DockStyle.Fill;
            this.lvHistory.FullRowSelect = true;
            this.lvHistory.Location = new System.Drawing.Point(0, 0);
            this.lvHistory.Margin = new Padding(3, 4, 3, 4);
            this.lvHistory.MinimumSize = new System.Drawing.Size(1020, 415);
            this.lvHistory.Name = "lvHistory";
            this.lvHistory.Size = new System.Drawing.Size(1101, 570);
            this.lvHistory.TabIndex = 11;
            this.lvHistory.UseCompatibleStateImageBehavior = false;
            this.lvHistory.View = View.Details;
            // 
            // IRRS_SubmitCheckSubToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lvHistory);
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "IRRS_SubmitCheckSubToolWindow";
            this.Size = new System.Drawing.Size(1101, 570);

            this.ResumeLayout(false);

        }

        #endregion
    }
}
