/*
 * Runs edit 10 02 79. It passes the messages, the occurrence number and the full FK11104 and
 * FK11105 edit lists to the edit methods for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_02_79 : cEdit
    {
        public DAD_DiagnosisCode_10_02_79(IModule module, bool externalOccurrence) : base(module, "10 02 79", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // With no edit-method set for this fiscal year, the ?. skips the call and its field
            // lookups.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_02_79(messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits()
                );
        }
    }
}
