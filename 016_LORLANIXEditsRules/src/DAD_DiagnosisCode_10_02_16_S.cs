/*
 * Runs edit 10 02 16S by handing the messages, the occurrence number and the FK11104 edits to the
 * rule object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_16_S : cEdit
    {
        public DAD_DiagnosisCode_10_02_16_S(IModule module, bool externalOccurrence)
                    : base(module, "10 02 16S", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If no rule object exists for the year, ?. skips this call entirely.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_16_S(messages, occurrenceNumber, Module.Fields["FK11104"].FieldEdits());
        }
    }
}
