/*
 * Runs rule "10 02 95": the edit method for the record's fiscal year receives messages, the
 * occurrence number and the FK21104 and FK21105 FieldEdits().
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_95 : cEdit
    {
        public SDS_DiagnosisCode_10_02_95(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 95", externalOccurrence)
        {
        }
        //Diagnosis deferred from 10 03.
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // Whether anything is reported depends on Create returning an object for this fiscal
            // year; on null, ?. skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCode_10_02_95(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
        }
    }
}
