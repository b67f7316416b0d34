/*
 * Runs edit 10 02 65A by passing the messages, the occurrence number and the FK11104 edits to the
 * rule object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_65_A : cEdit
    {
        public DAD_DiagnosisCode_10_02_65_A(IModule module, bool externalOccurrence)
            : base(module, "10 02 65A", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null, ?. skips the call and the lookup.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_65_A(messages, occurrenceNumber, Module.Fields["FK11104"].FieldEdits());
        }
    }
}
