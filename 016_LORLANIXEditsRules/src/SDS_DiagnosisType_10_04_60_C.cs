/*
 * Runs rule "10 04 60c" by passing messages and the FK21105 and FK20904 FieldEdits() to the edit
 * method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_60_C : cEdit
    {
        public SDS_DiagnosisType_10_04_60_C(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 60c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // ExternalOccurrence reflects the externalOccurrence argument the constructor handed
            // to cEdit.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0; // Set OccurrenceNumber to zero to allow external call
            }

            // The edit method receives only messages and the two fields, FK21105 first; a null
            // from Create skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_60_C(messages, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK20904"].FieldEdits());
        }
    }
}
