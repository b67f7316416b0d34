/*
 * Stores a batch's sequence number, optionally marks the batch closed for its year and period, and
 * moves the institution's CIHIYear and CIHIPeriod on by one period. The stored year and period
 * come from the profile, and both stay 0 when no institution is found.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate;

internal static class cUpdateBatchSettings
{
    public static void Execute(ICoreController CoreController, long institutionSystem, string institutionDisplay, string setting, string sequenceNumber, int cihiYear, int cihiPeriod, int batchClosed)
    {
        int storedYear = 0;
        int storedPeriod = 0;
        IInstitution institutionByRecordID = CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(institutionSystem);
        if (institutionByRecordID != null)
        {
            storedYear = cCommonMethods.ParseInteger(institutionByRecordID.InstitutionElements[eProfileElement.CIHIYear]);
            storedPeriod = cCommonMethods.ParseInteger(institutionByRecordID.InstitutionElements[eProfileElement.CIHIPeriod]);
        }

        // Deleting and then inserting replaces the setting and leaves a single row for this key.
        cDeleteInstitutionSetting.Execute(institutionSystem, setting);
        cSaveInstitutionSetting.Execute(institutionSystem, setting, sequenceNumber);

        if (batchClosed > 0)
        {
            // Example: cihiYear 40 and cihiPeriod 7 give the key "BatchClosed_40_07".
            string keyCode = "BatchClosed_" + cihiYear.ToString() + "_" + cihiPeriod.ToString().PadLeft(2, '0');
            cDeleteInstitutionElement.Execute(institutionSystem, keyCode);
            cSaveInstitutionElement.Execute(institutionSystem, keyCode, batchClosed.ToString());
        }

        // A batch earlier than the stored year and period leaves them unchanged, while the same or
        // a later period moves them forward.
        if (cihiYear < storedYear || (cihiYear == storedYear && cihiPeriod < storedPeriod))
        {
            return;
        }

        int periodsPerYear = 12;
        if (cCommonMethods.Left(institutionDisplay, 1) == "9")
        {
            periodsPerYear = 13;
        }

        // Example: period 12 with 12 periods becomes period 1 of the next year, and with 13
        // periods it becomes 13.
        cihiPeriod++;
        if (cihiPeriod > periodsPerYear)
        {
            cihiYear++;
            cihiPeriod = 1;
        }

        cDeleteInstitutionElement.Execute(institutionSystem, "CIHIYear");
        cSaveInstitutionElement.Execute(institutionSystem, "CIHIYear", cihiYear.ToString());
        cDeleteInstitutionElement.Execute(institutionSystem, "CIHIPeriod");
        cSaveInstitutionElement.Execute(institutionSystem, "CIHIPeriod", cihiPeriod.ToString().PadLeft(2, '0'));
    }
}
