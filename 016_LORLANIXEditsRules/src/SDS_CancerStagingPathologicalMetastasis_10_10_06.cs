using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Cancer Staging Pathological Metastasis (10 10 06):  If there are multiple occurrences, each one must be unique. This edit prevents duplicate occurrences preventing the upload file from loading.
    /// Error Number: 0
    /// MED A
    /// </summary>
    public class SDS_CancerStagingPathologicalMetastasis_10_10_06 : cEdit

    {
        /// <summary>
        /// The rule ID "10 10 06" is handed to the base class. It is the identifier this edit is
        /// registered and reported under.
        /// </summary>
        public SDS_CancerStagingPathologicalMetastasis_10_10_06(IModule module, bool externalOccurrence) :
            base(module, "10 10 06", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This is the same year-dispatch pattern: no edit set for the fiscal year means no
            // check. Only occurrence 1 of FK21207 is supplied.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                CancerStagingPathologicalMetastasis_10_10_06(messages,Module.Fields["FK21207"].FieldEdit(1));
        }
    }
}
