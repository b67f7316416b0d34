/*
 * Loads a central patient index record, clones it through the data access layer, saves, deletes
 * and logs a delete audit, then returns the module's record key.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.Tools
{
    public class cCloneChartFile
    {
        private ICoreController CoreController { get; set; }

        public cCloneChartFile(ICoreController coreController)
        {
            CoreController = coreController;
        }

        public long Execute(long recordID)
        {
            return CloneSource(recordID);
        }

        private long CloneSource(long recordID)
        {
            IModule module = CoreController.GetModule(eModuleOwner.ChartManagement, eModuleID.CentralPatientIndex);
            cRecordFill.Execute(module, recordID);
            module.Edit();
            module.ModuleDataAccess.Clone();
            cRecordSave.Execute(module);
            cRecordDelete.Execute(module);
            cOperationAudit.Insert(CoreController.CoreControlDetail, module, 1, eOperation.Delete);
            // Read after the save and delete, while the module is still open.
            long key = module.ModuleDataAccess.RecordKey;
            module.Close();
            CoreController.CloseModule(module);
            return key;
        }
    }
}
