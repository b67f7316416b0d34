/*
 * Runs rule "10 02 81": the edit method for the record's fiscal year gets messages, the occurrence
 * number, the FK20305 FieldEdit(1) entry and the FK21104 and FK21105 FieldEdits().
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_81 : cEdit
    {
        public SDS_DiagnosisCode_10_02_81(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 81", externalOccurrence)
        {
        }
        //Diagnosis deferred from 10 03.
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The single FK20305 entry comes before the two FieldEdits() arguments here; a null
            // from Create skips the whole check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCode_10_02_81(messages, occurrenceNumber, Module.Fields["FK20305"].FieldEdit(1), Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
        }
    }
}
