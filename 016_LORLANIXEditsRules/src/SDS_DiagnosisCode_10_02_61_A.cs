/*
 * Runs edit "10 02 61a" by passing the occurrence number and diagnosis code occurrence 1 to the
 * fiscal-year rule method. The full diagnosis code and type lists follow, in that order. A null
 * factory result skips it.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_61_A : cEdit
    {
        public SDS_DiagnosisCode_10_02_61_A(IModule module, bool externalOccurrence)
            : base(module, "10 02 61a", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_61_A(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdit(1),
                Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits());
        }
    }
}
