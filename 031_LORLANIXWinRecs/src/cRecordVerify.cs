using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.WinRecs;

/// <summary>
/// Verifies the record and reports the system and EMT results; every early exit returns NA for
/// both.
/// </summary>
internal static class cRecordVerify
{
    public static IVerifyType Execute(IModule module, eVerifyLevel verifyLevel, eShowMessageStatus historical)
    {
        if (!cCheckLogInStatus.GetInstance().Execute()) { return new cVerifyType(eVerifyType.NA, eVerifyType.NA); }
        if (module == null || module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) { return new cVerifyType(eVerifyType.NA, eVerifyType.NA); }
        if (!cRecordVerifyPre.Execute(module, historical)) { return new cVerifyType(eVerifyType.NA, eVerifyType.NA); }

        IVerifyType verifyType = module.Verify(verifyLevel, eEditLibrary.EMT);

        // If either result is Fatal, the after-verify step is skipped.
        if (verifyType.VerifyTypeSystem == eVerifyType.Fatal || verifyType.VerifyTypeEMT == eVerifyType.Fatal) { return verifyType; }

        cRecordVerifyPost.Execute(module);

        return verifyType;
    }
}
