/*
 * Runs edit "10 02 62" through the fiscal-year rule method, passing the occurrence number, all
 * diagnosis code and type occurrences and occurrence 1 of entry code.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_62 : cEdit
    {
        public SDS_DiagnosisCode_10_02_62(IModule module, bool externalOccurrence)
            : base(module, "10 02 62", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external edit, the occurrence number is replaced with 0 so the rule method
            // does not receive the caller's value.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_62(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits(),
                Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1));
        }
    }
}
