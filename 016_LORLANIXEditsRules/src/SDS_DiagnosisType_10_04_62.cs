/*
 * Runs rule "10 04 62" by passing messages, the occurrence number and only the FK21105
 * FieldEdits() to the edit method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_62 : cEdit
    {
        public SDS_DiagnosisType_10_04_62(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 62", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // If Create returns null, ?. skips this call and messages stay unchanged.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_62(messages, occurrenceNumber, Module.Fields["FK21105"].FieldEdits());
        }
    }
}
