/*
 * Runs edit "10 02 16" by passing only diagnosis code occurrence 1 to the fiscal-year rule method.
 * The occurrence argument is not forwarded. A null factory result skips the check.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_MainDiagnosisCode_10_02_16 : cEdit
    {
        public SDS_MainDiagnosisCode_10_02_16(IModule module, bool externalOccurrence)
            : base(module, "10 02 16", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainDiagnosisCode_10_02_16(messages, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdit(1));
        }
    }
}
