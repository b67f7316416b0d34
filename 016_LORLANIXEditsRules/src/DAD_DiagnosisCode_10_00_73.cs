/*
 * Runs edit 10 00 73. It passes the messages, the occurrence number and the full FK11104 edit list
 * to the edit methods for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_73 : cEdit
    {
        public DAD_DiagnosisCode_10_00_73(IModule module, bool externalOccurrence) : base(module, "10 00 73", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When Create returns null, no lookup happens and no message is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_73(messages,
                 occurrenceNumber,
                 Module.Fields["FK11104"].FieldEdits()
                 );
        }
    }
}
