/*
 * Passes code "10 02 53a" to the cEdit base, then runs the fiscal-year rule method with the NACRS
 * record count setting parsed to an integer. It also passes occurrence 1 of diagnosis code and of
 * admit category.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_MainDiagnosisCode_10_02_53 : cEdit
    {
        public SDS_MainDiagnosisCode_10_02_53(IModule module, bool externalOccurrence)
            : base(module, "10 02 53a", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // When the factory returns null for the record's fiscal year, the null-conditional
            // call skips the check and adds no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainDiagnosisCode_10_02_53(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_RECORD_COUNT]),
                Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdit(1), Module.Fields[FieldKeysSDS.AdmitCategory].FieldEdit(1));
        }
    }
}
