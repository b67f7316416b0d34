/*
 * Shows deleted DEF records, fetched through cFecthDeleted_DEF, in a ListView with checkboxes, and
 * lets the host recover or permanently purge the rows that are checked. The constructor builds the
 * columns and rows once. Each row keeps its record id in Tag as a boxed long, parsed from fetched
 * column 0. Recover, Purge and the count properties all work from that id. Recover and Purge walk
 * the checked rows, write audit entries, call the matching record operation and drop the row from
 * the list, while a header click sorts the list by that column.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Implements IPurgeRecoverType, so a host can read Title and the counts and call Recover or
    /// Purge without knowing the record layout; it needs a working ICoreController at construction
    /// because all loading happens in the constructor.
    /// </summary>
    public class PurgeRecoverDEF : UserControl, IPurgeRecoverType
    {
        /// <summary>
        /// Designer container; nothing in the shown code adds to it, so Dispose finds it null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Details list with checkboxes: column 0 is blank and carries only the checkbox, and
        /// columns 1 to 9 show fetched data columns 1 to 9.
        /// </summary>
        private ListView lvRecords;

        public PurgeRecoverDEF(
            ICoreController coreController)
        {
            // Must run first, because it creates lvRecords, which Fill and the event hookup below
            // both use.
            InitializeComponent();

            // Set before Fill, since the header texts, the width settings and the fetch all go
            // through the controller.
            CoreController = coreController;
            Count = 0;
            // -1 matches no column index, so the first header click always starts a fresh
            // ascending sort.
            SortColumn = -1;

            Fill();

            this.lvRecords.ColumnClick += 
                new ColumnClickEventHandler(this.lvRecords_ColumnClick);
        }

        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Number of rows fetched at load; Recover and Purge do not lower it when they remove rows,
        /// so Title keeps showing the loaded total.
        /// </summary>
        private int Count { get; set; }
        private int SortColumn { get; set; }

        /// <summary>
        /// Clears items, adds the columns, then adds one item per row of the first table of the
        /// fetched DataSet; values are copied into the items as strings, so disposing the set
        /// afterwards leaves the list intact.
        /// </summary>
        private void Fill()
        {
            lvRecords.Items.Clear();

            CreateHeader();

            using (DataSet ds = cFecthDeleted_DEF.Fetch(CoreController))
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

            // Unlabelled 25-pixel column for the checkbox; it has no stored user width.
            ch = lvRecords.Columns.Add("", 25);
            ch.AutoResize(ColumnHeaderAutoResizeStyle.None);
            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverDEF_00000], 50);
            // The width is taken from cCheckUserSizeSetting, given the stored user setting and the
            // default, and then held to at least 5 pixels, so a derived width of 0 becomes 5 and
            // the column stays reachable. Each later column repeats this, with a setting key
            // suffix matching its label suffix.
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeDEF_0"], 50);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverDEF_00001], 50);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeDEF_1"], 50);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverDEF_00003], 100);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeDEF_3"], 100);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverDEF_00004], 200);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeDEF_4"], 200);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverDEF_00005], 200);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeDEF_5"], 200);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverDEF_00006], 200);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeDEF_6"], 200);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverDEF_00007], 80);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeDEF_7"], 80);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverDEF_00008], 80);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeDEF_8"], 80);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            ch = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeRecoverDEF_00009], 200);
            ch.Width = cCheckUserSizeSetting.Execute(
                CoreController.CoreControlDetail.User.UserSettings["PurgeDEF_9"], 200);
            if (ch.Width < 5)
            {
                ch.Width = 5;
            }

            // Details view is what shows the headers and sub-item columns; InitializeComponent
            // sets it too.
            lvRecords.View = View.Details;
        }

        /// <summary>
        /// Puts data column k into SubItems[k] for k from 1 to 9, since SubItems[0] is the blank
        /// item text, so Purge can read the same values back by index; the column 0 id becomes the
        /// long Tag and every row starts unchecked.
        /// </summary>
        private void AddRecordItem(DataRow dataRow)
        {
            ListViewItem li = lvRecords.Items.Add("");
            li.SubItems.Add(dataRow[1].ToString());
            li.SubItems.Add(dataRow[2].ToString());
            li.SubItems.Add(dataRow[3].ToString());
            li.SubItems.Add(dataRow[4].ToString());
            li.SubItems.Add(dataRow[5].ToString());
            li.SubItems.Add(dataRow[6].ToString());
            li.SubItems.Add(dataRow[7].ToString());
            li.SubItems.Add(dataRow[8].ToString());
            li.SubItems.Add(dataRow[9].ToString());
            li.Tag = cCommonMethods.ParseLong(dataRow[0].ToString());
            li.Checked = false;
        }

        /// <summary>
        /// Counts rows that are checked and carry a long Tag, the same test Recover and Purge
        /// apply, so the number matches the rows they would act on.
        /// </summary>
        private int SelectCount()
        {
            int count = 0;

            for (int i = 0; i < lvRecords.Items.Count; i++)
            {
                if (lvRecords.Items[i].Checked && 
                    lvRecords.Items[i].Tag is long)
                {
                    count += 1;
                }
            }

            return count;
        }

        /// <summary>
        /// Resource label followed by the loaded count, e.g. label + "12 Records" when 12 rows were
        /// fetched.
        /// </summary>
        public string Title
        {
            get
            {
                return CoreController.CoreControlDetail.StringResource[
                    eStringResourceLabels.PurgeRecoverDEF_00086] +
                    Count.ToString() + " Records";
            }
        }

        /// <summary>
        /// Both counts return the same checked-row count; nothing here separates recover from purge
        /// candidates.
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
        /// Walks from the last item down because RemoveAt shifts the items after it; with five
        /// items, removing index 3 leaves indices 0 to 2, still to visit, unchanged.
        /// </summary>
        public void Recover()
        {
            for (int i = lvRecords.Items.Count - 1; i >= 0; i--)
            {
                if (lvRecords.Items[i].Checked && 
                    lvRecords.Items[i].Tag is long)
                {
                    // 6 - the operation of recover

                    cOperationAuditPurgeChrtMng.Execute(
                        CoreController.CoreControlDetail,
                        eModuleType.DEF,
                        eModuleID.ChartDeficiency,
                        cCommonMethods.ParseLong(
                            lvRecords.Items[i].Tag.ToString()),
                        eOperation.Recover);

                    // Runs after the operation audit and before RemoveAt, while the item and its
                    // Tag are still in the list.
                    cRecoverDEF.Execute((long)(lvRecords.Items[i].Tag));

                    lvRecords.Items.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Uses the same reverse walk as Recover; for each checked row it writes a purge audit
        /// holding the row's displayed values, then an operation audit, then purges the record and
        /// removes the row.
        /// </summary>
        public void Purge()
        {
            for (int i = lvRecords.Items.Count - 1; i >= 0; i--)
            {
                if (lvRecords.Items[i].Checked && 
                    lvRecords.Items[i].Tag is long)
                {
                    // only the system transcation manage center have the auth
                    // 45 - System Transcation Management Center
                    cAuditPurgeDEF.Execute(
                        CoreController.CoreControlDetail.Profile.
                            GetProfileElement(eProfileElement.DateFormat),
                        CoreController.CoreControlDetail.User.UserID,
                        CoreController.CoreControlDetail.User.UserProfile.CoderNumber,
                        (long)(lvRecords.Items[i].Tag),
                        lvRecords.Items[i].SubItems[2].Text,
                        lvRecords.Items[i].SubItems[3].Text,
                        lvRecords.Items[i].SubItems[4].Text,
                        lvRecords.Items[i].SubItems[5].Text,
                        lvRecords.Items[i].SubItems[6].Text,
                        lvRecords.Items[i].SubItems[7].Text,
                        lvRecords.Items[i].SubItems[8].Text,
                        lvRecords.Items[i].SubItems[9].Text);

                    // 7 - the operation of purge
                    cOperationAuditPurgeChrtMng.Execute(
                        CoreController.CoreControlDetail,
                        eModuleType.DEF,
                        eModuleID.ChartDeficiency,
                        cCommonMethods.ParseLong(
                            lvRecords.Items[i].Tag.ToString()),
                        eOperation.Purge);

                    // Runs only after both audit calls, which read SubItems[2] to [9] (data
                    // columns 2 to 9) from the item before RemoveAt discards it.
                    cPurgeDEF.Execute((long)(lvRecords.Items[i].Tag));

                    lvRecords.Items.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Clicking the remembered column again flips the direction, while a new column becomes the
        /// remembered one and sorts ascending; e.g. clicking 3 sorts ascending, 3 again sorts
        /// descending, then 5 sorts ascending.
        /// </summary>
        private void lvRecords_ColumnClick(object sender, 
            System.Windows.Forms.ColumnClickEventArgs e)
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
            this.lvRecords.ListViewItemSorter = 
                new cToolsListSorter(e.Column, lvRecords.Sorting);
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
            // PurgeRecoverDEF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvRecords);
            this.Name = "PurgeRecoverDEF";
            this.Size = new System.Drawing.Size(449, 263);
            this.ResumeLayout(false);
        }
    }
}
