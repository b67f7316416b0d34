/*
 * Runs rule "10 02 64" by sending messages, the occurrence number, the FK21104 and FK21105
 * FieldEdits() and the FK21104 FieldEdit(1) entry to the fiscal-year edit method.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_64 : cEdit
    {
        public SDS_DiagnosisCode_10_02_64(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 64", externalOccurrence)
        {
        }
        //Diagnosis deferred from 10 03.
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // FK21104 is read twice, once as its FieldEdits() result and once as FieldEdit(1); the
            // edit method receives both as separate arguments.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCode_10_02_64(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK21104"].FieldEdit(1));
        }
    }
}
