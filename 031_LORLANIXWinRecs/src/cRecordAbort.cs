/*
 * Closes the module's record without asking to save. Does nothing for a null module or one whose
 * record state is Idle.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cRecordAbort
    {
        public static void Execute(IModule module)
        {
            if(null == module)
            {
                return;
            }
            if(eRecordState.Idle == module.ModuleElement.RecordElement.RecordState)
            {
                return;
            }
            module.Close();
        }
    }
}
