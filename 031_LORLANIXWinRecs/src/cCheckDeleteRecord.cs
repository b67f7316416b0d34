/*
 * Confirms a delete with the user and returns true only on a Yes answer. When the module is the
 * volumes module, the prompt warns that the volume and its activities are purged for good. Any
 * other module, including one with a null module element, gets the general delete question.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cCheckDeleteRecord
    {
        public static bool Execute(IModule module)
        {
            if (module.ModuleElement != null && module.ModuleElement.ModuleID == eModuleID.Volumes)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "Are you sure you would like to purge this volume and activities? If the volume is purged, you cannot recover it.") == eMessageResponse.Yes)
                {
                    return true;
                }
            }
            else if (cShowMessageWindow.Execute(eMessageType.Question, "Are you sure you would like to delete this record?") == eMessageResponse.Yes)
            {
                return true;
            }

            return false;
        }
    }
}
