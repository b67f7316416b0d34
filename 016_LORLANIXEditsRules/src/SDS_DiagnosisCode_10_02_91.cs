/*
 * Checks rule "10 02 91": Validate resolves the edit method for the record's fiscal year and
 * passes messages, the occurrence number and the FK21104 and FK21105 FieldEdits().
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_91 : cEdit
    {
        public SDS_DiagnosisCode_10_02_91(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 91", externalOccurrence)
        {
        }
        //Diagnosis deferred from 10 03.
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // With a null result from Create neither the call nor the Fields lookups run.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCode_10_02_91(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
        }
    }
}
