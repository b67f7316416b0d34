/*
 * Loads a record into the module. The key is set first so that pre-fill, Fill and post-fill all
 * see it, and false is returned if pre-fill refuses.
 */
namespace LORLANIX.WinRecs;

using ClassInterfaces;

static internal class cRecordFillSystem
{
    public static bool Execute(IModule module, long recordKey)
    {
        module.ModuleDataAccess.RecordKey = recordKey;
        if (!cRecordFillPreSystem.Execute(module))
        {
            return false;
        }
        module.Fill();
        cRecordFillPostSystem.Execute(module);
        return true;
    }
}
