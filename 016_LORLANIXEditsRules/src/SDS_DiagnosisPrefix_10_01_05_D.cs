/*
 * Runs edit "10 01 05d" through the fiscal-year rule method. It passes the occurrence number with
 * all diagnosis prefix and diagnosis code occurrences, and is skipped on a null factory result.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisPrefix_10_01_05_D : cEdit
    {
        public SDS_DiagnosisPrefix_10_01_05_D(IModule module, bool externalOccurrence)
            : base(module, "10 01 05d", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_05_D(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisPrefix].FieldEdits(),
                Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits());
        }
    }
}
