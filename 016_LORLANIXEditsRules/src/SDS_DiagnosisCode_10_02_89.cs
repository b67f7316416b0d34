/*
 * Runs rule "10 02 89" by forwarding messages, the occurrence number and the FK21104 and FK21105
 * FieldEdits() to the edit method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_89 : cEdit
    {
        public SDS_DiagnosisCode_10_02_89(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 89", externalOccurrence)
        {
        }
        //Diagnosis deferred from 10 03.
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // When Create returns null for the fiscal year, ?. skips the call, so this rule
            // reports nothing.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCode_10_02_89(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
        }
    }
}
