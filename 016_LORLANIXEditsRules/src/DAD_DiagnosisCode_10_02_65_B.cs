/*
 * Runs edit 10 02 65B by forwarding the messages, the occurrence number and the FK11104 edits to
 * the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_65_B : cEdit
    {
        public DAD_DiagnosisCode_10_02_65_B(IModule module, bool externalOccurrence)
            : base(module, "10 02 65B", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When no rule object exists for that year, nothing is checked.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_65_B(messages, occurrenceNumber, Module.Fields["FK11104"].FieldEdits());
        }
    }
}
