/*
 * Loads the rows returned by cFecthDeleted_CPI.Fetch into a checkbox ListView, then recovers or
 * purges the checked ones for the IPurgeRecoverType caller. The constructor runs Fill once. Fill
 * builds nine columns and adds one row per fetched record, keeping each record's numeric key in
 * the row's Tag. Recover and Purge later walk that same list: for each row they run a status
 * check, write audit entries, call the data-access action and drop the row from the view. Column
 * widths come from the user's saved settings, and header clicks sort by the clicked column.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

#endregion

namespace LORLANIX.WinRecs
{
    public class PurgeRecoverCPI : UserControl, IPurgeRecoverType
    {
        #region Constructors

        /// <summary>
        /// InitializeComponent must run first so that lvRecords exists. CoreController must be set
        /// before Fill, because Fill reads string resources and user settings through it.
        /// SortColumn starts at -1 so that the first header click, at any index, counts as a new
        /// column and sorts ascending.
        /// </summary>
        public PurgeRecoverCPI(ICoreController coreController)
        {
            InitializeComponent();

            CoreController = coreController;
            Count = 0;
            SortColumn = -1;

            Fill();

            lvRecords.ColumnClick += lvRecords_ColumnClick;
        }

        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Number of rows fetched at load. Title shows it, and Recover and Purge do not lower it
        /// when they remove rows.
        /// </summary>
        private int Count { get; set; }

        private int SortColumn { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Only the first table of the data set is read; an empty table leaves just the headers and
        /// Count at 0. The DataSet is disposed as soon as its rows are copied into the list.
        /// </summary>
        private void Fill()
        {
            lvRecords.Items.Clear();

            CreateHeader();

            using (DataSet ds = cFecthDeleted_CPI.Fetch(CoreController))
            {
                Count = ds.Tables[0].Rows.Count;
                foreach (DataRow dataRow in ds.Tables[0].Rows)
                {
                    AddRecordItem(dataRow);
                }
            }
        }

        /// <summary>
        /// Adds a blank 25-pixel first column, where the row checkboxes sit, then eight labelled
        /// columns in the order AddRecordItem fills them. Each labelled width is what
        /// cCheckUserSizeSetting returns for the user's PurgeCPI_ setting and the column's default,
        /// floored at 5 pixels: a result of 2 becomes 5, while 120 stays 120.
        /// </summary>
        private void CreateHeader()
        {
            var chItemIndex = lvRecords.Columns.Add("", 25);
            chItemIndex.AutoResize(ColumnHeaderAutoResizeStyle.None);
            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_CPI1], 50);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeCPI_0"], 50);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_CPICPIRec], 50);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeCPI_1"], 50);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_CpiCPI_Date], 100);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeCPI_3"], 100);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_CPIType], 200);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeCPI_4"], 200);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_Code_11b], 200);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeCPI_5"], 200);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_Interpreter_Adj2a], 80);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeCPI_6"], 80);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_Time_2b],
                80);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeCPI_7"], 80);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_Remarks_11a], 200);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeCPI_8"], 200);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            lvRecords.View = View.Details;
        }

        /// <summary>
        /// Leaving the item text blank makes SubItems[k] hold dataRow[k] for k from 1 to 8, and
        /// Purge relies on this when it reads SubItems[2] to SubItems[8]. Column 0 is parsed into
        /// the record key kept in Tag; only rows whose Tag is a long are counted, recovered or
        /// purged.
        /// </summary>
        private void AddRecordItem(DataRow dataRow)
        {
            var lvrItem = lvRecords.Items.Add("");
            lvrItem.SubItems.Add(dataRow[1].ToString());
            lvrItem.SubItems.Add(dataRow[2].ToString());
            lvrItem.SubItems.Add(dataRow[3].ToString());
            lvrItem.SubItems.Add(dataRow[4].ToString());
            lvrItem.SubItems.Add(dataRow[5].ToString());
            lvrItem.SubItems.Add(dataRow[6].ToString());
            lvrItem.SubItems.Add(dataRow[7].ToString());
            lvrItem.SubItems.Add(dataRow[8].ToString());
            lvrItem.Tag = cCommonMethods.ParseLong(dataRow[0].ToString());
            lvrItem.Checked = false;
        }

        /// <summary>
        /// Counts rows that are checked and carry a long key, the same filter Recover and Purge
        /// apply. RecoverCount and PurgeCount both return this number.
        /// </summary>
        private int SelectCount()
        {
            var nCount = 0;
            for (var i = 0; i < lvRecords.Items.Count; i++)
                if (lvRecords.Items[i].Checked && lvRecords.Items[i].Tag is long)
                    nCount++;
            return nCount;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Count and the literal " Records" are appended straight after the resource text, so 12
        /// fetched rows give that text followed by "12 Records".
        /// </summary>
        public string Title =>
            CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Purge_Recover_CPI_Records] +
            Count + " Records";

        public int RecoverCount => SelectCount();

        public int PurgeCount => SelectCount();

        /// <summary>
        /// Walks from the last row down so that RemoveAt(i) only shifts rows already visited. For
        /// example, with rows 0 to 3 and rows 3 and 1 recovered, removing 3 and then 1 skips
        /// nothing. A checked row that fails cCheckRecoverStatusCPI stays in the list, still
        /// checked.
        /// </summary>
        public void Recover()
        {
            for (var i = lvRecords.Items.Count - 1; i >= 0; i--)
                if (lvRecords.Items[i].Checked && lvRecords.Items[i].Tag is long)
                    if (cCheckRecoverStatusCPI.Execute((long) lvRecords.Items[i].Tag))
                    {
                        // The audit is written before cRecoverCPI runs, using the key re-parsed
                        // from the Tag's text.
                        cOperationAuditPurgeChrtMng.Execute(CoreController.CoreControlDetail, eModuleType.CPI,
                            eModuleID.CentralPatientIndex, cCommonMethods.ParseLong(lvRecords.Items[i].Tag.ToString()),
                            eOperation.Recover);
                        cRecoverCPI.Execute((long) lvRecords.Items[i].Tag);
                        lvRecords.Items.RemoveAt(i);
                    }
        }

        public void Purge()
        {
            // Same backward walk as Recover, here gated by cCheckPurgeStatusCPI, which also
            // receives the controller.
            for (var i = lvRecords.Items.Count - 1; i >= 0; i--)
                if (lvRecords.Items[i].Checked && lvRecords.Items[i].Tag is long)
                    if (cCheckPurgeStatusCPI.Execute(CoreController, (long) lvRecords.Items[i].Tag))
                    {
                        // Receives the user's date format, user ID and coder number, the key, and
                        // the displayed texts of SubItems[2] to SubItems[8]. These are read from
                        // the row, so this call must come before RemoveAt; SubItems[1] is not
                        // passed.
                        cAuditPurgeCPI.Execute(
                            CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement
                                .DateFormat),
                            CoreController.CoreControlDetail.User.UserID,
                            CoreController.CoreControlDetail.User.UserProfile.CoderNumber,
                            (long) lvRecords.Items[i].Tag,
                            lvRecords.Items[i].SubItems[2].Text, lvRecords.Items[i].SubItems[3].Text,
                            lvRecords.Items[i].SubItems[4].Text, lvRecords.Items[i].SubItems[5].Text,
                            lvRecords.Items[i].SubItems[6].Text, lvRecords.Items[i].SubItems[7].Text,
                            lvRecords.Items[i].SubItems[8].Text);
                        cOperationAuditPurgeChrtMng.Execute(CoreController.CoreControlDetail, eModuleType.CPI,
                            eModuleID.CentralPatientIndex, cCommonMethods.ParseLong(lvRecords.Items[i].Tag.ToString()),
                            eOperation.Purge);
                        cPurgeCPI.Execute((long) lvRecords.Items[i].Tag);
                        // The row leaves the view only after cPurgeCPI returns. If an earlier call
                        // throws, that row and the lower-indexed rows not yet visited remain.
                        lvRecords.Items.RemoveAt(i);
                    }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// A click on a different column starts ascending; a second click on the same column flips
        /// the order.
        /// </summary>
        private void lvRecords_ColumnClick(object sender, ColumnClickEventArgs e)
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

            // Sort() uses whichever sorter the previous click set, or item text on the first
            // click. Assigning the new cToolsListSorter for this column and order afterwards makes
            // the ListView re-sort with it.
            lvRecords.Sort();
            lvRecords.ListViewItemSorter =
                new cToolsListSorter(e.Column, lvRecords.Sorting);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer container. InitializeComponent never fills it, so Dispose finds it null and
        /// only the base disposal runs, which also disposes lvRecords as a child control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView lvRecords;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// CheckBoxes puts the selection boxes in the blank first column. Details view is set here
        /// and again in CreateHeader.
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
            // PurgeRecoverCPI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvRecords);
            this.Name = "PurgeRecoverCPI";
            this.Size = new System.Drawing.Size(449, 263);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
