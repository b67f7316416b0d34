/*
 * Runs edit "10 00 67" by handing the caller's occurrence number and all diagnosis code and type
 * occurrences to the rule method the factory picks for the record's fiscal year. A null factory
 * result skips the check.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_00_67 : cEdit
    {
        public SDS_DiagnosisCode_10_00_67(IModule module, bool externalOccurrence)
            : base(module, "10 00 67", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_67(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits());
        }
    }
}
