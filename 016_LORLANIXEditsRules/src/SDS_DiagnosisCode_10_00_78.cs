/*
 * Runs edit "10 00 78" by handing the caller's occurrence number and the diagnosis code and type
 * lists to the fiscal-year rule method. When the factory returns null, nothing is validated.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_00_78 : cEdit
    {
        public SDS_DiagnosisCode_10_00_78(IModule module, bool externalOccurrence)
            : base(module, "10 00 78", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_78(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits());
        }
    }
}
