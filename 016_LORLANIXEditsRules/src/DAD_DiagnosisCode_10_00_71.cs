/*
 * Runs edit 10 00 71. It looks up the fiscal-year edit methods and passes them the messages, the
 * occurrence number and every FK11104 and FK11105 field edit.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_71 : cEdit
    {
        public DAD_DiagnosisCode_10_00_71(IModule module, bool externalOccurrence) : base(module, "10 00 71", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The call is skipped when Create returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_71(messages,
         occurrenceNumber,
         Module.Fields["FK11104"].FieldEdits(),
         Module.Fields["FK11105"].FieldEdits()
         );
        }
    }
}
