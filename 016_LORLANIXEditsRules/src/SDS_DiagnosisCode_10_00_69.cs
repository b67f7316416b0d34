/*
 * Runs edit "10 00 69" by passing the caller's occurrence number and the full diagnosis code list
 * to the rule method chosen by fiscal year. A null factory result means no check.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_00_69 : cEdit
    {
        public SDS_DiagnosisCode_10_00_69(IModule module, bool externalOccurrence)
            : base(module, "10 00 69", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_69(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits());
        }
    }
}
