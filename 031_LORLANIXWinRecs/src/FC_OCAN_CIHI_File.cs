/*
 * Collects the settings for an OCAN submission file (institution, batch year, batch period, date
 * range and two options) and turns them into a cBatchFileSettings. Initialize fills the
 * institution and period combo boxes from lookup data, wires the change handlers, and then
 * restores either the user's last institution or the values of a passed settings object. Changing
 * the institution derives the batch year, period and clinic fiscal year. Changing the year or
 * period recomputes the batch date range, which goes both into the editable date boxes and into
 * PeriodDateFrom/PeriodDateTo for later range checks. SyncSettings validates the input, builds the
 * settings, locks the controls and stores the institution in user settings, while the clear button
 * unlocks them and raises FileSettingsReset. Initialize must run before SyncSettings or the clear
 * button, because it sets CoreController and BatchFileSettings.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    public class FC_OCAN_CIHI_File : UserControl
    {
        #region Interface Implementation
        /// <summary>
        /// Shared tooltip provider; the constructor uses it to attach the hint to the clear button.
        /// </summary>
        private ToolTip ToolTip = new ToolTip();

        public FC_OCAN_CIHI_File ()
        {
            // Must run before the tooltip and Enabled lines, because btnClear is created inside
            // InitializeComponent.
            InitializeComponent();

            ToolTip.SetToolTip(btnClear, "Reset File Settings");
            // Clear starts disabled and is only enabled by SyncSettings once the settings have
            // been built and the inputs locked.
            btnClear.Enabled = false;
        }

        private ICoreController CoreController { get; set; }
        /// <summary>
        /// Set by the first CheckCompleteReverify call with the box checked, so the second call can
        /// ask whether to turn the option off; the clear button sets it back to false.
        /// </summary>
        private bool AlreadyReverify { get; set; }
        /// <summary>
        /// Batch period bounds computed by SetBatchDates, kept apart from the editable date boxes
        /// so CheckFileSettings can test that the user's dates stay inside them; both are cleared
        /// to "" when the year has fewer than four characters.
        /// </summary>
        private string PeriodDateFrom { get; set; }
        private string PeriodDateTo { get; set; }
        /// <summary>
        /// Read by the host after SyncSettings; only this control replaces or resets it.
        /// </summary>
        public cBatchFileSettings BatchFileSettings { get; private set; }

        public void Initialize (ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            CoreController = coreController;
            // A fresh OCAN settings object is created even when batchFileSettings is passed; the
            // parameter is only read below to restore control values.
            BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.OCAN);

            // Both combo boxes are filled before the handlers are attached, so filling them runs
            // none of the derive logic.
            this.FillInstitution();
            this.FillBatchPeriod();

            // The handlers are attached before the restore below, so setting the institution, year
            // or period there runs the same derivations as a user edit would, if the selection or
            // text actually changes.
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.cboInstNum.SelectedIndexChanged += new System.EventHandler(this.cboInstNum_SelectedIndexChanged);
            this.txtBatchYear.TextChanged += new System.EventHandler(this.txtBatchYear_TextChanged);
            this.cboBatchPeriod.SelectedIndexChanged += new System.EventHandler(this.cboBatchPeriod_SelectedIndexChanged);
            
            // Set the users last selected Institution
            if (batchFileSettings == null)
            {
                // The stored setting is parsed as an integer and only a positive result selects an
                // institution; otherwise the combo stays unselected and nothing is derived.
                int userInst = Common.cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumOCAN"]);
                if (userInst > 0)
                {
                    cSetWinRecsComboBoxKey.Execute(this.cboInstNum, userInst);
                }
            }
            else
            {
                this.chkKeepDisabled.Checked = batchFileSettings.KeepDisabledValue;
                this.chkReVerify.Checked = batchFileSettings.CompleteReVerify;
                cSetWinRecsComboBoxKey.Execute(this.cboInstNum, batchFileSettings.InstitutionSystem);
                this.txtBatchYear.Text = batchFileSettings.BatchYear;
                cSetWinRecsComboBoxValue.Execute(this.cboBatchPeriod, batchFileSettings.SelectBatchPeriod);
                this.txtDateFrom.Text = batchFileSettings.DateFrom;
                this.txtDateTo.Text = batchFileSettings.DateTo;
            }
        }

        // Syncs all of the related settings to the BatchFileSettings
        public bool SyncSettings(bool isCreate)
        {
            // Rejects the Keep Disabled option for a new file before anything on BatchFileSettings
            // is changed.
            if (isCreate && cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkKeepDisabled)))
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "The Keep Disabled Values option can not be used if the file is being created");
                return false;
            }
            
            // These three values are written on every call, even when the settings were loaded and
            // the block below is skipped, so toggling the checkboxes after the controls are locked
            // still takes effect on the next sync.
            BatchFileSettings.IsFileCreate = isCreate;
            BatchFileSettings.KeepDisabledValue = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkKeepDisabled));
            BatchFileSettings.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkReVerify));

            // If the file settings weren't loaded from the DataBase
            // then the values need to be set from the user's input
            if (BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
            {
                // On failed validation the method returns false, but IsFileCreate and the two
                // options written above stay on BatchFileSettings.
                if (!this.CheckFileSettings()) { return false; }

                // The period combo's value is turned into the quarter string used both in the
                // sequence name and as the quarter argument; with year text "2023" the sequence
                // name starts "OCAN_Submit_Sequence_2023" and ends with that quarter string.
                string batch_quarter = cGetBatchQuarter.Execute(cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));

                // Both the institution key and its display value are passed, and the user's date
                // range is passed together with the computed period bounds. The period combo value
                // is passed last besides the quarter derived from it.
                BatchFileSettings.Build(eFileCreateType.OCAN_File, "OCAN_Submit_Sequence_" + this.txtBatchYear.Text + batch_quarter, eEditLibrary.System, false, 

                    cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkKeepDisabled)), 
                    cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkReVerify)), "", 
                    cGetWinRecsComboBoxKey.Execute(this.cboInstNum),
                    cGetWinRecsComboBoxValue.Execute(this.cboInstNum),
                    this.txtBatchYear.Text, 
                    this.txtClinicYear.Text,
                    batch_quarter, 
                    this.txtDateFrom.Text, 
                    this.txtDateTo.Text, 
                    this.PeriodDateFrom, 
                    this.PeriodDateTo, "", "\\OCAN\\Submit", 

                    eMaintenanceWorkType.FileOCAN_IAR_InsertUpdate, cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));
                
                // Locks institution, year, period and dates so they cannot drift from the built
                // settings; the checkboxes stay editable. The clear button becomes the only way to
                // unlock, and the chosen institution is then saved under "fcInstNumOCAN", which
                // Initialize reads next time.
                this.EnableSettingControls(false);
                this.btnClear.Enabled = true;

                // Let's save the "selected" user's last active Institution for the next time they log in
                CoreController.CoreControlDetail.User.UserSettings["fcInstNumOCAN"] = BatchFileSettings.InstitutionSystem.ToString();
            }

            // Also reached when the settings were already loaded, in which case only the options
            // and the create flag were updated.
            return true;
        }

        // If the complete re-verify checkbox is checked and the batch had already been complete re-verified, 
        // then ask the user if the optin should be turned off.
        public void CheckCompleteReverify()
        {
            // Does nothing when the option is off or when BatchFileSettings includes submitted
            // records.
            if (!chkReVerify.Checked || BatchFileSettings.IncludeSubmitted)
                return;

            // The first qualifying call only records that a complete re-verify ran; each later one
            // asks, and a Yes unchecks the box for the next sync.
            if (AlreadyReverify)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "The complete reverify option has already been run for this batch. Would you like to turn it off?") == eMessageResponse.Yes)
                {
                    chkReVerify.Checked = false;
                }
            }
            else
            {
                AlreadyReverify = true;
            }
        }
        #endregion

        #region "Functionality"

        // Fills the Institution number combo box from the value lookup table
        private void FillInstitution ()
       {
            // Clearing first keeps repeated fills from duplicating items.
            cboInstNum.DropDownHeight = 500;
            cboInstNum.Items.Clear();

            using DataSet lookUpDataSet = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.OCAN).ToString(), CoreController);

            // A null result or an empty first table leaves the combo empty, so no institution can
            // be selected and CheckFileSettings will refuse to build.
            if (lookUpDataSet != null && lookUpDataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in lookUpDataSet.Tables[0].Rows)
                {
                    // Columns 3 and 4 give the preferred value and description. If either is blank
                    // after trimming, both fall back to columns 1 and 2, so a row never mixes the
                    // two pairs. Column 0, parsed as an integer, is the item key.
                    string sValue = row[3].ToString().Trim();
                    string sDescription = row[4].ToString().Trim();

                    if ((sValue.Length == 0) || (sDescription.Length == 0))
                    {
                        sValue = row[1].ToString().Trim();
                        sDescription = row[2].ToString().Trim();
                    }

                    cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(row[0].ToString()), sValue, sDescription));
                }
            }
        }

        // Fills the Period number combo box from the value lookup table
        private void FillBatchPeriod ()
        {
            // Same pattern as FillInstitution, but each row maps directly to key, value and
            // description with no fallback and no trimming.
            cboBatchPeriod.DropDownHeight = 500;
            cboBatchPeriod.Items.Clear();
            using DataSet lookUpDataSet = cGetLookUpList.Execute("BatchPeriodQ", "");

            if (lookUpDataSet != null && lookUpDataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in lookUpDataSet.Tables[0].Rows)
                {
                    cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(row[0].ToString()), row[1].ToString(), row[2].ToString()));
                }
            }
        }

        // Sets the Created batch year
        private void SetBatchYear ()
        {
            // The year comes from the selected institution's key; setting the text fires
            // txtBatchYear_TextChanged, which recomputes dates and clinic year.
            txtBatchYear.Text = cGetFileCreateBatchYear.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum));
        }

        // Sets the Created batch period
        private void SetBatchPeriod ()
        {
            // Selects the period by value; if the selection changes,
            // cboBatchPeriod_SelectedIndexChanged recomputes the batch dates.
            cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum)));
        }

        // Sets the From and To date of the created batch
        private void SetBatchDates ()
        {
            // The date range depends on the profile's province number, the year text and the
            // period value, and is only available after SetBatchPeriodDates has run.
            cFileCreateBatchDatesQ createBatch = new cFileCreateBatchDatesQ(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber),
                txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));
            createBatch.SetBatchPeriodDates();
            this.txtDateTo.Text = createBatch.BatchDateTo;
            this.txtDateFrom.Text = createBatch.BatchDateFrom;
            // The date boxes and the period bounds get the same values here; the user may narrow
            // the boxes afterwards, but CheckFileSettings rejects any widening.
            this.PeriodDateTo = createBatch.BatchDateTo;
            this.PeriodDateFrom = createBatch.BatchDateFrom;
        }
      
        // Sets the Clinic Fiscal Year
        private void SetClinicFiscalYear ()
        {
            // The result depends on the institution, the parsed year, the OCAN submission-date
            // constant and the current clock, so the same inputs can give a different year on a
            // different day.
            int fiscalYear = cCommonMethods.GetClinicFileFiscalYear(CoreController, cGetWinRecsComboBoxKey.Execute(cboInstNum), cCommonMethods.ParseInteger(txtBatchYear.Text),
                cCommonMethods.ClinicSubmissionDateOCAN, DateTime.Now);
            txtClinicYear.Text = fiscalYear.ToString();
        }

        // Sets all of the setting controls to ena/disabled
        private void EnableSettingControls ( bool enabled )
        {
            // The checkboxes and the clear button are not part of this set; only the inputs that
            // feed Build are toggled.
            this.cboInstNum.Enabled = enabled;
            this.txtBatchYear.Enabled = enabled;
            this.cboBatchPeriod.Enabled = enabled;
            this.txtDateFrom.Enabled = enabled;
            this.txtDateTo.Enabled = enabled;
        }

        // Checks all of the settings to see if all required settings are set
        private bool CheckFileSettings ()
        {
            // Fails on no selected institution (key 0 or less), a blank year or period value, or
            // either date box not parsing as a date; the message names only the first three.
            if (cGetWinRecsComboBoxKey.Execute(cboInstNum) <= 0 || this.txtBatchYear.Text.Trim().Length == 0 || cGetWinRecsComboBoxValue.Execute(cboBatchPeriod).Trim().Length == 0 ||
                    !cCommonMethods.IsDate(txtDateFrom.Text) || !cCommonMethods.IsDate(txtDateTo.Text))
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "Cannot create CIHI OCAN submission file without Institution Number, Batch Year, or Batch Period");
                return false;
            }

            // Check that the date range is within the batch date range
            if (!cCommonMethods.IsDate(PeriodDateFrom) || !cCommonMethods.IsDate(PeriodDateTo) ||
                    cCommonMethods.DateDiffCompare(txtDateFrom.Text, PeriodDateFrom) > 0 || cCommonMethods.DateDiffCompare(PeriodDateTo, txtDateTo.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "The selected date range must be within the batch year and period");
                return false;
            }

            // DateFrom <= DateTo
            if (cCommonMethods.DateDiffCompare(txtDateTo.Text, txtDateFrom.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "The Date From must be prior or equal to Date To");
                return false;
            }

            return true;
        }
        #endregion

        #region Overrides

        // Listens for the enter key which will tab to the next control in line
        protected override bool ProcessKeyPreview (ref Message m)
        {
            // Enter moves focus forward as Tab would, following the designer's TabIndex order. The
            // message is still passed to the base preview, so Enter is not consumed.
            if (m.Msg == 0x0100)
            {
                if ((int)m.WParam == 0x0d) // Enter key
                    this.ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Disposes the designer container when it exists; the base call then disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose ( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Events

        // Clears all created batch year settings
        private void btnClear_Click ( object sender, EventArgs e )
        {
            // Confirmation is only asked when the settings came from the database; otherwise the
            // reset happens at once.
            if (this.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. "
                    + "Are you sure you want to continue? ") == eMessageResponse.NO)
                    return;
            }

            // Resets the settings and the re-verify flag before unlocking the inputs, so a
            // following SyncSettings sees NotLoaded and validates and builds again.
            this.BatchFileSettings.Reset();
            this.AlreadyReverify = false;
            this.EnableSettingControls(true);

            // Raised last so subscribers observe the already cleared state.
            this.OnFileSettingsReset();
        }

        // When institution changes get the most recent batch created for that institution
        private void cboInstNum_SelectedIndexChanged ( object sender, EventArgs e )
        {
            // Order matters: setting the year fires dates and clinic year, setting the period
            // recomputes the dates for the new period, and the clinic year is recalculated once
            // more from the final year.
            this.SetBatchYear();
            this.SetBatchPeriod();
            this.SetClinicFiscalYear();
        }

        // Once batch changes get the batch date ranges
        private void txtBatchYear_TextChanged ( object sender, EventArgs e )
        {
            // Only the length is tested, not whether the text is numeric. Typing "202" clears the
            // dates, period bounds and clinic year, and the fourth character "2023" triggers the
            // calculation.
            if (txtBatchYear.Text.Length >= 4)
            {
                this.SetBatchDates();
                this.SetClinicFiscalYear();
            }
            else
            {
                // Set the values to default since there is nothing set
                this.txtDateTo.Text = "";
                this.txtDateFrom.Text = "";
                this.PeriodDateTo = "";
                this.PeriodDateFrom = "";
                this.txtClinicYear.Text = "";
            }
        }

        // Once batch changes get the batch date ranges
        private void cboBatchPeriod_SelectedIndexChanged ( object sender, EventArgs e )
        {
            // A period change only moves the date range; the clinic year depends on the year and
            // institution and is left as it is.
            this.SetBatchDates();
        }

        // Fires when the FileSettingsReset gets triggered
        private void OnFileSettingsReset ()
        {
            // The event is null when nobody has subscribed, so the check avoids invoking a null
            // delegate.
            if (FileSettingsReset != null)
                this.FileSettingsReset();
        }
        #endregion
        #region Delegates/Events
        // Fired when file settings get cleared
        public event FileSettingsResetHandler FileSettingsReset;
        #endregion

        #region Component Designer generated code

        private IContainer components = null;
        private Button btnClear;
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
        private Label lblClinicYear;
        /// <summary>
        /// Despite its prefix this is a Label, so the clinic year is display-only and set by code
        /// alone.
        /// </summary>
        private Label txtClinicYear;
        private CheckBox chkKeepDisabled;
        private Label lblKeepDisabled;

        /// <summary>
        /// Designer layout. TabIndex values run from the checkboxes (1, 3) through institution (5),
        /// year (9), period (11), dates (13, 15) to clear (16), which is the path Enter follows.
        /// </summary>
        private void InitializeComponent ()
        {
            // Used only to load the clear button's image from the control's resources.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FC_OCAN_CIHI_File));
            this.btnClear = new Button();
            this.txtDateTo = new TextBox();
            this.txtDateFrom = new TextBox();
            this.cboBatchPeriod = new ComboBox();
            this.txtBatchYear = new TextBox();
            this.cboInstNum = new ComboBox();
            this.chkReVerify = new CheckBox();
            this.lblReVerify = new Label();
            this.lblDateTo = new Label();
            this.lblDateFrom = new Label();
            this.lblBatchPeriod = new Label();
            this.lblBatchYear = new Label();
            this.lblInstNum = new Label();
            this.lblClinicYear = new Label();
            this.txtClinicYear = new Label();
            this.chkKeepDisabled = new CheckBox();
            this.lblKeepDisabled = new Label();
            // Layout is suspended while all children are configured, then resumed once at the end.
            this.SuspendLayout();
            // 
            // btnClear
            // 
            this.btnClear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClear.Image = (Image)resources.GetObject("btnClear.Image");
            this.btnClear.Location = new Point(273, 6);
            this.btnClear.Margin = new Padding(4, 3, 4, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(41, 40);
            this.btnClear.TabIndex = 16;
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // txtDateTo
            // 
            this.txtDateTo.Location = new Point(108, 230);
            this.txtDateTo.Margin = new Padding(4, 3, 4, 3);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new Size(97, 23);
            this.txtDateTo.TabIndex = 15;
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.Location = new Point(108, 200);
            this.txtDateFrom.Margin = new Padding(4, 3, 4, 3);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new Size(97, 23);
            this.txtDateFrom.TabIndex = 13;
            // 
            // cboBatchPeriod
            // 
            this.cboBatchPeriod.FormattingEnabled = true;
            this.cboBatchPeriod.Location = new Point(108, 171);
            this.cboBatchPeriod.Margin = new Padding(4, 3, 4, 3);
            this.cboBatchPeriod.Name = "cboBatchPeriod";
            this.cboBatchPeriod.Size = new Size(200, 23);
            this.cboBatchPeriod.TabIndex = 11;
            // 
            // txtBatchYear
            // 
            this.txtBatchYear.Location = new Point(108, 141);
            this.txtBatchYear.Margin = new Padding(4, 3, 4, 3);
            this.txtBatchYear.Name = "txtBatchYear";
            this.txtBatchYear.Size = new Size(53, 23);
            this.txtBatchYear.TabIndex = 9;
            // 
            // cboInstNum
            // 
            this.cboInstNum.FormattingEnabled = true;
            this.cboInstNum.Location = new Point(4, 78);
            this.cboInstNum.Margin = new Padding(4, 3, 4, 3);
            this.cboInstNum.Name = "cboInstNum";
            this.cboInstNum.Size = new Size(304, 23);
            this.cboInstNum.TabIndex = 5;
            // 
            // chkReVerify
            // 
            this.chkReVerify.AutoSize = true;
            this.chkReVerify.Location = new Point(144, 30);
            this.chkReVerify.Margin = new Padding(4, 3, 4, 3);
            this.chkReVerify.Name = "chkReVerify";
            this.chkReVerify.Size = new Size(15, 14);
            this.chkReVerify.TabIndex = 3;
            this.chkReVerify.UseVisualStyleBackColor = true;
            // 
            // lblReVerify
            // 
            this.lblReVerify.AutoSize = true;
            this.lblReVerify.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblReVerify.Location = new Point(4, 30);
            this.lblReVerify.Margin = new Padding(4, 0, 4, 0);
            this.lblReVerify.Name = "lblReVerify";
            this.lblReVerify.Size = new Size(114, 13);
            this.lblReVerify.TabIndex = 2;
            this.lblReVerify.Text = "Complete Re-verify";
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDateTo.Location = new Point(4, 235);
            this.lblDateTo.Margin = new Padding(4, 0, 4, 0);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new Size(53, 13);
            this.lblDateTo.TabIndex = 14;
            this.lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDateFrom.Location = new Point(4, 205);
            this.lblDateFrom.Margin = new Padding(4, 0, 4, 0);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new Size(65, 13);
            this.lblDateFrom.TabIndex = 12;
            this.lblDateFrom.Text = "Date From";
            // 
            // lblBatchPeriod
            // 
            this.lblBatchPeriod.AutoSize = true;
            this.lblBatchPeriod.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchPeriod.Location = new Point(4, 175);
            this.lblBatchPeriod.Margin = new Padding(4, 0, 4, 0);
            this.lblBatchPeriod.Name = "lblBatchPeriod";
            this.lblBatchPeriod.Size = new Size(80, 13);
            this.lblBatchPeriod.TabIndex = 10;
            this.lblBatchPeriod.Text = "Batch Period";
            // 
            // lblBatchYear
            // 
            this.lblBatchYear.AutoSize = true;
            this.lblBatchYear.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchYear.Location = new Point(4, 146);
            this.lblBatchYear.Margin = new Padding(4, 0, 4, 0);
            this.lblBatchYear.Name = "lblBatchYear";
            this.lblBatchYear.Size = new Size(70, 13);
            this.lblBatchYear.TabIndex = 8;
            this.lblBatchYear.Text = "Batch Year";
            // 
            // lblInstNum
            // 
            this.lblInstNum.AutoSize = true;
            this.lblInstNum.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblInstNum.Location = new Point(4, 60);
            this.lblInstNum.Margin = new Padding(4, 0, 4, 0);
            this.lblInstNum.Name = "lblInstNum";
            this.lblInstNum.Size = new Size(110, 13);
            this.lblInstNum.TabIndex = 4;
            this.lblInstNum.Text = "Institution Number";
            // 
            // lblClinicYear
            // 
            this.lblClinicYear.AutoSize = true;
            this.lblClinicYear.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblClinicYear.Location = new Point(4, 115);
            this.lblClinicYear.Margin = new Padding(4, 0, 4, 0);
            this.lblClinicYear.Name = "lblClinicYear";
            this.lblClinicYear.Size = new Size(68, 13);
            this.lblClinicYear.TabIndex = 6;
            this.lblClinicYear.Text = "Clinic Year";
            // 
            // txtClinicYear
            // 
            this.txtClinicYear.BorderStyle = BorderStyle.FixedSingle;
            // The only non-bold font among these labels, setting the displayed value apart from
            // the captions.
            this.txtClinicYear.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtClinicYear.Location = new Point(108, 110);
            this.txtClinicYear.Margin = new Padding(4, 0, 4, 0);
            this.txtClinicYear.Name = "txtClinicYear";
            this.txtClinicYear.Size = new Size(53, 23);
            this.txtClinicYear.TabIndex = 7;
            this.txtClinicYear.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkKeepDisabled
            // 
            this.chkKeepDisabled.AutoSize = true;
            this.chkKeepDisabled.Location = new Point(144, 6);
            this.chkKeepDisabled.Margin = new Padding(4, 3, 4, 3);
            this.chkKeepDisabled.Name = "chkKeepDisabled";
            this.chkKeepDisabled.Size = new Size(15, 14);
            this.chkKeepDisabled.TabIndex = 1;
            this.chkKeepDisabled.UseVisualStyleBackColor = true;
            // 
            // lblKeepDisabled
            // 
            this.lblKeepDisabled.AutoSize = true;
            this.lblKeepDisabled.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblKeepDisabled.Location = new Point(4, 7);
            this.lblKeepDisabled.Margin = new Padding(4, 0, 4, 0);
            this.lblKeepDisabled.Name = "lblKeepDisabled";
            this.lblKeepDisabled.Size = new Size(131, 13);
            this.lblKeepDisabled.TabIndex = 0;
            this.lblKeepDisabled.Text = "Keep Disabled Values";
            // 
            // FC_OCAN_CIHI_File
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            // Font-based scaling against the 7 by 15 base makes the fixed sizes and locations grow
            // with the system font.
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.chkKeepDisabled);
            this.Controls.Add(this.lblKeepDisabled);
            this.Controls.Add(this.txtClinicYear);
            this.Controls.Add(this.lblClinicYear);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.txtDateTo);
            this.Controls.Add(this.txtDateFrom);
            this.Controls.Add(this.cboBatchPeriod);
            this.Controls.Add(this.txtBatchYear);
            this.Controls.Add(this.cboInstNum);
            this.Controls.Add(this.chkReVerify);
            this.Controls.Add(this.lblReVerify);
            this.Controls.Add(this.lblDateTo);
            this.Controls.Add(this.lblDateFrom);
            this.Controls.Add(this.lblBatchPeriod);
            this.Controls.Add(this.lblBatchYear);
            this.Controls.Add(this.lblInstNum);
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "FC_OCAN_CIHI_File";
            this.Size = new Size(326, 274);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
