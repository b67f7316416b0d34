/*
 * Runs edit 10 02 16P by handing the messages, the occurrence number and the FK11104 edits to the
 * rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_P : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_P(IModule module, bool externalOccurrence)
            : base(module, "10 02 16P", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null from Create skips the field lookup and the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_P(messages, occurrenceNumber, Module.Fields["FK11104"].FieldEdits());
        }
    }
}
