/*
 * Runs rule "10 04 52" by passing messages, the occurrence number and the FieldEdits() of FK21105
 * then FK21104 to the fiscal-year edit method.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_52 : cEdit
    {
        public SDS_DiagnosisType_10_04_52(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 52", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // If Create returns null for this fiscal year, the call is skipped and nothing is
            // reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_52(messages, occurrenceNumber, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK21104"].FieldEdits());
        }
    }
}
