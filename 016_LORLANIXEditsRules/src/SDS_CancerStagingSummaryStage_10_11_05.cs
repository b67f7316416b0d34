using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Cancer Staging Summary Stage (10 11 05):  If there are multiple occurrences, each one must be unique. This edit prevents duplicate occurrences preventing the upload file from loading.
    /// Error Number: 0
    /// MED A
    /// </summary>
    public class SDS_CancerStagingSummaryStage_10_11_05 : cEdit

    {
        /// <summary>
        /// The rule ID "10 11 05" is handed to the base class. Keep it in step with the number in
        /// the class name.
        /// </summary>
        public SDS_CancerStagingSummaryStage_10_11_05(IModule module, bool externalOccurrence) :
            base(module, "10 11 05", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The edit set is picked by fiscal year, and a missing one skips the rule. The edit
            // receives only the first occurrence of FK21208.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CancerStagingSummaryStage_10_11_05(messages,Module.Fields["FK21208"].FieldEdit(1));
        }
    }
}
