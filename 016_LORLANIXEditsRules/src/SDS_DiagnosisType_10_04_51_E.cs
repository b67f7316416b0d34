/*
 * Runs rule "10 04 51e" through the fiscal-year edit method, passing messages, the occurrence
 * number and the FieldEdits() of FK21105 then FK21104.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_51_E : cEdit
    {
        public SDS_DiagnosisType_10_04_51_E(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 51e", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // A null from Create means ?. skips the call along with both Fields lookups.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_51_E(messages, occurrenceNumber, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK21104"].FieldEdits());
        }
    }
}
