/*
 * A user control that gathers the settings for a batch verify of IRRS records: institution, date
 * range, and the keep-disabled and complete re-verify flags. Initialize must run first; it stores
 * the controller, creates a new cBatchFileSettings, fills the institution list, wires the event
 * handlers, restores earlier values and fills in default dates. SyncSettings checks the input and
 * builds the settings once, then locks the institution and date fields and enables the clear
 * button. The clear button resets the settings, unlocks those fields and raises FileSettingsReset.
 * Changing the institution or either date recomputes the clinic fiscal year label.
 */
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using System.Data;
using LORLANIX.Common;
using System;

namespace LORLANIX.WinRecs
{
    public partial class FC_IRRS_CIHI_Batch : UserControl
    {
        private ToolTip ToolTip = new ToolTip();

        /// <summary>
        /// Raised through OnFileSettingsReset after the clear button resets the settings, so the
        /// host can react.
        /// </summary>
        public event FileSettingsResetHandler FileSettingsReset;

        /// <summary>
        /// Initialize the batch file layout
        ///     - Set tooltips for buttons
        ///     - Intialize controls
        /// </summary>
        public FC_IRRS_CIHI_Batch()
        {
            InitializeComponent();

            ToolTip.SetToolTip(btnClear, "Reset File Settings");
            // Stays disabled until SyncSettings has built settings, because there is nothing to
            // clear before that.
            btnClear.Enabled = false;
        }

        /// <summary>
        /// Set only in Initialize; SyncSettings, FillInstitution and SetClinicFiscalYear all
        /// dereference it, so Initialize must be called before them.
        /// </summary>
        private ICoreController CoreController { get; set; }
        /// <summary>
        /// Records that a complete re-verify has already been counted for the current settings; the
        /// clear button sets it back to false.
        /// </summary>
        private bool AlreadyReverify { get; set; }
        public cBatchFileSettings BatchFileSettings { get; private set; }

        /// <summary>
        /// Initialize for edit workflow
        ///     - Fill institution combobox
        ///     - Add routed events
        ///     - Set last saved settings from different workflows if any
        /// </summary>
        /// <param name="coreController"></param>
        /// <param name="batchFileSettings"></param>
        public void Initialize(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            CoreController = coreController;
            // A new settings object is always created; a passed-in batchFileSettings only seeds
            // the control values below.
            BatchFileSettings = new cBatchFileSettings(coreController, ClassInterfaces.eModuleType.IRRS);

            // Must come before any key is restored below, because cSetWinRecsComboBoxKey selects
            // among the items added here.
            FillInstitution();

            // These handlers are attached before the values are restored, so setting the dates and
            // institution below also runs SetClinicFiscalYear and fills the clinic year label.
            btnClear.Click += btnClear_Click;
            cboInstNum.SelectedIndexChanged += cboInstNum_SelectedIndexChanged;
            txtDateFrom.TextChanged += txtDateFrom_TextChanged;
            txtDateTo.TextChanged += txtDateTo_TextChanged;

            int iHold;

            if (batchFileSettings == null)
            {
                // With no earlier settings, the institution last saved by SyncSettings under this
                // user setting is selected; a value not above zero selects nothing.
                iHold = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumIRRS"]);
                if (iHold > 0)
                {
                    cSetWinRecsComboBoxKey.Execute(cboInstNum, iHold);
                }

            }
            else
            {
                chkKeepDisabled.Checked = batchFileSettings.KeepDisabledValue;
                chkReVerify.Checked = batchFileSettings.CompleteReVerify;

                cSetWinRecsComboBoxKey.Execute(cboInstNum, batchFileSettings.InstitutionSystem);

                txtDateFrom.Text = batchFileSettings.DateFrom;
                txtDateTo.Text = batchFileSettings.DateTo;
                
            }

            // A missing or invalid Date From defaults to the first day of the current month, and
            // Date To to today, both formatted yyyy/MM/dd.
            if (!cCommonMethods.IsDate(txtDateFrom.Text))
            {
                txtDateFrom.Text = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).ToString("yyyy/MM/dd");
            }

            if (!cCommonMethods.IsDate(txtDateTo.Text))
            {
                txtDateTo.Text = DateTime.Now.ToString("yyyy/MM/dd");
            }
        }

