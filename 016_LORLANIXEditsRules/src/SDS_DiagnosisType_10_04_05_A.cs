/*
 * Runs rule "10 04 05a" by forwarding messages, the occurrence number and the FieldEdits() of
 * FK21105 then FK21104 to the edit method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_05_A : cEdit
    {
        public SDS_DiagnosisType_10_04_05_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // Here FK21105 comes first, the reverse of the order in the diagnosis code rules; a
            // null from Create skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_05_A(messages, occurrenceNumber, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK21104"].FieldEdits());
        }
    }
}
