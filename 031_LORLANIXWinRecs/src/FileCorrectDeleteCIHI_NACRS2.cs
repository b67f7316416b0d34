/*
 * A user control for building the NACRS correct/delete batch file. The constructor lays out the
 * form, loads lookups, wires handlers, and enables Clear Locks only for user IDs of 2 or less or
 * when the profile's clear-lock element is "1". Picking an institution fills in year, period and
 * care type. Year text of four or more characters, or a period change, recomputes the read-only
 * date range. The host calls ExecuteAction. Verify and FileCreate check login status, then launch
 * the batch messages window and terminate the work area if it reports success.
 */
using System;

using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.FileCreate;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	public partial class FileCorrectDeleteCIHI_NACRS2 : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		/// <summary>
		/// Windows key-down message ID, checked in ProcessKeyPreview.
		/// </summary>
		private const int WM_KEYDOWN = 0x0100;

		#region Constructors

		public FileCorrectDeleteCIHI_NACRS2(IMaintenanceElements maintenanceElements)
		{
			InitializeComponent();

			MaintenanceElements = maintenanceElements;

			// Build runs before the handlers below are attached, so anything it triggers while
			// filling combos never reaches them.
			Build();

			wcboInstitutionNumber.SelectedIndexChanged += new EventHandler(wcboInstitutionNumber_SelectedIndexChanged);
			wtxtBatchYear.TextBoxArea.TextChanged += new EventHandler(wtxtBatchYear_TextChanged);
			wcboBatchPeriod.SelectedIndexChanged += new EventHandler(wcboBatchPeriod_SelectedIndexChanged);
			wchkCompleteReVerify.CheckedChanged += new EventHandler(wchkCompleteReVerify_CheckedChanged);
			
			wbtnCheckLocks.Click += new EventHandler(wbtnCheckLocks_Click);
			wbtnClearLocks.Click += new EventHandler(wbtnClearLocks_Click);

			if (maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2 || maintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearRecordLock) == "1")
			{
				wbtnClearLocks.Enabled = true;
			}
		}

		#endregion
		#region Maintenance Elements

		private IMaintenanceElements MaintenanceElements { get; set; }

		#endregion
		#region Private Methods

		private void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, false);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, false);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save, false);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, true);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports, true);
			
			// Institution choices come from a lookup filtered by the NACRS module's numeric value.
			cFillWinComboBox.Execute(wcboInstitutionNumber, cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.NACRS).ToString(), MaintenanceElements.CoreController), false, true, 60, false);

			cFillWinComboBox.Execute(wcboBatchPeriod, cGetLookUpList.Execute("BatchPeriod", ""), false, true, 40, false);                        
            cFillWinComboBox.Execute(wcboCareType, cGetLookUpList.Execute("AmCareTypeL1", ""), false, true, 40, false);

            mibDateFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibDateTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            // The date boxes are read-only. Their text only comes from SetBatchDates,
            // FillMaintenanceSettings, or clearing on a short year.
            mibDateFrom.EnableControl(false);
            mibDateTo.EnableControl(false);
		}

		private void SetBatchYear()
		{
			// The year is derived from the selected institution's record ID.
			wtxtBatchYear.TextBoxArea.Text = cGetFileCreateBatchYear.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));
		}

		private void SetBatchPeriod()
		{
			cSetWinComboBoxValue.Execute(wcboBatchPeriod, cGetFileCreateBatchPeriod.Execute(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber)), false);
		}

        private void SetCareType()
        {
            // Care type is always reset to "B-E", whatever the institution.
            cSetWinComboBoxValue.Execute(wcboCareType, "B-E", false);
        }

        private void SetBatchDates()
		{
			// The range depends on the profile's province number plus the current year text and
			// period. Results are copied into the date boxes.
			cFileCreateBatchDates dates = new cFileCreateBatchDates(MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber), wtxtBatchYear.TextBoxArea.Text, cGetWinComboBoxValue.Execute(wcboBatchPeriod));
			dates.SetBatchPeriodDates();

            mibDateTo.InputText = dates.BatchDateTo;
			mibDateFrom.InputText = dates.BatchDateFrom;
		}

		/// <summary>
		/// Returns true only when the messages window reports success. In that case the work area
		/// is also terminated.
		/// </summary>
		private bool Verify()
		{
			if (!cCheckLogInStatus.GetInstance().Execute()) return false;

			// true requests a verify-only batch. GetFileCreates may return null when validation
			// fails.
			if (cLaunchBatchMessagesToolWindow.Execute(true, GetFileCreates(true)))
			{
				MaintenanceElements.Terminate();
				return true;
			}

			return false;
		}

		private void Execute()
		{
			if (!cCheckLogInStatus.GetInstance().Execute()) return;

			if (cLaunchBatchMessagesToolWindow.Execute(false, GetFileCreates(false)))
			{
				MaintenanceElements.Terminate();
			}
		}

		#endregion
		#region Protected Methods

		/// <summary>
		/// Restores saved choices into the form. A null settings object leaves everything as is.
		/// </summary>
		public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
		{
			if (maintenanceSettings == null) return;

			cSetWinCheckBoxValue.Execute(wchkCompleteReVerify, maintenanceSettings[eMaintenanceSetting.CompleteReVerify]);

			cSetWinComboBoxValue.Execute(wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay], false);
			wtxtBatchYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
			cSetWinComboBoxValue.Execute(wcboBatchPeriod, maintenanceSettings[eMaintenanceSetting.BatchPeriod], false);
			mibDateFrom.InputText = maintenanceSettings[eMaintenanceSetting.DateFrom];
			mibDateTo.InputText = maintenanceSettings[eMaintenanceSetting.DateTo];
		}

		/// <summary>
		/// Release and Keep return true, while Print, FileCreate and the rest return false. Only
		/// Verify's result depends on the work done.
		/// </summary>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			switch (maintenanceAction)
			{
				case eMaintenanceAction.Release:
					return true;

				case eMaintenanceAction.Keep:
					return true;

				case eMaintenanceAction.Print:
					// Opens report selection for the currently chosen institution, by record ID
					// and display text.
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString()), cGetWinComboBoxValue.Execute(wcboInstitutionNumber), "File");
					return false;

				case eMaintenanceAction.Verify:
					return Verify();
					
				case eMaintenanceAction.FileCreate:
					Execute();
					return false;

				case eMaintenanceAction.Reports:
					return false;

				case eMaintenanceAction.Execute:
					return false;
			}

			return false;
		}

		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == WM_KEYDOWN)
			{
				// Virtual key 13 is Enter. It moves focus to the next control, and the base
				// preview still runs afterwards.
				if (m.WParam.ToInt32() == 13)
				{
					ProcessTabKey(true);
				}
			}
			return base.ProcessKeyPreview(ref m);
		}

		#endregion
		#region Event Handling

		private void wcboInstitutionNumber_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetBatchYear();
			SetBatchPeriod();
            SetCareType();
        }

		private void wtxtBatchYear_TextChanged(object sender, EventArgs e)
		{
			// For example, three typed digits clear both dates. The fourth digit triggers the
			// computation.
			if (wtxtBatchYear.TextBoxArea.Text.Length >= 4)
			{
				SetBatchDates();
			}
			else
			{
                mibDateTo.InputText = "";
				mibDateFrom.InputText = "";
			}
		}
		
		/// <summary>
		/// Recomputes with whatever year text is present, even if it is shorter than four
		/// characters.
		/// </summary>
		private void wcboBatchPeriod_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetBatchDates();
		}

		private void wchkCompleteReVerify_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void wbtnCheckLocks_Click(object sender, EventArgs e)
		{
			// Shows record locks for the chosen institution within the current date range.
			cShowReportRecordLock.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText, false);
		}

		private void wbtnClearLocks_Click(object sender, EventArgs e)
		{
			// Clears locks with the same institution and date range as Check Locks. The button is
			// enabled only under the constructor's user or profile rule.
			cClearRecordLockExcute.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText);
		}
		#endregion
	}
}
