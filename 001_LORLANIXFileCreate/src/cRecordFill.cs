/*
 * Fills a module for one record key by running the pre-fill check, Fill and post-fill in that
 * order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate;

internal static class cRecordFill
{
    public static bool Execute(IModule module, long recordKey)
    {
        module.ModuleDataAccess.RecordKey = recordKey;

        if (!cRecordFillPre.Execute(module))
        {
            return false;
        }

        module.Fill();

        cRecordFillPost.Execute(module);

        return true;
    }
}
