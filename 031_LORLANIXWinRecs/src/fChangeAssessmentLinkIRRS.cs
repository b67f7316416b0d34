/*
 * Provides a modal dialog for changing which link row the module's current record is attached to.
 * The constructor fills two list views. lvLinks is loaded from cFecthLink_IRRS.Fetch, and each
 * item keeps three keys in its Tag. lvOther is loaded from cFetchOtherLinkID_IRRS.Fetch, but only
 * when field FK700103 holds a positive key. Column widths come from the user's settings when the
 * lists are built and are written back when the form closes. Select turns the chosen link's keys
 * into one batch of commands, runs it in a single call, sets Changed to true and closes; Cancel
 * and Escape close with Changed false, so callers read Changed once the dialog has closed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    public class fChangeAssessmentLinkIRRS : Form
    {
        private IContainer components;

        /// <summary>
        /// The order matters: InitializeComponent must create the list views before the Fill
        /// methods use them, and Module must be set before either Fill runs because both read its
        /// fields and user settings. The sort columns start at -1 so the first click on any column
        /// (index 0 or more) counts as a new column. Handlers are attached only after filling, so
        /// loading rows runs none of them.
        /// </summary>
        public fChangeAssessmentLinkIRRS(IModule module)
        {
            this.InitializeComponent();
            this.Module = module;
            this.Changed = false;
            this.SortColumnLink = -1;
            this.SortColumnOther = -1;
            this.FillLinks();
            this.FillOther();
            this.lvLinks.ColumnClick += new ColumnClickEventHandler(this.lvLinks_ColumnClick);
            this.lvOther.ColumnClick += new ColumnClickEventHandler(this.lvOther_ColumnClick);
            this.lvOther.ItemChecked += new ItemCheckedEventHandler(this.lvOther_ItemChecked);
            this.Load += new EventHandler(this.Form_Load);
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
            this.KeyDown += new KeyEventHandler(this.Form_KeyDown);
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        }

        /// <summary>
        /// Becomes true only in btnSelect_Click, after the command batch has run. Closing with
        /// Cancel, Escape or the window frame leaves it false.
        /// </summary>
        public bool Changed { get; private set; }

        private IModule Module { get; set; }
        /// <summary>
        /// Index of the lvLinks column that was last used for sorting; -1 until the first header
        /// click.
        /// </summary>
        private int SortColumnLink { get; set; }
        /// <summary>
        /// Same as SortColumnLink but for lvOther; the two lists keep separate sort state.
        /// </summary>
        private int SortColumnOther { get; set; }

        /// <summary>
        /// Called from Form_Load. It replaces the " LORLANIX" caption set by InitializeComponent.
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
        /// assessmentLink is true when the first value of field FK700108 parses to the current
        /// record key; for example, FK700108 "123" with RecordKey 123 gives true. That flag is
        /// passed on to the fetch. Only table 0 is read, and the DataSet is disposed once its rows
        /// have been copied into items.
        /// </summary>
        private void FillLinks()
        {
            this.lvLinks.Items.Clear();

            this.CreateHeaderLinks();
            long ParentParentRecordKey = cCommonMethods.ParseLong(this.Module.Fields["FK700108"].FieldElements[0][eFieldValueKey.System]);
            long ParentRecordKey = this.Module.ModuleDataAccess.RecordKey;
            bool assessmentLink = (ParentParentRecordKey == ParentRecordKey);

            DataSet DataSet = cFecthLink_IRRS.Fetch(this.Module, false, assessmentLink,false);

            using (DataSet)
            {
                foreach (System.Data.DataRow DataRow in DataSet.Tables[0].Rows)
                {
                    this.AddRecordItemLinks(DataRow);
                }
            }
        }

        /// <summary>
        /// Adds six columns. Each width comes from a saved user setting, with 50 or 100 as the
        /// default handed to cCheckUserSizeSetting, and is then raised to at least 5 pixels so a
        /// column saved at zero width can still be seen and dragged. The setting keys LinkIRRS_A
        /// and LinkIRRS_0 to LinkIRRS_4 match column indexes 0 to 5 in Form_FormClosing, so a
        /// change to the column order must be made in both places.
        /// </summary>
        private void CreateHeaderLinks()
        {
            ColumnHeader ColumnHeader = this.lvLinks.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.SpecimenID], 50);

            ColumnHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["LinkIRRS_A"], 50);
            if (ColumnHeader.Width < 5) ColumnHeader.Width = 5;

            ColumnHeader = this.lvLinks.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.IRRSType], 50);

            ColumnHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["LinkIRRS_0"], 50);
            if (ColumnHeader.Width < 5) ColumnHeader.Width = 5;

            ColumnHeader = this.lvLinks.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CounterID], 50);

            ColumnHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["LinkIRRS_1"], 50);
            if (ColumnHeader.Width < 5) ColumnHeader.Width = 5;

            ColumnHeader = this.lvLinks.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CounterCode], 50);

            ColumnHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["LinkIRRS_2"], 50);
            if (ColumnHeader.Width < 5) ColumnHeader.Width = 5;

            ColumnHeader = this.lvLinks.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LastName], 100);

            ColumnHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["LinkIRRS_3"], 100);
            if (ColumnHeader.Width < 5) ColumnHeader.Width = 5;

            ColumnHeader = this.lvLinks.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FirstName], 100);

            ColumnHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["LinkIRRS_4"], 100);
            if (ColumnHeader.Width < 5) ColumnHeader.Width = 5;

            this.lvLinks.View = View.Details;
        }

        /// <summary>
        /// Displays row columns 3, 4, 5, 6, 7 and 9, in the same order as the headers. Row column 8
        /// is not shown. Row columns 0 to 2 are parsed into a three-element array stored in Tag,
        /// which btnSelect_Click reads as the new parent key, the assessment key and the new
        /// assessment key.
        /// </summary>
        private void AddRecordItemLinks(System.Data.DataRow dataRow)
        {
            ListViewItem listViewItem = this.lvLinks.Items.Add(dataRow[3].ToString());

            listViewItem.SubItems.Add(dataRow[4].ToString());
            listViewItem.SubItems.Add(dataRow[5].ToString());
            listViewItem.SubItems.Add(dataRow[6].ToString());
            listViewItem.SubItems.Add(dataRow[7].ToString());
            listViewItem.SubItems.Add(dataRow[9].ToString());

            long[] LinkKeys = new long[3];
            LinkKeys[0] = cCommonMethods.ParseLong(dataRow[0].ToString());
            LinkKeys[1] = cCommonMethods.ParseLong(dataRow[1].ToString());
            LinkKeys[2] = cCommonMethods.ParseLong(dataRow[2].ToString());
            listViewItem.Tag = LinkKeys;
        }

        /// <summary>
        /// Turns off the check boxes that InitializeComponent enables, then rebuilds the headers.
        /// When FK700103 parses to 0 or less, nothing is fetched and the list shows headers only.
        /// </summary>
        private void FillOther()
        {
            this.lvOther.CheckBoxes = false;
            this.lvOther.Items.Clear();

            this.CreateHeaderOther();

            long ParentRecordKey = cCommonMethods.ParseLong(this.Module.Fields["FK700103"].FieldElements[0][eFieldValueKey.System]);

            if (ParentRecordKey > 0)
            {
                DataSet DataSet = cFetchOtherLinkID_IRRS.Fetch(this.Module);

                using (DataSet)
                {
                    foreach (System.Data.DataRow DataRow in DataSet.Tables[0].Rows)
                    {
                        this.AddRecordItemOther(DataRow);
                    }
                }
            }
        }

        /// <summary>
        /// Adds four columns whose widths use the keys OtherLinkIRRS_1 to OtherLinkIRRS_4. These
        /// keys match column indexes 0 to 3 when the form closes, and each width has the same
        /// 5-pixel floor as in lvLinks.
        /// </summary>
        private void CreateHeaderOther()
        {
            ColumnHeader ColumnHeader = this.lvOther.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.SpecimenID], 100);

            ColumnHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["OtherLinkIRRS_1"], 100);
            if (ColumnHeader.Width < 5) ColumnHeader.Width = 5;

            ColumnHeader = this.lvOther.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LastName], 100);

            ColumnHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["OtherLinkIRRS_2"], 100);
            if (ColumnHeader.Width < 5) ColumnHeader.Width = 5;

            ColumnHeader = this.lvOther.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Type], 50);

            ColumnHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["OtherLinkIRRS_3"], 50);
            if (ColumnHeader.Width < 5) ColumnHeader.Width = 5;

            ColumnHeader = this.lvOther.Columns.Add(this.Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Visit], 50);

            ColumnHeader.Width = cCheckUserSizeSetting.Execute(this.Module.CoreController.CoreControlDetail.User.UserSettings["OtherLinkIRRS_4"], 50);
            if (ColumnHeader.Width < 5) ColumnHeader.Width = 5;

            this.lvOther.View = View.Details;
        }

        /// <summary>
        /// Unlike lvLinks, the Tag here is a single long parsed from row column 0, and row columns
        /// 1 to 4 are displayed.
        /// </summary>
        private void AddRecordItemOther(System.Data.DataRow dataRow)
        {
            ListViewItem listViewItem = this.lvOther.Items.Add(dataRow[1].ToString());

            listViewItem.SubItems.Add(dataRow[2].ToString());
            listViewItem.SubItems.Add(dataRow[3].ToString());
            listViewItem.SubItems.Add(dataRow[4].ToString());

            listViewItem.Tag = cCommonMethods.ParseLong(dataRow[0].ToString());
        }

        /// <summary>
        /// Restores the saved screen settings for this user before setting the caption.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            cScreenSettingsSetup.Execute(this.Module.CoreController.CoreControlDetail.User, this);
            this.SetText();
        }

        /// <summary>
        /// KeyPreview is set to true in InitializeComponent, so the form sees these keys even when
        /// a list view has focus. The click handlers are called with null arguments because neither
        /// one reads its sender or event arguments.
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
        /// Runs on every close, whether through Select, Cancel or the window frame, so column
        /// widths are saved in every case. Each index here must match the order in which
        /// CreateHeaderLinks and CreateHeaderOther add their columns.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            cScreenSettingsKeep.Execute(this.Module.CoreController.CoreControlDetail.User, this);

            IUserSettings UserSettings;

            UserSettings = this.Module.CoreController.CoreControlDetail.User.UserSettings;
            UserSettings["LinkIRRS_A"] = this.lvLinks.Columns[0].Width.ToString();
            UserSettings["LinkIRRS_0"] = this.lvLinks.Columns[1].Width.ToString();
            UserSettings["LinkIRRS_1"] = this.lvLinks.Columns[2].Width.ToString();
            UserSettings["LinkIRRS_2"] = this.lvLinks.Columns[3].Width.ToString();
            UserSettings["LinkIRRS_3"] = this.lvLinks.Columns[4].Width.ToString();
            UserSettings["LinkIRRS_4"] = this.lvLinks.Columns[5].Width.ToString();

            UserSettings["OtherLinkIRRS_1"] = this.lvOther.Columns[0].Width.ToString();
            UserSettings["OtherLinkIRRS_2"] = this.lvOther.Columns[1].Width.ToString();
            UserSettings["OtherLinkIRRS_3"] = this.lvOther.Columns[2].Width.ToString();
            UserSettings["OtherLinkIRRS_4"] = this.lvOther.Columns[3].Width.ToString();
        }

        /// <summary>
        /// Here FK700103 is read as ParentParentRecordKey and FK700108 as ParentRecordKey, while
        /// FillLinks names the FK700108 value ParentParentRecordKey. Both places compare the
        /// FK700108 key with the current record key in the same way.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            long ParentParentRecordKey = cCommonMethods.ParseLong(this.Module.Fields["FK700103"].FieldElements[0][eFieldValueKey.System]);
            long ParentRecordKey       = cCommonMethods.ParseLong(this.Module.Fields["FK700108"].FieldElements[0][eFieldValueKey.System]);
            long CurrentRecordKey      = this.Module.ModuleDataAccess.RecordKey;

            long NewParentRecordKey = 0;
            long AssessmentKey = 0;
            long NewAssessmentKey = 0;

            // lvLinks has MultiSelect set to false, so at most one item can be selected. Its Tag
            // is the three-key array built in AddRecordItemLinks. The local array is replaced by
            // that Tag.
            if (this.lvLinks.SelectedItems.Count > 0)
            {
                long[] LinkKeys = new long[2];

                LinkKeys = ((long[])this.lvLinks.SelectedItems[0].Tag);

                NewParentRecordKey = LinkKeys[0];
                AssessmentKey      = LinkKeys[1];
                NewAssessmentKey   = LinkKeys[2];
            }

            // This catches both an empty selection, where all three keys stay 0, and a row with
            // any key column that parsed to 0. In either case nothing is run and the form stays
            // open.
            if ((NewParentRecordKey == 0) || (AssessmentKey == 0) || (NewAssessmentKey == 0))
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "You must select an assessment link to change");
                return;
            }

            cCommands Commands = new cCommands();

            // When FK700108 names the current record, only the encounter command is added, with
            // ParentRecordKey as its third argument. Otherwise the encounter command takes
            // AssessmentKey instead, and the demographic, visit and section commands keyed on
            // AssessmentKey are added after it.
            if (ParentRecordKey == CurrentRecordKey)
            {
                Commands.Include(cChangeAssessmentDataIRRS.CommandRecordEnctr(CurrentRecordKey, NewParentRecordKey, ParentRecordKey));
            }
            else
            {
                Commands.Include(cChangeAssessmentDataIRRS.CommandRecordEnctr(CurrentRecordKey, NewParentRecordKey, AssessmentKey));
                Commands.Include(cChangeAssessmentDataIRRS.CommandDemographic(CurrentRecordKey, AssessmentKey));
                Commands.Include(cChangeAssessmentDataIRRS.CommandVisit(CurrentRecordKey, AssessmentKey));
                Commands.Include(cChangeAssessmentDataIRRS.CommandVisitIRRSU(CurrentRecordKey, AssessmentKey));
                Commands.Include(cChangeAssessmentDataIRRS.CommandVisitIRRSI(CurrentRecordKey, AssessmentKey));
                Commands.Include(cChangeAssessmentDataIRRS.CommandSecAU(CurrentRecordKey, AssessmentKey));
                Commands.Include(cChangeAssessmentDataIRRS.CommandSecAI(CurrentRecordKey, AssessmentKey));
                Commands.Include(cChangeAssessmentDataIRRS.CommandSecA12U(CurrentRecordKey, AssessmentKey));
                Commands.Include(cChangeAssessmentDataIRRS.CommandSecBU(CurrentRecordKey, AssessmentKey));
                Commands.Include(cChangeAssessmentDataIRRS.CommandSecBI(CurrentRecordKey, AssessmentKey));
                Commands.Include(cChangeAssessmentDataIRRS.CommandSecADU(CurrentRecordKey, AssessmentKey));
                Commands.Include(cChangeAssessmentDataIRRS.CommandSecADI(CurrentRecordKey, AssessmentKey));
            }
            // For every module except CurrentIRRS_01 and CurrentIRRS_03, three clear commands are
            // added first, followed by the discharge visit command and the section R commands.
            if (this.Module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_01 && this.Module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_03)
            {
                Commands.Include(cChangeAssessmentDataIRRS.CommandSecA_Clear(CurrentRecordKey));
                Commands.Include(cChangeAssessmentDataIRRS.CommandVisitD_Clear(CurrentRecordKey));
                Commands.Include(cChangeAssessmentDataIRRS.CommandSecR_Clear(CurrentRecordKey));
                Commands.Include(cChangeAssessmentDataIRRS.CommandVisitDisch(CurrentRecordKey, AssessmentKey));
                Commands.Include(cChangeAssessmentDataIRRS.CommandSecRU(CurrentRecordKey, AssessmentKey));
                Commands.Include(cChangeAssessmentDataIRRS.CommandSecRI(CurrentRecordKey, AssessmentKey));
            }
            // CurrentIRRS_01 still gets this command; only CurrentIRRS_03 skips it.
            if (this.Module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_03)
            {
                Commands.Include(cChangeAssessmentDataIRRS.CommandSecA2U(CurrentRecordKey, AssessmentKey));
            }
            // These four are added for every module. The current-flag command is added twice: once
            // for the FK700103 key and once for the new parent key, so both the old parent and the
            // new one are covered.
            Commands.Include(cChangeAssessmentDataIRRS.CommandVisitLink(CurrentRecordKey, NewParentRecordKey));
            Commands.Include(cChangeAssessmentDataIRRS.CommandVisitDate(this.Module.ModuleElement.ModuleID, CurrentRecordKey));
            Commands.Include(cChangeAssessmentDataIRRS.CommandCurrentFlag(ParentParentRecordKey));
            Commands.Include(cChangeAssessmentDataIRRS.CommandCurrentFlag(NewParentRecordKey));

            // Nothing reaches the data layer until this single call, which runs the whole batch
            // that was built above.
            cDataAccess.GetInstance().ExecuteStatements(Commands);

            // For CurrentIRRS_03 the purge runs only after the batch has executed.
            if (this.Module.ModuleElement.ModuleID == eModuleID.CurrentIRRS_03)
            {
                cPurgeRecordIRRS6.Execute(CurrentRecordKey);
            }

            // Reached only if the statements and the purge return normally. If either throws,
            // Changed stays false and the dialog stays open.
            this.Changed = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Changed = false;
            this.Close();
        }

        /// <summary>
        /// Clicking a new column sorts it ascending, and clicking the same column again flips the
        /// direction. For example, clicking column 2 twice gives ascending and then descending, and
        /// clicking column 0 after that gives ascending again. Sort() runs with the sorter already
        /// in place. Assigning ListViewItemSorter afterwards makes the ListView sort again using
        /// the new column and order.
        /// </summary>
        private void lvLinks_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != this.SortColumnLink )
            {
                this.SortColumnLink = e.Column;
                this.lvLinks.Sorting = SortOrder.Ascending;
            }
            else
            {
                if (this.lvLinks.Sorting == SortOrder.Ascending)
                {
                    this.lvLinks.Sorting = SortOrder.Descending;
                }
                else
                {
                    this.lvLinks.Sorting = SortOrder.Ascending;
                }
            }
            this.lvLinks.Sort();
            this.lvLinks.ListViewItemSorter = new cToolsListSorter(e.Column, this.lvLinks.Sorting);
        }

        /// <summary>
        /// Works the same way as lvLinks_ColumnClick, but uses SortColumnOther and lvOther's own
        /// Sorting value.
        /// </summary>
        private void lvOther_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column != this.SortColumnOther)
            {
                this.SortColumnOther = e.Column;
                this.lvOther.Sorting = SortOrder.Ascending;
            }
            else
            {
                if (this.lvOther.Sorting == SortOrder.Ascending)
                {
                    this.lvOther.Sorting = SortOrder.Descending;
                }
                else
                {
                    this.lvOther.Sorting = SortOrder.Ascending;
                }
            }
            this.lvOther.Sort();
            this.lvOther.ListViewItemSorter = new cToolsListSorter(e.Column, this.lvOther.Sorting);
        }

        /// <summary>
        /// When an item becomes checked and its SubItems[4] text is "Y", a warning is shown and the
        /// check is undone. Undoing it raises ItemChecked again, but by then Checked is false, so
        /// the handler does nothing the second time.
        /// </summary>
        private void lvOther_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ListViewItem listViewItem = e.Item;
            if (listViewItem != null && listViewItem.Checked && listViewItem.SubItems[4].Text == "Y")
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "This record has been submitted, the assessment link can not be changed");
                listViewItem.Checked = false;
            }
        }

        /// <summary>
        /// Disposes the designer container, if one exists, before the base Form cleans up its
        /// controls.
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
        /// Builds the fixed dialog layout, with lvOther on the left and lvLinks on the right.
        /// lvLinks is single-select, which btnSelect_Click relies on when it reads
        /// SelectedItems[0], and KeyPreview is set for Form_KeyDown. The button images and the form
        /// icon are loaded from this form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fChangeAssessmentLinkIRRS));
            this.lblParent = new Label();
            this.lvLinks = new ListView();
            this.lvOther = new ListView();
            this.lblOther = new Label();
            this.btnCancel = new Button();
            this.btnSelect = new Button();
            base.SuspendLayout();
            this.lblParent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblParent.AutoSize = true;
            this.lblParent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblParent.Location = new System.Drawing.Point(572, 9);
            this.lblParent.Margin = new Padding(4, 0, 4, 0);
            this.lblParent.Name = "lblParent";
            this.lblParent.Size = new System.Drawing.Size(195, 20);
            this.lblParent.TabIndex = 0;
            this.lblParent.Text = "Select new parent link";
            this.lvLinks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvLinks.BorderStyle = BorderStyle.FixedSingle;
            this.lvLinks.FullRowSelect = true;
            this.lvLinks.HideSelection = false;
            this.lvLinks.Location = new System.Drawing.Point(572, 45);
            this.lvLinks.Margin = new Padding(4, 5, 4, 5);
            this.lvLinks.MultiSelect = false;
            this.lvLinks.Name = "lvLinks";
            this.lvLinks.Size = new System.Drawing.Size(893, 559);
            this.lvLinks.TabIndex = 6;
            this.lvLinks.UseCompatibleStateImageBehavior = false;
            this.lvLinks.View = View.Details;
            this.lvOther.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lvOther.BorderStyle = BorderStyle.FixedSingle;
            this.lvOther.CheckBoxes = true;
            this.lvOther.FullRowSelect = true;
            this.lvOther.HideSelection = false;
            this.lvOther.Location = new System.Drawing.Point(17, 45);
            this.lvOther.Margin = new Padding(4, 5, 4, 5);
            this.lvOther.Name = "lvOther";
            this.lvOther.Size = new System.Drawing.Size(541, 559);
            this.lvOther.TabIndex = 7;
            this.lvOther.UseCompatibleStateImageBehavior = false;
            this.lvOther.View = View.Details;
            this.lblOther.AutoSize = true;
            this.lblOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOther.Location = new System.Drawing.Point(13, 9);
            this.lblOther.Margin = new Padding(4, 0, 4, 0);
            this.lblOther.Name = "lblOther";
            this.lblOther.Size = new System.Drawing.Size(309, 20);
            this.lblOther.TabIndex = 8;
            this.lblOther.Text = "Other assessments linked to parent";
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCancel.Image = (System.Drawing.Image)resources.GetObject("btnCancel.Image");
            this.btnCancel.Location = new System.Drawing.Point(1304, 625);
            this.btnCancel.Margin = new Padding(4, 5, 4, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(161, 62);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "  Cancel";
            this.btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnSelect.Image = (System.Drawing.Image)resources.GetObject("btnSelect.Image");
            this.btnSelect.Location = new System.Drawing.Point(1125, 625);
            this.btnSelect.Margin = new Padding(4, 5, 4, 5);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(161, 62);
            this.btnSelect.TabIndex = 9;
            this.btnSelect.TabStop = false;
            this.btnSelect.Text = "   Select";
            this.btnSelect.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9f, 20f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1478, 701);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.lblOther);
            this.Controls.Add(this.lvOther);
            this.Controls.Add(this.lvLinks);
            this.Controls.Add(this.lblParent);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Margin = new Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fLinkAssessmentIRRS";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = " LORLANIX";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// These controls are created in InitializeComponent, which the constructor must call
        /// before anything else uses them.
        /// </summary>
        private Label lblParent;
        private ListView lvLinks;
        private ListView lvOther;
        private Label lblOther;
        private Button btnCancel;
        private Button btnSelect;
    }
}
