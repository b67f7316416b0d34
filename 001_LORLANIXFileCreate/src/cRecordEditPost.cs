/*
 * Calls the module's PostEdit and does nothing for a null module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate;

internal static class cRecordEditPost
{
    public static void Execute(IModule module)
    {
        if (module == null)
        {
            //process not ready
            return;
        }

        module.PostEdit();
    }
}
