/*
 * Runs edit 10 00 64. It gets the fiscal-year edit methods and passes them the messages, the
 * occurrence number and every FK11104 field edit.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_64 : cEdit
    {
        public DAD_DiagnosisCode_10_00_64(IModule module, bool externalOccurrence) : base(module, "10 00 64", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null, the ?. stops the call and nothing is reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_64(messages,
        occurrenceNumber,
        Module.Fields["FK11104"].FieldEdits()
        );
        }
    }
}
