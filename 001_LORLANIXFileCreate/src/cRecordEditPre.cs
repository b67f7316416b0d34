/*
 * Calls PreEdit and allows the edit whenever the module is non-null; a null module blocks it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate;

internal static class cRecordEditPre
{
    public static bool Execute(IModule module)
    {
        if (module == null)
        {
            //process not ready
            return false;
        }

        bool canEdit = true;
        module.PreEdit();
        return canEdit;
    }
}
