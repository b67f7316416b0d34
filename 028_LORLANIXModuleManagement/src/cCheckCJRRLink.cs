using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    public static class cCheckCJRRLink
    {
        /// <summary>
        /// Runs only for the meditechTeldedex owner, outside profiles and when the worksheet flag is
        /// "0", and only if the user has both Setup and Execute access to hipPreview and hipReport.
        /// Otherwise returns false without touching the database.
        /// </summary>
        public static bool Execute(IUserModuleOperations userModuleOperations, eModuleOwner moduleOwner, bool isProfile, string useWorkSheet, long abstractID, long cjrrID)
        {
            // | evaluates all three operands; none has side effects, so this behaves like ||.
            if ((moduleOwner != eModuleOwner.meditechTeldedex) | isProfile | useWorkSheet != "0")
            {
                return false;
            }

            if (userModuleOperations[eModuleID.hipPreview][eOperation.Setup] != eOperationAccess.None && userModuleOperations[eModuleID.hipPreview][eOperation.Execute] != eOperationAccess.None && userModuleOperations[eModuleID.hipReport][eOperation.Setup] != eOperationAccess.None && userModuleOperations[eModuleID.hipReport][eOperation.Execute] != eOperationAccess.None)
            {
                var launchCJRR = new cLaunchCJRR();
                return launchCJRR.Build(abstractID, cjrrID);
            }

            return false;
        }
    }

}
