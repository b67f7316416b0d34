/*
 * Runs rule "10 04 60a" by passing messages and the FK21105 and FK20904 FieldEdits() to the edit
 * method chosen by the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_60_A : cEdit
    {
        public SDS_DiagnosisType_10_04_60_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 60a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // ExternalOccurrence is read from the cEdit base, which received the constructor's
            // externalOccurrence argument.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0; // Set OccurrenceNumber to zero to allow external call
            }

            // This edit method takes messages and the two fields but no occurrence number; a null
            // from Create skips it.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_60_A(messages, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK20904"].FieldEdits());
        }
    }
}
