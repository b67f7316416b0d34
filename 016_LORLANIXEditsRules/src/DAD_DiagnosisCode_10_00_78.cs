/*
 * Runs edit 10 00 78. It fetches the fiscal-year edit methods and gives them the messages, the
 * occurrence number and all FK11104 and FK11105 field edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_78 : cEdit
    {
        public DAD_DiagnosisCode_10_00_78(IModule module, bool externalOccurrence) : base(module, "10 00 78", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The ?. stops the call when Create returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_78(messages,
          occurrenceNumber,
          Module.Fields["FK11104"].FieldEdits(),
          Module.Fields["FK11105"].FieldEdits()
          );
        }
    }
}
