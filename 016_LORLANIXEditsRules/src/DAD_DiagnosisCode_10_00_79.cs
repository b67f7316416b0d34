/*
 * Runs edit 10 00 79. It hands the messages, the occurrence number and every FK11104 field edit to
 * the edit methods selected by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_79 : cEdit
    {
        public DAD_DiagnosisCode_10_00_79(IModule module, bool externalOccurrence) : base(module, "10 00 79", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null factory result skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_79(messages,
          occurrenceNumber,
          Module.Fields["FK11104"].FieldEdits()
          );
        }
    }
}
