/*
 * Runs edit "10 00 68" through the fiscal-year rule method, passing the caller's occurrence number
 * and every diagnosis code occurrence. Nothing is checked when the factory yields null.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_00_68 : cEdit
    {
        public SDS_DiagnosisCode_10_00_68(IModule module, bool externalOccurrence)
            : base(module, "10 00 68", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_68(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits());
        }
    }
}