        /// <summary>
        /// Sync file setttings on changes
        /// </summary>
        /// <param name="isCreate"></param>
        /// <returns></returns>
        public bool SyncSettings(bool isCreate)
        {
            // Keep Disabled Values is refused when the file is being created, and the method
            // returns before any settings are changed.
            if (isCreate && cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkKeepDisabled)))
            {
                cShowMessageWindow.Execute(eMessageType.Warning, "The Keep Disabled Values option can not be used if the file is being created");
                return false;
            }

            // These flags are updated on every call, but Build below runs only while the settings
            // are still NotLoaded.
            BatchFileSettings.IsFileCreate = isCreate;

            BatchFileSettings.KeepDisabledValue = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkKeepDisabled));
            BatchFileSettings.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify));

            if (BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
            {
                if (!CheckFileSettings())
                {
                    return false;
                }

                // Build takes the selected institution's key and display value, the clinic year
                // label text and the two date texts as shown on screen.
                BatchFileSettings.Build(eFileCreateType.IRRS_Verify, "",
                                        eEditLibrary.System,
                                        false,
                                        cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkKeepDisabled)),
                                        cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify)),
                                        "", cGetWinRecsComboBoxKey.Execute(cboInstNum), cGetWinRecsComboBoxValue.Execute(cboInstNum), "", txtClinicYear.Text, "", txtDateFrom.Text, txtDateTo.Text,
                                        "", "", "", "", eMaintenanceWorkType.FileIRRS_CIHI_Controller, "");

                // The inputs are locked so they cannot drift from the built settings until the
                // clear button unlocks them.
                EnableSettingControls(false);
                btnClear.Enabled = true;

                // Saves the institution so that a later Initialize without earlier settings can
                // select it again.
                CoreController.CoreControlDetail.User.UserSettings["fcInstNumIRRS"] = BatchFileSettings.InstitutionSystem.ToString();
            }

            return true;
        }

        public void CheckCompleteReverify()
        {
            // There is nothing to track when re-verify is unchecked or the settings include
            // submitted records.
            if (!chkReVerify.Checked
                || BatchFileSettings.IncludeSubmitted)
            {
                return;
            }

            // The first call only records the run; any later call asks whether to turn the option
            // off.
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

        private void FillInstitution()
        {
            DataSet ds;

            cboInstNum.DropDownHeight = 500;
            cboInstNum.Items.Clear();

            ds = cGetLookUpTable.Execute("INST_LookUp", ((int)ClassInterfaces.eModuleType.IRRS).ToString(), CoreController);

            using (ds)
            {
                // Only the first table is read; a null or empty result leaves the list empty.
                if (ds != null && ds.Tables[0].Rows.Count != 0)
                {
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        // Columns 3 and 4 are preferred for the code and description. If either is
                        // blank, both come from columns 1 and 2 together, so the pair is never
                        // mixed.
                        string code = r[3].ToString().Trim();
                        string description = r[4].ToString().Trim();

                        if (code.Length == 0 || description.Length == 0)
                        {
                            code = r[1].ToString().Trim();
                            description = r[2].ToString().Trim();
                        }

                        // Column 0, parsed as an integer, becomes the item key used by
                        // cGetWinRecsComboBoxKey and saved in the user setting.
                        cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(r[0].ToString()), code, description));
                    }
                }
            }
        }

        /// <summary>
        /// Set the clinic fiscal year based on date from in funding clinic categories
        /// </summary>
        private void SetClinicFiscalYear()
        {
            int iCFY;

            // An invalid Date From leaves the label as it is.
            if (!cCommonMethods.IsDate(txtDateFrom.Text))
            {
                return;
            }

            // The year comes from the selected institution, the year of Date From, the IRRS clinic
            // submission date and the current time; Date To is not used.
            iCFY = cCommonMethods.GetClinicFileFiscalYear(CoreController,
                                                          cGetWinRecsComboBoxKey.Execute(cboInstNum),
                                                          cCommonMethods.ParseDateTime(txtDateFrom.Text).Year,
                                                          cCommonMethods.ClinicSubmissionDateIRRS,
                                                          DateTime.Now);

            txtClinicYear.Text = iCFY.ToString();
        }

        private void EnableSettingControls(bool enabled)
        {
            cboInstNum.Enabled = enabled;
            txtDateFrom.Enabled = enabled;
            txtDateTo.Enabled = enabled;
        }

        private bool CheckFileSettings()
        {
            // A key of zero or less counts as no institution selected.
            if (cGetWinRecsComboBoxKey.Execute(cboInstNum) <= 0
                || !cCommonMethods.IsDate(txtDateFrom.Text)
                || !cCommonMethods.IsDate(txtDateTo.Text))
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Cannot batch verify IRRS record submissions without Institution Number, Date From, and Date To");
                return false;
            }

            // A positive result for (Date To, Date From) is treated as Date From falling after
            // Date To.
            if (cCommonMethods.DateDiffCompare(txtDateTo.Text, txtDateFrom.Text) > 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "The Date From must be prior or equal to Date To");
                return false;
            }
            
            return true;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 256 is the Windows key-down message; Enter moves focus to the next control as Tab
            // would, and the key is still passed on to the base handler.
            if (m.Msg == 256 && (int)m.WParam == (int)Keys.Enter)
            {
                ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when the settings are loaded; in any other state the
            // reset goes ahead without asking.
            if (BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded
                && cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
            {
                return;
            }

            BatchFileSettings.Reset();
            AlreadyReverify = false;
            // Unlocks the inputs that SyncSettings locked, so that a following SyncSettings call
            // can build the settings again.
            EnableSettingControls(true);

            OnFileSettingsReset();
        }

        private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetClinicFiscalYear();
        }

        private void txtDateFrom_TextChanged(object sender, EventArgs e)
        {
            if (cCommonMethods.IsDate(txtDateFrom.Text))
            {
                SetClinicFiscalYear();
            }
            else
            {
                // An invalid date empties the clinic year, so a stale year is not shown.
                txtClinicYear.Text = "";
            }
        }

        private void txtDateTo_TextChanged(object sender, EventArgs e)
        {
            if (cCommonMethods.IsDate(txtDateTo.Text))
            {
                // A valid Date To still computes from Date From, so this only refreshes the label.
                SetClinicFiscalYear();
            }
            else
            {
                txtClinicYear.Text = "";
            }
        }

        private void OnFileSettingsReset()
        {
            // The null check avoids calling the event when no handler is attached.
            if (FileSettingsReset != null)
            {
                FileSettingsReset();
            }
        }



    }
}
