/*
 * Runs edit "10 02 16a" on the rule method picked by the record's fiscal year. It passes all
 * diagnosis code and type occurrences, together with occurrence 1 of entry code and of gestational
 * age.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_16_A : cEdit
    {
        public SDS_DiagnosisCode_10_02_16_A(IModule module, bool externalOccurrence)
            : base(module, "10 02 16a", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // When the factory returns null for the fiscal year, the call is skipped and no
            // message is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_A(messages, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits(),
                Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1), Module.Fields[FieldKeysSDS.GestationalAge].FieldEdit(1));
        }
    }
}
