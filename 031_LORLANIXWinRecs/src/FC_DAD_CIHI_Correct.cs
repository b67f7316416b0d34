/*
 * A user control that gathers the settings for a DAD correction batch file: care type,
 * institution, batch year, batch period, a date range and a complete re-verify flag. Initialize
 * fills the three combo boxes from lookups, wires the change handlers and restores values, either
 * from saved user settings or from a passed settings object. Picking an institution sets the batch
 * year, which sets the period and the dates, and a period change recomputes the dates.
 * SyncSettings checks the inputs and builds BatchFileSettings once, then locks the inputs until
 * the clear button resets them and raises FileSettingsReset. Initialize must run before
 * SyncSettings, Reset or the clear button, because it assigns CoreController and
 * BatchFileSettings.
 */
using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    public class FC_DAD_CIHI_Correct : UserControl
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblInstNum;
        private System.Windows.Forms.Label lblBatchYear;
        private System.Windows.Forms.Label lblBatchPeriod;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.Label lblDateFrom;
        private System.Windows.Forms.Label lblReVerify;
        private System.Windows.Forms.Label lblCareType;
        private System.Windows.Forms.CheckBox chkReVerify;
        private System.Windows.Forms.ComboBox cboInstNum;
        private System.Windows.Forms.TextBox txtBatchYear;
        private System.Windows.Forms.ComboBox cboBatchPeriod;
        private System.Windows.Forms.ComboBox cboCareType;
        private System.Windows.Forms.TextBox txtDateFrom;
        private System.Windows.Forms.TextBox txtDateTo;
        private System.Windows.Forms.Button btnClear;

        /// <summary>
        /// Raised by the clear button after the settings are reset and the inputs are unlocked, so
        /// the host can react.
        /// </summary>
        public event FileSettingsResetHandler FileSettingsReset;

        ToolTip ToolTip = new ToolTip();

        public FC_DAD_CIHI_Correct()
        {
            InitializeComponent();
            ToolTip.SetToolTip(btnClear, "Reset File Settings");
            // Clearing has no meaning until SyncSettings has built settings, so the button starts
            // disabled and SyncSettings enables it.
            btnClear.Enabled = false;
        }

        private ICoreController CoreController { get; set; }
        /// <summary>
        /// CheckCompleteReverify sets this the first time it sees the box checked, and Reset clears
        /// it.
        /// </summary>
        private bool AlreadyReverify { get; set; }

        /// <summary>
        /// SetBatchDates fills these bounds for the chosen year and period. CheckFileSettings
        /// requires the typed dates to fall inside them, and a batch year shorter than four
        /// characters blanks them.
        /// </summary>
        private string PeriodDateFrom { get; set; }
        private string PeriodDateTo { get; set; }

        public cBatchFileSettings BatchFileSettings { get; private set; }

        /// <summary>
        /// The passed settings object is never stored; its values only seed the controls, and a
        /// fresh DAD settings object becomes BatchFileSettings.
        /// </summary>
        public void Initialize(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            CoreController = coreController;
            BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.DAD);

            // The lists must be filled before any value is selected below, or the select calls
            // would find no matching item.
            FillCareType();
            FillInstitution();
            FillBatchPeriod();

            // Handlers are attached before the values are restored, so restoring an institution or
            // year fires the cascade that fills year, period and dates.
            btnClear.Click += new EventHandler(btnClear_Click);
            cboInstNum.SelectedIndexChanged += new EventHandler(cboInstNum_SelectedIndexChanged);
            txtBatchYear.TextChanged += new EventHandler(txtBatchYear_TextChanged);
            cboBatchPeriod.SelectedIndexChanged += new EventHandler(cboBatchPeriod_SelectedIndexChanged);

            if (batchFileSettings == null)
            {
                // A missing or unparsable saved key gives 0, which falls back to 1091, the same
                // key SetCareType selects.
                int lookUpKeyCareType = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcCareTypeDADC"]);
                if (lookUpKeyCareType == 0) { lookUpKeyCareType = 1091; }
                cSetWinRecsComboBoxKey.Execute(cboCareType, lookUpKeyCareType);

                int lookUpKeyInst = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumDADC"]);
                // Selecting a saved institution fires cboInstNum_SelectedIndexChanged, which fills
                // the batch year from that institution.
                if (lookUpKeyInst > 0) { cSetWinRecsComboBoxKey.Execute(cboInstNum, lookUpKeyInst); }
            }
            else
            {
                // Year, period and dates are assigned after the institution, so they overwrite
                // what the handlers computed. PeriodDateFrom and PeriodDateTo keep the computed
                // bounds.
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
        /// Settings are built only while their status is NotLoaded, and false means that check
        /// failed. Once loaded, each call only refreshes IsFileCreate and the re-verify flag and
        /// returns true.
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
                // The name joins the year text, so batch year 2023 gives
                // "DAD_Correction_Sequence_2023CA".
                BatchFileSettings.Build(eFileCreateType.DAD_CIHI_Correct, "DAD_Correction_Sequence_" + txtBatchYear.Text + "CA", (int)eEditLibrary.System,
                    false, false, cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify)), cGetWinRecsComboBoxValue.Execute(cboCareType),
                    cGetWinRecsComboBoxKey.Execute(cboInstNum), cGetWinRecsComboBoxValue.Execute(cboInstNum), txtBatchYear.Text,
                    txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(cboBatchPeriod), txtDateFrom.Text, txtDateTo.Text, PeriodDateFrom, PeriodDateTo, "",
                    "\\DAD\\Correct", eMaintenanceWorkType.FileDAD_CIHI_Correct, cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));
                // Locking the inputs keeps the controls matching the built settings, and the clear
                // button is the only way back to editing.
                EnableSettingControls(false);
                btnClear.Enabled = true;
                // These keys are what Initialize reads back when it is next called without a
                // settings object.
                CoreController.CoreControlDetail.User.UserSettings["fcCareTypeDADC"] = cGetWinRecsComboBoxKey.Execute(cboCareType).ToString();
                CoreController.CoreControlDetail.User.UserSettings["fcInstNumDADC"] = BatchFileSettings.InstitutionSystem.ToString();
            }

            return true;
        }

        /// <summary>
        /// An unchecked box does nothing. The first checked call only marks the flag. Later checked
        /// calls ask whether to turn it off; Yes unchecks it, and any other answer leaves it on.
        /// </summary>
        public void CheckCompleteReverify()
        {
            if (!chkReVerify.Checked) { return; }

            if (AlreadyReverify)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "The complete reverify option has already been run for this batch. Would you like to turn it off?")
                    == eMessageResponse.Yes)
                {
                    chkReVerify.Checked = false;
                    return;
                }
            }
            else
            {
                AlreadyReverify = true;
            }
        }

        /// <summary>
        /// Only the settings object and the flag are reset; the control values stay as they were.
        /// </summary>
        public void Reset()
        {
            BatchFileSettings.Reset();
            AlreadyReverify = false;
        }

        /// <summary>
        /// Each lookup row becomes an item from column 0 parsed as the key plus columns 1 and 2.
        /// With no data set, table or rows the list stays empty.
        /// </summary>
        private void FillCareType()
        {
            cboCareType.DropDownHeight = 500;
            cboCareType.Items.Clear();
            using (DataSet dsLookUps = cGetLookUpList.Execute("DADCareType", ""))
            {
                if (dsLookUps == null || dsLookUps.Tables.Count == 0 || dsLookUps.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                else
                {
                    foreach (DataRow drLookUp in dsLookUps.Tables[0].Rows)
                    {
                        cboCareType.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(drLookUp[0].ToString()),
                            drLookUp[1].ToString(), drLookUp[2].ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Columns 3 and 4 are preferred, but if either is blank after trimming, both come from
        /// columns 1 and 2, so a code is never paired with a description from the other pair.
        /// </summary>
        private void FillInstitution()
        {
            cboInstNum.DropDownHeight = 500;
            cboInstNum.Items.Clear();
            using (DataSet dsLookUps = cGetLookUpTable.Execute("INST_LookUp", 10000.ToString(), CoreController))
            {
                if (dsLookUps != null && dsLookUps.Tables.Count > 0 && dsLookUps.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drLookUp in dsLookUps.Tables[0].Rows)
                    {
                        string code = drLookUp[3].ToString().Trim();
                        string description = drLookUp[4].ToString().Trim();
                        if (code.Length == 0 || description.Length == 0)
                        {
                            code = drLookUp[1].ToString().Trim();
                            description = drLookUp[2].ToString().Trim();
                        }
                        cboInstNum.Items.Add(
                            new WRComboBoxItem(cCommonMethods.ParseInteger(drLookUp[0].ToString()), code, description));
                    }
                }
            }
        }

        private void FillBatchPeriod()
        {
            cboBatchPeriod.DropDownHeight = 500;
            cboBatchPeriod.Items.Clear();
            using (DataSet dsLookUps = cGetLookUpList.Execute("BatchPeriod", ""))
            {
                if (dsLookUps == null || dsLookUps.Tables.Count == 0 || dsLookUps.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                else
                {
                    foreach (DataRow drLookUp in dsLookUps.Tables[0].Rows)
                    {
                        cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(drLookUp[0].ToString()),
                            drLookUp[1].ToString(), drLookUp[2].ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when it changed the text. That change fires txtBatchYear_TextChanged,
        /// which sets period and dates itself.
        /// </summary>
        private bool SetBatchYear()
        {
            string systemFiscalYear = cGetFileCreateBatchYearFC.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum));
            if (txtBatchYear.Text != systemFiscalYear)
            {
                txtBatchYear.Text = systemFiscalYear;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Chooses the period from how the typed year compares with the institution's file create
        /// year, then selects it.
        /// </summary>
        private void SetBatchPeriod()
        {
            // The period box is locked unless the institution's display value starts with "8", and
            // unlocked for those. For other institutions this method unlocks it only when the
            // current period cannot be found.
            if (cCommonMethods.Left(cGetWinRecsComboBoxValue.Execute(cboInstNum), 1) != "8")
            {
                cboBatchPeriod.Enabled = false;
            }
            else
            {
                cboBatchPeriod.Enabled = true;
            }

            // A blank or unparsable year clears the period and skips the fiscal year check.
            if (cCommonMethods.ParseInteger(txtBatchYear.Text) == 0)
            {
                cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, "");
                return;
            }

            string batchPeriod = "";

            // Case 1 warns and selects an empty value. Case -1 picks "13" when the province
            // element is "BC" or "9", otherwise "12". Case 0 takes the period before the system
            // one, so system period 5 gives "04" and period 10 gives "09".
            switch (CheckFiscalYear())
            {
                case 1: //after current fiscal year
                    cShowMessageWindow.Execute(eMessageType.Warning, "The selected batch year is after the current batch year");
                    break;
                case -1: //before current fiscal year
                    if (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "BC" ||
                        CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "9")
                    {
                        batchPeriod = "13";
                    }
                    else
                    {
                        batchPeriod = "12";
                    }
                    break;
                case 0: // current fiscal year
                    int systemBatchPeriod = cCommonMethods.ParseInteger(cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum)));
                    if (systemBatchPeriod > 1)
                    {
                        systemBatchPeriod--;
                        batchPeriod = systemBatchPeriod.ToString().PadLeft(2, '0');
                    }
                    else
                    {
                        // A system period of 1 or an unparsable one leaves batchPeriod empty, and
                        // the box is unlocked so the user can choose.
                        cShowMessageWindow.Execute(eMessageType.Warning, "The system can not determine the current batch period. Please select the last batch period run for the fiscal year");
                        cboBatchPeriod.Enabled = true;
                    }
                    break;
            }

            // When the selection changes, cboBatchPeriod_SelectedIndexChanged fires and recomputes
            // the dates.
            cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, batchPeriod);
        }

        private void SetCareType()
        {
            cSetWinRecsComboBoxKey.Execute(cboCareType, 1091);
        }

        /// <summary>
        /// Both the text boxes and the Period bounds receive the computed dates. The boxes can then
        /// be edited, but the bounds stay fixed until the next recompute.
        /// </summary>
        private void SetBatchDates()
        {
            cFileCreateBatchDates fileCreateBatchDates = new cFileCreateBatchDates(
                CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), txtBatchYear.Text,
                cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));

            fileCreateBatchDates.SetCorrectionPeriodDates();

            txtDateTo.Text = fileCreateBatchDates.BatchDateTo;
            txtDateFrom.Text = fileCreateBatchDates.BatchDateFrom;
            PeriodDateTo = fileCreateBatchDates.BatchDateTo;
            PeriodDateFrom = fileCreateBatchDates.BatchDateFrom;
        }

        /// <summary>
        /// The re-verify box is left out, so it stays editable after building, and SyncSettings
        /// copies it on each call.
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

        /// <summary>
        /// Run a check to see if the batch year is within the file create fiscal year (batch year).
        /// </summary>
        /// <returns>
        /// -1: earlier than the file create fiscal year (batch year)
        /// 0: file create fiscal year (batch year)
        /// 1: later than the file create fiscal year (batch year)
        /// </returns>
        private int CheckFiscalYear()
        {
            int batchYear = cCommonMethods.ParseInteger(txtBatchYear.Text);
            int systemFiscalYear = cCommonMethods.ParseInteger(cGetFileCreateBatchYearFC.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum)));

            // A zero from either side, meaning blank, unparsable or no system year, counts as the
            // current year and so leads to case 0 in SetBatchPeriod.
            if (batchYear == 0 || systemFiscalYear == 0 || batchYear == systemFiscalYear)
            {
                return 0;
            }
            else if (batchYear < systemFiscalYear)
            {
                return -1;
            }
            else if (batchYear > systemFiscalYear)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Checks run in order: required fields and valid date text, then the range within the
        /// Period bounds, then Date From not after Date To. Only the first failure is shown.
        /// </summary>
        private bool CheckFileSettings()
        {
            // Unparsable date text also fails here, although the message names only institution,
            // year and period.
            if (cGetWinRecsComboBoxKey.Execute(cboInstNum) <= 0 ||
                txtBatchYear.Text.Trim().Length == 0 ||
                cGetWinRecsComboBoxValue.Execute(cboBatchPeriod).Trim().Length == 0 ||
                !cCommonMethods.IsDate(txtDateFrom.Text) ||
                !cCommonMethods.IsDate(txtDateTo.Text))
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "Cannot create CIHI DAD correction file without Institution Number, Batch Year, or Batch Period");
                return false;
            }

            if (!cCommonMethods.IsDate(PeriodDateFrom) || !cCommonMethods.IsDate(PeriodDateTo)
                || cCommonMethods.DateDiffCompare(txtDateFrom.Text, PeriodDateFrom) > 0
                || cCommonMethods.DateDiffCompare(PeriodDateTo, txtDateTo.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "The selected date range must be within the batch year and period");
                return false;
            }
            else if (cCommonMethods.DateDiffCompare(txtDateTo.Text, txtDateFrom.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "The Date From must be prior or equal to Date To");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Enter moves focus to the next control in tab order, as Tab would. The base call still
        /// runs, so the key is not swallowed.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == (int)Msgs.WM_KEYDOWN)
            {
                Keys keyPressed = (Keys)m.WParam.ToInt32();

                switch (keyPressed)
                {
                    case Keys.Enter:
                        this.ProcessTabKey(true);
                        break;
                }
            }

            return base.ProcessKeyPreview(ref m);
        }

        #region Events
        /// <summary>
        /// Confirmation is asked only when settings are Loaded; only a NO answer cancels. Otherwise
        /// the settings are reset, the inputs unlocked and the host notified.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
                {
                    return;
                }
            }

            Reset();
            EnableSettingControls(true);
            OnFileSettingsReset();
        }

        private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Despite its name, this is true when the year box already holds a positive number.
            bool systemYearNull = cCommonMethods.ParseInteger(txtBatchYear.Text) > 0;

            // If SetBatchYear changed the year, the text handler has already set the period, so it
            // is set here only when the year stayed the same and is nonzero.
            if (!SetBatchYear() && systemYearNull)
            {
                SetBatchPeriod();
            }

            // Every institution change selects care type 1091 again, replacing any earlier choice.
            SetCareType();
        }

        private void txtBatchYear_TextChanged(object sender, EventArgs e)
        {
            // A partial year such as "202" blanks the dates and bounds, so CheckFileSettings fails
            // until a full year such as "2023" recomputes them.
            if (txtBatchYear.Text.Length >= 4)
            {
                SetBatchPeriod();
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
            SetBatchDates();
        }
        #endregion

        #region Event Invokes
        /// <summary>
        /// The null check lets the control run without any subscriber.
        /// </summary>
        private void OnFileSettingsReset()
        {
            if (FileSettingsReset != null)
            {
                FileSettingsReset();
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when disposing is true, then the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Tab indexes 0 to 14 run top to bottom, label then input, ending at the clear button; the
        /// Enter handling in ProcessKeyPreview follows this order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FC_DAD_CIHI_Correct));
            lblInstNum = new Label();
            lblBatchYear = new Label();
            lblBatchPeriod = new Label();
            lblDateTo = new Label();
            lblDateFrom = new Label();
            lblReVerify = new Label();
            lblCareType = new Label();
            chkReVerify = new CheckBox();
            cboInstNum = new ComboBox();
            txtBatchYear = new TextBox();
            cboBatchPeriod = new ComboBox();
            cboCareType = new ComboBox();
            txtDateFrom = new TextBox();
            txtDateTo = new TextBox();
            btnClear = new Button();
            SuspendLayout();
            // 
            // lblInstNum
            // 
            lblInstNum.AutoSize = true;
            lblInstNum.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblInstNum.Location = new Point(8, 91);
            lblInstNum.Name = "lblInstNum";
            lblInstNum.Size = new Size(110, 13);
            lblInstNum.TabIndex = 4;
            lblInstNum.Text = "Institution Number";
            // 
            // lblBatchYear
            // 
            lblBatchYear.AutoSize = true;
            lblBatchYear.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblBatchYear.Location = new Point(8, 136);
            lblBatchYear.Name = "lblBatchYear";
            lblBatchYear.Size = new Size(70, 13);
            lblBatchYear.TabIndex = 6;
            lblBatchYear.Text = "Batch Year";
            // 
            // lblBatchPeriod
            // 
            lblBatchPeriod.AutoSize = true;
            lblBatchPeriod.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblBatchPeriod.Location = new Point(8, 162);
            lblBatchPeriod.Name = "lblBatchPeriod";
            lblBatchPeriod.Size = new Size(168, 13);
            lblBatchPeriod.TabIndex = 8;
            lblBatchPeriod.Text = "Batch Period Last Submitted";
            // 
            // lblDateTo
            // 
            lblDateTo.AutoSize = true;
            lblDateTo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDateTo.Location = new Point(8, 235);
            lblDateTo.Name = "lblDateTo";
            lblDateTo.Size = new Size(53, 13);
            lblDateTo.TabIndex = 12;
            lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            lblDateFrom.AutoSize = true;
            lblDateFrom.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDateFrom.Location = new Point(8, 209);
            lblDateFrom.Name = "lblDateFrom";
            lblDateFrom.Size = new Size(65, 13);
            lblDateFrom.TabIndex = 10;
            lblDateFrom.Text = "Date From";
            // 
            // lblReVerify
            // 
            lblReVerify.AutoSize = true;
            lblReVerify.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblReVerify.Location = new Point(8, 16);
            lblReVerify.Name = "lblReVerify";
            lblReVerify.Size = new Size(114, 13);
            lblReVerify.TabIndex = 0;
            lblReVerify.Text = "Complete Re-verify";
            // 
            // lblCareType
            // 
            lblCareType.AutoSize = true;
            lblCareType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCareType.Location = new Point(8, 42);
            lblCareType.Name = "lblCareType";
            lblCareType.Size = new Size(65, 13);
            lblCareType.TabIndex = 2;
            lblCareType.Text = "Care Type";
            // 
            // chkReVerify
            // 
            chkReVerify.AutoSize = true;
            chkReVerify.Location = new Point(128, 16);
            chkReVerify.Name = "chkReVerify";
            chkReVerify.Size = new Size(15, 14);
            chkReVerify.TabIndex = 1;
            chkReVerify.UseVisualStyleBackColor = true;
            // 
            // cboInstNum
            // 
            cboInstNum.FormattingEnabled = true;
            cboInstNum.Location = new Point(8, 106);
            cboInstNum.Name = "cboInstNum";
            cboInstNum.Size = new Size(261, 21);
            cboInstNum.TabIndex = 5;
            // 
            // txtBatchYear
            // 
            txtBatchYear.Location = new Point(97, 133);
            txtBatchYear.Name = "txtBatchYear";
            txtBatchYear.Size = new Size(46, 20);
            txtBatchYear.TabIndex = 7;
            // 
            // cboBatchPeriod
            // 
            cboBatchPeriod.FormattingEnabled = true;
            cboBatchPeriod.Location = new Point(8, 178);
            cboBatchPeriod.Name = "cboBatchPeriod";
            cboBatchPeriod.Size = new Size(261, 21);
            cboBatchPeriod.TabIndex = 9;
            // 
            // cboCareType
            // 
            cboCareType.FormattingEnabled = true;
            cboCareType.Location = new Point(8, 58);
            cboCareType.Name = "cboCareType";
            cboCareType.Size = new Size(261, 21);
            cboCareType.TabIndex = 3;
            // 
            // txtDateFrom
            // 
            txtDateFrom.Location = new Point(97, 205);
            txtDateFrom.Name = "txtDateFrom";
            txtDateFrom.Size = new Size(84, 20);
            txtDateFrom.TabIndex = 11;
            // 
            // txtDateTo
            // 
            txtDateTo.Location = new Point(97, 231);
            txtDateTo.Name = "txtDateTo";
            txtDateTo.Size = new Size(84, 20);
            txtDateTo.TabIndex = 13;
            // 
            // btnClear
            // 
            btnClear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClear.Image = (Image)resources.GetObject("btnClear.Image");
            btnClear.Location = new Point(234, 5);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(35, 35);
            btnClear.TabIndex = 14;
            btnClear.UseVisualStyleBackColor = true;
            // 
            // FC_DAD_CIHI_Correct
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnClear);
            Controls.Add(txtDateTo);
            Controls.Add(txtDateFrom);
            Controls.Add(cboCareType);
            Controls.Add(cboBatchPeriod);
            Controls.Add(txtBatchYear);
            Controls.Add(cboInstNum);
            Controls.Add(chkReVerify);
            Controls.Add(lblCareType);
            Controls.Add(lblReVerify);
            Controls.Add(lblDateTo);
            Controls.Add(lblDateFrom);
            Controls.Add(lblBatchPeriod);
            Controls.Add(lblBatchYear);
            Controls.Add(lblInstNum);
            Name = "FC_DAD_CIHI_Correct";
            Size = new Size(279, 263);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
