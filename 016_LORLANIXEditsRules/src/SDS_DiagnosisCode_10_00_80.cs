/*
 * Runs edit "10 00 80" by passing the caller's occurrence number and all diagnosis code and type
 * occurrences to the rule method chosen by fiscal year. It is skipped on a null factory result.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_00_80 : cEdit
    {
        public SDS_DiagnosisCode_10_00_80(IModule module, bool externalOccurrence)
            : base(module, "10 00 80", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_80(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits());
        }
    }
}
