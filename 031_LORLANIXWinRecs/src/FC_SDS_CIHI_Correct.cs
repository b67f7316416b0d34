/*
 * A WinForms user control that gathers the settings for an SDS correction file: care type,
 * institution, batch year, batch period, a date range and a complete re-verify flag. Initialize
 * fills the three drop-downs from lookups, wires the change handlers, then restores either the
 * user's saved defaults or the values of a passed-in settings object. The handlers cascade: a new
 * institution can change the batch year, a batch year change recomputes period and dates, and a
 * period change recomputes dates. SyncSettings validates and builds BatchFileSettings only while
 * its status is NotLoaded, then locks the inputs; the clear button resets, unlocks and raises
 * FileSettingsReset.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	public class FC_SDS_CIHI_Correct : UserControl
	{
		/// <summary>
		/// Raised after the clear button has reset the settings and re-enabled the inputs.
		/// </summary>
		public event FileSettingsResetHandler FileSettingsReset;

		#region Class Level
		private IContainer components;

		#endregion

		#region Properties
		private Label lblInstNum;
		private Label lblBatchYear;
		private Label lblBatchPeriod;
		private Label lblDateTo;
		private Label lblDateFrom;
		private Label lblReVerify;
		private CheckBox chkReVerify;
		private ComboBox cboInstNum;
		private TextBox txtBatchYear;
		private ComboBox cboBatchPeriod;
		private TextBox txtDateFrom;
		private TextBox txtDateTo;
		private Button btnClear;
		private ToolTip ToolTip = new ToolTip();
		private Label lblCareType;
		private ComboBox cboCareType;
		private ICoreController CoreController { get; set; }
		/// <summary>
		/// Set once a checked re-verify has been accepted by CheckCompleteReverify; cleared by
		/// Reset.
		/// </summary>
		private bool AlreadyReverify { get; set; }
		/// <summary>
		/// Period bounds computed by SetBatchDates; CheckFileSettings requires the user-edited
		/// dates to stay within them.
		/// </summary>
		private string PeriodDateFrom { get; set; }
		private string PeriodDateTo { get; set; }
		public cBatchFileSettings BatchFileSettings { get; private set; }
		#endregion

		#region Constructor
		public FC_SDS_CIHI_Correct()
		{
			InitializeComponent();
			ToolTip.SetToolTip(btnClear, "Reset File Settings");
			// Stays disabled until SyncSettings has built the settings and locked the inputs.
			btnClear.Enabled = false;
		}
		#endregion

		#region Public Methods
		public void Initialize(ICoreController coreController, cBatchFileSettings batchFileSettings)
		{
			CoreController = coreController;
			// The passed settings object is not kept; a fresh one is created and the argument only
			// seeds the controls below.
			BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.SDS);
			FillCareType();
			FillInstitution();
			FillBatchPeriod();

			// Handlers are attached before values are restored, so restoring an institution or
			// batch year fires the cascade of year, period and dates.
			btnClear.Click += btnClear_Click;
			cboInstNum.SelectedIndexChanged += cboInstNum_SelectedIndexChanged;
			txtBatchYear.TextChanged += txtBatchYear_TextChanged;
			cboBatchPeriod.SelectedIndexChanged += cboBatchPeriod_SelectedIndexChanged;

			if (batchFileSettings == null)
			{
				// A saved care-type key that parses to 0 falls back to key 1091.
				cSetWinRecsComboBoxKey.Execute(cboCareType, cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcCareTypeSDSC"]) == 0 ? 1091 : cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcCareTypeSDSC"]));
				int institutionSystemValue = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumSDSC"]);
				// The institution is restored only for a positive saved key.
				if (institutionSystemValue > 0)
				{
					cSetWinRecsComboBoxKey.Execute(cboInstNum, institutionSystemValue);
				}
			}
			else
			{
				chkReVerify.Checked = batchFileSettings.CompleteReVerify;
				cSetWinRecsComboBoxValue.Execute(cboCareType, batchFileSettings.CareType);
				cSetWinRecsComboBoxKey.Execute(cboInstNum, batchFileSettings.InstitutionSystem);
				// Setting the year fires TextChanged, which overwrites the dates and period
				// bounds; the saved dates are assigned afterwards so they win.
				txtBatchYear.Text = batchFileSettings.BatchYear;
				cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, batchFileSettings.SelectBatchPeriod);
				txtDateFrom.Text = batchFileSettings.DateFrom;
				txtDateTo.Text = batchFileSettings.DateTo;
			}
		}

		/// <summary>
		/// Returns false only when validation fails; once settings are loaded, only IsFileCreate
		/// and CompleteReVerify are refreshed.
		/// </summary>
		public bool SyncSettings(bool isCreate)
		{
			BatchFileSettings.IsFileCreate = isCreate;
			BatchFileSettings.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify));
			if (BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
			{
				if (!CheckFileSettings())
					return false;

				// The name includes the year, e.g. batch year 2023 gives
				// "SDS_Correction_Sequence_2023CA".
				BatchFileSettings.Build(eFileCreateType.SDS_CIHI_Correct
					, "SDS_Correction_Sequence_" + txtBatchYear.Text + "CA"
					, eEditLibrary.System
					, false
					, false
					, cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify))   //CompleteReverify(Bool)
					, cGetWinRecsComboBoxValue.Execute(cboCareType)      //CareType(Str)
					, cGetWinRecsComboBoxKey.Execute(cboInstNum)                 //InstitutionSystem(Int)
					, cGetWinRecsComboBoxValue.Execute(cboInstNum)               //Institution Code
					, txtBatchYear.Text                                     //BatchYear(Str)
					, txtBatchYear.Text                                     //BatchYear(Str)
					, cGetWinRecsComboBoxValue.Execute(cboBatchPeriod)          //SelectBatchPeriod(Str)
					, txtDateFrom.Text                                      //DateFrom(Str)
					, txtDateTo.Text                                        //DateTo(Str)
					, PeriodDateFrom                                        //PeriodDateFrom(Str)
					, PeriodDateTo                                          //PeriodDateTo(Str)
					, ""                                                    //TargetFileLocation(Str)
					, "\\SDS\\Correct"                                      //TargetFileFolder(Str)
					, eMaintenanceWorkType.FileSDS_CIHI_Correct
					, cGetWinRecsComboBoxValue.Execute(cboBatchPeriod)          //SelectBatchPeriod(Str)
				);                                                          

				EnableSettingControls(false);
				btnClear.Enabled = true;
				// Stores the keys that Initialize reads back when it gets no settings object.
				CoreController.CoreControlDetail.User.UserSettings["fcCareTypeSDSC"] = cGetWinRecsComboBoxKey.Execute(cboCareType).ToString();
				CoreController.CoreControlDetail.User.UserSettings["fcInstNumSDSC"] = BatchFileSettings.InstitutionSystem.ToString();
			}
			return true;
		}
		/// <summary>
		/// When re-verify is checked and has already been accepted, the user may untick it;
		/// answering no keeps it checked.
		/// </summary>
		public void CheckCompleteReverify()
		{
			if (!chkReVerify.Checked) return;

			if (AlreadyReverify && cShowMessageWindow.Execute(eMessageType.Question, "The complete reverify option has already been run for this batch. Would you like to turn it off?") == eMessageResponse.Yes)
			{
				chkReVerify.Checked = false;
				return;
			}
			AlreadyReverify = true;
		}

		public void Reset()
		{
			BatchFileSettings.Reset();
			AlreadyReverify = false;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Each row gives an integer key from column 0 and two text values from columns 1 and 2; a
		/// null or empty result leaves the list empty.
		/// </summary>
		private void FillCareType()
		{
			cboCareType.DropDownHeight = 500;
			cboCareType.Items.Clear();
			DataSet dataSet = cGetLookUpList.Execute("SDSCareType", "");
			using (dataSet)
			{
				if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
					return;

				foreach (DataRow dr in dataSet.Tables[0].Rows)
				{
					cboCareType.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
				}
			}
		}
		/// <summary>
		/// Columns 3 and 4 are preferred; if either is blank after trimming, columns 1 and 2 are
		/// used instead.
		/// </summary>
		private void FillInstitution()
		{
			cboInstNum.DropDownHeight = 500;
			cboInstNum.Items.Clear();
			// The module type is passed as its integer value in text form.
			DataSet dataSet = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.SDS).ToString(), CoreController);
			using (dataSet)
			{
				if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
					return;

				foreach (DataRow dr in dataSet.Tables[0].Rows)
				{
					string code = dr[3].ToString().Trim();
					string description = dr[4].ToString().Trim();
					if (code.Length == 0 || description.Length == 0)
					{
						code = dr[1].ToString().Trim();
						description = dr[2].ToString().Trim();
					}

					cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), code, description));
				}
			}
		}
		private void FillBatchPeriod()
		{
			cboBatchPeriod.DropDownHeight = 500;
			cboBatchPeriod.Items.Clear();
			DataSet dataSet = cGetLookUpList.Execute("BatchPeriod", "");
			using (dataSet)
			{
				if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
					return;

				foreach (DataRow dr in dataSet.Tables[0].Rows)
				{
					cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(dr[0].ToString()), dr[1].ToString(), dr[2].ToString()));
				}
			}
		}
		/// <summary>
		/// Returns true only when the text changed, which fires TextChanged and so recomputes
		/// period and dates.
		/// </summary>
		private bool SetBatchYear()
		{
			string batchYear = cGetFileCreateBatchYearFC.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum));
			if (txtBatchYear.Text != batchYear)
			{
				txtBatchYear.Text = batchYear;
				return true;
			}
			return false;
		}
		private void SetBatchPeriod()
		{
			// The period list is disabled unless the institution code starts with "8", and enabled for
			// those. For other institutions only the case 0 fallback below enables it.
			if (cCommonMethods.Left(cGetWinRecsComboBoxValue.Execute(cboInstNum), 1) != "8") cboBatchPeriod.Enabled = false;
			else cboBatchPeriod.Enabled = true;

			// A year that parses to 0 clears the period and skips the fiscal-year check.
			if (cCommonMethods.ParseInteger(txtBatchYear.Text) == 0)
			{
				cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, "");
				return;
			}

			string currentBatchPeriod = "";
			switch (CheckFiscalYear())
			{
				// For a year after the current one, a message is shown and the period is left
				// blank.
				case 1:
					cShowMessageWindow.Execute(eMessageType.Information, "The selected batch year is after the current batch year");
					break;

				case 0:
					// For the current year the previous period is chosen, e.g. period 5 becomes
					// "04"; at 1 or below the user must choose.
					int batchPeriodValue = cCommonMethods.ParseInteger(cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum)));
					if (batchPeriodValue > 1)
					{
						batchPeriodValue--;
						currentBatchPeriod = batchPeriodValue.ToString().PadLeft(2, '0');
					}
					else
					{
						cShowMessageWindow.Execute(eMessageType.Information, "The system can not determine the current batch period. Please select the last batch period run for the fiscal year");
						cboBatchPeriod.Enabled = true;
					}
					break;

				case -1:
					// For a past year the last period is chosen: "13" for these province values,
					// "12" otherwise.
					if (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "BC" || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "9")
						currentBatchPeriod = "13";
					else
						currentBatchPeriod = "12";
					break;
			}
			cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, currentBatchPeriod);
		}
		private void SetCareType()
		{
			cSetWinRecsComboBoxKey.Execute(cboCareType, 1091);
		}
		/// <summary>
		/// Both the text boxes and the period bounds get the same computed dates; later edits
		/// change only the text boxes.
		/// </summary>
		private void SetBatchDates()
		{
			cFileCreateBatchDates fileCreateBatchDates = new cFileCreateBatchDates(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), txtBatchYear.Text, cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));
			fileCreateBatchDates.SetCorrectionPeriodDates();
			txtDateTo.Text = fileCreateBatchDates.BatchDateTo;
			txtDateFrom.Text = fileCreateBatchDates.BatchDateFrom;
			PeriodDateTo = fileCreateBatchDates.BatchDateTo;
			PeriodDateFrom = fileCreateBatchDates.BatchDateFrom;
		}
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
		/// Returns -1, 0 or 1 for a batch year before, equal to or after the fiscal year; either
		/// value being 0 counts as equal.
		/// </summary>
		private int CheckFiscalYear()
		{
			int batchYear = cCommonMethods.ParseInteger(txtBatchYear.Text);
			int fiscalYear = cCommonMethods.ParseInteger(cGetFileCreateBatchYearFC.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum)));

			if (batchYear == 0 || fiscalYear == 0)
				return 0;

			if (batchYear == fiscalYear)
				return 0;

			return batchYear < fiscalYear ? -1 : 1;
		}
		/// <summary>
		/// Three checks in order: required fields and valid dates, dates within the computed period
		/// bounds, then From not after To; each failure shows its own message.
		/// </summary>
		private bool CheckFileSettings()
		{
			if (cGetWinRecsComboBoxKey.Execute(cboInstNum) <= 0
			    || txtBatchYear.Text.Trim().Length == 0
			    || cGetWinRecsComboBoxValue.Execute(cboBatchPeriod).Trim().Length == 0
			    || !cCommonMethods.IsDate(txtDateFrom.Text)
			    || !cCommonMethods.IsDate(txtDateTo.Text))
			{
				cShowMessageWindow.Execute(eMessageType.Information, "Cannot create CIHI SDS correction file without Institution Number, Batch Year, or Batch Period");
				return false;
			}

			if (!cCommonMethods.IsDate(PeriodDateFrom)
			    || !cCommonMethods.IsDate(PeriodDateTo)
			    || cCommonMethods.DateDiffCompare(txtDateFrom.Text, PeriodDateFrom) > 0
			    || cCommonMethods.DateDiffCompare(PeriodDateTo, txtDateTo.Text) > 0)
			{
				cShowMessageWindow.Execute(eMessageType.Information, "The selected date range must be within the batch year and period");
				return false;
			}

			if (cCommonMethods.DateDiffCompare(txtDateTo.Text, txtDateFrom.Text) > 0)
			{
				cShowMessageWindow.Execute(eMessageType.Information, "The Date From must be prior or equal to Date To");
				return false;
			}

			return true;
		}

		protected override bool ProcessKeyPreview(ref Message m)
		{
			// 256 is WM_KEYDOWN and 13 the Enter key, so Enter moves focus like Tab; the message
			// is still passed on.
			if (m.Msg == 256 && (int)m.WParam == 13)
			{
				ProcessTabKey(true);
			}
			return base.ProcessKeyPreview(ref m);
		}
		#endregion

		#region Event Handlers

		private void btnClear_Click(object sender, EventArgs e)
		{
			// Confirmation is asked only when settings are loaded; answering no leaves everything
			// unchanged.
			if (BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded)
			{
				if (cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") ==
				    eMessageResponse.NO)
					return;
			}
			Reset();
			EnableSettingControls(true);
			OnFileSettingsReset();
		}
		private void cboInstNum_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Read before SetBatchYear changes the text; if the year changed, TextChanged has
			// already set the period, so it is set here only when the year was unchanged and
			// already positive.
			bool hold = cCommonMethods.ParseInteger(txtBatchYear.Text) > 0;
			if (!SetBatchYear() && hold)
				SetBatchPeriod();
			// Every institution change resets the care type to key 1091.
			SetCareType();
		}
		private void txtBatchYear_TextChanged(object sender, EventArgs e)
		{
			// Below four characters the dates and period bounds are cleared, so CheckFileSettings
			// rejects them until a full year is entered.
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
		private void OnFileSettingsReset()
		{
			// Nothing happens when no handler is attached.
			if (FileSettingsReset != null)
				FileSettingsReset();
		}
		#endregion

        #region Dispose/Initialize Components
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FC_SDS_CIHI_Correct));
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
			lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblInstNum.Location = new System.Drawing.Point(8, 91);
			lblInstNum.Name = "lblInstNum";
			lblInstNum.Size = new System.Drawing.Size(110, 13);
			lblInstNum.TabIndex = 4;
			lblInstNum.Text = "Institution Number";
			// 
			// lblBatchYear
			// 
			lblBatchYear.AutoSize = true;
			lblBatchYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblBatchYear.Location = new System.Drawing.Point(8, 136);
			lblBatchYear.Name = "lblBatchYear";
			lblBatchYear.Size = new System.Drawing.Size(70, 13);
			lblBatchYear.TabIndex = 6;
			lblBatchYear.Text = "Batch Year";
			// 
			// lblBatchPeriod
			// 
			lblBatchPeriod.AutoSize = true;
			lblBatchPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblBatchPeriod.Location = new System.Drawing.Point(8, 162);
			lblBatchPeriod.Name = "lblBatchPeriod";
			lblBatchPeriod.Size = new System.Drawing.Size(168, 13);
			lblBatchPeriod.TabIndex = 8;
			lblBatchPeriod.Text = "Batch Period Last Submitted";
			// 
			// lblDateTo
			// 
			lblDateTo.AutoSize = true;
			lblDateTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblDateTo.Location = new System.Drawing.Point(8, 235);
			lblDateTo.Name = "lblDateTo";
			lblDateTo.Size = new System.Drawing.Size(53, 13);
			lblDateTo.TabIndex = 12;
			lblDateTo.Text = "Date To";
			// 
			// lblDateFrom
			// 
			lblDateFrom.AutoSize = true;
			lblDateFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblDateFrom.Location = new System.Drawing.Point(8, 209);
			lblDateFrom.Name = "lblDateFrom";
			lblDateFrom.Size = new System.Drawing.Size(65, 13);
			lblDateFrom.TabIndex = 10;
			lblDateFrom.Text = "Date From";
			// 
			// lblReVerify
			// 
			lblReVerify.AutoSize = true;
			lblReVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblReVerify.Location = new System.Drawing.Point(8, 16);
			lblReVerify.Name = "lblReVerify";
			lblReVerify.Size = new System.Drawing.Size(114, 13);
			lblReVerify.TabIndex = 0;
			lblReVerify.Text = "Complete Re-verify";
			// 
			// lblCareType
			// 
			lblCareType.AutoSize = true;
			lblCareType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblCareType.Location = new System.Drawing.Point(8, 42);
			lblCareType.Name = "lblCareType";
			lblCareType.Size = new System.Drawing.Size(65, 13);
			lblCareType.TabIndex = 2;
			lblCareType.Text = "Care Type";
			// 
			// chkReVerify
			// 
			chkReVerify.AutoSize = true;
			chkReVerify.Location = new System.Drawing.Point(128, 16);
			chkReVerify.Name = "chkReVerify";
			chkReVerify.Size = new System.Drawing.Size(15, 14);
			chkReVerify.TabIndex = 1;
			chkReVerify.UseVisualStyleBackColor = true;
			// 
			// cboInstNum
			// 
			cboInstNum.FormattingEnabled = true;
			cboInstNum.Location = new System.Drawing.Point(8, 106);
			cboInstNum.Name = "cboInstNum";
			cboInstNum.Size = new System.Drawing.Size(261, 21);
			cboInstNum.TabIndex = 5;
			// 
			// txtBatchYear
			// 
			txtBatchYear.Location = new System.Drawing.Point(97, 133);
			txtBatchYear.Name = "txtBatchYear";
			txtBatchYear.Size = new System.Drawing.Size(46, 20);
			txtBatchYear.TabIndex = 7;
			// 
			// cboBatchPeriod
			// 
			cboBatchPeriod.FormattingEnabled = true;
			cboBatchPeriod.Location = new System.Drawing.Point(8, 178);
			cboBatchPeriod.Name = "cboBatchPeriod";
			cboBatchPeriod.Size = new System.Drawing.Size(261, 21);
			cboBatchPeriod.TabIndex = 9;
			// 
			// cboCareType
			// 
			cboCareType.FormattingEnabled = true;
			cboCareType.Location = new System.Drawing.Point(8, 58);
			cboCareType.Name = "cboCareType";
			cboCareType.Size = new System.Drawing.Size(261, 21);
			cboCareType.TabIndex = 3;
			// 
			// txtDateFrom
			// 
			txtDateFrom.Location = new System.Drawing.Point(97, 205);
			txtDateFrom.Name = "txtDateFrom";
			txtDateFrom.Size = new System.Drawing.Size(84, 20);
			txtDateFrom.TabIndex = 11;
			// 
			// txtDateTo
			// 
			txtDateTo.Location = new System.Drawing.Point(97, 231);
			txtDateTo.Name = "txtDateTo";
			txtDateTo.Size = new System.Drawing.Size(84, 20);
			txtDateTo.TabIndex = 13;
			// 
			// btnClear
			// 
			btnClear.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
			btnClear.Location = new System.Drawing.Point(234, 5);
			btnClear.Name = "btnClear";
			btnClear.Size = new System.Drawing.Size(35, 35);
			btnClear.TabIndex = 14;
			btnClear.UseVisualStyleBackColor = true;
			// 
			// FC_SDS_CIHI_Correct
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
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
			Name = "FC_SDS_CIHI_Correct";
			Size = new System.Drawing.Size(279, 263);
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}

}
