/*
 * Decides whether a cancel may go ahead. Volume-type modules hand off to cPromptSaveRecordChanges
 * and then return true whatever it did. Other modules return true only when the user answers Yes
 * to the undo warning.
 */
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cCheckCancelRecord
    {
        public static bool Execute(IModule module)
        {
            if (module.ModuleElement.ModuleType == eModuleType.VOL)
            {
                cPromptSaveRecordChanges.Execute(module);
                return true;
            }
            else if (cShowMessageWindow.Execute(eMessageType.Question,
                "This will undo all changes made after the last record save. Are you sure you would like to proceed?") == eMessageResponse.Yes)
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
