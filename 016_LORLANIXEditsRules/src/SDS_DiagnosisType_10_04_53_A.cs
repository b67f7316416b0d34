/*
 * Runs rule "10 04 53a" by passing messages, the occurrence number and the FieldEdits() of
 * FK21105, FK21103 and FK21104, in that order, to the fiscal-year edit method.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04_53_A : cEdit
    {
        public SDS_DiagnosisType_10_04_53_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04 53a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // FK21103 sits between the other two fields; moving it would shift every later
            // argument by position.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04_53_A(messages, occurrenceNumber, Module.Fields["FK21105"].FieldEdits(), Module.Fields["FK21103"].FieldEdits(), Module.Fields["FK21104"].FieldEdits());
        }
    }
}
