/*
 * Runs rule "10 04 51c" by passing messages, the occurrence number and the FieldEdits() of FK21105
 * followed by FK21104 to the fiscal-year edit method.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_51_C : cEdit
    {
        public SDS_DiagnosisType_10_04_51_C(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 51c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // When Create returns null for the year, the rule is skipped and messages stay as they
            // were.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_51_C(messages, occurrenceNumber, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK21104"].FieldEdits());
        }
    }
}
