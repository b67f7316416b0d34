/*
 * Saves the current record after the login check, a non-idle state and the pre-save checks all
 * pass. A failed save shows the save error and returns false; a successful save runs the post-save
 * steps.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

internal static class cRecordSave
{
    public static Boolean Execute(IModule module)
    {
        if (!cCheckLogInStatus.GetInstance().Execute()) { return false; }
        if (module == null) { return false; }
        // An idle record has nothing to save, so the call returns false without any message.
        if (module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) { return false; }

        DateTime start = DateTime.Now;

        // The user-saved status is set before the pre-save checks, so it stays set even when those
        // checks stop the save.
        module.SetUserSaved(eUserSavedStatus.User);

        if (!cRecordSavePre.Execute(module)) { return false; }

        Boolean success = module.Save();
        if (!success) { cInvalidSave.Execute(); return false; }

        cRecordSavePost.Execute(module);

        TimeSpan timeTaken = DateTime.Now.Subtract(start);

        return true;
    }
}
