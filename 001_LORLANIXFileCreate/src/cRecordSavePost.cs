/*
 * Calls PostSave on a non-null module once a save has succeeded.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate;

internal static class cRecordSavePost
{
    public static void Execute(IModule module)
    {
        if (module == null)
        {
            //process not ready
            return;
        }

        module.PostSave();
    }
}
