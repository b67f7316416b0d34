/*
 * Runs edit "10 01 05b" on the rule method chosen by the record's fiscal year. It passes the
 * occurrence number and three full lists: diagnosis prefix, diagnosis code and diagnosis type. It
 * is skipped if the factory returns null.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisPrefix_10_01_05_B : cEdit
    {
        public SDS_DiagnosisPrefix_10_01_05_B(IModule module, bool externalOccurrence)
            : base(module, "10 01 05b", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_05_B(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisPrefix].FieldEdits(),
                Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits());
        }
            
    }
}
