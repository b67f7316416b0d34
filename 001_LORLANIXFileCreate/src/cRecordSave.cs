/*
 * Saves a module: the pre-save check must pass and Save must return true before PostSave runs.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate;

internal static class cRecordSave
{
    public static bool Execute(IModule module)
    {
        if (!cRecordSavePre.Execute(module))
        {
            return false;
        }

        if (!module.Save())
        {
            return false;
        }

        cRecordSavePost.Execute(module);

        return true;
    }
}
