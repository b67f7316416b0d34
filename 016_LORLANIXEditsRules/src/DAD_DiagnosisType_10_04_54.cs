/*
 * Runs edit 10 04 54 by passing the messages, the occurrence number and the FK11104 then FK11105
 * edits to the rule object chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisType_10_04_54 : cEdit
    {
        public DAD_DiagnosisType_10_04_54(IModule module, bool externalOccurrence)
                    : base(module, "10 04 54", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null for that year, ?. makes this a no-op.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisType_10_04_54(messages, occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits()
                );

        }
    }
}
