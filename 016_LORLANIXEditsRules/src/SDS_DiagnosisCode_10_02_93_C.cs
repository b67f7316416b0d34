/*
 * Runs rule "10 02 93c": messages, the occurrence number and the FK21104 then FK21105 FieldEdits()
 * go to the fiscal-year edit method.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_93_C : cEdit
    {
        public SDS_DiagnosisCode_10_02_93_C(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 93c", externalOccurrence)
        {
        }
        //Diagnosis deferred from 10 03.
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The occurrence number is passed as received; this class does not reset it for
            // external runs.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCode_10_02_93_C(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
        }
    }
}
