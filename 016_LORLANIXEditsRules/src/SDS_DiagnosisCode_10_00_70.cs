/*
 * Runs edit "10 00 70" through the rule method selected by the record's fiscal year, passing the
 * occurrence number and all diagnosis code occurrences. It is skipped when the factory returns
 * null.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_00_70 : cEdit
    {
        public SDS_DiagnosisCode_10_00_70(IModule module, bool externalOccurrence)
            : base(module, "10 00 70", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_70(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits());
        }
    }
}
