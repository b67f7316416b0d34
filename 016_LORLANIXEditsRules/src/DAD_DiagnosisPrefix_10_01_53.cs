/*
 * Runs edit 10 01 53. It passes the messages, the occurrence number and every FK11103 and FK11105
 * field edit to the edit methods for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisPrefix_10_01_53 : cEdit
    {
        public DAD_DiagnosisPrefix_10_01_53(IModule module, bool externalOccurrence) : base(module, "10 01 53", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null factory result skips the call and both field lookups.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisPrefix_10_01_53(messages,
                     occurrenceNumber,
                     Module.Fields["FK11103"].FieldEdits(),
                     Module.Fields["FK11105"].FieldEdits()
                     );
        }
    }
}
