/*
 * Runs edit 10 01 05c. It passes the messages, the occurrence number, then all FK11103 and all
 * FK11104 field edits to the edit methods chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisPrefix_10_01_05_C : cEdit
    {
        public DAD_DiagnosisPrefix_10_01_05_C(IModule module, bool externalOccurrence) : base(module, "10 01 05c", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null, the call and both lookups are skipped and no message is
            // added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_05_C(messages,
                         occurrenceNumber,
                         Module.Fields["FK11103"].FieldEdits(),
                         Module.Fields["FK11104"].FieldEdits()
                         );
        }
    }
}
