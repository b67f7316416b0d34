/*
 * Runs rule "10 02 99" by passing messages, the occurrence number and the FK21104 and FK21105
 * FieldEdits() to the edit method chosen by the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_99 : cEdit
    {
        public SDS_DiagnosisCode_10_02_99(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 99", externalOccurrence)
        {
        }
        //Diagnosis deferred from 10 03.
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The occurrence number is forwarded unchanged; a null from Create skips the call and
            // its field lookups.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCode_10_02_99(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
        }
    }
}
