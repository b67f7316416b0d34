/*
 * Returns false for a null module or when cCheckCancelRecord refuses; otherwise runs the module's
 * pre-cancel step and returns true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cRecordCancelPre
    {
        public static bool Execute(IModule module)
        {
            if(null == module) return false;

            if(!cCheckCancelRecord.Execute(module)) return false;

            bool returnValue = true;

            module.PreCancel();

            return returnValue;
         }
    }
}
