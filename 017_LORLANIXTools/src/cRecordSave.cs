/*
 * Saves a module's record in three stages. The pre stage runs PreSave and writes a save audit
 * entry, then Save runs, and PostSave follows only if Save returns true. Execute returns false
 * when the module is null or Save fails.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.Tools
{
    internal static class cRecordSave
    {
        public static bool Execute(IModule module)
        {
            if (!cRecordSavePre.Execute(module))
                return false;

            if (!module.Save())
                return false;

            cRecordSavePost.Execute(module);

            return true;
        }
    }

    internal static class cRecordSavePost
    {
        public static void Execute(IModule module)
        {
            if (module == null)
                return;

            module.PostSave();
        }
    }

    internal static class cRecordSavePre
    {
        public static bool Execute(IModule module)
        {
            if (module == null)
                return false;

            bool result = true;

            // PreSave runs, and the audit entry is inserted, before Save is called, so the audit
            // row is written whatever Save later returns.
            module.PreSave();

            // Writes a save audit entry with the value 1 for this module, using the controller's
            // CoreControlDetail.
            cOperationAudit.Insert(module.CoreController.CoreControlDetail, module, 1, eOperation.Save);

            return result;
        }
    }
}
