/*
 * Runs rule "10 04 51b": the edit method for the record's fiscal year gets messages, the unchanged
 * occurrence number and the FK21105 and FK21104 FieldEdits().
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_51_B : cEdit
    {
        public SDS_DiagnosisType_10_04_51_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 51b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // Arguments are positional, so FK21105 must stay ahead of FK21104.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_51_B(messages, occurrenceNumber, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK21104"].FieldEdits());
        }
    }
}
