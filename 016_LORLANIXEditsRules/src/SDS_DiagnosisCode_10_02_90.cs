/*
 * Checks rule "10 02 90" through the fiscal-year edit method, which receives messages, the
 * unchanged occurrence number and the FieldEdits() of FK21104 then FK21105.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_90 : cEdit
    {
        public SDS_DiagnosisCode_10_02_90(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 90", externalOccurrence)
        {
        }
        //Diagnosis deferred from 10 03.
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // Field arguments are positional: FK21104 goes first, FK21105 second.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCode_10_02_90(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
        }
    }
}
