/*
 * Runs rule "10 02 94" by forwarding messages, the occurrence number and the FK21104 and FK21105
 * FieldEdits() to the edit method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_94 : cEdit
    {
        public SDS_DiagnosisCode_10_02_94(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 94", externalOccurrence)
        {
        }
        //Diagnosis deferred from 10 03.
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // FK21104 must stay ahead of FK21105, as the edit method matches its arguments by
            // position; a null from Create skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCode_10_02_94(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
        }
    }
}
