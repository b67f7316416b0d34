/*
 * Runs edit "10 01 51" by passing the occurrence number and the full diagnosis prefix and
 * diagnosis code lists to the rule method chosen by fiscal year. A null factory result skips the
 * check.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisPrefix_10_01_51 : cEdit
    {
        public SDS_DiagnosisPrefix_10_01_51(IModule module, bool externalOccurrence)
            : base(module, "10 01 51", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_51(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisPrefix].FieldEdits(),
                Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits());
        }
    }
}
