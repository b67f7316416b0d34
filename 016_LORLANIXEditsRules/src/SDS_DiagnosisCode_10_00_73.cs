/*
 * Runs edit "10 00 73" through the rule method picked for the record's fiscal year, with the
 * occurrence number and every diagnosis code occurrence. A null factory result skips it.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_00_73 : cEdit
    {
        public SDS_DiagnosisCode_10_00_73(IModule module, bool externalOccurrence)
            : base(module, "10 00 73", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_73(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits());
        }
    }
}
