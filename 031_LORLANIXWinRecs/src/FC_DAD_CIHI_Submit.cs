/*
 * Collects the options for a DAD CIHI submission file and turns them into a cBatchFileSettings
 * object. Initialize must run first: it stores the controller, creates the settings object, fills
 * the four drop-downs from lookups, wires the change handlers, and then restores either the user's
 * saved defaults or a passed-in settings object. Changing the institution recomputes batch year
 * and period. These in turn recompute the date range and the period bounds kept in
 * PeriodDateFrom/PeriodDateTo. SyncSettings validates through CheckFileSettings, builds the
 * settings once while they are not loaded, locks the inputs and saves defaults; the clear button
 * resets and unlocks them, and two events report to the host.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Tools;
using LORLANIX.Common;

namespace LORLANIX.WinRecs 
{
	/// <summary>
	/// DAD CIHI Submission file create usercontrol
	/// </summary>
	public class FC_DAD_CIHI_Submit : UserControl 
	{
		/// <summary>
		/// Raised by OnFileAllowCreate only when the edit library selection or the Include
		/// Submitted box changes; the argument is false when the library is Custom or Include
		/// Submitted is checked.
		/// </summary>
		public event FileAllowCreateHandler FileAllowCreate;
		/// <summary>
		/// Raised at the end of btnClear_Click, after the settings object has been reset and the
		/// inputs unlocked.
		/// </summary>
		public event FileSettingsResetHandler FileSettingsReset;

		#region " Variables "
		/// <summary>
		/// Holds the clear button's tooltip, which is set in the constructor.
		/// </summary>
		readonly ToolTip ToolTip = new ToolTip();

		#endregion

		#region " Control(s) Variables "
		private System.ComponentModel.IContainer components;
		private Label lblInstNum;
        private Label lblBatchYear;
        private Label lblBatchPeriod;
        private Label lblDateTo;
        private Label lblDateFrom;
        private Label lblReVerify;
		private Label lblEditLibrary;
        private Label lblCareType;
        private ComboBox cboEditLibrary;
        private CheckBox chkReVerify;
        private ComboBox cboInstNum;
        private TextBox txtBatchYear;
        private ComboBox cboBatchPeriod;
        private ComboBox cboCareType;
        private TextBox txtDateFrom;
        private TextBox txtDateTo;
        private Button btnClear;
        private CheckBox chkSubmitted;
        private Label lblSubmitted;
        private CheckBox chkKeepDisabled;
        private Label lblKeepDisabled;
        #endregion

        /// <summary>
        /// The clear button starts disabled and is enabled only after SyncSettings has built the
        /// settings.
        /// </summary>
        public FC_DAD_CIHI_Submit()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// set the tool tip for the clear button
			this.ToolTip.SetToolTip(this.btnClear, "Reset File Settings");

			// disable the clear button by default
			this.btnClear.Enabled = false;
		}

        #region " Properties "
        /// <summary>
        /// ICore instance to be used with this UserControl
        /// </summary>
        private ICoreController CoreController { get; set; }
        /// <summary>
        /// Set by the first CheckCompleteReverify call that finds re-verify on; a later call
        /// prompts instead, and the clear button sets it back to false.
        /// </summary>
        private bool AlreadyReverify { get; set; }
		/// <summary>
		/// Bounds computed by SetBatchDates for the chosen year and period; CheckFileSettings
		/// requires the typed dates to fall inside them, and they are emptied when the year has
		/// fewer than four characters.
		/// </summary>
		private string PeriodDateFrom { get; set; }
		private string PeriodDateTo { get; set; }
		/// <summary>
		/// Batch File Creation Settings
		/// </summary>
		public cBatchFileSettings BatchFileSettings  { get; private set; }

        #endregion

        #region " Public Methods "
        /// <summary>
        /// Initializes this UserControls instance
        /// </summary>
        /// <param name="coreController">The ICore instance</param>
        /// <param name="batchFileSettings">Batch creation file settings object (optional)</param>
        public void Initialize(ICoreController coreController, cBatchFileSettings batchFileSettings)
		{
			// Must be stored before the fills, because FillEditLibrary and FillInstitution read
			// the profile and lookup context through it.
			this.CoreController = coreController;
			// create this client file creation settings object
			BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.DAD);

			// fill up drop downs first
			FillCareType();
			FillEditLibrary();
			FillInstitution();
			FillBatchPeriod();

			// attach control events after fill
			this.btnClear.Click += new EventHandler(this.btnClear_Click);
			// Handlers are wired after the fills but before the selections below are restored, so
			// a restored institution or period can trigger the year, period and date
			// recalculation.
			this.chkReVerify.CheckedChanged += new EventHandler(this.chkReVerify_CheckedChanged);
			this.chkSubmitted.CheckedChanged += new EventHandler(this.chkSubmitted_CheckedChanged);
			this.cboEditLibrary.SelectedIndexChanged += new EventHandler(this.cboEditLibrary_SelectedIndexChanged);
			this.cboInstNum.SelectedIndexChanged += new EventHandler(this.cboInstNum_SelectedIndexChanged);
			this.txtBatchYear.TextChanged += new EventHandler(this.txtBatchYear_TextChanged);
			this.cboBatchPeriod.SelectedIndexChanged += new EventHandler(this.cboBatchPeriod_SelectedIndexChanged);

			// With no settings passed in, defaults come from the user-setting keys that
			// SyncSettings writes; a parsed value of 0 is treated as no saved value.
			if (batchFileSettings == null)
			{
				int intCareType = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcCareTypeDADS"]);
                if (intCareType == 0) intCareType = 1091; // Acute: the DADCareType key FC_DAD_CIHI_Correct/Delete fall back to (eDADCareType declared nowhere)
				cSetWinRecsComboBoxKey.Execute(this.cboCareType, intCareType);

                int intEditLib = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcEditLibDADS"]);
				// The saved library is also ignored unless the AccessEditsEngine profile element
				// is "Y".
				if (intEditLib == 0 || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessEditsEngine).ToUpper() != "Y")
					intEditLib = 720; // System: the EditLibrary key the sibling screens select by default
				cSetWinRecsComboBoxKey.Execute(this.cboEditLibrary, intEditLib);

				int intInstNum = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumDADS"]);
				// Without a positive saved key no institution is selected, so year, period and
				// dates stay empty until the user picks one.
				if (intInstNum > 0) cSetWinRecsComboBoxKey.Execute(this.cboInstNum, intInstNum);
			}
			else
			{
				// set navigator settings
				cSetEditLibraryValueFC.Execute(this.cboEditLibrary, batchFileSettings.EditLibrary);
				// Restoring a passed-in settings object copies each option back; the institution
				// is set before year, period and dates, so any recalculation it triggers is
				// overwritten by the stored values that follow.
				this.chkSubmitted.Checked = batchFileSettings.IncludeSubmitted;
				this.chkKeepDisabled.Checked = batchFileSettings.KeepDisabledValue;
				this.chkReVerify.Checked = batchFileSettings.CompleteReVerify;
				
				// set cihi dad settings
				cSetWinRecsComboBoxValue.Execute(this.cboCareType, batchFileSettings.CareType);
				cSetWinRecsComboBoxKey.Execute(this.cboInstNum, batchFileSettings.InstitutionSystem);
				this.txtBatchYear.Text = batchFileSettings.BatchYear;
				cSetWinRecsComboBoxValue.Execute(this.cboBatchPeriod, batchFileSettings.SelectBatchPeriod);
				this.txtDateFrom.Text = batchFileSettings.DateFrom;
				this.txtDateTo.Text = batchFileSettings.DateTo;
			}
		}
		/// <summary>
		/// Synchronizes the BatchFileSettings
		/// </summary>
		/// <param name="isCreate">If true then the file is being created, it will assemble the batch settings</param>
		/// <returns>True if synchronization was seemless</returns>
		public bool SyncSettings(bool isCreate)
		{
			// Rejected before any state changes, so a failed create leaves the settings object
			// untouched.
			if (isCreate && cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkKeepDisabled)))
			{
				cShowMessageWindow.Execute(eMessageType.Error, "The Keep Disabled Values option can not be used if the file is being created");
				return false;
			}

			// The create flag and the two checkbox options are copied on every call, even once
			// loaded, because EnableSettingControls never disables Keep Disabled or Re-verify.
			BatchFileSettings.IsFileCreate = isCreate;

			BatchFileSettings.KeepDisabledValue = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkKeepDisabled));
			// Only while the status is NotLoaded are the inputs validated and Build called; its
			// sequence name joins year text and period value, so year "2024" with period "Q1"
			// gives "DAD_Submit_Sequence_2024Q1".
			BatchFileSettings.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkReVerify));

			// settings are valid load the file
			if (BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
			{
				// check if run is allowed
				if (!CheckFileSettings()) return false;

				// build the batch settings object
				BatchFileSettings.Build(eFileCreateType.DAD_CIHI_Submit,
					"DAD_Submit_Sequence_" + this.txtBatchYear.Text + cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod),
					cGetEditLibraryValueFC.Execute(this.cboEditLibrary),
					cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkSubmitted)),
					cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkKeepDisabled)),
					cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkReVerify)),		
					cGetWinRecsComboBoxValue.Execute(this.cboCareType),
					cGetWinRecsComboBoxKey.Execute(this.cboInstNum),
					cGetWinRecsComboBoxValue.Execute(this.cboInstNum),
					this.txtBatchYear.Text,
					this.txtBatchYear.Text,
					cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod),
					this.txtDateFrom.Text, 
					this.txtDateTo.Text, 
					this.PeriodDateFrom, 
					this.PeriodDateTo, 
					"", 
					"\\DAD\\Submit",
					eMaintenanceWorkType.FileDAD_CIHI_Submit,
					cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));

				// Disable all settings that affect the file creation
				EnableSettingControls(false);
				
				// enable clear button
				this.btnClear.Enabled = true;

				// save default settings
				this.CoreController.CoreControlDetail.User.UserSettings["fcCareTypeDADS"] = cGetWinRecsComboBoxKey.Execute(this.cboCareType).ToString();
                // These three keys are what Initialize reads the next time it is called without a
                // settings object; care type and edit library are stored as combo keys.
                this.CoreController.CoreControlDetail.User.UserSettings["fcEditLibDADS"] = cGetWinRecsComboBoxKey.Execute(this.cboEditLibrary).ToString();
				// The institution is taken from the built settings object rather than from the
				// combo.
				this.CoreController.CoreControlDetail.User.UserSettings["fcInstNumDADS"] = this.BatchFileSettings.InstitutionSystem.ToString();
			}

			// Also reached when the settings were already loaded, in which case no validation or
			// rebuild happens.
			return true;
		}
		/// <summary>
		/// Check and Prompt the user regarding the Complete Re-Verify option
		/// </summary>
		public void CheckCompleteReverify()
		{
			// Nothing to track when re-verify is off or the built settings include submitted
			// records.
			if (!this.chkReVerify.Checked || this.BatchFileSettings.IncludeSubmitted) return;

			// if re-verify was already ran as part of this batch then prompt user
			if (this.AlreadyReverify && 
				cShowMessageWindow.Execute(eMessageType.Question, "The complete reverify option has already been run for this batch. Would you like to turn it off?") ==
				eMessageResponse.Yes)
			{
				// Answering Yes turns the option off for this run and leaves AlreadyReverify set.
				this.chkReVerify.Checked = false;
				return;
			}
			// The first run with re-verify on only records the fact; no prompt is shown.
			this.AlreadyReverify = true;
		}
		#endregion

		#region " Private Methods "
		/// <summary>
		/// Each lookup row supplies column 0 as the integer key and columns 1 and 2 as the item
		/// texts; a null or empty result leaves the combo empty.
		/// </summary>
		private void FillCareType()
		{
			DataSet dstLookUp;
			this.cboCareType.DropDownHeight = 500;
			this.cboCareType.Items.Clear();

			// fill up drop downs
			dstLookUp = cGetLookUpList.Execute("DADCareType", "");
			using (dstLookUp)
			{
                if (dstLookUp == null || dstLookUp.Tables[0].Rows.Count == 0) return;

                foreach (DataRow dr in dstLookUp.Tables[0].Rows)
                    this.cboCareType.Items.Add( new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()) );
            }
		}
		/// <summary>
		/// Same row layout as FillCareType; afterwards the combo is disabled when the EditEngine
		/// permission equals FULL, a check skipped by the early return when the lookup is empty.
		/// </summary>
		private void FillEditLibrary()
		{
			DataSet dstLookUp;
			this.cboEditLibrary.DropDownHeight = 500;
			this.cboEditLibrary.Items.Clear();

			// fill up drop downs
			dstLookUp = cGetLookUpList.Execute("EditLibrary", "");
			using (dstLookUp)
			{
				if (dstLookUp == null || dstLookUp.Tables[0].Rows.Count == 0) return;

				foreach (DataRow dr in dstLookUp.Tables[0].Rows)
					this.cboEditLibrary.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()),dr[1].ToString(), dr[2].ToString()));
			}

			// lock the combo box if edit engine is off
			if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey.EditEngine == eCDKeyPermission.FULL)
				this.cboEditLibrary.Enabled = false;
		}
        /// <summary>
        /// Rows come from the INST_LookUp table filtered by the DAD module number; column 0 is the
        /// key and columns 3 and 4 the CIHI code and name.
        /// </summary>
        private void FillInstitution()
        {
            DataSet dstLookUp;
            this.cboInstNum.DropDownHeight = 500;
            this.cboInstNum.Items.Clear();

            dstLookUp = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.DAD).ToString(), this.CoreController);
            using (dstLookUp)
            {
                if (dstLookUp == null || dstLookUp.Tables[0].Rows.Count == 0) return;

                foreach (DataRow dr in dstLookUp.Tables[0].Rows)
                {
                    // If either CIHI field is blank, both are replaced by columns 1 and 2, so code
                    // and name always come from the same pair.
                    string customCode = dr[3].ToString().Trim();
                    string customDesc = dr[4].ToString().Trim();

					// if no CIHI numbers then use institution ID and name
					if (customCode.Length == 0 || customDesc.Length == 0)
					{
						// use custom ID number
						customCode = dr[1].ToString().Trim();
						customDesc = dr[2].ToString().Trim();
					}

                    // use WRComboBoxItem instead BUT use the CIHI Number and Name 
                    this.cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), 
                        customCode, customDesc));
                }
            }
        }
		/// <summary>
		/// Same row layout as FillCareType.
		/// </summary>
		private void FillBatchPeriod()
		{
			DataSet dstLookUp;
			this.cboBatchPeriod.DropDownHeight = 500;
			this.cboBatchPeriod.Items.Clear();

			// fill up drop downs
			dstLookUp = cGetLookUpList.Execute("BatchPeriod", "");
			using (dstLookUp)
			{
                if (dstLookUp == null || dstLookUp.Tables[0].Rows.Count == 0) return;

                foreach (DataRow dr in dstLookUp.Tables[0].Rows)
                    this.cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
            }
		}

		/// <summary>
		/// The year is derived from the selected institution key; writing the text fires
		/// txtBatchYear_TextChanged, which recomputes the dates.
		/// </summary>
		private void SetBatchYear()
		{
			this.txtBatchYear.Text = cGetFileCreateBatchYear.Execute(cGetWinRecsComboBoxKey.Execute(this.cboInstNum));
        }
        /// <summary>
        /// The period is derived from the institution key; a resulting selection change fires
        /// cboBatchPeriod_SelectedIndexChanged and recomputes the dates.
        /// </summary>
        private void SetBatchPeriod()
		{
			cSetWinRecsComboBoxValue.Execute(this.cboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(this.cboInstNum)));
		}
		/// <summary>
		/// Dates depend on the profile's province number, the year text and the period value; both
		/// text boxes and the period bounds receive the same results, so user edits can later be
		/// checked against the bounds.
		/// </summary>
		private void SetBatchDates()
		{
			cFileCreateBatchDates from_to_date = new cFileCreateBatchDates(this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), this.txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod));
			from_to_date.SetBatchPeriodDates();
			this.txtDateTo.Text = from_to_date.BatchDateTo;
			this.txtDateFrom.Text = from_to_date.BatchDateFrom;
			this.PeriodDateTo = from_to_date.BatchDateTo;
			this.PeriodDateFrom = from_to_date.BatchDateFrom;
		}

		/// <summary>
		/// The Keep Disabled and Re-verify checkboxes are left out, so they stay editable after the
		/// settings are built.
		/// </summary>
		private void EnableSettingControls(bool enabled)
		{
			this.cboEditLibrary.Enabled = enabled;
			this.chkSubmitted.Enabled = enabled;
			this.cboInstNum.Enabled = enabled;
			this.txtBatchYear.Enabled = enabled;
			this.cboBatchPeriod.Enabled = enabled;
			this.cboCareType.Enabled = enabled;
			this.txtDateFrom.Enabled = enabled;
			this.txtDateTo.Enabled = enabled;
		}

		/// <summary>
		/// Checks run in order and stop at the first failure, showing one warning each.
		/// </summary>
		private bool CheckFileSettings()
		{
			if (cGetWinRecsComboBoxValue.Execute(this.cboEditLibrary).Trim().Length == 0)
			{
				cShowMessageWindow.Execute(eMessageType.Warning, "Please select the Edit Library you wish to use");
				return false;
			}
			// A key of 0 or less means no institution is selected; the two dates must also parse.
			if (cGetWinRecsComboBoxKey.Execute(this.cboInstNum) <= 0 
                || this.txtBatchYear.Text.Trim().Length == 0
                || cGetWinRecsComboBoxValue.Execute(this.cboBatchPeriod).Trim().Length == 0
                || !cCommonMethods.IsDate(this.txtDateFrom.Text)
				|| !cCommonMethods.IsDate(this.txtDateTo.Text))
			{
				cShowMessageWindow.Execute(eMessageType.Warning, "Cannot create CIHI DAD submission file without Institution Number, Batch Year, or Batch Period");
				return false;
			}

			// check validity of dates
			if (!cCommonMethods.IsDate(this.PeriodDateFrom) || 
				!cCommonMethods.IsDate(this.PeriodDateTo) || 
				cCommonMethods.DateDiffCompare(this.txtDateFrom.Text, this.PeriodDateFrom) > 0 || 
				cCommonMethods.DateDiffCompare(this.PeriodDateTo, this.txtDateTo.Text) > 0)
			{
				// Rejects a From before the period start or a To after the period end; with a
				// period of 2024-04-01 to 2024-06-30, a From of 2024-03-15 fails here.
				cShowMessageWindow.Execute(eMessageType.Warning, "The selected date range must be within the batch year and period");
				return false;
			}
			else if (cCommonMethods.DateDiffCompare(this.txtDateTo.Text, this.txtDateFrom.Text) > 0)
			{
				// Reached only when the range is inside the period but From is later than To.
				cShowMessageWindow.Execute(eMessageType.Warning, "The Date From must be prior or equal to Date To");
				return false;
			}

			return true;
		}
		#endregion

		#region " Control Events "
		/// <summary>
		/// Enter is turned into a move to the next control, then the key still goes through normal
		/// processing.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == 256 && (int)m.WParam == (int)Keys.Return) //256 = WM_KEYDOWN  
			{
				this.ProcessTabKey(true);
			}
			return base.ProcessKeyPreview(ref m);
		}

		/// <summary>
		/// The confirmation is asked only when settings are Loaded; otherwise the reset happens
		/// without asking.
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e)
		{
			// prompt the user first
			if (this.BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded && cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
				return;
			
			this.BatchFileSettings.Reset();

			// Clearing the flag lets the next run with re-verify on count as the first one again.
			this.AlreadyReverify = false;
			EnableSettingControls(true);

			// lock the combo box if edit engine is off
			if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey.EditEngine == eCDKeyPermission.FULL)
				this.cboEditLibrary.Enabled = false;

			OnFileSettingsReset();
		}
		private void cboEditLibrary_SelectedIndexChanged(object sender, EventArgs e)
		{
			OnFileAllowCreate();
		}
		
		/// <summary>
		/// Including submitted records forces Complete Re-verify on.
		/// </summary>
		private void chkSubmitted_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkSubmitted.Checked && !this.chkReVerify.Checked)
				this.chkReVerify.Checked = true;

			OnFileAllowCreate();
		}
		/// <summary>
		/// Keeps re-verify from being unchecked while Include Submitted is checked; re-checking
		/// fires this handler once more, where the condition is then false.
		/// </summary>
		private void chkReVerify_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkSubmitted.Checked && !this.chkReVerify.Checked)
				this.chkReVerify.Checked = true;
		}
		/// <summary>
		/// Order matters: year then period, each of which recomputes the batch dates.
		/// </summary>
		private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetBatchYear();
			SetBatchPeriod();
        }
        /// <summary>
        /// Under four characters the dates and bounds are emptied, so CheckFileSettings fails on
        /// them until a full year is entered.
        /// </summary>
        private void txtBatchYear_TextChanged(object sender, EventArgs e)
        {
            if (this.txtBatchYear.Text.Length >= 4)
			{
				SetBatchDates();
			}
			else
			{
				this.txtDateTo.Text = "";
				this.txtDateFrom.Text = "";
				this.PeriodDateTo = "";
				this.PeriodDateFrom = "";
			}
        }
		/// <summary>
		/// Any period change recomputes dates, overwriting dates the user typed.
		/// </summary>
		private void cboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetBatchDates();
		}

		private void OnFileAllowCreate()
		{
			// Creation is allowed only when the edit library is not Custom and Include
			// Submitted is unchecked.
			bool inEditLibCheck = cGetEditLibraryValueFC.Execute(this.cboEditLibrary) == eEditLibrary.Custom || cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(this.chkSubmitted));
			// With no subscriber the result is computed and dropped.
			if (FileAllowCreate != null) FileAllowCreate(!inEditLibCheck);
		}
		private void OnFileSettingsReset()
		{
			// With no subscriber nothing happens.
			if (FileSettingsReset != null) FileSettingsReset();
		}
		#endregion

		#region " Component Designer generated code "
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer-held components are disposed only on an explicit dispose, not during
			// finalization.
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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FC_DAD_CIHI_Submit));
            this.lblInstNum = new Label();
            this.lblBatchYear = new Label();
            this.lblBatchPeriod = new Label();
            this.lblDateTo = new Label();
            this.lblDateFrom = new Label();
            this.lblReVerify = new Label();
            this.lblEditLibrary = new Label();
            this.lblCareType = new Label();
            this.cboEditLibrary = new ComboBox();
            this.chkReVerify = new CheckBox();
            this.cboInstNum = new ComboBox();
            this.txtBatchYear = new TextBox();
            this.cboBatchPeriod = new ComboBox();
            this.cboCareType = new ComboBox();
            this.txtDateFrom = new TextBox();
            this.txtDateTo = new TextBox();
            this.btnClear = new Button();
            this.chkSubmitted = new CheckBox();
            this.lblSubmitted = new Label();
            this.chkKeepDisabled = new CheckBox();
            this.lblKeepDisabled = new Label();
            this.SuspendLayout();
            // 
            // lblInstNum
            // 
            this.lblInstNum.AutoSize = true;
            this.lblInstNum.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblInstNum.Location = new Point(4, 185);
            this.lblInstNum.Margin = new Padding(4, 0, 4, 0);
            this.lblInstNum.Name = "lblInstNum";
            this.lblInstNum.Size = new Size(110, 13);
            this.lblInstNum.TabIndex = 10;
            this.lblInstNum.Text = "Institution Number";
            // 
            // lblBatchYear
            // 
            this.lblBatchYear.AutoSize = true;
            this.lblBatchYear.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchYear.Location = new Point(4, 237);
            this.lblBatchYear.Margin = new Padding(4, 0, 4, 0);
            this.lblBatchYear.Name = "lblBatchYear";
            this.lblBatchYear.Size = new Size(70, 13);
            this.lblBatchYear.TabIndex = 12;
            this.lblBatchYear.Text = "Batch Year";
            // 
            // lblBatchPeriod
            // 
            this.lblBatchPeriod.AutoSize = true;
            this.lblBatchPeriod.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchPeriod.Location = new Point(4, 267);
            this.lblBatchPeriod.Margin = new Padding(4, 0, 4, 0);
            this.lblBatchPeriod.Name = "lblBatchPeriod";
            this.lblBatchPeriod.Size = new Size(80, 13);
            this.lblBatchPeriod.TabIndex = 14;
            this.lblBatchPeriod.Text = "Batch Period";
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDateTo.Location = new Point(4, 327);
            this.lblDateTo.Margin = new Padding(4, 0, 4, 0);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new Size(53, 13);
            this.lblDateTo.TabIndex = 18;
            this.lblDateTo.Text = "Date To";
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDateFrom.Location = new Point(4, 297);
            this.lblDateFrom.Margin = new Padding(4, 0, 4, 0);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new Size(65, 13);
            this.lblDateFrom.TabIndex = 16;
            this.lblDateFrom.Text = "Date From";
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
            // lblEditLibrary
            // 
            this.lblEditLibrary.AutoSize = true;
            this.lblEditLibrary.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblEditLibrary.Location = new Point(4, 134);
            this.lblEditLibrary.Margin = new Padding(4, 0, 4, 0);
            this.lblEditLibrary.Name = "lblEditLibrary";
            this.lblEditLibrary.Size = new Size(111, 13);
            this.lblEditLibrary.TabIndex = 8;
            this.lblEditLibrary.Text = "Select Edit Library";
            // 
            // lblCareType
            // 
            this.lblCareType.AutoSize = true;
            this.lblCareType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCareType.Location = new Point(4, 85);
            this.lblCareType.Margin = new Padding(4, 0, 4, 0);
            this.lblCareType.Name = "lblCareType";
            this.lblCareType.Size = new Size(65, 13);
            this.lblCareType.TabIndex = 6;
            this.lblCareType.Text = "Care Type";
            // 
            // cboEditLibrary
            // 
            this.cboEditLibrary.FormattingEnabled = true;
            this.cboEditLibrary.Location = new Point(4, 153);
            this.cboEditLibrary.Margin = new Padding(4, 3, 4, 3);
            this.cboEditLibrary.Name = "cboEditLibrary";
            this.cboEditLibrary.Size = new Size(304, 23);
            this.cboEditLibrary.TabIndex = 9;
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
            // cboInstNum
            // 
            this.cboInstNum.FormattingEnabled = true;
            this.cboInstNum.Location = new Point(4, 202);
            this.cboInstNum.Margin = new Padding(4, 3, 4, 3);
            this.cboInstNum.Name = "cboInstNum";
            this.cboInstNum.Size = new Size(304, 23);
            this.cboInstNum.TabIndex = 11;
            // 
            // txtBatchYear
            // 
            this.txtBatchYear.Location = new Point(108, 234);
            this.txtBatchYear.Margin = new Padding(4, 3, 4, 3);
            this.txtBatchYear.Name = "txtBatchYear";
            this.txtBatchYear.Size = new Size(53, 23);
            this.txtBatchYear.TabIndex = 13;
            // 
            // cboBatchPeriod
            // 
            this.cboBatchPeriod.FormattingEnabled = true;
            this.cboBatchPeriod.Location = new Point(108, 264);
            this.cboBatchPeriod.Margin = new Padding(4, 3, 4, 3);
            this.cboBatchPeriod.Name = "cboBatchPeriod";
            this.cboBatchPeriod.Size = new Size(200, 23);
            this.cboBatchPeriod.TabIndex = 15;
            // 
            // cboCareType
            // 
            this.cboCareType.FormattingEnabled = true;
            this.cboCareType.Location = new Point(4, 102);
            this.cboCareType.Margin = new Padding(4, 3, 4, 3);
            this.cboCareType.Name = "cboCareType";
            this.cboCareType.Size = new Size(304, 23);
            this.cboCareType.TabIndex = 7;
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.Location = new Point(108, 292);
            this.txtDateFrom.Margin = new Padding(4, 3, 4, 3);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new Size(97, 23);
            this.txtDateFrom.TabIndex = 17;
            // 
            // txtDateTo
            // 
            this.txtDateTo.Location = new Point(108, 322);
            this.txtDateTo.Margin = new Padding(4, 3, 4, 3);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new Size(97, 23);
            this.txtDateTo.TabIndex = 19;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClear.Image = (Image)resources.GetObject("btnClear.Image");
            this.btnClear.Location = new Point(273, 6);
            this.btnClear.Margin = new Padding(4, 3, 4, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(41, 40);
            this.btnClear.TabIndex = 20;
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // chkSubmitted
            // 
            this.chkSubmitted.AutoSize = true;
            this.chkSubmitted.Location = new Point(144, 54);
            this.chkSubmitted.Margin = new Padding(4, 3, 4, 3);
            this.chkSubmitted.Name = "chkSubmitted";
            this.chkSubmitted.Size = new Size(15, 14);
            this.chkSubmitted.TabIndex = 5;
            this.chkSubmitted.UseVisualStyleBackColor = true;
            // 
            // lblSubmitted
            // 
            this.lblSubmitted.AutoSize = true;
            this.lblSubmitted.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSubmitted.Location = new Point(4, 55);
            this.lblSubmitted.Margin = new Padding(4, 0, 4, 0);
            this.lblSubmitted.Name = "lblSubmitted";
            this.lblSubmitted.Size = new Size(109, 13);
            this.lblSubmitted.TabIndex = 4;
            this.lblSubmitted.Text = "Include Submitted";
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
            // FC_DAD_CIHI_Submit
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.chkKeepDisabled);
            this.Controls.Add(this.lblKeepDisabled);
            this.Controls.Add(this.chkSubmitted);
            this.Controls.Add(this.lblSubmitted);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.txtDateTo);
            this.Controls.Add(this.txtDateFrom);
            this.Controls.Add(this.cboCareType);
            this.Controls.Add(this.cboBatchPeriod);
            this.Controls.Add(this.txtBatchYear);
            this.Controls.Add(this.cboInstNum);
            this.Controls.Add(this.chkReVerify);
            this.Controls.Add(this.cboEditLibrary);
            this.Controls.Add(this.lblCareType);
            this.Controls.Add(this.lblEditLibrary);
            this.Controls.Add(this.lblReVerify);
            this.Controls.Add(this.lblDateTo);
            this.Controls.Add(this.lblDateFrom);
            this.Controls.Add(this.lblBatchPeriod);
            this.Controls.Add(this.lblBatchYear);
            this.Controls.Add(this.lblInstNum);
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "FC_DAD_CIHI_Submit";
            this.Size = new Size(326, 359);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
