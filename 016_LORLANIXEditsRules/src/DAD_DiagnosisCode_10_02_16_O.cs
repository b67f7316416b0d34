/*
 * Runs edit 10 02 16O by forwarding the messages, the occurrence number and the FK11104 edits to
 * the rule object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_O : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_O(IModule module, bool externalOccurrence)
            : base(module, "10 02 16O", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When no rule object exists for the year, nothing runs.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_O(messages, occurrenceNumber, Module.Fields["FK11104"].FieldEdits());
        }
    }
}
