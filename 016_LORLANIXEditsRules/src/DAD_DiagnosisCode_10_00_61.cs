/*
 * Runs edit 10 00 61. It fetches the fiscal-year edit methods and passes them the messages, the
 * occurrence number and all FK11104 and FK11105 field edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_61 : cEdit
    {
        public DAD_DiagnosisCode_10_00_61(IModule module, bool externalOccurrence) : base(module, "10 00 61", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Nothing runs if the factory yields null for this fiscal year.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_61(messages,
       occurrenceNumber,
       Module.Fields["FK11104"].FieldEdits(),
       Module.Fields["FK11105"].FieldEdits()
       );
        }
    }
}
