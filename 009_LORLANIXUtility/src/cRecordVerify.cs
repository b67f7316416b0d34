/*
 * Runs a full verification of a module with the System edit library between its pre- and
 * post-verify steps, and returns the verify result.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;

namespace LORLANIX.Utility
{
    internal static class cRecordVerify
    {
        public static IVerifyType Execute(IModule module)
        {
            cRecordVerifyPre.Execute(module);
            IVerifyType verifyType = module.Verify(eVerifyLevel.Full, eEditLibrary.System);
            cRecordVerifyPost.Execute(module);
            return verifyType;
        }
    }
}
