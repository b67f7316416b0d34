/*
 * Loads a record into a module. Execute sets the record key, then runs the pre step, Fill and the
 * post step in that order. It returns false only when the pre step refuses.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Tools
{
    internal static class cRecordFill
    {
        public static bool Execute(IModule module, long recordKey)
        {
            // Setting the key first means the pre step, Fill and PostFill all see the requested
            // record key.
            module.ModuleDataAccess.RecordKey = recordKey;

            if (!cRecordFillPre.Execute(module))
                return false;

            module.Fill();

            cRecordFillPost.Execute(module);

            return true;
        }
    }

    internal static class cRecordFillPost
    {
        public static void Execute(IModule module)
        {
            if (module == null)
                return;

            module.PostFill();
        }
    }

    internal static class cRecordFillPre
    {
        /// <summary>
        /// The only rule checked is that the module is not null.
        /// </summary>
        public static bool Execute(IModule module)
        {
            if (module == null)
                return false;

            return true;
        }
    }
}
