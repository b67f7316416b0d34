using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Check for invalid record lock.
    /// </summary>
    internal static class cCheckInvalidRecordLock
    {
        /// <summary>
        /// Execute.
        /// </summary>
        /// <param name="module"><see cref="IModule">IModule</see> object.</param>
        /// <returns>True, if record locked, otherwise false.</returns>
        public static bool Execute(IModule module)
        {
            // The opposite profile condition to the hold check: this lock check runs only when
            // record hold is off.
            if (module.ModuleOwner == eModuleOwner.Interface || 
                cCommonMethods.ParseBoolean(module.CoreController.CoreControlDetail.Profile.GetProfileElement(
                    module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.SaveMultipleUserAccess)))
            {
                return false;
            }

            if (cRecordLock.CheckRecord(module) != eRecordState.Edit)
            {
                return false;
            }

            return true;
        }
    }
}
