/*
 * Checks the work area's inputs and turns them into a file-settings collection for the NACRS
 * correct/delete file create. CheckFileSettings gates GetFileCreates: on failure the user gets an
 * information message and null comes back. Fixed values such as sub-group "2", correction mode "0"
 * and the eligible record status are combined with the form's values.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.FileCreate;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
	public partial class FileCorrectDeleteCIHI_NACRS2
	{
		#region Private Methods

		private bool CheckFileSettings()
		{
			// All of these must pass: an institution record ID above zero, a non-empty year and
			// period, and text in both date boxes that parses as a date. Any single failure blocks
			// creation.
			if (cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber) <= 0 || wtxtBatchYear.Text.Length == 0 || cGetWinComboBoxValue.Execute(wcboBatchPeriod).Length == 0 || !cCommonMethods.IsDate(mibDateFrom.InputText) || !cCommonMethods.IsDate(mibDateTo.InputText))
			{
				cShowMessageWindow.Execute(eMessageType.Information, "Cannot create CIHI NACRS submission file without Institution Number, Batch Year, or Batch Period");
				return false;
			}

			return true;
		}

		private cFileCreates GetFileCreates(bool batchVerifyOnly)
		{
			// Callers get null, not a partly built batch, when validation fails.
			if (!CheckFileSettings()) return null;
			
			IFileSettings fileSettings = new cFileSettings();
			fileSettings[eFileSetting.FileCreateType] = eFileCreateType.NACRS2_CIHI_CorrectDelete.GetHashCode().ToString();
			fileSettings[eFileSetting.Demo] = true.ToString();
			fileSettings[eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
			fileSettings[eFileSetting.EligibleRecordStatus] = eMRDSRecordStatusChoiceType.DataConversionsPosted.GetHashCode().ToString();

			fileSettings[eFileSetting.CompleteReVerify] = cGetWinCheckBoxValueNumeric.Execute(wchkCompleteReVerify);

			fileSettings[eFileSetting.InstitutionSystem] = cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString();
			fileSettings[eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute(wcboInstitutionNumber);

			fileSettings[eFileSetting.BatchYear] = wtxtBatchYear.Text;
			fileSettings[eFileSetting.BatchPeriod] = cGetWinComboBoxValue.Execute(wcboBatchPeriod);

			fileSettings[eFileSetting.DateFrom] = mibDateFrom.InputText;
			fileSettings[eFileSetting.DateTo] = mibDateTo.InputText;
			
			fileSettings[eFileSetting.CareType] = cGetWinComboBoxValue.Execute(wcboCareType);

			fileSettings[eFileSetting.RecSubGroupCode] = "2";
			fileSettings[eFileSetting.CorrectionMode] = "0";

			// One settings object feeds both the batch wrapper and the single included file
			// create, so both see the same values.
			cFileCreates fileCreates = new cFileCreates(MaintenanceElements.CoreController, new cMaintenanceSettings(eMaintenanceWorkAreaType.FileNACRS2_CIHI_CorrectDelete, fileSettings), eModuleType.NACRS, true);
			fileCreates.Include(new cFileCreate(MaintenanceElements.CoreController, fileSettings));

			return fileCreates;
		}

		#endregion
	}
}
