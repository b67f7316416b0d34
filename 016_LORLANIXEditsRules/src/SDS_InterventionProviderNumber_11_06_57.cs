using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Intervention Provider Number (11 06 57): If exactly two providers exist for a code (one provider has role M) and the service delivery code of the non-M provider is in site code set (125.003), then the site code of the non-M provider must be in site code set (003.110)
    /// Error Number: 30608
    /// MED W
    /// </summary>
    public class SDS_InterventionProviderNumber_11_06_57 : cEdit
    {
        /// <summary>
        /// The rule ID "11 06 57" goes to the base class.
        /// </summary>
        public SDS_InterventionProviderNumber_11_06_57(IModule module, bool externalOccurrence) :
            base(module, "11 06 57", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This passes the same inputs as 11 06 56. Only the condition on the site code
            // differs.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionProviderNumber_11_06_57(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21316"].FieldEdits(),
                Module.Fields["FK21317"].FieldEdits(),
                Module.Fields["FK21309"].FieldEdits());
        }
    }
}
