/*
 * Runs rule "10 04 05d" by passing messages, an occurrence number, the FK21105 FieldEdits() and
 * the FK20305 FieldEdit(1) entry to the edit method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_05_D : cEdit
    {
        public SDS_DiagnosisType_10_04_05_D(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 05d", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // External runs forward 0 as the occurrence number; internal runs forward the caller's
            // value unchanged.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0; // Set OccurrenceNumber to zero to allow external call
            }

            // The reset above must stay before this call for the zero to reach the edit method.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_05_D(messages, occurrenceNumber, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK20305"].FieldEdit(1));
        }
    }
}
