/*
 * Runs rule "10 02 93b" by sending messages, the occurrence number and the FK21104 and FK21105
 * FieldEdits() to the edit method chosen by the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_93_B : cEdit
    {
        public SDS_DiagnosisCode_10_02_93_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 93b", externalOccurrence)
        {
        }
        //Diagnosis deferred from 10 03.
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // If Create returns null, ?. skips the call and nothing is reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCode_10_02_93_B(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
        }
    }
}
