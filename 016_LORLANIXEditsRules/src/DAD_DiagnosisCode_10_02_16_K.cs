/*
 * Runs edit 10 02 16K by forwarding the messages, the occurrence number and the FK11104 edits to
 * the rule object picked by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_K : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_K(IModule module, bool externalOccurrence)
            : base(module, "10 02 16K", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null from Create makes this a no-op.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_K(messages, occurrenceNumber, Module.Fields["FK11104"].FieldEdits());
        }
    }
}
