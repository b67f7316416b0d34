using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    public static class cCheckDeficiencyPermission
    {
        public static bool Execute(IUserModuleOperations userModuleOperations, eModuleOwner moduleOwner, bool isProfile)
        {
            // Deficiency rights are checked only for DAD modules outside profile mode. Everything
            // else reports false.
            if ((moduleOwner != eModuleOwner.DAD) || isProfile)
            {
                return false;
            }

            // Returns true when the user has full access to neither Add nor Edit on the deficiency
            // grid. Full access to either one gives false.
            if ((userModuleOperations[eModuleID.DeficiencyGrid][eOperation.Add] != eOperationAccess.FullAccess) && (userModuleOperations[eModuleID.DeficiencyGrid][eOperation.Edit] != eOperationAccess.FullAccess))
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
