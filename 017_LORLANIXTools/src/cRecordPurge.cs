/*
 * Purges a record by passing the call straight to the module's Purge.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Tools
{
    internal static class cRecordPurge
    {
        public static void Execute(IModule module)
        {
            module.Purge();
        }
    }
}
