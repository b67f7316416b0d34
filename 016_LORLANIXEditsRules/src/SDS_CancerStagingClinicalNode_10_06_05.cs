using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Cancer Staging Clinical Node (10 06 05): If there are multiple occurrences, each one must be unique. This edit prevents duplicate occurrences preventing the upload file from loading.
    /// Error Number: 0
    /// MED A
    /// </summary>
    public class SDS_CancerStagingClinicalNode_10_06_05 : cEdit
    {
        /// <summary>
        /// The rule ID "10 06 05" goes to the base class. Each rule class is bound to exactly one
        /// ID string, so a renamed or copied class must get its own ID.
        /// </summary>
        public SDS_CancerStagingClinicalNode_10_06_05(IModule module, bool externalOccurrence) :
            base(module, "10 06 05", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The edit method is chosen by the record's fiscal year. If the factory has no edit
            // set for that year, the null-conditional call skips the check and no message is
            // reported. Only the first occurrence of FK21203 is handed over.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CancerStagingClinicalNode_10_06_05(messages,Module.Fields["FK21203"].FieldEdit(1));
        }
    }
}
