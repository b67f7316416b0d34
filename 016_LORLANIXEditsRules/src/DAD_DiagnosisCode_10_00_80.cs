/*
 * Runs edit 10 00 80. It gets the fiscal-year edit methods and passes them the messages, the
 * occurrence number and all FK11104 and FK11105 field edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_80 : cEdit
    {
        public DAD_DiagnosisCode_10_00_80(IModule module, bool externalOccurrence) : base(module, "10 00 80", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null, nothing is reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_80(messages,
      occurrenceNumber,
      Module.Fields["FK11104"].FieldEdits(),
      Module.Fields["FK11105"].FieldEdits()
      );
        }
    }
}
