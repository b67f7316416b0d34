/*
 * Runs edit 10 04 05E by giving the fiscal-year rule object the messages, the occurrence number,
 * the FK11105 and FK11104 edit sets, and one FK10405 edit.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisType_10_04_05_E : cEdit
    {
        public DAD_DiagnosisType_10_04_05_E(IModule module, bool externalOccurrence)
            : base(module, "10 04 05E", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK10405 is passed through FieldEdit(1), the single entry at index 1, rather than the
            // whole set that FieldEdits() gives; a null from Create skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisType_10_04_05_E(messages,
                occurrenceNumber, Module.Fields["FK11105"].FieldEdits(),
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK10405"].FieldEdit(1)
                );
        }
    }
}
