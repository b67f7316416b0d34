/*
 * Loads a record into a module. It stops if cCheckOpenRecord returns true for the key, then closes
 * the current record with a save prompt and loads the new one. Returns false at the first step
 * that fails.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cRecordFill
    {
        public static bool Execute(ICoreController coreController, IModule module, long recordKey)
        {
            if(cCheckOpenRecord.Execute(coreController, module, recordKey))
            {
                return false;
            }
            if(!cRecordClose.Execute(module))
            {
                return false;
            }
            if(!cRecordLoad.Execute(module, recordKey))
            {
                return false;
            }
            return true;
        }
    }
}
