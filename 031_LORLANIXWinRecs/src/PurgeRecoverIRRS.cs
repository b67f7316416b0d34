/*
 * Shows deleted records, fetched through cFecthDeleted_IRRS, in a ListView with checkboxes, and
 * lets the host recover or permanently purge the checked rows. Each row's Tag is a two-element
 * List<Int64> built from fetched columns 0 and 1, and neither of these columns is displayed. The
 * second id drives the status checks, the operation audits and the record calls, while the purge
 * audit receives both ids. Recover and Purge each run a status check per checked row and act only
 * when it passes, so rows that fail stay listed and checked. Header clicks sort the list by the
 * clicked column, and a repeated click reverses the direction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Implements IPurgeRecoverType for the host; it needs a working ICoreController at
    /// construction, since columns and rows load in the constructor.
    /// </summary>
    public class PurgeRecoverIRRS : UserControl, IPurgeRecoverType
    {
        /// <summary>
        /// Designer container; nothing in the shown code adds to it, so Dispose finds it null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Details list with checkboxes: column 0 is blank for the checkbox, and columns 1 to 22
        /// show fetched data columns 2 to 23, one place to the right of their sub-item index.
        /// </summary>
        private ListView lvRecords;

        public PurgeRecoverIRRS(
            ICoreController coreController)
        {
            // Must run first, because it creates lvRecords, which Fill and the event hookup use.
            InitializeComponent();

            // Set before Fill, because header labels, width settings and the fetch all go through
            // the controller.
            CoreController = coreController;
            Count = 0;
            // -1 matches no column index, so the first header click always counts as a new column
            // and sorts ascending.
            SortColumn = -1;

            Fill();

            this.lvRecords.ColumnClick += 
                new ColumnClickEventHandler(this.lvRecords_ColumnClick);
        }

        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Row count at load; removals by Recover or Purge leave it unchanged, so Title keeps
        /// showing the loaded total.
        /// </summary>
        private int Count { get; set; }
        private int SortColumn { get; set; }

        /// <summary>
        /// Clears items, adds the 23 columns, then adds one item per row of the first table in the
        /// fetched DataSet; every value is copied as a string or a parsed id, so the set can be
        /// disposed once the loop ends.
        /// </summary>
        private void Fill()
        {
            lvRecords.Items.Clear();

            CreateHeader();

            using (DataSet ds = cFecthDeleted_IRRS.Fetch(CoreController))
            {
                Count = ds.Tables[0].Rows.Count;

                foreach (DataRow nextRow in ds.Tables[0].Rows)
                {
                    AddRecordItem(nextRow);
                }
            }
        }

        private void CreateHeader()
        {
            ColumnHeader ch;

            // Unlabelled 25-pixel checkbox column with no stored user width.
            ch = lvRecords.Columns.Add("", 25);
            ch.AutoResize(ColumnHeaderAutoResizeStyle.None);
            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00000], 50);
            // The width is what cCheckUserSizeSetting returns for the stored user setting and the
            // default, held to at least 5 pixels, so a derived width of 3 becomes 5. The same
            // steps repeat for every column below, with keys "PurgeIRRS_0" to "PurgeIRRS_21" each
            // matching their label suffix.
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_0"], 50);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00001], 50);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_1"], 50);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00002], 50);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_2"], 50);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00003], 100);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_3"], 100);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00004], 200);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_4"], 200);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00005], 200);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_5"], 200);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00006], 100);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_6"], 100);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00007], 50);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_7"], 50);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00008], 100);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_8"], 100);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00009], 50);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_9"], 50);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00010], 50);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_10"], 50);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00011], 50);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_11"], 50);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00012], 100);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_12"], 100);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00013], 50);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_13"], 50);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00014], 50);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_14"], 50);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00015], 50);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_15"], 50);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00016], 50);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_16"], 50);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00017], 200);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_17"], 200);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00018], 80);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_18"], 80);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00019], 80);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_19"], 80);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00020], 200);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_20"], 200);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverIRRS_00021], 200);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeIRRS_21"], 200);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            // Details view shows the headers and sub-item columns; InitializeComponent sets it as
            // well.
            lvRecords.View = View.Details;
        }

        /// <summary>
        /// SubItems[k] takes data column k+1 for k from 1 to 22, e.g. SubItems[5] shows column 6.
        /// Purge depends on this offset when it reads texts back, so changing the order here
        /// changes what gets audited.
        /// </summary>
        private void AddRecordItem(DataRow dataRow)
        {
            ListViewItem li = lvRecords.Items.Add("");
            li.SubItems.Add(dataRow[2].ToString());
            li.SubItems.Add(dataRow[3].ToString());
            li.SubItems.Add(dataRow[4].ToString());
            li.SubItems.Add(dataRow[5].ToString());
            li.SubItems.Add(dataRow[6].ToString());
            li.SubItems.Add(dataRow[7].ToString());
            li.SubItems.Add(dataRow[8].ToString());
            li.SubItems.Add(dataRow[9].ToString());
            li.SubItems.Add(dataRow[10].ToString());
            li.SubItems.Add(dataRow[11].ToString());
            li.SubItems.Add(dataRow[12].ToString());
            li.SubItems.Add(dataRow[13].ToString());
            li.SubItems.Add(dataRow[14].ToString());
            li.SubItems.Add(dataRow[15].ToString());
            li.SubItems.Add(dataRow[16].ToString());
            li.SubItems.Add(dataRow[17].ToString());
            li.SubItems.Add(dataRow[18].ToString());
            li.SubItems.Add(dataRow[19].ToString());
            li.SubItems.Add(dataRow[20].ToString());
            li.SubItems.Add(dataRow[21].ToString());
            li.SubItems.Add(dataRow[22].ToString());
            li.SubItems.Add(dataRow[23].ToString());
            // Index 0 holds the id from data column 0 and index 1 the id from data column 1; the
            // List<Int64> type test in the other methods guards the cast back.
            List<Int64> t = new List<Int64>();
            t.Add(cCommonMethods.ParseLong(dataRow[0].ToString()));
            t.Add(cCommonMethods.ParseLong(dataRow[1].ToString()));
            li.Tag = t;
            li.Checked = false;
        }

        /// <summary>
        /// Counts every checked row that has an id list, without the status checks Recover and
        /// Purge apply, so it can exceed the number of rows they end up acting on.
        /// </summary>
        private int SelectCount()
        {
            int count = 0;

            for (int i = 0; i < lvRecords.Items.Count; i++)
            {
                if (lvRecords.Items[i].Checked && 
                    lvRecords.Items[i].Tag is List<Int64>)
                {
                    count += 1;
                }
            }

            return count;
        }

        /// <summary>
        /// Resource label followed by the loaded count, e.g. label + "7 Records" when 7 rows were
        /// fetched.
        /// </summary>
        public string Title
        {
            get
            {
                return CoreController.CoreControlDetail.StringResource[
                    eStringResourceLabels.PurgeRecoverIRRS_00100] +
                    Count.ToString() + " Records";
            }
        }

        /// <summary>
        /// RecoverCount and PurgeCount both return the same checked-row count.
        /// </summary>
        public int RecoverCount
        {
            get
            {
                return SelectCount();
            }
        }

        public int PurgeCount
        {
            get
            {
                return SelectCount();
            }
        }

        /// <summary>
        /// Walks from the last item down so RemoveAt only shifts items already visited; each
        /// checked row is recovered only if cCheckRecoverStatus accepts its second id.
        /// </summary>
        public void Recover()
        {
            for (int i = lvRecords.Items.Count - 1; i >= 0; i--)
            {
                if (lvRecords.Items[i].Checked && 
                    lvRecords.Items[i].Tag is List<Int64>)
                {
                    List<Int64> ids = 
                        (List<Int64>)(lvRecords.Items[i].Tag);

                    // A row that fails this check is neither audited nor removed, and stays
                    // checked, so a later Recover call tries it again.
                    if (cCheckRecoverStatus.Execute(ids[1]))
                    {
                        // The operation audit for ids[1] is written before the recovery call and
                        // before the row leaves the list.
                        cOperationAuditPurgeVisit.Execute(
                            CoreController.CoreControlDetail,
                            ids[1],
                            eOperation.Recover);

                        // Only the second id is passed on; ids[0] plays no part in recovery.
                        cRecoverVisit.Execute(ids[1]);

                        lvRecords.Items.RemoveAt(i);

                    }
                }
            }
        }

        /// <summary>
        /// Uses the same reverse walk as Recover; each checked row must pass cCheckPurgeStatus,
        /// which takes the controller and the second id, before anything is written or purged.
        /// </summary>
        public void Purge()
        {
            for (int i = lvRecords.Items.Count - 1; i >= 0; i--)
            {
                if (lvRecords.Items[i].Checked && 
                    lvRecords.Items[i].Tag is List<Int64>)
                {
                    // The id list is read from the item before any removal, so both ids stay
                    // available for the audit calls below.
                    List<Int64> ids = 
                        (List<Int64>)(lvRecords.Items[i].Tag);

                    // check the record's status before purge or recover
                    if (cCheckPurgeStatus.Execute(CoreController, ids[1]))
                    {
                        // only the system transcation manage center have the auth
                        // 45 - System Transcation Manage Center
                        cAuditPurgeIRRS.Execute(
                            CoreController.CoreControlDetail.Profile.
                                GetProfileElement(eProfileElement.DateFormat),
                            CoreController.CoreControlDetail.User.UserID,
                            CoreController.CoreControlDetail.User.UserProfile.CoderNumber,
                            ids[0],
                            ids[1],
                            lvRecords.Items[i].SubItems[2].Text,
                            lvRecords.Items[i].SubItems[3].Text,
                            lvRecords.Items[i].SubItems[4].Text,
                            lvRecords.Items[i].SubItems[6].Text,
                            lvRecords.Items[i].SubItems[7].Text,
                            lvRecords.Items[i].SubItems[8].Text,
                            lvRecords.Items[i].SubItems[9].Text,
                            lvRecords.Items[i].SubItems[10].Text,
                            lvRecords.Items[i].SubItems[11].Text,
                            lvRecords.Items[i].SubItems[12].Text,
                            lvRecords.Items[i].SubItems[13].Text,
                            lvRecords.Items[i].SubItems[14].Text,
                            lvRecords.Items[i].SubItems[15].Text,
                            lvRecords.Items[i].SubItems[16].Text,
                            lvRecords.Items[i].SubItems[17].Text,
                            lvRecords.Items[i].SubItems[18].Text,
                            lvRecords.Items[i].SubItems[19].Text,
                            lvRecords.Items[i].SubItems[20].Text,
                            lvRecords.Items[i].SubItems[21].Text,
                            lvRecords.Items[i].SubItems[22].Text);

                        // 7 - the operation of purge
                        cOperationAuditPurgeVisit.Execute(
                            CoreController.CoreControlDetail,
                            ids[1],
                            eOperation.Purge);

                        // The purge runs only after the purge audit and the operation audit. The
                        // purge audit gets ids[0], ids[1] and the texts of SubItems 2 to 4 and 6
                        // to 22, which are data columns 3 to 5 and 7 to 23, read before RemoveAt
                        // drops the item.
                        cPurgeIRRS.Execute(ids[1]);

                        lvRecords.Items.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// A new column becomes the remembered one and sorts ascending, while clicking the
        /// remembered column again flips the direction; e.g. clicking 4 sorts ascending, 4 again
        /// sorts descending, then 0 sorts ascending.
        /// </summary>
        private void lvRecords_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            if (e.Column != SortColumn)
            {
                SortColumn = e.Column;
                lvRecords.Sorting = SortOrder.Ascending;
            }
            else
            {
                if (lvRecords.Sorting == SortOrder.Ascending)
                    lvRecords.Sorting = SortOrder.Descending;
                else
                    lvRecords.Sorting = SortOrder.Ascending;
            }

            lvRecords.Sort();
            // cToolsListSorter gets the clicked column and the current direction and becomes the
            // list's comparer.
            this.lvRecords.ListViewItemSorter = new cToolsListSorter(e.Column, 
                lvRecords.Sorting);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; the base call then
            // disposes the control and its child list.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            // PurgeRecoverMHRS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvRecords);
            this.Name = "PurgeRecoverMHRS";
            this.Size = new System.Drawing.Size(449, 263);
            this.ResumeLayout(false);
        }
    }
}
