/*
 * Runs edit 10 00 65. It looks up the edit methods for the record's fiscal year and gives them the
 * messages, the occurrence number and all FK11104 and FK11105 field edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_65 : cEdit
    {
        public DAD_DiagnosisCode_10_00_65(IModule module, bool externalOccurrence) : base(module, "10 00 65", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The whole call, including its field lookups, is skipped when Create returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_65(messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits()
                );
        }
    }
}
