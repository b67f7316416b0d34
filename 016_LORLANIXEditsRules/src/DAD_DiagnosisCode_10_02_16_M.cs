/*
 * Runs edit 10 02 16M by passing the messages and four field edit sets to the fiscal-year rule
 * object: FK11309, FK11311, FK11104 and FK11105.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_M : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_M(IModule module, bool externalOccurrence)
            : base(module, "10 02 16M", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // No occurrence number is passed, and the arguments must keep this order to match the
            // rule method's parameters; a null from Create skips everything.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_M(messages,
                Module.Fields["FK11309"].FieldEdits(),
                Module.Fields["FK11311"].FieldEdits(),
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits()
                );
        }
    }
}
