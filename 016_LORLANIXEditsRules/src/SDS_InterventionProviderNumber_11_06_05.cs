using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Provider Number (11 06 05): A valid OHIP service delivery code is populated
    /// Error Number: 30601
    /// MED W
    /// </summary>
    public class SDS_InterventionProviderNumber_11_06_05 : cEdit
    {
        /// <summary>
        /// The rule ID "11 06 05" goes to the base class.
        /// </summary>
        public SDS_InterventionProviderNumber_11_06_05(IModule module, bool externalOccurrence) :
            base(module, "11 06 05", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Every FK21316 occurrence is passed with the caller's occurrence number.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionProviderNumber_11_06_05(
                messages,
                occurrenceNumber, 
                Module.Fields["FK21316"].FieldEdits());
        }
    }
}
