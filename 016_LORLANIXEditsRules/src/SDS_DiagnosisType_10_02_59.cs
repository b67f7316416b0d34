/*
 * Runs rule "10 02 59T" by passing messages, an occurrence number, the FK21105 FieldEdits() and
 * the FieldEdit(1) entries of FK21104 and FK20305 to the fiscal-year edit method.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_02_59 : cEdit
    {
        public SDS_DiagnosisType_10_02_59(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 59T", externalOccurrence)
        {
        }
        //Diagnosis deferred from 10 03.
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // For an external occurrence the edit method receives 0 instead of the caller's
            // number: a call with occurrenceNumber 3 forwards 0 when ExternalOccurrence is true,
            // and 3 otherwise.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0; // Set OccurrenceNumber to zero to allow external call
            }

            // The reset happens before this call, so the value passed here already reflects the
            // external flag.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_02_59(messages, occurrenceNumber, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK21104"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1));
        }
    }
}
