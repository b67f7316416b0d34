/*
 * A Windows Forms dialog that lists a patient's visits for one chart volume and lets the user
 * check or uncheck which visits are linked to that volume. The caller sets the public properties
 * before the form loads. On Load the saved window and column sizes are restored, and FillVisits
 * queries the visits and colors each row by its error code. Each check change is confirmed with
 * the user and then sets ValueChanged, which the save button, F7 and the close prompt all test
 * before calling cSaveVolumeVisitLink with comma-separated linked and unlinked record ids.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class fVolumeVisitLink : Form
    {
        /// <summary>
        /// Set by a confirmed check change, or when IsOne auto-checks rows during fill. Cleared
        /// only after a successful save, so it gates both saving and the unsaved-changes prompt on
        /// close.
        /// </summary>
        private bool ValueChanged;
        /// <summary>
        /// True while FillVisits adds items, so the ItemChecked events raised by setting Checked
        /// during the fill do not prompt the user or mark the form changed.
        /// </summary>
        private bool IsFilling;
        /// <summary>
        /// Set just before a declined check change is reverted. The revert raises ItemChecked
        /// again, and this flag makes that second event return once without prompting.
        /// </summary>
        private bool IsCancel;

        private IContainer components;
        private Panel panel1;
        private TextBox txtValidTo;
        private TextBox txtValidFrom;
        private TextBox txtCurrentLocation;
        private TextBox txtPermanentLocation;
        private Label lblValidTo;
        private Label lblValidFrom;
        private Label lblCurrentLocation;
        private Label lblPermanentLocation;
        private TextBox txtVolumeNumber;
        private TextBox txtVolumeType;
        private TextBox txtHospital;
        private TextBox txtRegion;
        private TextBox txtChartNumber;
        private Button btnSave;
        private Label lblVolumeNumber;
        private Label lblVolumeType;
        private Label lblHospital;
        private Label lblRegion;
        private Label lblChartNumber;
        private ListView lvVisits;
        private ColumnHeader columnheader0;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;

        /// <summary>
        /// Supplies the current user for the permission check and UserSettings, and is passed to
        /// cGetVisitList.
        /// </summary>
        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Compared as a string with each row's volume id column to decide which visits start
        /// checked, and passed as the volume key when saving.
        /// </summary>
        public long VolumeID
        {
            get;
            set;
        }

        public long PatientID
        {
            get;
            set;
        }

        public long RegionID
        {
            get;
            set;
        }

        public string RegionName
        {
            get;
            set;
        }

        /// <summary>
        /// A numeric id passed to the visit query; HospitalName holds the text shown in the header.
        /// </summary>
        public long Hospital
        {
            get;
            set;
        }

        public string HospitalName
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as text: it is shown in the header and passed unparsed to cGetVisitList along with
        /// ValidTo.
        /// </summary>
        public string ValidFrom
        {
            get;
            set;
        }

        public string ValidTo
        {
            get;
            set;
        }

        public string ChartNumber
        {
            get;
            set;
        }

        public string VolumeType
        {
            get;
            set;
        }

        public string VolumeNumber
        {
            get;
            set;
        }

        public string PermanentLocation
        {
            get;
            set;
        }

        public string CurrentLocation
        {
            get;
            set;
        }

        /// <summary>
        /// When true, FillVisits checks every row from another volume whose error code is "0", and
        /// marks the form changed so that a save writes those links.
        /// </summary>
        public bool IsOne
        {
            get;
            set;
        }

        /// <summary>
        /// Handlers are attached after InitializeComponent so the controls exist. Properties set
        /// after construction but before the form is shown are in place by the time Load runs
        /// FillVisits.
        /// </summary>
        public fVolumeVisitLink(ICoreController coreController)
        {
            InitializeComponent();

            this.CoreController = coreController;

            this.Load += fVolumeVisitLink_Load;
            this.FormClosing += fVolumeVisitLink_FormClosing;
            this.KeyDown += fVolumeVisitLink_KeyDown;
            this.Resize += fVolumeVisitLink_Resize;

            this.btnSave.Click += btnSave_Click;

            // ItemChecked fires after the state has changed, so the handler reads the new Checked
            // value.
            this.lvVisits.ItemChecked += this.lvVisits_ColumnChecked;
        }

        /// <summary>
        /// Ordinals of the columns in the first table returned by cGetVisitList. FillVisits reads
        /// fields by position, so these values must match the query's column order.
        /// </summary>
        private const int COL_RECORDID = 0;
        private const int COL_VOULUMEID = 1;
        private const int COL_REGION = 2;
        private const int COL_HOSPITAL = 3;
        private const int COL_INSTITUTION = 4;
        private const int COL_CARE_TYPE = 5;
        private const int COL_DISCHARGE_DATE = 6;
        private const int COL_ADMIT_DATE = 7;
        private const int COL_VISIT_DATE = 8;
        private const int COL_ERROR = 9;

        /// <summary>
        /// Restores the saved sizes before filling the list.
        /// </summary>
        private void fVolumeVisitLink_Load(object sender, EventArgs e)
        {
            this.LoadSettings();
            this.FillVisits();
        }

        /// <summary>
        /// When the user answers Yes, this runs the normal save, which can still refuse for lack of
        /// permission or fail. Closing is never cancelled, and the sizes are stored in every case.
        /// </summary>
        private void fVolumeVisitLink_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.ValueChanged)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "The visit link is modified and is not saved. Do you want to save?") == eMessageResponse.Yes)
                {
                    this.btnSave_Click(null, null);
                }
            }

            this.KeepSettings();
        }

        /// <summary>
        /// F7 runs the same path as the save button, including its ValueChanged and permission
        /// checks.
        /// </summary>
        private void fVolumeVisitLink_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7)
            {
                this.btnSave_Click(null, null);
            }
        }

        /// <summary>
        /// Keeps the window at least 800 by 600. This also raises any smaller sizes that
        /// LoadSettings restores, since setting Height or Width fires Resize. A minimized window is
        /// left alone.
        /// </summary>
        private void fVolumeVisitLink_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                return;
            }

            if (this.Width < 800)
            {
                this.Width = 800;
            }

            if (this.Height < 600)
            {
                this.Height = 600;
            }
        }

        /// <summary>
        /// Puts every row into one of two lists by its checkbox state, using the record id kept in
        /// Tag. For example, rows tagged 11 (checked), 12 (unchecked) and 13 (checked) produce "11,
        /// 13" as linked and "12" as unlinked. Both lists go to the save call for VolumeID.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.ValueChanged == false)
            {
                return;
            }

            // Edit access on the Volumes module is checked only here. Checkbox changes are allowed
            // beforehand, and ValueChanged stays true after a refusal, so the close prompt asks
            // again.
            if (CoreController.CoreControlDetail.User.UserModuleOperations[eModuleID.Volumes][eOperation.Edit] == eOperationAccess.No)
            {
                cShowMessageWindow.Execute(eMessageType.Information, "You do not have full permission for chart volume");
                return;
            }

            StringBuilder sbVisitsLinked = new StringBuilder();
            StringBuilder sbVisitsUnlinked = new StringBuilder();

            for (int i = 0; i < this.lvVisits.Items.Count; i++)
            {
                if (this.lvVisits.Items[i].Checked)
                {
                    // Adds the separator only between ids, never before the first one.
                    if (sbVisitsLinked.ToString().Length > 0)
                    {
                        sbVisitsLinked.Append(", ");
                    }

                    sbVisitsLinked.Append(this.lvVisits.Items[i].Tag.ToString());
                }
                else
                {
                    if (sbVisitsUnlinked.ToString().Length > 0)
                    {
                        sbVisitsUnlinked.Append(", ");
                    }

                    sbVisitsUnlinked.Append(this.lvVisits.Items[i].Tag.ToString());
                }
            }

            // Any exception shows an error and returns before ValueChanged is cleared, so the
            // unsaved state remains.
            try
            {
                cSaveVolumeVisitLink.Execute(this.VolumeID, sbVisitsLinked.ToString(), sbVisitsUnlinked.ToString());
                cShowMessageWindow.Execute(eMessageType.Information, "The volume visit link is updated.");
            }
            catch
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Fail to save the volume visit link.");
                return;
            }

            // Reached only after a successful save.
            this.ValueChanged = false;
        }

        /// <summary>
        /// Unchecking always asks for confirmation, because the visit would be orphaned. Checking
        /// asks only for red, magenta or blue rows; black and green rows keep the default Yes and
        /// pass without a prompt. A No answer flips the checkbox back.
        /// </summary>
        private void lvVisits_ColumnChecked(object sender, ItemCheckedEventArgs e)
        {
            if (this.IsFilling)
            {
                return;
            }

            // Ignores events that arrive while the list has no items.
            if (this.lvVisits.Items.Count == 0)
            {
                return;
            }

            // Swallows the ItemChecked raised by the revert at the end of this method, then clears
            // the flag so the next real change is handled.
            if (this.IsCancel)
            {
                this.IsCancel = false;
                return;
            }

            eMessageResponse mResponse = eMessageResponse.Yes;
            ListViewItem lvi = e.Item; 
            if (lvi.Checked == false)
            {
                mResponse = cShowMessageWindow.Execute(eMessageType.Question, "This visit will be orphaned and will need to be linked to another volume. Do you want to proceed?");
            }
            else 
            {
                // The row's color is its only record of the error code after the fill, so these
                // comparisons depend on the colors FillVisits assigns.
                if (lvi.ForeColor == Color.Red)
                {
                    mResponse = cShowMessageWindow.Execute(eMessageType.Question, "This visit is currently linked to another volume and is outside the date the range of the current volume. Do you want to link to the current volume?");
                }
                else if (lvi.ForeColor == Color.Magenta)
                {
                    mResponse = cShowMessageWindow.Execute(eMessageType.Question, "This visit is outside the date the range of the current volume. Do you want to link to the current volume?");
                }
                else if (lvi.ForeColor == Color.Blue)
                {
                    mResponse = cShowMessageWindow.Execute(eMessageType.Question, "This visit is currently linked to another volume. Do you want to link to the current volume?");
                }
            }

            if (mResponse == eMessageResponse.Yes)
            {
                this.ValueChanged = true;
            }
            else
            { 
                // Must be set before the toggle, because the toggle raises ItemChecked
                // synchronously and re-enters this handler.
                this.IsCancel = true;
                lvi.Checked = !lvi.Checked;
            }

        }

        /// <summary>
        /// Stores the form size and the widths of the seven columns by position. The keys must
        /// match the ones LoadSettings reads.
        /// </summary>
        private void KeepSettings()
        {
            cScreenSettingsKeep.Execute(this.CoreController.CoreControlDetail.User, this);

            this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_FormH"] = this.Height.ToString();
            this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_FormW"] = this.Width.ToString();

            this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_ColW_Region"] = this.lvVisits.Columns[0].Width.ToString();
            this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_ColW_Hospital"] = this.lvVisits.Columns[1].Width.ToString();
            this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_ColW_Institution"] = this.lvVisits.Columns[2].Width.ToString();
            this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_ColW_CareType"] = this.lvVisits.Columns[3].Width.ToString();
            this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_ColW_DischargeDate"] = this.lvVisits.Columns[4].Width.ToString();
            this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_ColW_AdmitDate"] = this.lvVisits.Columns[5].Width.ToString();
            this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_ColW_VisitDate"] = this.lvVisits.Columns[6].Width.ToString();
        }

        /// <summary>
        /// cCheckUserSizeSetting receives each stored value with a default: 600 for height, 800 for
        /// width and 100 per column. An exception silently stops the remaining restores, leaving
        /// designer sizes for those.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                cScreenSettingsSetup.Execute(this.CoreController.CoreControlDetail.User, this);

                this.Height = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_FormH"], 600);
                this.Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_FormW"], 800);

                this.lvVisits.Columns[0].Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_ColW_Region"], 100);
                this.lvVisits.Columns[1].Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_ColW_Hospital"], 100);
                this.lvVisits.Columns[2].Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_ColW_Institution"], 100);
                this.lvVisits.Columns[3].Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_ColW_CareType"], 100);
                this.lvVisits.Columns[4].Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_ColW_DischargeDate"], 100);
                this.lvVisits.Columns[5].Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_ColW_AdmitDate"], 100);
                this.lvVisits.Columns[6].Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["VolumeVisitLink_ColW_VisitDate"], 100);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the header properties into the text boxes, then loads the visit rows with
        /// IsFilling set, so the checks made here are not treated as user changes.
        /// </summary>
        private void FillVisits()
        {
            this.txtChartNumber.Text = this.ChartNumber;
            this.txtHospital.Text = this.HospitalName;
            this.txtRegion.Text = this.RegionName;
            this.txtVolumeType.Text = this.VolumeType;
            this.txtVolumeNumber.Text = this.VolumeNumber;
            this.txtPermanentLocation.Text = this.PermanentLocation;
            this.txtCurrentLocation.Text = this.CurrentLocation;
            this.txtValidFrom.Text = this.ValidFrom;
            this.txtValidTo.Text = this.ValidTo;

            this.IsFilling = true;
            try
            {
                // The using block disposes the returned DataSet once its rows have been copied
                // into the list.
                using (DataSet ds = cGetVisitList.Execute(this.CoreController, this.VolumeID, this.PatientID, this.RegionID, this.Hospital, this.ValidFrom, this.ValidTo))
                {
                    // A null result or an empty first table leaves the list empty. An exception
                    // partway through is swallowed and leaves the rows added so far; IsFilling is
                    // reset after the catch either way.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // The region text becomes the item's main column. The record id is
                            // kept in Tag for btnSave_Click to join into its lists.
                            ListViewItem lvi = this.lvVisits.Items.Add(ds.Tables[0].Rows[i][COL_REGION].ToString());
                            lvi.Tag = ds.Tables[0].Rows[i][COL_RECORDID].ToString();

                            lvi.SubItems.Add(ds.Tables[0].Rows[i][COL_HOSPITAL].ToString());
                            lvi.SubItems.Add(ds.Tables[0].Rows[i][COL_INSTITUTION].ToString());
                            lvi.SubItems.Add(ds.Tables[0].Rows[i][COL_CARE_TYPE].ToString());
                            lvi.SubItems.Add(ds.Tables[0].Rows[i][COL_DISCHARGE_DATE].ToString());
                            lvi.SubItems.Add(ds.Tables[0].Rows[i][COL_ADMIT_DATE].ToString());
                            lvi.SubItems.Add(ds.Tables[0].Rows[i][COL_VISIT_DATE].ToString());

                            // Error code "1" gives red, "2" magenta and "3" blue; any other value
                            // starts as black.
                            Color foreColor = Color.Black;
                            switch (ds.Tables[0].Rows[i][COL_ERROR].ToString())
                            {
                                case "1": foreColor = Color.Red; break;
                                case "2": foreColor = Color.Magenta; break;
                                case "3": foreColor = Color.Blue; break;
                            }

                            // Rows already on this volume start checked. For example, with
                            // VolumeID 42, a row whose volume id is "42" is checked and stays
                            // black if its code is "0". A row from another volume with code "0"
                            // turns green and is checked only when IsOne. A row from another
                            // volume with code "1" stays red and unchecked.
                            if (ds.Tables[0].Rows[i][COL_VOULUMEID].ToString() == this.VolumeID.ToString())
                            {
                                lvi.Checked = true;
                                if (ds.Tables[0].Rows[i][COL_ERROR].ToString() == "0")
                                {
                                    foreColor = Color.Black;
                                }
                            }
                            else if (ds.Tables[0].Rows[i][COL_ERROR].ToString() == "0")
                            {
                                foreColor = Color.Green;

                                if (this.IsOne)
                                {
                                    lvi.Checked = true;
                                    this.ValueChanged = true;
                                }
                            }

                            // The item color set here is what lvVisits_ColumnChecked later reads
                            // to choose its confirmation message.
                            lvi.ForeColor = foreColor;
                            lvi.SubItems[0].ForeColor = foreColor;
                            lvi.SubItems[1].ForeColor = foreColor;
                            lvi.SubItems[2].ForeColor = foreColor;
                            lvi.SubItems[3].ForeColor = foreColor;
                            lvi.SubItems[4].ForeColor = foreColor;
                            lvi.SubItems[5].ForeColor = foreColor;
                        }
                    }
                }
            }
            catch
            {
            }

            this.IsFilling = false;
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a top-docked panel that holds the volume header labels, the text boxes and the
        /// save button. The checkbox list fills the rest of the form in details view. Its seven
        /// columns are in the order that KeepSettings and LoadSettings index and that FillVisits
        /// fills with subitems.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(fVolumeVisitLink));
            this.panel1 = new Panel();
            this.txtValidTo = new TextBox();
            this.txtValidFrom = new TextBox();
            this.txtCurrentLocation = new TextBox();
            this.txtPermanentLocation = new TextBox();
            this.lblValidTo = new Label();
            this.lblValidFrom = new Label();
            this.lblCurrentLocation = new Label();
            this.lblPermanentLocation = new Label();
            this.txtVolumeNumber = new TextBox();
            this.txtVolumeType = new TextBox();
            this.txtHospital = new TextBox();
            this.txtRegion = new TextBox();
            this.txtChartNumber = new TextBox();
            this.btnSave = new Button();
            this.lblVolumeNumber = new Label();
            this.lblVolumeType = new Label();
            this.lblHospital = new Label();
            this.lblRegion = new Label();
            this.lblChartNumber = new Label();
            this.lvVisits = new ListView();
            this.columnheader0 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtValidTo);
            this.panel1.Controls.Add(this.txtValidFrom);
            this.panel1.Controls.Add(this.txtCurrentLocation);
            this.panel1.Controls.Add(this.txtPermanentLocation);
            this.panel1.Controls.Add(this.lblValidTo);
            this.panel1.Controls.Add(this.lblValidFrom);
            this.panel1.Controls.Add(this.lblCurrentLocation);
            this.panel1.Controls.Add(this.lblPermanentLocation);
            this.panel1.Controls.Add(this.txtVolumeNumber);
            this.panel1.Controls.Add(this.txtVolumeType);
            this.panel1.Controls.Add(this.txtHospital);
            this.panel1.Controls.Add(this.txtRegion);
            this.panel1.Controls.Add(this.txtChartNumber);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.lblVolumeNumber);
            this.panel1.Controls.Add(this.lblVolumeType);
            this.panel1.Controls.Add(this.lblHospital);
            this.panel1.Controls.Add(this.lblRegion);
            this.panel1.Controls.Add(this.lblChartNumber);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(875, 190);
            this.panel1.TabIndex = 0;
            // 
            // txtValidTo
            // 
            this.txtValidTo.Location = new Point(535, 97);
            this.txtValidTo.Name = "txtValidTo";
            this.txtValidTo.Size = new Size(125, 20);
            this.txtValidTo.TabIndex = 18;
            // 
            // txtValidFrom
            // 
            this.txtValidFrom.Location = new Point(535, 70);
            this.txtValidFrom.Name = "txtValidFrom";
            this.txtValidFrom.Size = new Size(125, 20);
            this.txtValidFrom.TabIndex = 17;
            // 
            // txtCurrentLocation
            // 
            this.txtCurrentLocation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCurrentLocation.Location = new Point(535, 44);
            this.txtCurrentLocation.Name = "txtCurrentLocation";
            this.txtCurrentLocation.Size = new Size(265, 20);
            this.txtCurrentLocation.TabIndex = 16;
            // 
            // txtPermanentLocation
            // 
            this.txtPermanentLocation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPermanentLocation.Location = new Point(535, 17);
            this.txtPermanentLocation.Name = "txtPermanentLocation";
            this.txtPermanentLocation.Size = new Size(265, 20);
            this.txtPermanentLocation.TabIndex = 15;
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new Point(427, 101);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new Size(46, 13);
            this.lblValidTo.TabIndex = 14;
            this.lblValidTo.Text = "Valid To";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new Point(427, 73);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new Size(56, 13);
            this.lblValidFrom.TabIndex = 13;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblCurrentLocation
            // 
            this.lblCurrentLocation.AutoSize = true;
            this.lblCurrentLocation.Location = new Point(427, 48);
            this.lblCurrentLocation.Name = "lblCurrentLocation";
            this.lblCurrentLocation.Size = new Size(85, 13);
            this.lblCurrentLocation.TabIndex = 12;
            this.lblCurrentLocation.Text = "Current Location";
            // 
            // lblPermanentLocation
            // 
            this.lblPermanentLocation.AutoSize = true;
            this.lblPermanentLocation.Location = new Point(427, 21);
            this.lblPermanentLocation.Name = "lblPermanentLocation";
            this.lblPermanentLocation.Size = new Size(102, 13);
            this.lblPermanentLocation.TabIndex = 11;
            this.lblPermanentLocation.Text = "Permanent Location";
            // 
            // txtVolumeNumber
            // 
            this.txtVolumeNumber.Location = new Point(140, 121);
            this.txtVolumeNumber.Name = "txtVolumeNumber";
            this.txtVolumeNumber.Size = new Size(133, 20);
            this.txtVolumeNumber.TabIndex = 10;
            // 
            // txtVolumeType
            // 
            this.txtVolumeType.Location = new Point(140, 97);
            this.txtVolumeType.Name = "txtVolumeType";
            this.txtVolumeType.Size = new Size(263, 20);
            this.txtVolumeType.TabIndex = 9;
            // 
            // txtHospital
            // 
            this.txtHospital.Location = new Point(140, 70);
            this.txtHospital.Name = "txtHospital";
            this.txtHospital.Size = new Size(263, 20);
            this.txtHospital.TabIndex = 8;
            // 
            // txtRegion
            // 
            this.txtRegion.Location = new Point(140, 44);
            this.txtRegion.Name = "txtRegion";
            this.txtRegion.Size = new Size(263, 20);
            this.txtRegion.TabIndex = 7;
            // 
            // txtChartNumber
            // 
            this.txtChartNumber.Location = new Point(140, 17);
            this.txtChartNumber.Name = "txtChartNumber";
            this.txtChartNumber.Size = new Size(133, 20);
            this.txtChartNumber.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Image = (Image)resources.GetObject("btnSave.Image");
            this.btnSave.Location = new Point(808, 21);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(55, 44);
            this.btnSave.TabIndex = 5;
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // lblVolumeNumber
            // 
            this.lblVolumeNumber.AutoSize = true;
            this.lblVolumeNumber.Location = new Point(18, 124);
            this.lblVolumeNumber.Name = "lblVolumeNumber";
            this.lblVolumeNumber.Size = new Size(82, 13);
            this.lblVolumeNumber.TabIndex = 4;
            this.lblVolumeNumber.Text = "Volume Number";
            // 
            // lblVolumeType
            // 
            this.lblVolumeType.AutoSize = true;
            this.lblVolumeType.Location = new Point(18, 100);
            this.lblVolumeType.Name = "lblVolumeType";
            this.lblVolumeType.Size = new Size(69, 13);
            this.lblVolumeType.TabIndex = 3;
            this.lblVolumeType.Text = "Volume Type";
            // 
            // lblHospital
            // 
            this.lblHospital.AutoSize = true;
            this.lblHospital.Location = new Point(18, 73);
            this.lblHospital.Name = "lblHospital";
            this.lblHospital.Size = new Size(45, 13);
            this.lblHospital.TabIndex = 2;
            this.lblHospital.Text = "Hospital";
            // 
            // lblRegion
            // 
            this.lblRegion.AutoSize = true;
            this.lblRegion.Location = new Point(18, 48);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Size = new Size(41, 13);
            this.lblRegion.TabIndex = 1;
            this.lblRegion.Text = "Region";
            // 
            // lblChartNumber
            // 
            this.lblChartNumber.AutoSize = true;
            this.lblChartNumber.Location = new Point(18, 21);
            this.lblChartNumber.Name = "lblChartNumber";
            this.lblChartNumber.Size = new Size(72, 13);
            this.lblChartNumber.TabIndex = 0;
            this.lblChartNumber.Text = "Chart Number";
            // 
            // lvVisits
            // 
            this.lvVisits.CheckBoxes = true;
            this.lvVisits.Columns.AddRange(new ColumnHeader[] {
                this.columnheader0,
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4,
                this.columnHeader5,
                this.columnHeader6});
            this.lvVisits.Dock = DockStyle.Fill;
            this.lvVisits.Location = new Point(0, 190);
            this.lvVisits.Name = "lvVisits";
            this.lvVisits.Size = new Size(875, 341);
            this.lvVisits.TabIndex = 1;
            this.lvVisits.UseCompatibleStateImageBehavior = false;
            this.lvVisits.View = View.Details;
            // 
            // columnheader0
            // 
            this.columnheader0.Text = "Region";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Hospital";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Institution";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Care Type";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Discharge Date";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Admit Date";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Visit/Assessment Date";
            // 
            // fVolumeVisitLink
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(875, 531);
            this.Controls.Add(this.lvVisits);
            this.Controls.Add(this.panel1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "fVolumeVisitLink";
            this.Text = "Chart Volume Visit Link";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
