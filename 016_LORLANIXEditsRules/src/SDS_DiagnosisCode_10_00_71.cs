/*
 * Runs edit "10 00 71" by sending the caller's occurrence number and all diagnosis code and type
 * occurrences to the fiscal-year rule method. No message is possible when the factory returns
 * null.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_00_71 : cEdit
    {
        public SDS_DiagnosisCode_10_00_71(IModule module, bool externalOccurrence)
            : base(module, "10 00 71", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_71(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits());
        }
    }
}
