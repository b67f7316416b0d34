/*
 * Runs the checks before a save by reading module.PreSave() and returns whether the save may go
 * ahead. The first group of flags stops the save at once, checked in order. The later flags show
 * messages or prompts and may clear passPreCheck while the remaining checks still run, and some
 * prompts change the module's status before the result is returned.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

internal static class cRecordSavePre
{
    public static Boolean Execute(IModule module)
    {
        if (module == null)
        {
            return false;
        }

        Boolean passPreCheck = true;

        IOperationElement operationElement = module.PreSave();

        // These stop at the first set flag, so only one message is shown and later checks, prompts
        // included, never run.
        if (operationElement[eOperationElement.InvalidOperationAccess]) { cInvalidOperationAccess.Execute(); return false; }
        if (operationElement[eOperationElement.InvalidEditSubmit]) { cInvalidEditSubmit.Execute(); return false; }
        if (operationElement[eOperationElement.InvalidModuleUpdate]) { cInvalidModuleUpdate.Execute(); return false; }
        if (operationElement[eOperationElement.NoEditHistorical]) { cInvalidHistoricalEditSave.Execute(); return false; }
        if (operationElement[eOperationElement.IsNoSaveClinicHist]) { cInvalidHistoricalClinicEditSave.Execute(); return false; }

        // A historical clinic edit needs confirmation; a false answer stops the save.
        if (operationElement[eOperationElement.ValidHistoricalClinicEditSave])
            if (!cCheckHistoricalClinicSave.Execute()) return false;

        // When the record is read-only and the user declines to edit it, the save fails, but the
        // checks below still run.
        if (operationElement[eOperationElement.ConfirmEditRecord]) { if (cCheckReadOnlyRecord.Execute()) { if (!cRecordEdit.Execute(module, eShowMessageStatus.Yes)) { passPreCheck = false; } } }

        // These errors clear passPreCheck without returning, so several messages can appear in one
        // save attempt.
        if (operationElement[eOperationElement.InvalidHospitalLink]) { cInvalidHospitalLink.Execute(); passPreCheck = false; }
        if (operationElement[eOperationElement.InvalidDuplicateRecord]) { cInvalidRecordDuplicate.Execute(); passPreCheck = false; }
        if (operationElement[eOperationElement.WarnDuplicateRecord]) { if (!cCheckInvalidRecordDuplicate.Execute()) { passPreCheck = false; } }
        if (operationElement[eOperationElement.InvalidLockDownDate]) { cInvalidLockDownDate.Execute(); passPreCheck = false; }
        if (operationElement[eOperationElement.InvalidRecordLock]) { cInvalidRecordLock.Execute(module); passPreCheck = false; }
        // A hold only shows its message and does not block the save.
        if (operationElement[eOperationElement.InvalidRecordHold]) { cInvalidRecordHold.Execute(module); }
        // The completion, file correction and pending submit prompts change the module even when
        // an earlier check has already failed the save.
        if (operationElement[eOperationElement.IsCompletePrompt]) { if (cCheckCompleteRecord.Execute(module)) { module.SetComplete(); } }
        if (operationElement[eOperationElement.IsFileCorrectPrompt]) { if (cCheckFileCorrect.Execute(module)) { module.SetFileCorrection(); } }
        if (operationElement[eOperationElement.IsSubmitPendingPrompt]) { if (cCheckPendingSubmit.Execute(module)) { if (cCheckPendingSubmitValid.Execute(module)) { module.SetPendingSubmit(); } } }
        // A result of 1 sets pending update and 2 sets pending correct; any other value changes
        // nothing.
        if (operationElement[eOperationElement.IsUpdatePendingPrompt]) { int Value = cCheckPendingUpdate.Execute(module); if (Value == 1) { module.SetPendingUpdate(); } else if (Value == 2) { module.SetPendingCorrect(); } }
        // The correct prompt is skipped when the update prompt flag is also set, because the
        // update prompt already offers pending correct as its answer 2.
        if (operationElement[eOperationElement.IsCorrectPendingPrompt]) { if (!operationElement[eOperationElement.IsUpdatePendingPrompt]) { if (cCheckPendingCorrect.Execute(module)) { module.SetPendingCorrect(); } } }

        // The admission date check comes last, so its message follows all prompts.
        if (operationElement[eOperationElement.InvalidAdmissionDate]) { cInvalidAdmissionDate_CCRS.Execute(); passPreCheck = false; }

        return passPreCheck;
    }
}
