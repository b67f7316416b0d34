/*
 * Runs rule "10 04 05b" by passing messages, the occurrence number and only the FK21105
 * FieldEdits() to the fiscal-year edit method.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_05_B : cEdit
    {
        public SDS_DiagnosisType_10_04_05_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // If Create returns null, ?. skips the call and the FK21105 lookup, so messages stay
            // unchanged.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_05_B(messages, occurrenceNumber, Module.Fields["FK21105"].FieldEdits());
        }
    }
}
