/*
 * Runs rule "10 04 59b" by passing messages, an occurrence number and the FK21105 and FK20904
 * FieldEdits() to the fiscal-year edit method.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_59_B : cEdit
    {
        public SDS_DiagnosisType_10_04_59_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 59b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // ExternalOccurrence is read from the cEdit base, which received the constructor's
            // externalOccurrence argument; when it is true, 0 replaces the caller's number.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0; // Set OccurrenceNumber to zero to allow external call
            }

            // A null from Create skips the call, so nothing is reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_59_B(messages, occurrenceNumber, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK20904"].FieldEdits());
        }
    }
}
