/*
 * Calls the module's post-save hook; a null module is ignored.
 */
namespace LORLANIX.WinRecs;

using ClassInterfaces;

static internal class cRecordSavePostSystem
{
    public static void Execute(IModule module)
    {
        if (module == null)
        {
            return;
        }
        module.PostSave();
    }
}
