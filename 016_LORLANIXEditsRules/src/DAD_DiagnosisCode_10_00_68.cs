/*
 * Runs edit 10 00 68. It passes the messages, the occurrence number and the full FK11104 edit list
 * to the edit methods chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_68 : cEdit
    {
        public DAD_DiagnosisCode_10_00_68(IModule module, bool externalOccurrence) : base(module, "10 00 68", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null factory result leaves messages untouched.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_68(messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits()
                );
        }
    }
}
