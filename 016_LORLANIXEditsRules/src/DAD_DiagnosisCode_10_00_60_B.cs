/*
 * Runs edit 10 00 60b. It passes the messages, the occurrence number and every FK11104 and FK11105
 * field edit to the edit methods for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_60_B : cEdit
    {
        public DAD_DiagnosisCode_10_00_60_B(IModule module, bool externalOccurrence) : base(module, "10 00 60b", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The ?. means a fiscal year without an edit-method set adds no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_60_B(messages,
        occurrenceNumber,
        Module.Fields["FK11104"].FieldEdits(),
        Module.Fields["FK11105"].FieldEdits()
        );
        }
    }
}
