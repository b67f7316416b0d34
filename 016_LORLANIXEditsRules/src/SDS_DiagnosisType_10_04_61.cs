/*
 * Runs rule "10 04 61" by forwarding messages, the occurrence number and the FieldEdits() of
 * FK21105 then FK21104 to the fiscal-year edit method.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_61 : cEdit
    {
        public SDS_DiagnosisType_10_04_61(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 61", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // A null from Create skips the call and its field lookups, so no message is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_61(messages, occurrenceNumber, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK21104"].FieldEdits());
        }
    }
}
