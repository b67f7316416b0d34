/*
 * Runs edit 10 00 69. It gets the edit methods for the record's fiscal year and passes them the
 * messages, the occurrence number and every FK11104 field edit.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_69 : cEdit
    {
        public DAD_DiagnosisCode_10_00_69(IModule module, bool externalOccurrence) : base(module, "10 00 69", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Nothing is called when Create returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_69(messages,
        occurrenceNumber,
        Module.Fields["FK11104"].FieldEdits()
        );
        }
    }
}
