/*
 * Runs rule "10 02 82" by sending messages, the occurrence number, the FK20305 FieldEdit(1) entry,
 * then the FK21104 and FK21105 FieldEdits() to the fiscal-year edit method.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_82 : cEdit
    {
        public SDS_DiagnosisCode_10_02_82(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 82", externalOccurrence)
        {
        }
        //Diagnosis deferred from 10 03.
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // This call differs from the one in SDS_DiagnosisCode_10_02_81 only in the method it
            // names, so that edit method alone decides what is reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCode_10_02_82(messages, occurrenceNumber, Module.Fields["FK20305"].FieldEdit(1), Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
        }
    }
}
