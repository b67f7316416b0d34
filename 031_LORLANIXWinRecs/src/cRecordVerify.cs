/*
 * Verifies the current record against both edit libraries and returns the verify types. It returns
 * an Idle/Idle pair when the login check fails, the module is null or idle, or the pre-verify
 * checks fail.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.WinRecs;

internal static class cRecordVerify
{
    public static IVerifyType Execute(IModule module, eVerifyLevel verifyLevel, eShowMessageStatus historical)
    {
        if (!cCheckLogInStatus.GetInstance().Execute()) { return new cVerifyType(eVerifyType.Idle, eVerifyType.Idle); }
        if (module == null || module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) { return new cVerifyType(eVerifyType.Idle, eVerifyType.Idle); }
        if (!cRecordVerifyPre.Execute(module, historical)) { return new cVerifyType(eVerifyType.Idle, eVerifyType.Idle); }

        // A Critical result on either the system side or the EMT side returns before the
        // post-verify step, so PostVerify runs only when neither side is Critical.
        IVerifyType verifyType = module.Verify(verifyLevel, eEditLibrary.Both);

        if (verifyType.VerifyTypeSystem == eVerifyType.Critical || verifyType.VerifyTypeEMT == eVerifyType.Critical) { return verifyType; }

        cRecordVerifyPost.Execute(module);

        return verifyType;
    }
}
