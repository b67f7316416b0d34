/*
 * Edits a module in the order pre-edit, Edit, post-edit, and skips null modules and records that
 * are deleted or idle.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate;

internal static class cRecordEdit
{
    public static void Execute(IModule module)
    {
        if (module == null || module.ModuleElement.RecordElement.RecordState == eRecordState.Deleted || module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
        {
            return;
        }

        if (!cRecordEditPre.Execute(module))
        {
            return;
        }

        module.Edit();

        cRecordEditPost.Execute(module);
    }
}
