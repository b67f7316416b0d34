/*
 * A user control that lists deleted visit header records in a checkbox list view and lets the host
 * recover or purge the checked ones through IPurgeRecoverType. The constructor builds the list,
 * loads rows from cFecthDeleted_VH and wires column-click sorting. Each row keeps its record id in
 * Tag, and that id is what SelectCount, Recover and Purge act on. Recover and Purge walk the rows
 * from last to first. For each checked row that passes its status check, they write audit entries,
 * run the operation and then drop the row. Count is assigned only in Fill and feeds Title.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Data;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Summary description for PurgeRecoverVH.
    /// </summary>
    public class PurgeRecoverVH : UserControl, IPurgeRecoverType
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Checkbox list, docked to fill the control; each row has a blank cell under the checkbox
        /// column followed by sixteen data cells.
        /// </summary>
        private ListView lvRecords;
        /// <summary>
        /// The PurgeRecoverVH constructor.
        /// </summary>
        public PurgeRecoverVH(ICoreController coreController)
        {
            // Must run first, because lvRecords is created here and Fill writes into it.
            InitializeComponent();
            // Must be set before Fill, since CreateHeader reads string resources and user width
            // settings through the controller.
            CoreController = coreController;
            Count = 0;
            // Column indexes start at 0, so -1 makes the first click on any column count as a new
            // column and sort ascending.
            SortColumn = -1;
            Fill();
            // Sorting happens only on header clicks, so rows first appear in the order the fetch
            // returned them.
            lvRecords.ColumnClick += new ColumnClickEventHandler(lvRecords_ColumnClick);
        }
        private ICoreController CoreController { get; set; }
        private int Count { get; set; }
        private int SortColumn { get; set; }
        /// <summary>
        /// Fill the list view with deleted visit header records.
        /// </summary>
        private void Fill()
        {
            // Only rows are cleared here; CreateHeader then adds the column headers.
            lvRecords.Items.Clear();
            CreateHeader();
            // Only the first table of the returned DataSet is read; the using block disposes it
            // once the rows have been copied into list items.
            DataSet ds = cFecthDeleted_VH.Fetch(CoreController);
            using (ds)
            {
                // Total rows fetched, shown in Title; rows later removed by Recover or Purge do
                // not change it.
                Count = ds.Tables[0].Rows.Count;
                foreach (DataRow dataRow in ds.Tables[0].Rows)
                {
                    AddRecordItem(dataRow);
                }
            }
        }
        /// <summary>
        /// Build Column Headers for the list view.
        /// </summary>
        private void CreateHeader()
        {
            ColumnHeader colHeader;
            // Blank 25 px column that holds the checkboxes; unlike the data columns, its width is
            // not taken from user settings.
            colHeader = lvRecords.Columns.Add("", 25);
            colHeader.AutoResize(ColumnHeaderAutoResizeStyle.None);
            //(5146)Case ID
            colHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Case_ID], 50);
            // Width comes from the saved user setting, with 50 as the default; each setting key
            // number is the column index minus one, so PurgeVH_0 sizes column 1.
            colHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeVH_0"], 50);
            // Clamps tiny widths so the column stays visible and can be dragged; if the setting
            // yields 2, the width becomes 5. The same clamp follows every data column below.
            if (colHeader.Width < 5) { colHeader.Width = 5; }
            //(5067)VisDt c
            colHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.VisDt_c], 50);
            colHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeVH_1"], 50);
            if (colHeader.Width < 5) { colHeader.Width = 5; }
            //(5068)VisInc c
            colHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.VisInc_c], 50);
            colHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeVH_2"], 50);
            if (colHeader.Width < 5) { colHeader.Width = 5; }
            //(5069)IndtValue
            colHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.IndtValue], 100);
            colHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeVH_3"], 100);
            if (colHeader.Width < 5) { colHeader.Width = 5; }
            //(5070)ICD
            colHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ICD], 200);
            colHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeVH_4"], 200);
            if (colHeader.Width < 5) { colHeader.Width = 5; }
            //(5071)LocalCode c
            colHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LocalCode_c], 100);
            colHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeVH_5"], 100);
            if (colHeader.Width < 5) { colHeader.Width = 5; }
            //(5072)CodingToo
            colHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CodingToo], 50);
            colHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeVH_6"], 50);
            if (colHeader.Width < 5) { colHeader.Width = 5; }
            //(5073)Queries
            colHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Queries], 100);
            colHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeVH_7"], 100);
            if (colHeader.Width < 5) { colHeader.Width = 5; }
            //(5074)AE c
            colHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.AE_c], 50);
            colHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeVH_8"], 50);
            if (colHeader.Width < 5) { colHeader.Width = 5; }
            //(5080)Y2K p
            colHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Y2K_p], 50);
            colHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeVH_9"], 50);
            if (colHeader.Width < 5) { colHeader.Width = 5; }
            //(5081)Edit p
            colHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Edit_p], 50);
            colHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeVH_10"], 50);
            if (colHeader.Width < 5) { colHeader.Width = 5; }
            //(5103)UpdatedBy
            colHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.UpdatedBy], 200);
            colHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeVH_11"], 200);
            if (colHeader.Width < 5) { colHeader.Width = 5; }
            //(5104)Date Created
            colHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Date_Created], 80);
            colHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeVH_12"], 80);
            if (colHeader.Width < 5) { colHeader.Width = 5; }
            //(5105)Date Updated
            colHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Date_Updated], 80);
            colHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeVH_13"], 80);
            if (colHeader.Width < 5) { colHeader.Width = 5; }
            //(5108)Deleted By
            colHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Deleted_By], 200);
            colHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeVH_14"], 200);
            if (colHeader.Width < 5) { colHeader.Width = 5; }
            //(5111)Date Deleted
            colHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Date_Deleted], 200);
            colHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeVH_15"], 200);
            if (colHeader.Width < 5) { colHeader.Width = 5; }
            // Details view is what makes the column headers and subitems show; InitializeComponent
            // also sets it.
            lvRecords.View = View.Details;
        }
        /// <summary>
        /// Add 1 visitheadr record to the list.
        /// </summary>
        /// <param name="dataRow">DataRow containing all 1 visitheader record's data.</param>
        private void AddRecordItem(DataRow dataRow)
        {
            ListViewItem item;
            // First cell stays empty because the checkbox is drawn in the first column.
            item = lvRecords.Items.Add("");
            // Subitem index equals DataRow column index for columns 1 to 16, which Purge relies on
            // when it reads SubItems[2] to SubItems[16] back for the audit.
            item.SubItems.Add(dataRow[1].ToString());
            item.SubItems.Add(dataRow[2].ToString());
            item.SubItems.Add(dataRow[3].ToString());
            item.SubItems.Add(dataRow[4].ToString());
            item.SubItems.Add(dataRow[5].ToString());
            item.SubItems.Add(dataRow[6].ToString());
            item.SubItems.Add(dataRow[7].ToString());
            item.SubItems.Add(dataRow[8].ToString());
            item.SubItems.Add(dataRow[9].ToString());
            item.SubItems.Add(dataRow[10].ToString());
            item.SubItems.Add(dataRow[11].ToString());
            item.SubItems.Add(dataRow[12].ToString());
            item.SubItems.Add(dataRow[13].ToString());
            item.SubItems.Add(dataRow[14].ToString());
            item.SubItems.Add(dataRow[15].ToString());
            item.SubItems.Add(dataRow[16].ToString());
            // Column 0 is the record id; it is not displayed but kept in Tag, and SelectCount,
            // Recover and Purge only act on items whose Tag is a long.
            item.Tag = cCommonMethods.ParseLong(dataRow[0].ToString());
            // Every row starts unchecked, so nothing is selected until the user ticks it.
            item.Checked = false;
        }
        /// <summary>
        /// Count total visit headers selected.
        /// </summary>
        /// <returns>Total visit headers selected.</returns>
        private int SelectCount()
        {
            // Counts checked rows whose Tag is a long, without applying the recover or purge
            // status checks.
            int selected = 0;
            for (int i = 0; i < lvRecords.Items.Count; i++)
            {
                // Because no status check is made here, RecoverCount and PurgeCount return the
                // same number, which can be higher than the rows Recover or Purge actually
                // process.
                if (lvRecords.Items[i].Checked && lvRecords.Items[i].Tag is long) { selected++; }
            }
            return selected;
        }

        /// <summary>
        /// Title of the screen shown on tab.
        /// </summary>
        public string Title
        {
            // The label, the number and " Records" are joined with no separator added here; with
            // 12 rows fetched the text ends in "12 Records".
            get { return CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Deleted_Visit_Headers] + Count.ToString() + " Records"; }
        }

        /// <summary>
        /// Number of recoverable records selected.
        /// </summary>
        public int RecoverCount
        {
            // Same value as PurgeCount; see SelectCount.
            get { return SelectCount(); }
        }
        /// <summary>
        /// Number of purgeable records selected.
        /// </summary>
        public int PurgeCount
        {
            // Same value as RecoverCount; see SelectCount.
            get { return SelectCount(); }
        }
        /// <summary>
        /// Recover records selected.
        /// </summary>
        public void Recover()
        {
            // Walks backwards so RemoveAt only shifts rows already visited; with three rows,
            // removing index 2 leaves indexes 0 and 1 unchanged for the next passes.
            for (int i = lvRecords.Items.Count - 1; i >= 0; i--)
            {
                //recover if valid state
                if (lvRecords.Items[i].Checked && lvRecords.Items[i].Tag is long && cCheckRecoverStatus.Execute((long)lvRecords.Items[i].Tag))
                {
                    // The operation audit is written before the recovery runs, tagged with
                    // eOperation.Recover and the row's id.
                    cOperationAuditPurgeVisit.Execute(CoreController.CoreControlDetail, cCommonMethods.ParseLong(lvRecords.Items[i].Tag.ToString()), eOperation.Recover);
                    // Recovers the visit header identified by the id held in Tag.
                    cRecoverVisit.Execute((long)lvRecords.Items[i].Tag);// recover visit head
                    // The row is removed only after both calls return; if either throws, the loop
                    // stops and the remaining rows stay in the list.
                    lvRecords.Items.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Purge records selected. Visit Detail records are not purged.
        /// </summary>
        public void Purge()
        {
            // Backward walk for the same reason as in Recover: removing a row must not shift rows
            // not yet checked.
            for (int i = lvRecords.Items.Count - 1; i >= 0; i--)
            {
                //purge if valid state
                if (lvRecords.Items[i].Checked && lvRecords.Items[i].Tag is long && cCheckPurgeStatus.Execute(CoreController, (long)lvRecords.Items[i].Tag))
                {
                    // Passes the date format profile element, user id, coder number and record id,
                    // plus the displayed texts of subitems 2 to 16. These are DataRow columns 2 to
                    // 16 as formatted by ToString; subitem 1 is not passed.
                    cAuditPurgeVH.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat), CoreController.CoreControlDetail.User.UserID, CoreController.CoreControlDetail.User.UserProfile.CoderNumber, (long)lvRecords.Items[i].Tag,
                        lvRecords.Items[i].SubItems[2].Text, lvRecords.Items[i].SubItems[3].Text, lvRecords.Items[i].SubItems[4].Text,
                        lvRecords.Items[i].SubItems[5].Text, lvRecords.Items[i].SubItems[6].Text, lvRecords.Items[i].SubItems[7].Text,
                        lvRecords.Items[i].SubItems[8].Text, lvRecords.Items[i].SubItems[9].Text, lvRecords.Items[i].SubItems[10].Text,
                        lvRecords.Items[i].SubItems[11].Text, lvRecords.Items[i].SubItems[12].Text, lvRecords.Items[i].SubItems[13].Text,
                        lvRecords.Items[i].SubItems[14].Text, lvRecords.Items[i].SubItems[15].Text, lvRecords.Items[i].SubItems[16].Text);
                    // The purge audit and this operation audit are both written before the header
                    // is purged.
                    cOperationAuditPurgeVisit.Execute(CoreController.CoreControlDetail, cCommonMethods.ParseLong(lvRecords.Items[i].Tag.ToString()), eOperation.Purge);
                    // Purges only the visit header record; visit detail records are left as they
                    // are.
                    cPurgeVH.Execute((long)lvRecords.Items[i].Tag);//purge visit header record
                    // Dropped from the list only after every call above returns.
                    lvRecords.Items.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Sort the list columns.
        /// </summary>
        /// <param name="sender">object that raised the event.</param>
        /// <param name="e">click event arguments.</param>
        private void lvRecords_ColumnClick(object sender, ColumnClickEventArgs e)
        {

            // Determine if clicked column is already the column that is
            // being sorted.
            if (e.Column != SortColumn)
            {
                // Set the sort column to the new column.
                SortColumn = e.Column;
                // Set the sort order to ascending by default.
                lvRecords.Sorting = SortOrder.Ascending;
            }
            else
            {
                // Determine what the last sort order was and change it.
                if (lvRecords.Sorting == SortOrder.Ascending)
                    lvRecords.Sorting = SortOrder.Descending;
                else
                    lvRecords.Sorting = SortOrder.Ascending;
            }

            // Call the sort method to manually sort.
            lvRecords.Sort();
            // Set the ListViewItemSorter property to a new ListViewItemComparer
            // object.
            this.lvRecords.ListViewItemSorter = new cToolsListSorter(e.Column,
                                                  lvRecords.Sorting);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when called through Dispose(); components holds designer-created
            // components.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            // Base disposal also disposes child controls, which includes lvRecords.
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvRecords = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lvRecords
            // 
            this.lvRecords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvRecords.CheckBoxes = true;
            this.lvRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRecords.FullRowSelect = true;
            this.lvRecords.HideSelection = false;
            this.lvRecords.Location = new System.Drawing.Point(0, 0);
            this.lvRecords.Name = "lvRecords";
            this.lvRecords.Size = new System.Drawing.Size(449, 263);
            this.lvRecords.TabIndex = 0;
            this.lvRecords.UseCompatibleStateImageBehavior = false;
            this.lvRecords.View = System.Windows.Forms.View.Details;
            // 
            // PurgeRecoverVH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvRecords);
            this.Name = "PurgeRecoverVH";
            this.Size = new System.Drawing.Size(449, 263);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
