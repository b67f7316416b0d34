using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Check for record hold.
    /// </summary>
    internal static class cCheckInvalidRecordHold
    {
        /// <summary>
        /// Execute.
        /// </summary>
        /// <param name="module"><see cref="IModule">IModule</see> object.</param>
        /// <returns>True, if record hold, otherwise false.</returns>
        public static bool Execute(IModule module)
        {
            // Applies only when the profile turns record hold on; directory imports skip it.
            if (module.ModuleOwner == eModuleOwner.Interface ||
                !cCommonMethods.ParseBoolean(module.CoreController.CoreControlDetail.Profile.GetProfileElement(
                    module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.SaveMultipleUserAccess)))
            {
                return false;
            }

            // Any state other than Valid counts as held.
            if (cRecordLock.CheckRecord(module) == eRecordState.Idle)
            {
                return false;
            }

            return true;
        }
    }
}
