using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Provider Number (11 06 56): If exactly two providers exist for a code (one provider has role M) and the service delivery code of the non-M provider is in site code set (125.003), then the site code of that provider must be blank
    /// Error Number: 30607
    /// MED W
    /// </summary>
    public class SDS_InterventionProviderNumber_11_06_56 : cEdit
    {
        /// <summary>
        /// The rule ID "11 06 56" goes to the base class.
        /// </summary>
        public SDS_InterventionProviderNumber_11_06_56(IModule module, bool externalOccurrence) :
            base(module, "11 06 56", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Provider, role and code lists are passed whole, because the rule counts the
            // providers per code.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionProviderNumber_11_06_56(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21316"].FieldEdits(),
                Module.Fields["FK21317"].FieldEdits(), 
                Module.Fields["FK21309"].FieldEdits());
        }
    }
}
