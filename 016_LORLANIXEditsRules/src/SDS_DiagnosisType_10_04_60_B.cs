/*
 * Runs rule "10 04 60b" by passing messages and the FieldEdits() of FK21105 then FK20904 to the
 * fiscal-year edit method.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_60_B : cEdit
    {
        public SDS_DiagnosisType_10_04_60_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 60b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // ExternalOccurrence comes from the cEdit base, set from the flag given to the
            // constructor.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0; // Set OccurrenceNumber to zero to allow external call
            }

            // No occurrence number is part of this call; if Create returns null, nothing is
            // reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_60_B(messages, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK20904"].FieldEdits());
        }
    }
}
