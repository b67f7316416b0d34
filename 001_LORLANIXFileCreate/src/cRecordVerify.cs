/*
 * Verifies a module at the full level with the given messages and edit library, with pre-verify
 * and post-verify calls around it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.FileCreate;

internal static class cRecordVerify
{
    /// <returns>
    ///		eVerifyType.Idle = bypassed verify
    /// </returns>
    public static IVerifyType Execute(IModule module, IMessages messages, eEditLibrary editLibrary)
    {
        if (!cRecordVerifyPre.Execute(module))
        {
            // When the pre-check refuses, both parts of the returned verify type are Idle, and
            // neither Verify nor PostVerify runs.
            return new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);
        }

        IVerifyType verifyType = module.Verify(messages, eVerifyLevel.Full, editLibrary);

        cRecordVerifyPost.Execute(module);

        return verifyType;
    }
}
