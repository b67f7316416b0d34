/*
 * Calls the module's post-edit hook; a null module is ignored.
 */
namespace LORLANIX.WinRecs;

using ClassInterfaces;

static internal class cRecordEditPostSystem
{
    public static void Execute(IModule module)
    {
        if (module == null)
        {
            return;
        }
        module.PostEdit();
    }
}
