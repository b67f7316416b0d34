/*
 * A user control that gathers, checks and locks in the settings for a NACRS level 3
 * correction/deletion batch file. Initialize fills the care type, institution and batch period
 * combos from lookups, wires the change handlers, then restores either a passed settings object or
 * values kept in the user settings. Picking an institution fills the batch year and period, and a
 * year or period change recomputes the period dates, which become the bounds for validation.
 * SyncSettings builds BatchFileSettings only while it is not loaded, then locks the inputs; the
 * clear button resets it and raises FileSettingsReset. Initialize must run before SyncSettings or
 * the clear button, since BatchFileSettings is created there.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
	{
	public partial class FC_NACRS3_CIHI_CorrectDelete : UserControl
	{
		#region Constructor and Initialization

		/// <summary>
		/// The clear button starts disabled and is enabled only after SyncSettings has built the
		/// settings.
		/// </summary>
		public FC_NACRS3_CIHI_CorrectDelete()
		{
			InitializeComponent();

			ToolTip.SetToolTip(btnClear, "Reset File Settings");
			AlreadyReverify = false;
			btnClear.Enabled = false;
		}

		//vars
		ToolTip ToolTip = new ToolTip();

		private ICoreController CoreController { get; set; }
		/// <summary>
		/// Set on the first checked call to CheckCompleteReverify and cleared by the clear button,
		/// so a second run with the box still ticked prompts the user.
		/// </summary>
		private bool AlreadyReverify { get; set; }
		/// <summary>
		/// The dates computed for the chosen batch year and period, kept apart from the editable
		/// date boxes so CheckFileSettings can require the entered range to lie inside them.
		/// </summary>
		private string PeriodDateFrom { get; set; }
		private string PeriodDateTo { get; set; }

		//properties
		public cBatchFileSettings BatchFileSettings { get; private set; }

		//events
		public event FileSettingsResetHandler FileSettingsReset;

		/// <summary>
		/// BatchFileSettings is always a new NACRS object; the batchFileSettings argument is only
		/// read to fill the controls. Handlers are wired after the combos are filled, so filling
		/// does not fire them, but the value setting below does.
		/// </summary>
		public void Initialize(ICoreController coreController, cBatchFileSettings batchFileSettings)
		{
			CoreController = coreController;
			BatchFileSettings = new cBatchFileSettings(coreController, eModuleType.NACRS);

			//fill combos
			FillCareType();
			FillInstitution();
			FillBatchPeriod();

			//wire events
			btnClear.Click += (btnClear_Click);
			cboInstNum.SelectedIndexChanged += (cboInstNum_SelectedIndexChanged);
			txtBatchYear.TextChanged += (txtBatchYear_TextChanged);
			cboBatchPeriod.SelectedIndexChanged += (cboBatchPeriod_SelectedIndexChanged);

			//check for stored settings
			if(batchFileSettings == null)
			{
				//get what ever is stored in cookie, this will be an int
				int storedValue = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcCareTypeNACRS3C"]);

				//if no care type is stored, use the default
				if(storedValue == 0)
				{
					// A stored value that parses to 0 falls back to key 320.
					storedValue = 320;
				}

				//set care type
				cSetWinRecsComboBoxKey.Execute(cboCareType, storedValue);

				//get the instNum that is also stored in cookie
				int storedInstNum = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumNACRS3C"]);
				// With no positive stored institution the combo stays unselected, so no batch year
				// or period is filled in.
				if(storedInstNum > 0)
				{
					cSetWinRecsComboBoxKey.Execute(cboInstNum, storedInstNum);
				}
			}
			else
			{
				//get stored settings
				chkReVerify.Checked = batchFileSettings.CompleteReVerify;

				cSetWinRecsComboBoxValue.Execute(cboCareType, batchFileSettings.CareType);
				// Setting the institution fires its handler, which fills year and period from the
				// institution; the stored year, period and dates are written after it so they win.
				cSetWinRecsComboBoxKey.Execute(cboInstNum, batchFileSettings.InstitutionSystem);
				txtBatchYear.Text = batchFileSettings.BatchYear;
				cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, batchFileSettings.SelectBatchPeriod);

				//load dates
				txtDateFrom.Text = batchFileSettings.DateFrom;
				txtDateTo.Text = batchFileSettings.DateTo;
			}
		}

		/// <summary>
		/// Returns false only when validation fails; once settings are loaded it returns true
		/// without rebuilding, though IsFileCreate and CompleteReVerify are still updated on every
		/// call.
		/// </summary>
		public bool SyncSettings(bool isCreate)
		{
			BatchFileSettings.IsFileCreate = isCreate;

			//get complete re-verify, whatever value is there
			BatchFileSettings.CompleteReVerify = cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify));

			if(BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
			{
				//check valid settings
				if(!CheckFileSettings())
					return false;

				//store new settings
				BatchFileSettings.Build(eFileCreateType.NACRS3_CIHI_CorrectDelete, // File type
				"NACRS_Submit_Sequence_" + txtBatchYear.Text + cGetWinRecsComboBoxValue.Execute(cboBatchPeriod), // Default File Name
				eEditLibrary.System,
				false,
				false, // selected date range
				cCommonMethods.ParseBoolean(cGetWinRecsCheckBoxValueNumeric.Execute(chkReVerify)),// complete re-verify
				cGetWinRecsComboBoxValue.Execute(cboCareType), // care type
				cGetWinRecsComboBoxKey.Execute(cboInstNum), cGetWinRecsComboBoxValue.Execute(cboInstNum), //inst num
				txtBatchYear.Text, txtBatchYear.Text, // Batch Year
				cGetWinRecsComboBoxValue.Execute(cboBatchPeriod), // Batch Period
				txtDateFrom.Text, // Date from
				txtDateTo.Text, // Date to
				PeriodDateFrom,
				PeriodDateTo,
				String.Empty,
				"\\NACRS\\Correct", //selected folder path
				eMaintenanceWorkType.FileNACRS3_CIHI_CorrectDelete, cGetWinRecsComboBoxValue.Execute(cboBatchPeriod));

				//lock out controls
				EnableSettingControls(false);

				//enable clear button
				btnClear.Enabled = true;

				//set user settings for institution
				CoreController.CoreControlDetail.User.UserSettings["fcCareTypeNACRS3C"] = cGetWinRecsComboBoxKey.Execute(cboCareType).ToString();
				// These keys are the ones Initialize reads back when it is given no settings
				// object.
				CoreController.CoreControlDetail.User.UserSettings["fcInstNumNACRS3C"] = BatchFileSettings.InstitutionSystem.ToString();
			}

			return true;
		}

		/// <summary>
		/// Does nothing when the box is unchecked; the first checked call only records the run, and
		/// later checked calls ask whether to untick it.
		/// </summary>
		public void CheckCompleteReverify()
		{
			//no need to proceed if not checked
			if(chkReVerify.Checked)
			{
				if(AlreadyReverify)
				{
					eMessageResponse response = cShowMessageWindow.Execute(eMessageType.Question, "The complete reverify option has already been run for this batch. Would you like to turn it off?");
					if(response == eMessageResponse.Yes)
					{
						//toggle it off
						chkReVerify.Checked = false;
					}
				}
				else
				{
					AlreadyReverify = true;
				}
			}
		}

		#endregion

		#region Private Methods

		//Build comboBox Lists
		private void FillCareType()
		{
			//get list of records from WinRecs lookup
			cboCareType.DropDownHeight = 500;
			// Clearing first stops repeated calls from adding duplicate items.
			cboCareType.Items.Clear();

			DataSet ds = cGetLookUpList.Execute("AmCareType", "");

			using(ds)
			{
				// A null or empty lookup leaves the combo empty; using on a null reference skips
				// the dispose.
				if(ds == null || ds.Tables[0].Rows.Count == 0)
					return;

				//add items
				foreach(DataRow row in ds.Tables[0].Rows)
				{
					// Column 0 is parsed as the integer key and columns 1 and 2 are passed as the
					// item's two text fields.
					cboCareType.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(row[0].ToString()), row[1].ToString(), row[2].ToString()));
				}
			}
		}

		private void FillInstitution()
		{
			//get list of records from WinRecs lookup
			cboInstNum.DropDownHeight = 500;
			cboInstNum.Items.Clear();

			DataSet ds = cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.NACRS).ToString(), CoreController);

			using(ds)
			{
				if(ds == null || ds.Tables[0].Rows.Count == 0)
					return;

				//add items
				foreach(DataRow row in ds.Tables[0].Rows)
				{
					// Columns 3 and 4 are preferred; if either is blank both are taken from
					// columns 1 and 2, so name and system always come from the same pair.
					String instName = row[3].ToString().Trim();
					String instSystem = row[4].ToString().Trim();

					//if SPR name and system are blank, use the source name and number instead
					if(instName.Length == 0 || instSystem.Length == 0)
					{
						instName = row[1].ToString().Trim();
						instSystem = row[2].ToString().Trim();
					}

					cboInstNum.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(row[0].ToString()), instName, instSystem));
				}
			}
		}

		private void FillBatchPeriod()
		{
			//get list of records from WinRecs, lookup
			cboBatchPeriod.DropDownHeight = 500;
			cboBatchPeriod.Items.Clear();

			DataSet ds = cGetLookUpList.Execute("BatchPeriod", "");

			using(ds)
			{
				if(ds == null || ds.Tables[0].Rows.Count == 0)
					return;

				//add items
				foreach(DataRow row in ds.Tables[0].Rows)
				{
					cboBatchPeriod.Items.Add(new WRComboBoxItem(cCommonMethods.ParseInteger(row[0].ToString()), row[1].ToString(), row[2].ToString()));
				}
			}
		}

		//other methods
		private void SetBatchYear()
		{
			//get batch year
			txtBatchYear.Text = cGetFileCreateBatchYear.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum));
		}

		/// <summary>
		/// Selects the period by value, using the period looked up for the selected institution
		/// key.
		/// </summary>
		private void SetBatchPeriod()
		{
			//get batch period
			cSetWinRecsComboBoxValue.Execute(cboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinRecsComboBoxKey.Execute(cboInstNum)));
		}

		/// <summary>
		/// The dates depend on the province number from the profile as well as the year text and
		/// period value.
		/// </summary>
		private void SetBatchDates()
		{
			cFileCreateBatchDates batchDates = new cFileCreateBatchDates
				(
				CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber),
				txtBatchYear.Text,
				cGetWinRecsComboBoxValue.Execute(cboBatchPeriod)
				);

			// Must run before the BatchDate properties are read.
			batchDates.SetBatchPeriodDates();

			txtDateTo.Text = batchDates.BatchDateTo;
			txtDateFrom.Text = batchDates.BatchDateFrom;
			PeriodDateTo = batchDates.BatchDateTo;
			PeriodDateFrom = batchDates.BatchDateFrom;
		}

		/// <summary>
		/// The clear button and re-verify check box are left out, so re-verify stays editable after
		/// the settings are locked.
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
		/// Checks run in three stages and stop at the first failure: required fields and valid date
		/// text, then that the period bounds are dates and contain the entered range, then that the
		/// range is not reversed.
		/// </summary>
		private bool CheckFileSettings()
		{
			//valid check on inst number
			if(cGetWinRecsComboBoxKey.Execute(cboInstNum) <= 0
			   || txtBatchYear.Text.Trim().Length == 0
				|| cGetWinRecsComboBoxValue.Execute(cboBatchPeriod).Trim().Length == 0
				|| !cCommonMethods.IsDate(txtDateFrom.Text)
				|| !cCommonMethods.IsDate(txtDateTo.Text))
			{
				cShowMessageWindow.Execute(eMessageType.Information, "Cannot create CIHI NACRS Level 3 correction/deletion file without Institution Number, Batch Year, or Batch Period");
				return false;
			}
			else
			{
				// The bounds are empty strings when the batch year has fewer than four characters,
				// so this stage fails until a full year is entered.
				if(!cCommonMethods.IsDate(PeriodDateFrom)
					|| !cCommonMethods.IsDate(PeriodDateTo)
					|| cCommonMethods.DateDiffCompare(txtDateFrom.Text, PeriodDateFrom) > 0
					|| cCommonMethods.DateDiffCompare(PeriodDateTo, txtDateTo.Text) > 0)
				{
					cShowMessageWindow.Execute(eMessageType.Information, "The selected date range must be within the batch year and period");
					return false;
				}

				if(cCommonMethods.DateDiffCompare(txtDateTo.Text, txtDateFrom.Text) > 0)
				{
					cShowMessageWindow.Execute(eMessageType.Information, "The Date From must be prior or equal to Date To");
					return false;
				}
			}

			return true;
		}

		//overrides
		// Overriding ProcessKeyPreview so that Enter maps to Tab as well.
		protected override bool ProcessKeyPreview(ref Message m)
		{
			const int WM_KEYDOWN = 0x100;

			// Enter is turned into a forward tab, and the message still goes to the base method so
			// normal key handling continues.
			if(m.Msg == WM_KEYDOWN)
			{
				const int keyCodeForReturn = 13;

				if((int)m.WParam == keyCodeForReturn)
				{
					this.ProcessTabKey(true); // Emulate tab.
				}
			}

			return base.ProcessKeyPreview(ref m);
		}

		//Clear File Settings button
		private void btnClear_Click(object sender, EventArgs e)
		{
			//check for already loaded settings
			if(BatchFileSettings.SettingStatus == eFileSettingStatus.Loaded
				&& cShowMessageWindow.Execute(eMessageType.Question, "This is will re-set and cancel the currently selected file settings. Are you sure you want to continue? ") == eMessageResponse.NO)
				return;

			// Reset runs before the controls are re-enabled and before the event, so handlers of
			// FileSettingsReset see the cleared settings.
			BatchFileSettings.Reset();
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
			// A partial year such as three typed characters clears both date boxes and the period
			// bounds instead of computing dates from it.
			if(txtBatchYear.Text.Length >= 4)
			{
				SetBatchDates();
			}
			else
			{
				//erase dates
				txtDateTo.Text = "";
				txtDateFrom.Text = "";
				PeriodDateTo = "";
				PeriodDateFrom = "";
			}
		}

		/// <summary>
		/// Uses the current year text even if it is shorter than four characters.
		/// </summary>
		private void cboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetBatchDates();
		}

		/// <summary>
		/// The null check keeps the event from being raised when nothing has subscribed.
		/// </summary>
		private void OnFileSettingsReset()
		{
			//raise change event
			if(FileSettingsReset != null)
				FileSettingsReset();
		}

		#endregion
	}
	}
