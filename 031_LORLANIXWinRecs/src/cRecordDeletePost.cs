/*
 * Runs the module's post-delete step after cRecordDelete has deleted the record; a null module is
 * ignored.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cRecordDeletePost
    {
        public static void Execute(IModule module)
        {
            ExecuteOperation(module);
        }

        private static void ExecuteOperation(IModule module)
        {
            if (null == module) return;

            module.PostDelete();
        }
    }
}
