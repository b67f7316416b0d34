/*
 * Runs edit "10 02 60" through the fiscal-year rule method. It passes the record's second
 * diagnosis element count setting unparsed, diagnosis code occurrence 2 and occurrence 1 of the
 * field keyed FK20405.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_SecondDiagnosisCode_10_02_60 : cEdit
    {
        public SDS_SecondDiagnosisCode_10_02_60(IModule module, bool externalOccurrence)
            : base(module, "10 02 60", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Unlike the count in the 10 02 53 edits, this setting is handed over as stored,
            // without going through ParseInteger. A null factory result skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SecondDiagnosisCode_10_02_60(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.SECOND_DIAGNOSIS_ELEMENT_COUNT],
                Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdit(2), Module.Fields["FK20405"].FieldEdit(1));
        }
    }
}
