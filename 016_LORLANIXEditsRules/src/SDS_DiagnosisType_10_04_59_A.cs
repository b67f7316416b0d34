/*
 * Runs rule "10 04 59a" by passing messages, an occurrence number and the FieldEdits() of FK21105
 * and FK20904 to the edit method chosen by the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_59_A : cEdit
    {
        public SDS_DiagnosisType_10_04_59_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 59a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // External runs forward 0 instead of the caller's number: a call with 4 passes 0 when
            // ExternalOccurrence is true, and 4 otherwise.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0; // Set OccurrenceNumber to zero to allow external call
            }

            // The reset above must come first so the edit method sees the zero.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_59_A(messages, occurrenceNumber, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK20904"].FieldEdits());
        }
    }
}
