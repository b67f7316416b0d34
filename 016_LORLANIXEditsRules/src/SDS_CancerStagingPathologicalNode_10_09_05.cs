using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Cancer Staging Pathological Node (10 09 05):  If there are multiple occurrences, each one must be unique. This edit prevents duplicate occurrences preventing the upload file from loading.
    /// Error Number: 0
    /// MED A
    /// </summary> 
    public class SDS_CancerStagingPathologicalNode_10_09_05 : cEdit

    {
        /// <summary>
        /// The rule ID "10 09 05" is handed to the base class. It must match this edit's number and
        /// be unique among the rules.
        /// </summary>
        public SDS_CancerStagingPathologicalNode_10_09_05(IModule module, bool externalOccurrence) :
            base(module, "10 09 05", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The fiscal year picks the edit implementation, and a null factory result silently
            // skips the rule. Only the first occurrence of FK21206 is passed.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CancerStagingPathologicalNode_10_09_05(messages,Module.Fields["FK21206"].FieldEdit(1));
        }
    }
}
