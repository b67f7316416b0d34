/*
 * Runs edit 10 01 51. It hands the messages, the occurrence number and the full FK11103 and
 * FK11104 edit lists to the edit methods for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisPrefix_10_01_51 : cEdit
    {
        public DAD_DiagnosisPrefix_10_01_51(IModule module, bool externalOccurrence) : base(module, "10 01 51", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When Create returns null, the check is skipped with no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_51(messages,
                    occurrenceNumber,
                    Module.Fields["FK11103"].FieldEdits(),
                    Module.Fields["FK11104"].FieldEdits()
                    );
        }
    }
}
