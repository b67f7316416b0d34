/*
 * Runs rule "10 02 93a" by passing messages, the occurrence number and the FK21104 and FK21105
 * FieldEdits() to the edit method for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_93_A : cEdit
    {
        public SDS_DiagnosisCode_10_02_93_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
            : base(module, "10 02 93a", externalOccurrence)
        {
        }
        //Diagnosis deferred from 10 03.
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // The b, c and d classes make a call of the same shape, each naming its own edit
            // method.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DiagnosisCode_10_02_93_A(messages, occurrenceNumber, Module.Fields["FK21104"].FieldEdits(), Module.Fields["FK21105"].FieldEdits());
        }
    }
}
