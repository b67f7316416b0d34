/*
 * Runs edit "10 02 57" on the fiscal-year rule method. Unlike most sibling edits, it passes
 * diagnosis code occurrence 1 before the full diagnosis code list. A null factory result skips it.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class SDS_DiagnosisCode_10_02_57 : cEdit
    {
        public SDS_DiagnosisCode_10_02_57(IModule module, bool externalOccurrence)
           : base(module, "10 02 57", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_57(messages, occurrenceNumber, Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdit(1), Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits());
        }
    }
}
