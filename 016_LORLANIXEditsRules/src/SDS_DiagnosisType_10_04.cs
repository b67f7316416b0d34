/*
 * Runs rule "10 04" by passing messages and the FieldEdit(1) entries of FK21104 and FK21105 to the
 * fiscal-year edit method; no occurrence number is passed.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisType_10_04 : cEdit
    {
        public SDS_DiagnosisType_10_04(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 04", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // A null from Create skips the call, so the rule reports nothing.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisType_10_04(messages, Module.Fields["FK21104"].FieldEdit(1), Module.Fields["FK21105"].FieldEdit(1));
        }
    }
}
