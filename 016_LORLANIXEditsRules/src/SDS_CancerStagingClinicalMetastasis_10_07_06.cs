using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Cancer Staging Clinical Metastasis (10 07 06):  If there are multiple occurrences, each one must be unique. This edit prevents duplicate occurrences preventing the upload file from loading.
    /// Error Number: 0
    /// MED A
    /// </summary>
    public class SDS_CancerStagingClinicalMetastasis_10_07_06 : cEdit

    {
        /// <summary>
        /// The rule ID "10 07 06" goes to the base class. It is the key this edit is known by, so
        /// it must stay unique among the rule classes.
        /// </summary>
        public SDS_CancerStagingClinicalMetastasis_10_07_06(IModule module, bool externalOccurrence) :
            base(module, "10 07 06", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The call is skipped when the fiscal year has no edit set. Only occurrence 1 of
            // FK21204 is passed, so later occurrences reach the edit only if it reads them itself.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CancerStagingClinicalMetastasis_10_07_06(messages, Module.Fields["FK21204"].FieldEdit(1));
        }
    }
}
