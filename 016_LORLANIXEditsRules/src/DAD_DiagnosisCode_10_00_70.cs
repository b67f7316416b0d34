/*
 * Runs edit 10 00 70. It hands the messages, the occurrence number and all FK11104 field edits to
 * the fiscal-year edit methods from DAD_EditMethodFactory.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_70 : cEdit
    {
        public DAD_DiagnosisCode_10_00_70(IModule module, bool externalOccurrence) : base(module, "10 00 70", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If the factory returns null, the check is skipped silently.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_70(messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits()
                );
        }
    }
}
