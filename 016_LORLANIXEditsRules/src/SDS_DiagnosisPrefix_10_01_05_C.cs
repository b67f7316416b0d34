/*
 * Runs edit "10 01 05c" through the fiscal-year rule method. It passes the occurrence number and
 * the diagnosis prefix and diagnosis code lists, and does nothing when the factory returns null.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisPrefix_10_01_05_C : cEdit
    {
        public SDS_DiagnosisPrefix_10_01_05_C(IModule module, bool externalOccurrence)
            : base(module, "10 01 05c", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_05_C(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisPrefix].FieldEdits(),
                Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits());
        }
    }
}
