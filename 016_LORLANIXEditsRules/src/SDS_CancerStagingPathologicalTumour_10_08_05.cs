using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Cancer Staging Pathological Tumour (10 08 05):  If there are multiple occurrences, each one must be unique. This edit prevents duplicate occurrences preventing the upload file from loading.
    /// Error Number: 0
    /// MED A
    /// </summary>
    public class SDS_CancerStagingPathologicalTumour_10_08_05 : cEdit

    {
        /// <summary>
        /// The rule ID "10 08 05" is handed to the base class. It identifies this edit, so it must
        /// not be shared with another rule class.
        /// </summary>
        public SDS_CancerStagingPathologicalTumour_10_08_05(IModule module, bool externalOccurrence) :
            base(module, "10 08 05", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If the factory returns null for the record's fiscal year, nothing is checked.
            // Otherwise the edit receives only the first occurrence of FK21205.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CancerStagingPathologicalTumour_10_08_05(messages, Module.Fields["FK21205"].FieldEdit(1));
        }
    }
}
