/*
 * A WinForms control that collects the settings for a NACRS level 0 CIHI correction/delete batch
 * file: care type, institution, batch year, batch period, a date range and a complete re-verify
 * flag. Initialize fills the three lists from lookups, wires the change handlers and restores
 * either the user's last choices or a given settings object. Choosing an institution sets the year
 * and the period, and each of those changes recalculates the date range and the period bounds.
 * SyncSettings validates the fields and builds BatchFileSettings once, then locks the fields. The
 * clear button resets the settings, unlocks the fields and raises FileSettingsReset. Initialize
 * must run before SyncSettings or the clear button, because it creates BatchFileSettings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class FC_NACRS0_CIHI_CorrectDelete : UserControl
    {

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Provides the hover text for the clear button, which is set in the constructor.
        /// </summary>
        private ToolTip ToolTip = new ToolTip();
        private Button btnClear;

        /// <summary>
        /// Raised after the clear button has reset BatchFileSettings, so the host can drop anything
        /// built from the old settings.
        /// </summary>
        public event FileSettingsResetHandler FileSettingsReset;
        private TextBox txtDateTo;
        private TextBox txtDateFrom;
        private ComboBox cboBatchPeriod;
        private TextBox txtBatchYear;
        private ComboBox cboInstNum;
        private CheckBox chkReVerify;
        private Label lblReVerify;
        private Label lblDateTo;
        private Label lblDateFrom;
        private Label lblBatchPeriod;
        private Label lblBatchYear;
        private Label lblInstNum;
        private ComboBox cboCareType;
        private Label lblCareType;

        //========================================================================================
        // Constructor
        //========================================================================================

        public FC_NACRS0_CIHI_CorrectDelete()
        {
            InitializeComponent();
            // The clear button stays disabled until SyncSettings has built settings.
            ToolTip.SetToolTip(btnClear, "Reset File Settings");
            AlreadyReverify = false;
            btnClear.Enabled = false;
        }

        //========================================================================================
        // Private Members
        //========================================================================================

        private ICoreController CoreController { get; set; }
        /// <summary>
        /// Set by the first accepted complete re-verify, so a later request for the same batch asks
        /// first; the clear button sets it back to false.
        /// </summary>
        private bool AlreadyReverify { get; set; }
        /// <summary>
        /// Period bounds computed by SetBatchDates; CheckFileSettings keeps the typed dates inside
        /// them, and they are emptied when the year has fewer than four characters.
        /// </summary>
        private string PeriodDateFrom { get; set; }
        private string PeriodDateTo { get; set; }

        //========================================================================================
        // Public Methods and Properties
        //========================================================================================

        public cBatchFileSettings BatchFileSettings { get; private set; }

        /// <summary>
        /// A new settings object is always created; the batchFileSettings argument is only read to
        /// refill the controls.
        /// </summary>
        public void Initialize( ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            CoreController = coreController;
            BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.NACRS);

            FillCareType();
            FillInstitution();
            FillBatchPeriod();

            // Handlers are attached after the lists are filled and before values are restored, so
            // restoring the institution below already runs SetBatchYear and SetBatchPeriod, and
            // those in turn recalculate the dates.
            btnClear.Click += btnClear_Click;
            cboInstNum.SelectedIndexChanged += cboInstNum_SelectedIndexChanged;
            txtBatchYear.TextChanged += txtBatchYear_TextChanged;
            cboBatchPeriod.SelectedIndexChanged += cboBatchPeriod_SelectedIndexChanged;

            if (batchFileSettings == null)
            {
                // Care Type
                int iCareType = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings[("fcCareTypeNACRS0C")]); // Could be null
                // A saved value that parses to 0 falls back to care type key 315.
                if (iCareType == 0)
                    iCareType = 315;
                cSetWinRecsComboBoxKey.Execute(cboCareType, iCareType);
                //--- Set the last selected Inst number
                int iInstSystem = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings[("fcInstNumNACRS0C")]);
                // Only a positive saved key is applied; otherwise no institution is selected and
                // year and dates stay empty.
                if (iInstSystem > 0)
                {
                    cSetWinRecsComboBoxKey.Execute(cboInstNum, iInstSystem);
                }
            }
            else
            {
                // The order matters: the institution fires the year and period defaults, then the
                // saved year and period override them and recalculate the dates, and the saved
                // dates are written last so they win.
                chkReVerify.Checked = batchFileSettings.CompleteReVerify;
                cSetWinRecsComboBoxValue.Execute(cboCareType, batchFileSettings.CareType);
                cSetWinRecsComboBoxKey.Execute(cboInstNum, batchFileSettings.InstitutionSystem);
                txtBatchYear.Text = batchFileSettings.BatchYear;
                cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, batchFileSettings.SelectBatchPeriod);
                txtDateFrom.Text = batchFileSettings.DateFrom;
                txtDateTo.Text = batchFileSettings.DateTo;
            }
        }

        /// <summary>
        /// IsFileCreate and CompleteReVerify are updated on every call, but the file settings are
        /// built only while the status is NotLoaded; false is returned only when validation fails.
        /// </summary>
        public bool SyncSettings(bool isCreate)
        {

            BatchFileSettings.IsFileCreate = isCreate;
            BatchFileSettings.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify));

            if (BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
            {
                if (!CheckFileSettings())
                {
                    return false;
                }

                // The period value is used three times: in the file name, as the selected period
                // and as the submit sequence number; for example year "2024" with period value
                // "P1" gives "NACRS_Submit_Sequence_2024P1".
                BatchFileSettings.Build
                ( eFileCreateType.NACRS0_CIHI_CorrectDelete,
                    /*fileName*/  "NACRS_Submit_Sequence_" + txtBatchYear.Text + cGetWinRecsComboBoxValue.Execute(cboBatchPeriod),
                    /*editLib*/   eEditLibrary.System,
                    /*isRecord*/  false,
                    /*optCnvtEmpty2Quote*/   false,
                    /*compReVerify*/  cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify)),
                    /*careCode*/ cGetWinRecsComboBoxValue.Execute(cboCareType),
                    /*Inst Sys*/  cGetWinRecsComboBoxKey.Execute(cboInstNum),
                    /*Inst Num*/  cGetWinRecsComboBoxValue.Execute( cboInstNum ),
                    /*yearFrom*/  txtBatchYear.Text,
                    /*yearTo*/    txtBatchYear.Text,
                    /*selecPeriod*/  cGetWinRecsComboBoxValue.Execute(cboBatchPeriod),
                    /*dateFrom*/  txtDateFrom.Text,
                    /*dateTo*/ txtDateTo.Text,
                    /*periodDateFrom*/  PeriodDateFrom,
                    /*periodDateTo*/    PeriodDateTo,
                    /*serviceDateFrom*/  "",
                    /*dataFilePath*/ "\\NACRS0\\Correct",
                    /*fileType*/  eMaintenanceWorkType.FileNACRS0_CIHI_CorrectDelete,
                    /*NACRRSubmitSeqnbr*/ cGetWinRecsComboBoxValue.Execute(cboBatchPeriod)
                );

                //--- Disable selection controls and Enable reload button
                EnableSettingControls(false);
                // From here only the clear button unlocks the fields; the care type key and
                // institution system saved next are what Initialize restores when it gets no
                // settings.
                btnClear.Enabled = true;

                //--- Save the last set values
                //--- Care Type
                CoreController.CoreControlDetail.User.UserSettings["fcCareTypeNACRS0C"]  /*fcCareType*/ = cGetWinRecsComboBoxKey.Execute(cboCareType).ToString();
                //--- Inst
                CoreController.CoreControlDetail.User.UserSettings["fcInstNumNACRS0C"] = BatchFileSettings.InstitutionSystem.ToString();
            }

            return true;
        }

        /// <summary>
        /// When the box is checked, the first call just records the run; later calls ask whether to
        /// turn it off and uncheck it on Yes, and any other answer leaves it checked.
        /// </summary>
        public void CheckCompleteReverify()
        {
            if (!chkReVerify.Checked)
            {
                return;
            }

            if (AlreadyReverify && cShowMessageWindow.Execute(eMessageType.Question, "The complete reverify option has already been run for this batch. Would you like to turn it off?") == eMessageResponse.Yes)
            {
                chkReVerify.Checked = false;
                return;
            }

            AlreadyReverify = true;
        }

        //========================================================================================
        // Private Methods
        //========================================================================================

        private void FillCareType()
        {
            //--- Dropdown select 
            cboCareType.DropDownHeight = 500;
            //--- Care Type
            cboCareType.Items.Clear();
            // Columns 0, 1 and 2 hold the key, value and text of each care type; a null or empty
            // result leaves the list empty.
            DataSet dataSet = cGetLookUpList.Execute("AmcareTypeL0", "");
            using (dataSet)
            {
                if (dataSet is null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                else
                {
                    foreach (DataRow dr in dataSet.Tables[0].Rows)
                    {
                        cboCareType.Items.Add(new WRComboBoxItem((cCommonMethods.ParseInteger(dr[0].ToString())), dr[1].ToString(), dr[2].ToString()));
                    }
                }
            }
        }

        private void FillInstitution()
        {
            //--- Dropdown select 
            cboInstNum.DropDownHeight = 500;
            //--- Institution
            cboInstNum.Items.Clear();
            // The institution lookup is filtered by the NACRS module number.
            DataSet dataSet = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.NACRS).ToString(), CoreController);
            using (dataSet)
            {
                if (dataSet is null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                else
                {
                    foreach (DataRow dr in dataSet.Tables[0].Rows)
                    {
                        // Get the NACRS_Facility_Number
                        string itemValue = dr[3].ToString().Trim();
                        // Columns 3 and 4 are preferred; columns 1 and 2 are the fallback.
                        string itemText = dr[4].ToString().Trim();

                        // If the NACRS Facility Number hasn't been defined yet, use the institution number instead
                        if (itemValue.Length == 0 || itemText.Length == 0)
                        {
                            // Both fields are replaced together, so value and text always come
                            // from the same pair even when only one of columns 3 and 4 is blank.
                            itemValue = dr[1].ToString().Trim();
                            itemText = dr[2].ToString().Trim();
                        }

                        // Column 0 is the key in both cases; SyncSettings passes it as the
                        // institution system and saves it in the user settings.
                        cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), itemValue, itemText));
                    }
                }
            }
        }

        private void FillBatchPeriod()
        {
            //--- Dropdown select 
            cboBatchPeriod.DropDownHeight = 500;
            //--- Batch Submission
            cboBatchPeriod.Items.Clear();
            DataSet dataSet = cGetLookUpList.Execute("BatchPeriod", "");
            using (dataSet)
            {
                if (dataSet is null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                else
                {
                    foreach (DataRow dr in dataSet.Tables[0].Rows)
                    {
                        cboBatchPeriod.Items.Add(new WRComboBoxItem((cCommonMethods.ParseInteger(dr[0].ToString())), dr[1].ToString(), dr[2].ToString()));
                    }

                }
            }
        }

        private void SetBatchYear()
        {
            // Setting the text fires txtBatchYear_TextChanged, which recalculates the dates.
            txtBatchYear.Text = cGetFileCreateBatchYear.Execute( cGetWinRecsComboBoxKey.Execute(cboInstNum) );
        }

        private void SetBatchPeriod()
        {
            // The selection fires cboBatchPeriod_SelectedIndexChanged, so the dates are
            // recalculated a second time, now with the new period.
            cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum)));
        }

        private void SetBatchDates()
        {
            // The dates come from the profile's province number, the year text and the period
            // value; the bounds are kept apart from the text boxes because the user may narrow the
            // dates afterwards.
            var cBatchDates = new cFileCreateBatchDates(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));
            cBatchDates.SetBatchPeriodDates();
            txtDateTo.Text = cBatchDates.BatchDateTo;
            txtDateFrom.Text = cBatchDates.BatchDateFrom;
            //--- Save period dates
            PeriodDateTo = cBatchDates.BatchDateTo;
            PeriodDateFrom = cBatchDates.BatchDateFrom;
        }

        /// <summary>
        /// The re-verify check box and the clear button are left out, so re-verify can still be
        /// changed once settings are locked.
        /// </summary>
        private void EnableSettingControls(bool enabled)
        {
            cboInstNum.Enabled = enabled;
            txtBatchYear.Enabled = enabled;
            cboBatchPeriod.Enabled = enabled;
            cboCareType.Enabled = enabled;
            txtDateFrom.Enabled = enabled;
            txtDateTo.Enabled = enabled;
        }

        private bool CheckFileSettings()
        {
            // Runs first so the date checks below see a selected institution, year, period and two
            // parseable dates.
            if
            (
                cGetWinRecsComboBoxKey.Execute(cboInstNum) <= 0
                || txtBatchYear.Text.Trim().Length == 0
                || cGetWinRecsComboBoxValue.Execute(cboBatchPeriod).Trim().Length == 0
                || !cCommonMethods.IsDate(txtDateFrom.Text)
                || !cCommonMethods.IsDate(txtDateTo.Text)
            )
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Cannot create CIHI NACRS Level 0 (Clinic Lite) correction/delete file without Institution Number, Batch Year, or Batch Period");
                return false;
            }

            // Fails when the period bounds are empty, as happens with a short year, or when Date
            // From is before the period start or Date To is after the period end.
            if
            (
                !cCommonMethods.IsDate(PeriodDateFrom)
                || !cCommonMethods.IsDate(PeriodDateTo)
                || cCommonMethods.DateDiffCompare(txtDateFrom.Text, PeriodDateFrom) > 0
                || cCommonMethods.DateDiffCompare(PeriodDateTo, txtDateTo.Text) > 0
            )
            {
                cShowMessageWindow.Execute(eMessageType.Error, "The selected date range must be within the batch year and period");
                return false;
            }

            // Equal dates pass; only a Date From later than Date To is rejected.
            if (cCommonMethods.DateDiffCompare(txtDateTo.Text, txtDateFrom.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "The Date From must be prior or equal to Date To");
                return false;
            }

            return true;
        }
        //========================================================================================
        // Event Handlers
        //========================================================================================
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 256 && (int)m.WParam == 13)    // 256 is the message for WM_KEYDOWN; if the Enter key was pressed, then it will be 13 in the WParam
            {
                // Enter moves focus to the next control as Tab would; the key is still passed on
                // to the base method.
                ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The question is asked only when settings are loaded; before that, the reset happens
            // without asking.
            if
            (
                BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded 
                && cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO
            )
            {
                return;
            }

            BatchFileSettings.Reset();
            // Clearing the flag means the next re-verify after a reset is taken without a
            // question.
            AlreadyReverify = false;
            EnableSettingControls(true);
            OnFileSettingsReset();
        }

        private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBatchYear();
            SetBatchPeriod();
        }

        private void txtBatchYear_TextChanged(object sender, EventArgs e)
        {
            //--- Get the date range if a batch Year is currently selected
            if (txtBatchYear.Text.Length >= 4)
            {
                // A year of at least four characters gets dates; fewer, such as "202" while
                // typing, empties both dates and both bounds, so validation fails until the year
                // is complete.
                SetBatchDates();
            }
            else
            {
                txtDateTo.Text = "";
                txtDateFrom.Text = "";
                PeriodDateTo = "";
                PeriodDateFrom = "";
            }
        }

        private void cboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of period recalculates the dates and overwrites any dates the user typed.
            SetBatchDates();
        }

        void OnFileSettingsReset()
        {
            // With no subscribers the reset is done silently.
            if (FileSettingsReset != null)
            {
                FileSettingsReset();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout places re-verify, care type, institution, year, period and the two dates from
        /// top to bottom with matching tab order; the clear button image comes from the control's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FC_NACRS0_CIHI_CorrectDelete));
            btnClear = new Button();
            txtDateTo = new System.Windows.Forms.TextBox();
            txtDateFrom = new System.Windows.Forms.TextBox();
            cboBatchPeriod = new System.Windows.Forms.ComboBox();
            txtBatchYear = new System.Windows.Forms.TextBox();
            cboInstNum = new System.Windows.Forms.ComboBox();
            chkReVerify = new System.Windows.Forms.CheckBox();
            lblReVerify = new System.Windows.Forms.Label();
            lblDateTo = new System.Windows.Forms.Label();
            lblDateFrom = new System.Windows.Forms.Label();
            lblBatchPeriod = new System.Windows.Forms.Label();
            lblBatchYear = new System.Windows.Forms.Label();
            lblInstNum = new System.Windows.Forms.Label();
            cboCareType = new System.Windows.Forms.ComboBox();
            lblCareType = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // btnClear
            // 
            btnClear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClear.Image = (Image)resources.GetObject("btnClear.Image");
            btnClear.Location = new System.Drawing.Point(273, 6);
            btnClear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(41, 40);
            btnClear.TabIndex = 14;
            btnClear.UseVisualStyleBackColor = true;
            // 
            // txtDateTo
            // 
            txtDateTo.Location = new System.Drawing.Point(113, 232);
            txtDateTo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtDateTo.Name = "txtDateTo";
            txtDateTo.Size = new System.Drawing.Size(97, 23);
            txtDateTo.TabIndex = 13;
            // 
            // txtDateFrom
            // 
            txtDateFrom.Location = new System.Drawing.Point(113, 202);
            txtDateFrom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtDateFrom.Name = "txtDateFrom";
            txtDateFrom.Size = new System.Drawing.Size(97, 23);
            txtDateFrom.TabIndex = 11;
            // 
            // cboBatchPeriod
            // 
            cboBatchPeriod.FormattingEnabled = true;
            cboBatchPeriod.Location = new System.Drawing.Point(113, 173);
            cboBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            cboBatchPeriod.Name = "cboBatchPeriod";
            cboBatchPeriod.Size = new System.Drawing.Size(200, 23);
            cboBatchPeriod.TabIndex = 9;
            // 
            // txtBatchYear
            // 
            txtBatchYear.Location = new System.Drawing.Point(113, 143);
            txtBatchYear.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtBatchYear.Name = "txtBatchYear";
            txtBatchYear.Size = new System.Drawing.Size(53, 23);
            txtBatchYear.TabIndex = 7;
            // 
            // cboInstNum
            // 
            cboInstNum.FormattingEnabled = true;
            cboInstNum.Location = new System.Drawing.Point(9, 112);
            cboInstNum.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            cboInstNum.Name = "cboInstNum";
            cboInstNum.Size = new System.Drawing.Size(304, 23);
            cboInstNum.TabIndex = 5;
            // 
            // chkReVerify
            // 
            chkReVerify.AutoSize = true;
            chkReVerify.Location = new System.Drawing.Point(149, 18);
            chkReVerify.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            chkReVerify.Name = "chkReVerify";
            chkReVerify.Size = new System.Drawing.Size(15, 14);
            chkReVerify.TabIndex = 1;
            chkReVerify.UseVisualStyleBackColor = true;
            // 
            // lblReVerify
            // 
            lblReVerify.AutoSize = true;
            lblReVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblReVerify.Location = new System.Drawing.Point(9, 18);
            lblReVerify.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReVerify.Name = "lblReVerify";
            lblReVerify.Size = new System.Drawing.Size(114, 13);
            lblReVerify.TabIndex = 0;
            lblReVerify.Text = "Complete Re-verify";
            // 
            // lblDateTo
            // 
            lblDateTo.AutoSize = true;
            lblDateTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblDateTo.Location = new System.Drawing.Point(9, 236);
            lblDateTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDateTo.Name = "lblDateTo";
            lblDateTo.Size = new System.Drawing.Size(53, 13);
            lblDateTo.TabIndex = 12;
            lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            lblDateFrom.AutoSize = true;
            lblDateFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblDateFrom.Location = new System.Drawing.Point(9, 206);
            lblDateFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDateFrom.Name = "lblDateFrom";
            lblDateFrom.Size = new System.Drawing.Size(65, 13);
            lblDateFrom.TabIndex = 10;
            lblDateFrom.Text = "Date From";
            // 
            // lblBatchPeriod
            // 
            lblBatchPeriod.AutoSize = true;
            lblBatchPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblBatchPeriod.Location = new System.Drawing.Point(9, 176);
            lblBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblBatchPeriod.Name = "lblBatchPeriod";
            lblBatchPeriod.Size = new System.Drawing.Size(80, 13);
            lblBatchPeriod.TabIndex = 8;
            lblBatchPeriod.Text = "Batch Period";
            // 
            // lblBatchYear
            // 
            lblBatchYear.AutoSize = true;
            lblBatchYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblBatchYear.Location = new System.Drawing.Point(9, 146);
            lblBatchYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblBatchYear.Name = "lblBatchYear";
            lblBatchYear.Size = new System.Drawing.Size(70, 13);
            lblBatchYear.TabIndex = 6;
            lblBatchYear.Text = "Batch Year";
            // 
            // lblInstNum
            // 
            lblInstNum.AutoSize = true;
            lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblInstNum.Location = new System.Drawing.Point(9, 94);
            lblInstNum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblInstNum.Name = "lblInstNum";
            lblInstNum.Size = new System.Drawing.Size(110, 13);
            lblInstNum.TabIndex = 4;
            lblInstNum.Text = "Institution Number";
            // 
            // cboCareType
            // 
            cboCareType.FormattingEnabled = true;
            cboCareType.Location = new System.Drawing.Point(9, 61);
            cboCareType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            cboCareType.Name = "cboCareType";
            cboCareType.Size = new System.Drawing.Size(304, 23);
            cboCareType.TabIndex = 3;
            // 
            // lblCareType
            // 
            lblCareType.AutoSize = true;
            lblCareType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCareType.Location = new System.Drawing.Point(9, 43);
            lblCareType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblCareType.Name = "lblCareType";
            lblCareType.Size = new System.Drawing.Size(65, 13);
            lblCareType.TabIndex = 2;
            lblCareType.Text = "Care Type";
            // 
            // FC_NACRS0_CIHI_CorrectDelete
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(cboCareType);
            Controls.Add(lblCareType);
            Controls.Add(btnClear);
            Controls.Add(txtDateTo);
            Controls.Add(txtDateFrom);
            Controls.Add(cboBatchPeriod);
            Controls.Add(txtBatchYear);
            Controls.Add(cboInstNum);
            Controls.Add(chkReVerify);
            Controls.Add(lblReVerify);
            Controls.Add(lblDateTo);
            Controls.Add(lblDateFrom);
            Controls.Add(lblBatchPeriod);
            Controls.Add(lblBatchYear);
            Controls.Add(lblInstNum);
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            Name = "FC_NACRS0_CIHI_CorrectDelete";
            Size = new System.Drawing.Size(326, 271);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
