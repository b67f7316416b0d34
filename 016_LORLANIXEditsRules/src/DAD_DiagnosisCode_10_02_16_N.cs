/*
 * Runs edit 10 02 16N by giving the rule object for the record's fiscal year the messages, the
 * occurrence number and the FK11104 edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_N : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_N(IModule module, bool externalOccurrence)
            : base(module, "10 02 16N", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null, the ?. operator skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_N(messages, occurrenceNumber, Module.Fields["FK11104"].FieldEdits());
        }
    }
}
