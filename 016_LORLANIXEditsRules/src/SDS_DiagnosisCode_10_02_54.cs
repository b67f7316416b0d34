/*
 * Runs edit "10 02 54" by passing the occurrence number, all diagnosis code occurrences and
 * occurrence 1 of admit category to the rule method chosen by fiscal year. It is skipped when the
 * factory returns null.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_54 : cEdit
    {
        public SDS_DiagnosisCode_10_02_54(IModule module, bool externalOccurrence)
            : base(module, "10 02 54", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_54(messages, occurrenceNumber,
                Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.AdmitCategory].FieldEdit(1));
        }
    }
}
