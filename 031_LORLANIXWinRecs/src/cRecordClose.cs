/*
 * Offers to save changes and then closes the record; returns false only when verification blocked
 * the save, and then the record stays open.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cRecordClose
    {
        public static bool Execute(IModule module)
        {
            if(!cPromptSaveRecordChanges.Execute(module)) return false;

            module.Close();

            return true;
        }
    }
}
