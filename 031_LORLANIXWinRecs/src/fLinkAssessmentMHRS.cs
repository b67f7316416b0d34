/*
 * Implements a dialog that moves the current assessment record, plus any checked sibling records,
 * onto a different parent assessment link. The constructor fills two list views from database
 * fetches. lvLinks offers candidate parent links, and lvOther lists the records already under the
 * current parent. On Select, one shared WHERE clause is built from the current RecordKey and the
 * checked sibling IDs. Three UPDATE statements copy link, visit and section fields from the chosen
 * parent into those rows, then SetCurrentFlagMHRS runs for the old and new link in a single
 * ExecuteStatements batch. Column widths are restored from user settings when the headers are
 * built and written back on close.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    public class fLinkAssessmentMHRS : Form
    {
        private IContainer components;

        private Label lblParent;

        private ListView lvLinks;

        private ListView lvOther;

        private Label lblOther;

        private Button btnCancel;

        private Button btnSelect;

        /// <summary>
        /// The chosen parent's RecordID, which callers read after the dialog closes; it is 0 when
        /// nothing was applied, because it starts at 0 and Cancel resets it.
        /// </summary>
        public long LinkID
        {
            get;
            private set;
        }
        private IModule Module
        {
            get;
            set;
        }

        /// <summary>
        /// Index of the last clicked column in lvLinks; -1 means no column has been sorted yet, so
        /// the first click on any column always sorts ascending.
        /// </summary>
        private int SortColumnLink
        {
            get;
            set;
        }

        private int SortColumnOther
        {
            get;
            set;
        }

        /// <summary>
        /// Module must be assigned before FillLinks and FillOther, since both read its fields,
        /// settings and string resources. The event handlers are attached only after the lists are
        /// filled, so setting Checked = false while adding rows does not run lvOther_ItemChecked.
        /// </summary>
        public fLinkAssessmentMHRS(IModule module)
        {
            InitializeComponent();
            this.Module = module;
            this.LinkID = (long)0;
            this.SortColumnLink = -1;
            this.SortColumnOther = -1;
            this.FillLinks();
            this.FillOther();
            this.lvLinks.ColumnClick += new ColumnClickEventHandler(this.lvLinks_ColumnClick);
            this.lvOther.ColumnClick += new ColumnClickEventHandler(this.lvOther_ColumnClick);
            this.lvOther.ItemChecked += new ItemCheckedEventHandler(this.lvOther_ItemChecked);
            base.Load += new EventHandler(this.Form_Load);
            base.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
            base.KeyDown += new KeyEventHandler(this.Form_KeyDown);
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        }

        /// <summary>
        /// Runs from Form_Load and replaces the designer caption " LORLANIX" with the dialog's own
        /// title.
        /// </summary>
        private void SetText()
        {
            this.SetCaption();
        }

        private void SetCaption()
        {
            this.Text = "Change Assessment Link Selection";
        }
        /// <summary>
        /// Clears the items and adds headers on each call. Each row of the first table from
        /// cFecthLink_MHRS becomes one lvLinks item.
        /// </summary>
        private void FillLinks()
        {
            this.lvLinks.Items.Clear();
            this.CreateHeaderLinks();
            using (System.Data.DataSet dataSet = cFecthLink_MHRS.Fetch(this.Module))
            {
                foreach (System.Data.DataRow row in dataSet.Tables[0].Rows)
                {
                    this.AddRecordItemLinks(row);
                }
            }
        }

        /// <summary>
        /// Adds seven columns whose titles come from the string resources, and takes each width
        /// from the user setting LinkMHRS_0 to LinkMHRS_6, with the given default passed to
        /// cCheckUserSizeSetting. Form_FormClosing writes the same keys back by column index, so
        /// the order of these Add calls must match those indexes.
        /// </summary>
        private void CreateHeaderLinks()
        {
            ColumnHeader createHeader = this.lvLinks.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Assmt_Type], 50);
            createHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["LinkMHRS_0"], 50);
            // Keeps a column from being restored so narrow that it cannot be grabbed and widened;
            // for example, a saved width of 0 becomes 5.
            if (createHeader.Width < 5)
            {
                createHeader.Width = 5;
            }
            createHeader = this.lvLinks.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Form_No], 50);
            createHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["LinkMHRS_1"], 50);
            if (createHeader.Width < 5)
            {
                createHeader.Width = 5;
            }
            createHeader = this.lvLinks.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Vers_No], 50);
            createHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["LinkMHRS_2"], 50);
            if (createHeader.Width < 5)
            {
                createHeader.Width = 5;
            }
            createHeader = this.lvLinks.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Assmt_Date], 100);
            createHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["LinkMHRS_3"], 100);
            if (createHeader.Width < 5)
            {
                createHeader.Width = 5;
            }
            createHeader = this.lvLinks.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Curnt], 50);
            createHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["LinkMHRS_4"], 50);
            if (createHeader.Width < 5)
            {
                createHeader.Width = 5;
            }
            createHeader = this.lvLinks.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Encounter_No], 100);
            createHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["LinkMHRS_5"], 100);
            if (createHeader.Width < 5)
            {
                createHeader.Width = 5;
            }
            createHeader = this.lvLinks.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Archived], 50);
            createHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["LinkMHRS_6"], 50);
            if (createHeader.Width < 5)
            {
                createHeader.Width = 5;
            }
            this.lvLinks.View = View.Details;
        }

        /// <summary>
        /// Column 0 of the row is the record ID, stored as a long in Tag and not shown. Columns 1
        /// to 7 fill the seven visible columns in header order.
        /// </summary>
        private void AddRecordItemLinks(System.Data.DataRow dataRow)
        {
            ListViewItem listViewItem = this.lvLinks.Items.Add(dataRow.ItemArray[1].ToString());
            listViewItem.SubItems.Add(dataRow.ItemArray[2].ToString());
            listViewItem.SubItems.Add(dataRow.ItemArray[3].ToString());
            listViewItem.SubItems.Add(dataRow.ItemArray[4].ToString());
            listViewItem.SubItems.Add(dataRow.ItemArray[5].ToString());
            listViewItem.SubItems.Add(dataRow.ItemArray[6].ToString());
            listViewItem.SubItems.Add(dataRow.ItemArray[7].ToString());
            listViewItem.Tag = cCommonMethods.ParseLong(dataRow.ItemArray[0].ToString());
        }

        /// <summary>
        /// The headers are created before the early return, so Form_FormClosing can always read
        /// columns 1 to 4 even when the list stays empty.
        /// </summary>
        private void FillOther()
        {
            this.lvOther.Items.Clear();
            this.CreateHeaderOther();
            // When the module's FK300006 value parses to 0 or less, the current record has no
            // parent link, so there are no sibling records to list.
            if (cCommonMethods.ParseLong(this.Module.Fields["FK300006"].FieldElements[0][eFieldValueKey.System]) <= 0)
            {
                return;
            }
            using (System.Data.DataSet dataSet = cFecthOther_MHRS.Fetch(this.Module))
            {
                foreach (System.Data.DataRow row in dataSet.Tables[0].Rows)
                {
                    this.AddRecordItemOther(row);
                }
            }
        }

        /// <summary>
        /// Column 0 is a fixed 25-pixel, untitled column that holds only the check box. It has no
        /// saved width, which is why Form_FormClosing stores OtherLinkMHRS_1 to _4 only.
        /// </summary>
        private void CreateHeaderOther()
        {
            ColumnHeader createHeader = this.lvOther.Columns.Add("", 25);
            createHeader.AutoResize(ColumnHeaderAutoResizeStyle.None);
            createHeader = this.lvOther.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Assmt_Pattern_Name], 100);
            createHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["OtherLinkMHRS_1"], 100);
            if (createHeader.Width < 5)
            {
                createHeader.Width = 5;
            }
            createHeader = this.lvOther.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Assmt_Date], 100);
            createHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["OtherLinkMHRS_2"], 100);
            if (createHeader.Width < 5)
            {
                createHeader.Width = 5;
            }
            createHeader = this.lvOther.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Curnt], 50);
            createHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["OtherLinkMHRS_3"], 50);
            if (createHeader.Width < 5)
            {
                createHeader.Width = 5;
            }
            createHeader = this.lvOther.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Submitted], 50);
            createHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["OtherLinkMHRS_4"], 50);
            if (createHeader.Width < 5)
            {
                createHeader.Width = 5;
            }
            this.lvOther.View = View.Details;
        }

        /// <summary>
        /// The first cell is empty so the check box stands alone. Row columns 1 to 4 map to
        /// subitems 1 to 4, which puts the submitted flag at subitem 4, the index
        /// lvOther_ItemChecked tests. Column 0 goes into Tag as the record ID.
        /// </summary>
        private void AddRecordItemOther(System.Data.DataRow dataRow)
        {
            ListViewItem listViewItem = this.lvOther.Items.Add("");
            listViewItem.SubItems.Add(dataRow.ItemArray[1].ToString());
            listViewItem.SubItems.Add(dataRow.ItemArray[2].ToString());
            listViewItem.SubItems.Add(dataRow.ItemArray[3].ToString());
            listViewItem.SubItems.Add(dataRow.ItemArray[4].ToString());
            listViewItem.Tag = cCommonMethods.ParseLong(dataRow.ItemArray[0].ToString());
            listViewItem.Checked = false;
        }

        /// <summary>
        /// Builds an UPDATE that copies LinkID and UniversalEpisodeIdentifier from the chosen
        /// parent's VH_Record row (RecordID = LinkID) into every row matched by the links clause
        /// that btnSelect_Click appends.
        /// </summary>
        private ICommand CommandRecord(string links)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append(" update VH_Record set LinkID = u.LinkID, UniversalEpisodeIdentifier = u.UniversalEpisodeIdentifier ");
            stringBuilder.Append(" from(select LinkID, UniversalEpisodeIdentifier from VH_Record where RecordID = ");
            stringBuilder.Append(this.LinkID);
            stringBuilder.Append(" ) u ");
            stringBuilder.Append(links);
            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
        }

        /// <summary>
        /// Same pattern as CommandRecord for VH_Visit: AdmitDate and EncounterNumber are taken from
        /// the parent's visit row.
        /// </summary>
        private ICommand CommandVisit(string links)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append(" update VH_Visit set AdmitDate = u.AdmitDate, EncounterNumber = u.EncounterNumber ");
            stringBuilder.Append(" from(select AdmitDate, EncounterNumber from VH_Visit where RecordID = ");
            stringBuilder.Append(this.LinkID);
            stringBuilder.Append(" ) u ");
            stringBuilder.Append(links);
            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
        }

        /// <summary>
        /// Same pattern for MHRS_SecAA: AA3 and AA5 are copied from the parent's section row.
        /// </summary>
        private ICommand CommandSecAA(string links)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append(" update MHRS_SecAA set AA3 = u.AA3, AA5 = u.AA5 ");
            stringBuilder.Append(" from(select AA3, AA5 from MHRS_SecAA where RecordID = ");
            stringBuilder.Append(this.LinkID);
            stringBuilder.Append(" ) u ");
            stringBuilder.Append(links);
            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
        }

        /// <summary>
        /// Runs SetCurrentFlagMHRS for the link the record had before the change, passing the
        /// module's FK300006 value.
        /// </summary>
        private ICommand CommandCurrentOldLink()
        {
            cCommand cCommand = new cCommand(eCommandType.StoredProcedure, "SetCurrentFlagMHRS", "");
            cCommand.Parameters.Include(new cParameter("@linkID", System.Data.DbType.Int64, 0, this.Module.Fields["FK300006"].FieldElements[0][eFieldValueKey.System]));
            return cCommand;
        }

        /// <summary>
        /// Runs the same procedure for the newly chosen link; btnSelect_Click queues it after the
        /// old-link call.
        /// </summary>
        private ICommand CommandCurrentNewLink()
        {
            cCommand cCommand = new cCommand(eCommandType.StoredProcedure, "SetCurrentFlagMHRS", "");
            cCommand.Parameters.Include(new cParameter("@linkID", System.Data.DbType.Int64, 0, this.LinkID));
            return cCommand;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(this.Module.CoreController.CoreControlDetail.User, this);
            this.SetText();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees these keys before the focused
        /// control does. Escape acts as Cancel and F7 acts as Select; both pass null sender and
        /// args, which neither handler reads.
        /// </summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel_Click(null, null);
            }
            else if (e.KeyCode == Keys.F7)
            {
                this.btnSelect_Click(null, null);
            }
        }

        /// <summary>
        /// Saves the window settings and then every resizable column width, under the same keys the
        /// CreateHeader methods read.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            cScreenSettingsKeep.Execute(this.Module.CoreController.CoreControlDetail.User, this);
            IUserSettings userSettings = this.Module.CoreController.CoreControlDetail.User.UserSettings;
            userSettings["LinkMHRS_0"] = this.lvLinks.Columns[0].Width.ToString();
            userSettings["LinkMHRS_1"] = this.lvLinks.Columns[1].Width.ToString();
            userSettings["LinkMHRS_2"] = this.lvLinks.Columns[2].Width.ToString();
            userSettings["LinkMHRS_3"] = this.lvLinks.Columns[3].Width.ToString();
            userSettings["LinkMHRS_4"] = this.lvLinks.Columns[4].Width.ToString();
            userSettings["LinkMHRS_5"] = this.lvLinks.Columns[5].Width.ToString();
            userSettings["LinkMHRS_6"] = this.lvLinks.Columns[6].Width.ToString();
            userSettings["OtherLinkMHRS_1"] = this.lvOther.Columns[1].Width.ToString();
            userSettings["OtherLinkMHRS_2"] = this.lvOther.Columns[2].Width.ToString();
            userSettings["OtherLinkMHRS_3"] = this.lvOther.Columns[3].Width.ToString();
            userSettings["OtherLinkMHRS_4"] = this.lvOther.Columns[4].Width.ToString();
        }

        /// <summary>
        /// With MultiSelect off, SelectedItems[0] is the only possible choice. If nothing is
        /// selected, LinkID keeps its current value, which is 0 before any selection, so the
        /// warning shows and the dialog stays open.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (this.lvLinks.SelectedItems.Count > 0)
            {
                this.LinkID = cCommonMethods.ParseLong(this.lvLinks.SelectedItems[0].Tag.ToString());
            }
            if (this.LinkID == (long)0)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "You must select an assessment link to change");
                return;
            }
            // The current record's RecordKey always leads the list. Each checked item with a
            // positive ID is appended after a comma; for example, RecordKey 10 with checked IDs 12
            // and 15 gives " where RecordID in (10,12,15)".
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append(" where RecordID in (");
            stringBuilder.Append(this.Module.ModuleDataAccess.RecordKey);
            foreach (ListViewItem item in this.lvOther.Items)
            {
                if (item.Checked && cCommonMethods.ParseLong(item.Tag.ToString()) > (long)0)
                {
                    stringBuilder.Append(",");
                    stringBuilder.Append(item.Tag.ToString());
                }
            }
            stringBuilder.Append(")");
            // All five commands go to the database in one ExecuteStatements call: the three copies
            // first, then the old-link flag, then the new one. The form closes with LinkID left
            // set for the caller.
            ICommands cCommands = new cCommands();
            cCommands.Include(this.CommandRecord(stringBuilder.ToString()));
            cCommands.Include(this.CommandVisit(stringBuilder.ToString()));
            cCommands.Include(this.CommandSecAA(stringBuilder.ToString()));
            cCommands.Include(this.CommandCurrentOldLink());
            cCommands.Include(this.CommandCurrentNewLink());
            cDataAccess.GetInstance().ExecuteStatements(cCommands);
            base.Close();
        }

        /// <summary>
        /// Clearing LinkID tells the caller that no change was made.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.LinkID = (long)0;
            base.Close();
        }

        /// <summary>
        /// A click on a new column starts ascending, and each further click on the same column
        /// flips the direction. The sorter is then built from the clicked column and the resulting
        /// direction.
        /// </summary>
        private void lvLinks_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != this.SortColumnLink)
            {
                this.SortColumnLink = e.Column;
                this.lvLinks.Sorting = SortOrder.Ascending;
            }
            else if (this.lvLinks.Sorting == SortOrder.Ascending)
            {
                this.lvLinks.Sorting = SortOrder.Descending;
            }
            else
            {
                this.lvLinks.Sorting = SortOrder.Ascending;
            }
            this.lvLinks.Sort();
            this.lvLinks.ListViewItemSorter = new cToolsListSorter(e.Column, this.lvLinks.Sorting);
        }

        /// <summary>
        /// Same toggle as lvLinks_ColumnClick, tracked separately in SortColumnOther so the two
        /// lists keep their own sort state.
        /// </summary>
        private void lvOther_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != this.SortColumnOther)
            {
                this.SortColumnOther = e.Column;
                this.lvOther.Sorting = SortOrder.Ascending;
            }
            else if (this.lvOther.Sorting == SortOrder.Ascending)
            {
                this.lvOther.Sorting = SortOrder.Descending;
            }
            else
            {
                this.lvOther.Sorting = SortOrder.Ascending;
            }
            this.lvOther.Sort();
            this.lvOther.ListViewItemSorter = new cToolsListSorter(e.Column, this.lvOther.Sorting);
        }

        /// <summary>
        /// Refuses to check a row whose submitted flag in subitem 4 is "Y" by warning and
        /// unchecking it again. The uncheck raises this event once more with Checked false, which
        /// passes through without another message.
        /// </summary>
        private void lvOther_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ListViewItem item = e.Item;
            if (item != null && item.Checked && item.SubItems[4].Text.ToString() == "Y")
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "This record has been submitted, the assessment link can not be changed");
                item.Checked = false;
            }
        }

        /// <summary>
        /// Disposes the designer component container when it exists, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out both lists and buttons. lvLinks is single-select with full-row selection,
        /// lvOther shows check boxes, the dialog has a fixed border and opens centred on its
        /// parent, and KeyPreview is enabled for Form_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(LORLANIX.WinRecs.fLinkAssessmentMHRS));
            this.lblParent = new System.Windows.Forms.Label();
            this.lvLinks = new System.Windows.Forms.ListView();
            this.lvOther = new System.Windows.Forms.ListView();
            this.lblOther = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.lblParent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblParent.AutoSize = true;
            this.lblParent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblParent.Location = new System.Drawing.Point(572, 9);
            this.lblParent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblParent.Name = "lblParent";
            this.lblParent.Size = new System.Drawing.Size(195, 20);
            this.lblParent.TabIndex = 0;
            this.lblParent.Text = "Select new parent link";
            this.lvLinks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvLinks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvLinks.FullRowSelect = true;
            this.lvLinks.HideSelection = false;
            this.lvLinks.Location = new System.Drawing.Point(572, 45);
            this.lvLinks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lvLinks.MultiSelect = false;
            this.lvLinks.Name = "lvLinks";
            this.lvLinks.Size = new System.Drawing.Size(893, 559);
            this.lvLinks.TabIndex = 6;
            this.lvLinks.UseCompatibleStateImageBehavior = false;
            this.lvLinks.View = System.Windows.Forms.View.Details;
            this.lvOther.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lvOther.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvOther.CheckBoxes = true;
            this.lvOther.FullRowSelect = true;
            this.lvOther.HideSelection = false;
            this.lvOther.Location = new System.Drawing.Point(17, 45);
            this.lvOther.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lvOther.Name = "lvOther";
            this.lvOther.Size = new System.Drawing.Size(541, 559);
            this.lvOther.TabIndex = 7;
            this.lvOther.UseCompatibleStateImageBehavior = false;
            this.lvOther.View = System.Windows.Forms.View.Details;
            this.lblOther.AutoSize = true;
            this.lblOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOther.Location = new System.Drawing.Point(13, 9);
            this.lblOther.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOther.Name = "lblOther";
            this.lblOther.Size = new System.Drawing.Size(309, 20);
            this.lblOther.TabIndex = 8;
            this.lblOther.Text = "Other assessments linked to parent";
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCancel.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnCancel.Image");
            this.btnCancel.Location = new System.Drawing.Point(1304, 625);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(161, 62);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "  Cancel";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnSelect.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnSelect.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnSelect.Image");
            this.btnSelect.Location = new System.Drawing.Point(1125, 625);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(161, 62);
            this.btnSelect.TabIndex = 9;
            this.btnSelect.TabStop = false;
            this.btnSelect.Text = "   Select";
            this.btnSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9f, 20f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1478, 701);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnSelect);
            base.Controls.Add(this.lblOther);
            base.Controls.Add(this.lvOther);
            base.Controls.Add(this.lvLinks);
            base.Controls.Add(this.lblParent);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "fLinkAssessmentMHRS";
            base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " LORLANIX";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
