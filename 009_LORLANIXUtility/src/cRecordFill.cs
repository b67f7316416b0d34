/*
 * Loads one record into a module: sets its record key, runs the pre-fill step, fills, then runs
 * the post-fill step. It returns false only when the pre-fill step returns false.
 */
using LORLANIX.Utils.Logging;
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Utility
{
    internal static class cRecordFill
    {
        public static Boolean Execute(IModule module, long recordKey)
        {
            module.ModuleDataAccess.RecordKey = recordKey;
            
            if (cRecordFillPre.Execute(module) == false)
            {
                return false;
            }

            module.Fill();

            cRecordFillPost.Execute(module);

            return true;
        }
    }
}
