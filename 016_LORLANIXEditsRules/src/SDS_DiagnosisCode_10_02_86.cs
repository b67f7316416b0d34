/*
 * Runs edit "10 02 86" by passing the occurrence number and all diagnosis code and type
 * occurrences to the rule method chosen by fiscal year. It is skipped when the factory returns
 * null.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_86 : cEdit
    {
        public SDS_DiagnosisCode_10_02_86(IModule module, bool externalOccurrence)
            : base(module, "10 02 86", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_86(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits());
        }
    }
}
