/*
 * Puts a loaded record into edit mode by running pre-edit, Edit and post-edit in that order. A
 * null module, or a record already in Edit or New state, skips all of it.
 */
namespace LORLANIX.WinRecs;

using ClassInterfaces;

static internal class cRecordEditSystem
{
    public static void Execute(IModule module)
    {
        if (module == null || module.ModuleElement.RecordElement.RecordState is eRecordState.Edit or eRecordState.New)
        {
            return;
        }
        if (!cRecordEditPreSystem.Execute(module))
        {
            return;
        }
        module.Edit();
        cRecordEditPostSystem.Execute(module);
    }
}
