/*
 * Runs edit 10 00 54 by handing the messages, the occurrence number and all FK11104 and FK11105
 * field edits to the edit methods that DAD_EditMethodFactory gives for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_54 : cEdit
    {
        public DAD_DiagnosisCode_10_00_54(IModule module, bool externalOccurrence) : base(module, "10 00 54", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When Create returns null, no argument is read and no message is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_54(messages,
        occurrenceNumber,
        Module.Fields["FK11104"].FieldEdits(),
        Module.Fields["FK11105"].FieldEdits()
        );
        }
    }
}
