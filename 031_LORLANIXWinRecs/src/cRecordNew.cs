/*
 * Creates a new record after the login check passes and the current record closes. It runs the
 * pre-new checks, calls New, sets the saved status to Unknown, then passes the parent, link and
 * enctr ids to the post-new step.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs;

internal static class cRecordNew
{
    public static Boolean Execute(ICoreController coreController, IModule module, Boolean selectChart, long patientID = 0, long linkID = 0, long enctrID = 0)
    {
        if (!cCheckLogInStatus.GetInstance().Execute()) { return false; }
        if (module == null) { return false; }
        if (!cRecordClose.Execute(module)) { return false; }

        cNewRecordElements newRecordElements = cRecordNewPre.Execute(coreController, module, selectChart);

        // Pass is stored as text, so it is parsed back into a Boolean here.
        if (!cCommonMethods.ParseBoolean(newRecordElements[eNewRecordValueKey.Pass])) { return false; }

        module.New();
        module.SetUserSaved(eUserSavedStatus.Unknown);

        // The caller's ids are used only when selectChart is false and patientID is above zero; in
        // every other case the ids come from the pre-new step.
        if (!selectChart && patientID > 0) { cRecordNewPost.Execute(module, patientID, linkID, enctrID); }
        else { cRecordNewPost.Execute(module, cCommonMethods.ParseLong(newRecordElements[eNewRecordValueKey.PatientID]), cCommonMethods.ParseLong(newRecordElements[eNewRecordValueKey.LinkID]), cCommonMethods.ParseLong(newRecordElements[eNewRecordValueKey.EnctrID])); }

        return true;

    }
}
