/*
 * Runs edit 10 00 63. It hands the messages, the occurrence number and all FK11104 field edits to
 * the edit methods for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_63 : cEdit
    {
        public DAD_DiagnosisCode_10_00_63(IModule module, bool externalOccurrence) : base(module, "10 00 63", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null factory result skips the check without any message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_63(messages,
        occurrenceNumber,
        Module.Fields["FK11104"].FieldEdits()
        );
        }
    }
}
