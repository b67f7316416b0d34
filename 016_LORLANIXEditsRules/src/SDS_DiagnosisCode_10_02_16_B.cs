/*
 * Runs edit "10 02 16b" on the fiscal-year rule method. It passes every diagnosis code and type
 * occurrence, plus occurrence 1 of entry code and of gestational age.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_16_B : cEdit
    {
        public SDS_DiagnosisCode_10_02_16_B(IModule module, bool externalOccurrence)
            : base(module, "10 02 16b", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // If the factory has no rule set for the record's fiscal year, the null-conditional
            // call skips the check and adds no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_B(messages, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits(), 
                Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1), Module.Fields[FieldKeysSDS.GestationalAge].FieldEdit(1));
        }
    }
}
