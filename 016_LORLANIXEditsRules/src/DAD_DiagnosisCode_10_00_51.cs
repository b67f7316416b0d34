/*
 * Runs edit 10 00 51. It asks DAD_EditMethodFactory for the edit methods of the record's fiscal
 * year, then passes them the messages, the occurrence number and all FK11104 and FK11105 field
 * edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_51 : cEdit
    {
        public DAD_DiagnosisCode_10_00_51(IModule module, bool externalOccurrence) : base(module, "10 00 51", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If the factory returns null, the ?. skips the call and adds no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_51(messages,
        occurrenceNumber,
        Module.Fields["FK11104"].FieldEdits(),
        Module.Fields["FK11105"].FieldEdits()
        );
        }
    }
}
