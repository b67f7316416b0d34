/*
 * Runs rule "10 04 59c" by passing messages, an occurrence number and the FieldEdits() of FK21105
 * then FK20904 to the edit method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_59_C : cEdit
    {
        public SDS_DiagnosisType_10_04_59_C(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 59c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // Internal runs keep the caller's occurrence number; external runs forward 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0; // Set OccurrenceNumber to zero to allow external call
            }

            // occurrenceNumber already reflects the external flag when it is passed here.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_59_C(messages, occurrenceNumber, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK20904"].FieldEdits());
        }
    }
}
