/*
 * Runs rule "10 04 05c" by passing messages, an occurrence number, the FK21105 FieldEdits() and
 * the FK20305 FieldEdit(1) entry to the fiscal-year edit method.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_05_C : cEdit
    {
        public SDS_DiagnosisType_10_04_05_C(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 05c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // When ExternalOccurrence is true the edit method receives 0 whatever number the
            // caller gave, for example 2 becomes 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0; // Set OccurrenceNumber to zero to allow external call
            }

            // occurrenceNumber already holds the reset value here; a null from Create skips the
            // call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_05_C(messages, occurrenceNumber, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK20305"].FieldEdit(1));
        }
    }
}
