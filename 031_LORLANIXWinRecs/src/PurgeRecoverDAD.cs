/*
 * Shows the rows returned by cFecthDeleted_DAD.Fetch in a checkbox ListView and recovers or purges
 * the checked ones through IPurgeRecoverType. Construction builds 24 columns, a blank checkbox
 * column plus 23 labelled ones, and one row per fetched record, with the record key in Tag.
 * Recover checks each checked row with cCheckRecoverStatus, audits it through
 * cOperationAuditPurgeVisit and calls cRecoverVisit. Purge checks with cCheckPurgeStatus, writes a
 * field-by-field audit through cAuditPurgeDAD, then the operation audit, then calls cPurgeDAD.
 * Rows that pass are removed from the view, and header clicks sort by column.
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
    /// <summary>
    /// Header n, SubItems[n] and dataRow[n] all describe the same field for n from 1 to 23. Purge
    /// reads SubItems by index, so all three must change together.
    /// </summary>
    public class PurgeRecoverDAD : UserControl, IPurgeRecoverType
    {
        #region Constructors

        /// <summary>
        /// InitializeComponent must create lvRecords, and CoreController must be set before Fill
        /// reads resources and user settings through it. SortColumn starts at -1 so that the first
        /// header click, at any index, counts as a new column and sorts ascending.
        /// </summary>
        public PurgeRecoverDAD(ICoreController coreController)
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
        /// Row count taken when Fill loads the data set. Title shows it, and it is not lowered when
        /// Recover or Purge remove rows.
        /// </summary>
        private int Count { get; set; }

        /// <summary>
        /// Index of the header clicked last, used to tell a repeat click from a click on a new
        /// column.
        /// </summary>
        private int SortColumn { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Only the first table of the data set is read; an empty table leaves just the headers and
        /// Count at 0. The DataSet is disposed once its rows have been copied into the list.
        /// </summary>
        private void Fill()
        {
            lvRecords.Items.Clear();

            CreateHeader();

            using (DataSet ds = cFecthDeleted_DAD.Fetch(CoreController))
            {
                Count = ds.Tables[0].Rows.Count;
                foreach (DataRow dataRow in ds.Tables[0].Rows)
                {
                    AddRecordItem(dataRow);
                }
            }
        }

        /// <summary>
        /// Adds a blank 25-pixel first column, where the row checkboxes sit, then 23 labelled
        /// columns in the order AddRecordItem fills dataRow[1] to dataRow[23]. Each width is what
        /// cCheckUserSizeSetting returns for the user's PurgeDAD_ setting and the column's default,
        /// then floored at 5 pixels: a result of 3 becomes 5, while 80 stays 80.
        /// </summary>
        private void CreateHeader()
        {
            var chItemIndex = lvRecords.Columns.Add("", 25);
            chItemIndex.AutoResize(ColumnHeaderAutoResizeStyle.None);
            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_CPI1], 50);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_0"], 50);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;
            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_CPICPIRec], 50);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_1"], 50);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            // Shows dataRow[3], the CPIName field per AddRecordItem. Its key PurgeDAD_2 is one
            // less than its column index, as holds for every labelled column here, from PurgeDAD_0
            // at column 1 to PurgeDAD_22 at column 23.
            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_CpiName_2a], 50);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_2"], 50);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_CpiCPI_Date], 100);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_3"], 100);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_CPIType], 200);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_4"], 200);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_CPIPriority_3a],
                100);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_5"], 100);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_Qty_5a], 50);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_6"], 50);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;
            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_Code_Comp8a], 100);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_7"], 100);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_Unit_Cost_6a], 50);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_8"], 50);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;
            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_Total_Cost_7a], 50);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_9"], 50);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_InterpAdj10a], 50);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_10"], 50);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;
            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_DiscountAdj9a], 50);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_11"], 50);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            // The six columns from here, with settings PurgeDAD_12 to PurgeDAD_17, alternate code
            // and date for the three capitated pairs in dataRow[13] to dataRow[18].
            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_CapL_1a], 50);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_12"], 50);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;
            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_Date_1b], 100);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_13"], 100);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_CapC_Amt2a], 50);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_14"], 50);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;
            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_Date_2b], 50);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_15"], 50);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_CapL_Amt3a], 50);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_16"], 50);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;
            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_Date_3b], 50);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_17"], 50);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            // The next three columns, dataRow[19] to dataRow[21] (the assessor fields per
            // AddRecordItem), use the same resource labels as the code, interpreter and time
            // columns in the CPI purge view.
            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_Code_11b], 200);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_18"], 200);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;
            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_Interpreter_Adj2a],
                80);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_19"], 80);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_Time_2b], 80);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_20"], 80);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_Remarks_11a], 200);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_21"], 200);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;
            // The last column, setting PurgeDAD_22, holds dataRow[23], so the row ends at
            // SubItems[23], the highest index Purge reads.
            chItemIndex = lvRecords.Columns.Add(
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PurgeOrRecover_Silent_Remarks10a],
                200);
            chItemIndex.Width =
                cCheckUserSizeSetting.Execute(
                    CoreController.CoreControlDetail.User.UserSettings["PurgeDAD_22"], 200);
            if (chItemIndex.Width < 5) chItemIndex.Width = 5;

            lvRecords.View = View.Details;
        }

        /// <summary>
        /// Leaving the item text blank makes SubItems[k] hold dataRow[k] for k from 1 to 23. A
        /// fetched table with fewer than 24 columns makes the DataRow indexer throw while the list
        /// loads. Column 0 becomes the record key in Tag through cCommonMethods.ParseLong, and only
        /// rows whose Tag is a long are counted, recovered or purged.
        /// </summary>
        private void AddRecordItem(DataRow dataRow)
        {
            var lvrItem = lvRecords.Items.Add("");

            lvrItem.SubItems.Add(dataRow[1].ToString()); //PostingOrder
            lvrItem.SubItems.Add(dataRow[2].ToString()); //CPICode

            lvrItem.SubItems.Add(dataRow[3].ToString()); //CPIName
            lvrItem.SubItems.Add(dataRow[4].ToString()); //CPIDate

            lvrItem.SubItems.Add(dataRow[5].ToString()); //CPIType
            lvrItem.SubItems.Add(dataRow[6].ToString()); //CPIPriority
            lvrItem.SubItems.Add(dataRow[7].ToString()); //CPIQuantity
            lvrItem.SubItems.Add(dataRow[8].ToString()); //ComplianceCode
            lvrItem.SubItems.Add(dataRow[9].ToString()); //UnitCost
            lvrItem.SubItems.Add(dataRow[10].ToString()); //TotalCost
            lvrItem.SubItems.Add(dataRow[11].ToString()); //InterpreterAdjusted
            lvrItem.SubItems.Add(dataRow[12].ToString()); //DiscountAdjusted
            lvrItem.SubItems.Add(dataRow[13].ToString()); //CapitatedCode_1
            lvrItem.SubItems.Add(dataRow[14].ToString()); //CapitatedDate_1
            lvrItem.SubItems.Add(dataRow[15].ToString()); //CapitatedCode_2
            lvrItem.SubItems.Add(dataRow[16].ToString()); //CapitatedDate_2
            lvrItem.SubItems.Add(dataRow[17].ToString()); //CapitatedCode_3
            lvrItem.SubItems.Add(dataRow[18].ToString()); //CapitatedDate_3
            lvrItem.SubItems.Add(dataRow[19].ToString()); //AssessorCode
            lvrItem.SubItems.Add(dataRow[20].ToString()); //AssessorAdjusted
            lvrItem.SubItems.Add(dataRow[21].ToString()); //AssessorTime
            lvrItem.SubItems.Add(dataRow[22].ToString()); //Remarks
            lvrItem.SubItems.Add(dataRow[23].ToString()); //SilentRemarks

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
        /// Count and the literal " Records" are appended straight after the resource text, so 40
        /// fetched rows give that text followed by "40 Records".
        /// </summary>
        public string Title =>
            CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Purge_Recover_DAD_Records] + Count +
            " Records";

        public int RecoverCount => SelectCount();

        public int PurgeCount => SelectCount();

        /// <summary>
        /// Walks from the last row down so that RemoveAt(i) only shifts rows already visited. For
        /// example, with rows 0 to 4 and rows 4 and 2 recovered, removing 4 and then 2 leaves rows
        /// 0, 1 and 3 and skips none. A checked row that fails cCheckRecoverStatus stays listed and
        /// checked.
        /// </summary>
        public void Recover()
        {
            for (var i = lvRecords.Items.Count - 1; i >= 0; i--)
                if (lvRecords.Items[i].Checked && lvRecords.Items[i].Tag is long)
                    if (cCheckRecoverStatus.Execute((long) lvRecords.Items[i].Tag))
                    {
                        // This audit takes the controller detail, the key re-parsed from the Tag's
                        // text and the Recover operation, with no module arguments. It runs before
                        // cRecoverVisit acts on the record.
                        cOperationAuditPurgeVisit.Execute(CoreController.CoreControlDetail,
                            cCommonMethods.ParseLong(lvRecords.Items[i].Tag.ToString()), eOperation.Recover);
                        cRecoverVisit.Execute((long) lvRecords.Items[i].Tag);
                        lvRecords.Items.RemoveAt(i);
                    }
        }

        public void Purge()
        {
            // Same backward walk as Recover, gated here by cCheckPurgeStatus, which also receives
            // the controller.
            for (var i = lvRecords.Items.Count - 1; i >= 0; i--)
                if (lvRecords.Items[i].Checked && lvRecords.Items[i].Tag is long)
                    if (cCheckPurgeStatus.Execute(CoreController, (long) lvRecords.Items[i].Tag))
                    {
                        // Receives the user's date format, user ID and coder number, the key, and
                        // the 22 texts in SubItems[2] to SubItems[23]. These are read from the row
                        // as displayed, so this call must come before RemoveAt. SubItems[1], the
                        // posting order per AddRecordItem, is not passed.
                        cAuditPurgeDAD.Execute(
                            CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat),
                            CoreController.CoreControlDetail.User.UserID,
                            CoreController.CoreControlDetail.User.UserProfile.CoderNumber,
                            (long) lvRecords.Items[i].Tag,
                            lvRecords.Items[i].SubItems[2].Text, lvRecords.Items[i].SubItems[3].Text,
                            lvRecords.Items[i].SubItems[4].Text, lvRecords.Items[i].SubItems[5].Text,
                            lvRecords.Items[i].SubItems[6].Text, lvRecords.Items[i].SubItems[7].Text,
                            lvRecords.Items[i].SubItems[8].Text, lvRecords.Items[i].SubItems[9].Text,
                            lvRecords.Items[i].SubItems[10].Text, lvRecords.Items[i].SubItems[11].Text,
                            lvRecords.Items[i].SubItems[12].Text, lvRecords.Items[i].SubItems[13].Text,
                            lvRecords.Items[i].SubItems[14].Text, lvRecords.Items[i].SubItems[15].Text,
                            lvRecords.Items[i].SubItems[16].Text, lvRecords.Items[i].SubItems[17].Text,
                            lvRecords.Items[i].SubItems[18].Text, lvRecords.Items[i].SubItems[19].Text,
                            lvRecords.Items[i].SubItems[20].Text, lvRecords.Items[i].SubItems[21].Text,
                            lvRecords.Items[i].SubItems[22].Text, lvRecords.Items[i].SubItems[23].Text
                        );
                        // The operation audit follows the field audit, and both come before
                        // cPurgeDAD.
                        cOperationAuditPurgeVisit.Execute(CoreController.CoreControlDetail,
                            cCommonMethods.ParseLong(lvRecords.Items[i].Tag.ToString()), eOperation.Purge);
                        cPurgeDAD.Execute((long) lvRecords.Items[i].Tag);
                        // The row leaves the view only after cPurgeDAD returns. If any call for a
                        // row throws, that row and the lower-indexed rows not yet visited stay in
                        // the list.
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
        /// <summary>
        /// Checkbox list with one row per fetched record. Its checks are the selection that
        /// Recover, Purge and the count properties read.
        /// </summary>
        private System.Windows.Forms.ListView lvRecords;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// CheckBoxes puts the selection boxes in the blank first column, and Dock fills the
        /// control with the list. Details view is set here and again in CreateHeader.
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
            // PurgeRecoverDAD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvRecords);
            this.Name = "PurgeRecoverDAD";
            this.Size = new System.Drawing.Size(449, 263);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
