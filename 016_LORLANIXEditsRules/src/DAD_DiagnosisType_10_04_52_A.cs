/*
 * Runs edit 10 04 52A by handing the messages, the occurrence number and the FK11105 and FK11103
 * edits to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisType_10_04_52_A : cEdit
    {
        public DAD_DiagnosisType_10_04_52_A(IModule module, bool externalOccurrence)
                    : base(module, "10 04 52A", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null from Create skips both field lookups and the rule call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisType_10_04_52_A(messages, occurrenceNumber,
                Module.Fields["FK11105"].FieldEdits(),
                Module.Fields["FK11103"].FieldEdits()
                );
        }
    }
}
