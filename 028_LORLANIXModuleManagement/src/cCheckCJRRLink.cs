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
            if ((moduleOwner != eModuleOwner.Module) | isProfile | useWorkSheet != "0")
            {
                return false;
            }

            if (userModuleOperations[eModuleID.CurrentCJRRH][eOperation.Edit] != eOperationAccess.No && userModuleOperations[eModuleID.CurrentCJRRH][eOperation.Read] != eOperationAccess.No && userModuleOperations[eModuleID.CurrentCJRRK][eOperation.Edit] != eOperationAccess.No && userModuleOperations[eModuleID.CurrentCJRRK][eOperation.Read] != eOperationAccess.No)
            {
                var launchCJRR = new cLaunchCJRR();
                return launchCJRR.Build(abstractID, cjrrID);
            }

            return false;
        }
    }

}
