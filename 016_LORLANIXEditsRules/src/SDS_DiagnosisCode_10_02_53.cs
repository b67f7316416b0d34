/*
 * Passes code "10 02 53b" to the cEdit base, then calls the fiscal-year rule method with the
 * occurrence number and the DAD record count setting parsed to an integer. It also passes the full
 * diagnosis code list and, separately, diagnosis code occurrence 1.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_53 : cEdit
    {
        public SDS_DiagnosisCode_10_02_53(IModule module, bool externalOccurrence)
            : base(module, "10 02 53b", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null factory result for the record's fiscal year skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_53(messages, occurrenceNumber, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.DAD_RECORD_COUNT]),
                Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdit(1));
        }
    }
}
