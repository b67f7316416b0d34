/*
 * Runs rule "10 02 93d" through the fiscal-year edit method, passing messages, the occurrence
 * number and the FieldEdits() of FK21104 and FK21105.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_93_D : cEdit
    {
        public SDS_DiagnosisCode_10_02_93_D(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 93d", externalOccurrence)
        {
        }
        //Diagnosis deferred from 10 03.
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // A null from Create leaves messages as they were, since the call and its field
            // lookups are skipped.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCode_10_02_93_D(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
        }
    }
}
