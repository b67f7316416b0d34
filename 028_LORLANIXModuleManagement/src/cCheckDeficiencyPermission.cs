/*
 * Returns true only for a module-owned, non-profile context whose user lacks both New and Edit
 * access to ChartDeficiency; any other context returns false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    public static class cCheckDeficiencyPermission
    {
        public static bool Execute(IUserModuleOperations userModuleOperations, eModuleOwner moduleOwner, bool isProfile)
        {
            if ((moduleOwner != eModuleOwner.Module) || isProfile)
            {
                return false;
            }

            // Both tests must fail, so any access value other than Yes, not only No, counts as
            // missing access.
            if ((userModuleOperations[eModuleID.ChartDeficiency][eOperation.New] != eOperationAccess.Yes) && (userModuleOperations[eModuleID.ChartDeficiency][eOperation.Edit] != eOperationAccess.Yes))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
