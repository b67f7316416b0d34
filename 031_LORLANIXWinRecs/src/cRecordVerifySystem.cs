/*
 * Runs full verification of a module between a pre-check and a post-step, and returns an error
 * result when the pre-check fails.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

#nullable disable
namespace LORLANIX.WinRecs;

internal static class cRecordVerifySystem
{
  public static IVerifyType Execute(
    IModule module,
    IMessages messages,
    eEditLibrary editLibrary,
    bool allowDisableClear)
  {
    // A failed pre-check skips both Verify and the post-step, and returns Error for both parts of
    // the result.
    if (!cRecordVerifyPreSystem.Execute(module))
      return (IVerifyType) new cVerifyType(eVerifyType.Error, eVerifyType.Error);
    IVerifyType verifyType = module.Verify(messages, eVerifyLevel.Full, editLibrary, allowDisableClear);
    cRecordVerifyPostSystem.Execute(module);
    return verifyType;
  }
}
