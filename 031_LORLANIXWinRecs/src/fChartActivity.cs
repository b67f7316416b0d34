/*
 * Lists a patient's chart activity records in a checkbox list view and lets the user purge the
 * checked ones. On load it restores the saved form bounds and column widths. It then queries
 * activities for the patient and volume given to the constructor, passing the Show All Volume box
 * as a flag, and stores each row's record id in the item's Tag. Purging, from the Purge button,
 * Escape or F9, asks for confirmation, removes the checked rows from the view and sends their ids
 * as one parenthesised, comma-separated list with the current user's id and description. A header
 * click sorts by that column, and closing the form writes sizes back to the user's settings.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Shows and purges chart activities
    /// </summary>
    public class fChartActivity : Form
    {
        /// <summary>
        /// Column positions in the row table returned by cLOC_GetChartActivity. Index 0 holds the
        /// record id kept as each item's Tag, and list view column n is filled from table column n
        /// + 2, so SEARCH_Reason (16) feeds view column 14.
        /// </summary>
        const int SEARCH_RECORD_ID       =  0;
        const int SEARCH_VOLUME_ID       =  1;
        const int SEARCH_HOSPITAL        =  2;
        const int SEARCH_VOLUME          =  3;
        const int SEARCH_VOLUME_TYPE     =  4;
        const int SEARCH_TRANSACTION_TYPE=  5;
        const int SEARCH_DATE_FROM       =  6;
        const int SEARCH_TIME_FROM       =  7;
        const int SEARCH_CODER_FROM      =  8;
        const int SEARCH_DATE_TO         =  9;
        const int SEARCH_TIME_TO         = 10;
        const int SEARCH_CODER_TO        = 11;
        const int SEARCH_BORROWER        = 12;
        const int SEARCH_LOCATION        = 13;
        const int SEARCH_PREV_LOCATION   = 14;
        const int SEARCH_Note            = 15;
        const int SEARCH_Reason          = 16;
        const int SEARCH_BoxNumber       = 17;

        /// <summary>
        /// List view column positions, in the order the designer adds the headers and the order
        /// KeepSettings and LoadSettings index the widths; each equals the SEARCH_ constant of the
        /// same name minus 2.
        /// </summary>
        const int LOC_SELECTED_HOSPITAL         =  0;
        const int LOC_SELECTED_VOLUME           =  1;
        const int LOC_SELECTED_VOLUME_TYPE      =  2;
        const int LOC_SELECTED_TRANSACTION_TYPE =  3;
        const int LOC_SELECTED_DATE_FROM        =  4;
        const int LOC_SELECTED_TIME_FROM        =  5;
        const int LOC_SELECTED_CODER_FROM       =  6;
        const int LOC_SELECTED_DATE_TO          =  7;
        const int LOC_SELECTED_TIME_TO          =  8;
        const int LOC_SELECTED_CODER_TO         =  9;
        const int LOC_SELECTED_BORROWER         = 10;
        const int LOC_SELECTED_LOCATION         = 11;
        const int LOC_SELECTED_PREV_LOCATION    = 12;
        const int LOC_SELECTED_Note             = 13;
        const int LOC_SELECTED_Reason           = 14;
        const int LOC_SELECTED_BoxNumber        = 15;

        private IContainer components;
        private Panel panel1;
        private Button btnPurge;
        private Button btnPurgeAll;
        private Panel panel2;
        /// <summary>
        /// Checkbox list in Details view; each item's Tag holds the record id that the purge
        /// handlers collect.
        /// </summary>
        private ListView lvActivity;
        private ColumnHeader columnHeader18;
        private ColumnHeader columnHeader19;
        private ColumnHeader columnHeader20;
        private ColumnHeader columnHeader21;
        private ColumnHeader columnHeader22;
        private ColumnHeader columnHeader24;
        private ColumnHeader columnHeader25;
        private ColumnHeader columnHeader26;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader8;
        private CheckBox chkAll;
        private ColumnHeader Note;
        private ColumnHeader Reason;
        private ColumnHeader columnHeader5;

        /// <summary>
        /// Index of the last column sorted by a header click. The value -1 means none yet, so the
        /// first click on any column sorts ascending and a repeat click on the same column toggles
        /// direction.
        /// </summary>
        int PreviousColumn = -1;

        /// <summary>
        /// fShowChartActivityt initialize
        /// </summary>
        /// <param name="coreController"></param>
        /// <param name="module"></param>
        public fChartActivity(ICoreController coreController,
                                       IModule module,
                                       long   patientID,
                                       string volumeID)
        {
            // Controls must exist before the handlers below are attached to them.
            InitializeComponent();

            this.CoreController = coreController;
            this.Module = module;
            this.PatientID = patientID;
            this.VolumeID = volumeID;
            //
            //  events registration
            //
            this.Load        += new System.EventHandler(this.fShowChartActivityt_Load);
            // Saving settings on FormClosing keeps widths and bounds however the form is closed.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fShowChartActivityt_FormClosing);
            // KeyPreview is set in InitializeComponent, so this handler sees F9 even while the
            // list view has focus.
            this.KeyDown     += new System.Windows.Forms.KeyEventHandler(this.fShowChartActivity_KeyDown);

            this.btnPurge.Click   += new System.EventHandler(this.btnPurge_Click);
            // Toggling the box reloads the list with the new scope, which discards any checks
            // already made.
            this.chkAll.CheckedChanged += new EventHandler(this.chkAll_CheckedChanged);
            this.lvActivity.ColumnClick += new ColumnClickEventHandler(this.lvActivity_ColumeClick);

        }
        #region Properties

        /// <summary>
        /// Module is used for the column-width settings, and CoreController for the form bounds,
        /// the query and the purge user details. Both must be non-null by the time the form loads
        /// or closes.
        /// </summary>
        IModule Module { get; set; }
        ICoreController CoreController { get; set; }
        long   PatientID { get; set;  }
        string VolumeID { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Righger once form loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fShowChartActivityt_Load(System.Object sender, System.EventArgs e)
        {
            // Settings are applied before the data is filled, so column widths are already in
            // place when rows arrive.
            LoadSettings();
            FillData();
        }
        /// <summary>
        /// Trigger when form closing, call function to keep size
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fShowChartActivityt_FormClosing(object sender, FormClosingEventArgs e)
        {
            KeepSettings();
        }

        /// <summary>
        /// Trigge when press keydown
        /// F9  => Purge selected chart activities
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fShowChartActivity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9)
            {
                // Calls the handler directly with null arguments, which it never reads, so F9 goes
                // through the same confirmation prompt as the button.
                this.btnPurge_Click(null, null);
            }
        }
        /// <summary>
        /// Handler for purging the checked records
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPurge_Click(System.Object sender, System.EventArgs e)
        {
            // Builds a list such as "(12, 15)" from the Tags of checked items with ids 12 and 15.
            // The parentheses frame the list even when nothing is checked, but in that case it is
            // not sent.
            StringBuilder    sRecord = new StringBuilder();
            int              count=0;

            sRecord.Append("(");

            // The prompt comes first, so declining leaves both the list and the stored data
            // untouched. Because btnPurge is the form's CancelButton, pressing Escape also lands
            // here.
            if (cShowMessageWindow.Execute(eMessageType.Question,"Are you sure to purge selected chart acitvities? ") != eMessageResponse.Yes)
            {
                return;
            }
            foreach (ListViewItem item in lvActivity.Items)
            {
                if (item.Checked==true)
                {
                    // count works only as a flag: once the first id is added it is 1, so every
                    // later id is preceded by a comma.
                    if (count>0)
                    {
                        sRecord.Append( ", ");
                    }
                    sRecord.Append( item.Tag.ToString());

                    count=1;
                    // Rows leave the view as they are collected, before the purge call runs.
                    lvActivity.Items.Remove(item);
                }
            }
            sRecord.Append( ")");
            // With nothing checked the string is just "()", and no purge call is made.
            if (count > 0)
            {
                // One call purges every collected id and passes along the user's id and profile
                // description.
                cLOC_PurgeActivity.Execute(sRecord.ToString(), CoreController.CoreControlDetail.User.UserID, CoreController.CoreControlDetail.User.UserProfile.UserDescription);
            }
            return;
        }
        /// <summary>
        /// Handler for purging all records
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPurgeAll_Click(System.Object sender, System.EventArgs e)
        {
            // Builds the same kind of id list as btnPurge_Click, but over every item regardless of
            // its checkbox.
            StringBuilder    sRecord = new StringBuilder();
            int              count=0;
            //
            //  Check if data empty, don't do anything
            //
            if (lvActivity.Items.Count == 0)
            {
                return;
            }
            if (cShowMessageWindow.Execute(eMessageType.Question, "Are you sure to purge all chart acitvities? ") != eMessageResponse.Yes)
            {
                return;
            }
            sRecord.Append("(");

            foreach (ListViewItem item in lvActivity.Items)
            {
                if (count > 0)
                {
                    sRecord.Append(", ");
                }
                sRecord.Append(item.Tag.ToString());

                count = 1;
                lvActivity.Items.Remove(item);
            }
            sRecord.Append(")");

            // The empty case has already returned, so the list here holds at least one id.
            cLOC_PurgeActivity.Execute(sRecord.ToString(),CoreController.CoreControlDetail.User.UserID, CoreController.CoreControlDetail.User.UserProfile.UserDescription);

            return;
        }
        /// <summary>
        /// Checkbox change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads with chkAll.Checked passed to the query as its scope flag.
            FillData();
        }
        /// <summary>
        /// Triger when clicking on the column header to sort listview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvActivity_ColumeClick(object sender, ColumnClickEventArgs e)
        {
            //
            //  Check if data empty, don't do anything
            //
            if (lvActivity.Items.Count == 0)
            {
                return;
            }
            //
            //  validate column number
            //
            if (e.Column < 0 || e.Column >= lvActivity.Columns.Count)
            {
                return;
            }
            //
            //  try to sort listview
            //
            try
            {
                // A repeat click on the same column flips the current Sorting; any value other
                // than Ascending, including None, becomes Ascending.
                if (this.PreviousColumn == e.Column)
                {
                    SortOrder order = lvActivity.Sorting;

                    if (order == SortOrder.Ascending)
                    {
                        order = SortOrder.Descending;
                    }
                    else
                    {
                        order = SortOrder.Ascending;
                    }

                    // A new comparer is built on each click with the column and direction,
                    // replacing the previous one.
                    this.lvActivity.ListViewItemSorter = new ListViewItemComparer(e.Column) { Order = order };
                    //
                    //  List View will sort the columns appropriately and resets the 'Sort' property to none
                    //  So we need to save our sorting variables below
                    //
                    this.lvActivity.Sorting =  order;
                    this.lvActivity.Sort();
                }
                else
                {
                    // A click on a different column records it and starts that column ascending.
                    this.PreviousColumn = e.Column;
                    this.lvActivity.ListViewItemSorter = new ListViewItemComparer(e.Column);

                    // List View will sort the columns appropriately and resets the 'Sort' property to none
                    // So we need to save our sorting variables below

                    this.lvActivity.Sorting = SortOrder.Ascending;
                    this.lvActivity.Sort();
                }
            }
            catch (Exception x)
            {
                // The message reads the direction back from Sorting, which already holds the new
                // order if the failure came from Sort().
                string sOrder;
                if (this.lvActivity.Sorting == SortOrder.Ascending)
                {
                    sOrder = "ascending";
                }
                else
                {
                   sOrder = "descending";
                }
                cShowMessageWindow.Execute(eMessageType.Critical,$"Fail to sort {sOrder} on column({e.Column})\r\nError: {x.Message}");
            }
        }
        #region User Registered Settings
        /// <summary>
        /// Register settting
        /// </summary>
        void KeepSettings()
        {

            // Widths are stored as text under fixed keys by column position; LoadSettings reads
            // the same keys back into the same positions, so reordering the headers would shift
            // which width lands under which key.
            Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_Hospital"] =  lvActivity.Columns[ 0].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_Volume"] =    lvActivity.Columns[ 1].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_VolType"] =   lvActivity.Columns[ 2].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_Type"] =      lvActivity.Columns[ 3].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_DateFroml"] =lvActivity.Columns[ 4].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_TimeFrom"] = lvActivity.Columns[ 5].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_CoderFrom"] =lvActivity.Columns[ 6].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_DateTo"] =  lvActivity.Columns[ 7].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_TimeTo"] =  lvActivity.Columns[ 8].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_CoderTo"] = lvActivity.Columns[ 9].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_Borrower"] =lvActivity.Columns[10].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_Location"] =lvActivity.Columns[11].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_PrevLocation"]= lvActivity.Columns[12].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_Note"]= lvActivity.Columns[13].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_Reason"]= lvActivity.Columns[14].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_BoxNumber"]= lvActivity.Columns[15].Width.ToString();

          
            //
            //  Form size
            //
            CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_FormW"] = this.Height.ToString();
            // The "FormH" key holds Width, and the "FormW" key above holds Height; LoadSettings
            // reads them back the same way round, so the saved bounds still come back onto the
            // matching properties.
            CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_FormH"] = this.Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_FormL"] = this.Left.ToString();
            CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_FormT"] = this.Top.ToString();

        }
        /// <summary>
        /// Restores bounds first, then column widths. Any exception stops the remaining assignments
        /// and is swallowed, so later columns keep their designer widths and the form still opens.
        /// </summary>
        void LoadSettings()
        {
            try
            {
                this.Height = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_FormW"], 430);
                this.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_FormH"], 900);
                this.Left = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_FormL"], 50);
                this.Top = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_FormT"], 50);

                lvActivity.Columns[0].Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_Hospital"], 100);
                lvActivity.Columns[1].Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_Volume"], 100);
                lvActivity.Columns[2].Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_VolType"], 100);
                lvActivity.Columns[3].Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_Type"], 100);
                lvActivity.Columns[4].Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_DateFroml"], 100);
                lvActivity.Columns[5].Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_TimeFrom"], 100);
                lvActivity.Columns[6].Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_CoderFrom"], 100);
                lvActivity.Columns[7].Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_DateTo"], 100);
                lvActivity.Columns[8].Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_TimeTo"], 100);
                lvActivity.Columns[9].Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_CoderTo"], 100);
                lvActivity.Columns[10].Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_Borrower"], 100);
                lvActivity.Columns[11].Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_Location"], 100);
                lvActivity.Columns[12].Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_PrevLocation"], 100);
                lvActivity.Columns[13].Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_Note"], 100);
                lvActivity.Columns[14].Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_Reason"], 100);
                lvActivity.Columns[15].Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["ShowChartActivity_ColW_BoxNumber"], 100);
            }
            catch
            {

            }
        }

        #endregion

        /// <summary>
        /// Fill data from databasse
        /// </summary>
        void FillData()
        {
            // Passes the patient id, the volume id and chkAll.Checked to the query.
            DataSet dst = cLOC_GetChartActivity.Execute(this.CoreController, PatientID, VolumeID, chkAll.Checked);

            // A null result, or one with no tables, returns before Clear, so the rows already
            // shown stay in place.
            if (dst == null)
                return;
            if (dst.Tables.Count == 0)
                return;

            //
            //  Add rows
            //
            lvActivity.Items.Clear();
            for (int i = 0; i < dst.Tables[0].Rows.Count; i++)
            {
                // Table column 2 becomes the item text in view column 0 (Hospital). Columns 3 to
                // 15 follow as subitems, then the Reason and BoxNumber constants supply 16 and 17,
                // giving 16 view columns in all.
                ListViewItem item=  lvActivity.Items.Add(dst.Tables[0].Rows[i][2].ToString());
                // The record id from column 0 becomes the Tag that the purge handlers join into
                // their id list.
                item.Tag= cCommonMethods.ParseInteger( dst.Tables[0].Rows[i][0].ToString());
                item.SubItems.Add(dst.Tables[0].Rows[i][3].ToString());
                item.SubItems.Add(dst.Tables[0].Rows[i][4].ToString());
                item.SubItems.Add(dst.Tables[0].Rows[i][5].ToString());
                item.SubItems.Add(dst.Tables[0].Rows[i][6].ToString());
                item.SubItems.Add(dst.Tables[0].Rows[i][7].ToString());
                item.SubItems.Add(dst.Tables[0].Rows[i][8].ToString());
                item.SubItems.Add(dst.Tables[0].Rows[i][9].ToString());
                item.SubItems.Add(dst.Tables[0].Rows[i][10].ToString());
                item.SubItems.Add(dst.Tables[0].Rows[i][11].ToString());
                item.SubItems.Add(dst.Tables[0].Rows[i][12].ToString());
                item.SubItems.Add(dst.Tables[0].Rows[i][13].ToString());
                item.SubItems.Add(dst.Tables[0].Rows[i][14].ToString());
                item.SubItems.Add(dst.Tables[0].Rows[i][15].ToString());
                item.SubItems.Add(dst.Tables[0].Rows[i][SEARCH_Reason].ToString());
                item.SubItems.Add(dst.Tables[0].Rows[i][SEARCH_BoxNumber].ToString());
                // Every reloaded row starts unchecked, so a purge only covers rows checked since
                // the last fill.
                item.Checked = false;

            }
            return;
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// components is never assigned in InitializeComponent, so the null check is what keeps
        /// this from calling Dispose on a null reference.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the layout: a bottom panel with the Purge button and the hidden Purge All button,
        /// a top panel with the Show All Volume box, and the checkbox list view filling the rest
        /// with 16 headers in the order the width settings use.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(fChartActivity));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPurge = new System.Windows.Forms.Button();
            this.btnPurgeAll = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.lvActivity = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader18 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader19 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader20 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader21 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader22 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader24 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader25 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader26 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Note = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Reason = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPurge);
            this.panel1.Controls.Add(this.btnPurgeAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 372);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 29);
            this.panel1.TabIndex = 1;
            // 
            // btnPurge
            // 
            this.btnPurge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPurge.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPurge.Location = new System.Drawing.Point(758, 3);
            this.btnPurge.Name = "btnPurge";
            this.btnPurge.Size = new System.Drawing.Size(130, 25);
            this.btnPurge.TabIndex = 1;
            this.btnPurge.Text = "Purge";
            this.btnPurge.UseVisualStyleBackColor = true;
            // 
            // btnPurgeAll
            // 
            this.btnPurgeAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPurgeAll.Location = new System.Drawing.Point(605, 3);
            this.btnPurgeAll.Name = "btnPurgeAll";
            this.btnPurgeAll.Size = new System.Drawing.Size(130, 25);
            this.btnPurgeAll.TabIndex = 0;
            this.btnPurgeAll.Text = "Purge All";
            this.btnPurgeAll.UseVisualStyleBackColor = true;
            this.btnPurgeAll.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkAll);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(900, 25);
            this.panel2.TabIndex = 2;
            // 
            // chkAll
            // 
            this.chkAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(766, 5);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(105, 17);
            this.chkAll.TabIndex = 0;
            this.chkAll.Text = "Show All Volume";
            this.chkAll.UseVisualStyleBackColor = true;
            // 
            // lvActivity
            // 
            this.lvActivity.CheckBoxes = true;
            this.lvActivity.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader8,
            this.columnHeader24,
            this.columnHeader25,
            this.columnHeader26,
            this.Note,
            this.Reason,
            this.columnHeader5});
            this.lvActivity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvActivity.HideSelection = false;
            this.lvActivity.Location = new System.Drawing.Point(0, 25);
            this.lvActivity.Name = "lvActivity";
            this.lvActivity.Size = new System.Drawing.Size(900, 347);
            this.lvActivity.TabIndex = 107;
            this.lvActivity.UseCompatibleStateImageBehavior = false;
            this.lvActivity.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Hospital";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Volume Number";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Volume Type";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Transaction Type";
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Date From";
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Time From";
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Coder From";
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "Date To";
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "Time To";
            this.columnHeader22.Width = 93;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Coder To";
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Borrower";
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "Location";
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "Previous Location";
            // 
            // Note
            // 
            this.Note.Text = "Note";
            // 
            // Reason
            // 
            this.Reason.Text = "Reason";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Box Number";
            // 
            // fChartActivity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnPurge;
            this.ClientSize = new System.Drawing.Size(900, 401);
            this.Controls.Add(this.lvActivity);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "fChartActivity";
            this.Text = "Chart Activity";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
