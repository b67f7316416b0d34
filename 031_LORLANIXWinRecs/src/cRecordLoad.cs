/*
 * Loads a record by setting its key on the module, then running the pre-fill checks, Fill and the
 * post-fill checks in that order.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

internal static class cRecordLoad
{
    public static Boolean Execute(IModule module, long recordKey)
    {
        DateTime start = DateTime.Now;
        // The key is assigned before any check runs.
        module.ModuleDataAccess.RecordKey = recordKey;


        if (!cRecordFillPre.Execute(module)) { return false; }

        module.Fill();

        // A false post-fill result aborts the record before returning false.
        if (!cRecordFillPost.Execute(module))
        {
            cRecordAbort.Execute(module);
            return false;
        }

        TimeSpan timeTaken = DateTime.Now.Subtract(start);

        return true;
    }
}
