/*
 * Runs rule "10 04 53b" by forwarding messages, the occurrence number and the FK21105 and FK21104
 * FieldEdits() to the edit method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_53_B : cEdit
    {
        public SDS_DiagnosisType_10_04_53_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 53b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // Unlike "10 04 53a", this call does not pass FK21103; a null from Create skips it.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_53_B(messages, occurrenceNumber, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK21104"].FieldEdits());
        }
    }
}
