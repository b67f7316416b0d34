/*
 * Runs edit 10 00 62. It passes FK11104 twice, once as the single edit from FieldEdit(1) and once
 * as the full list, followed by every FK11105 field edit.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DiagnosisCode_10_00_62 : cEdit
    {
        public DAD_DiagnosisCode_10_00_62(IModule module, bool externalOccurrence) : base(module, "10 00 62", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When Create returns null, none of the three field lookups is evaluated.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisCode_10_00_62(messages,
       occurrenceNumber,
       Module.Fields["FK11104"].FieldEdit(1),
       Module.Fields["FK11104"].FieldEdits(),
       Module.Fields["FK11105"].FieldEdits()
       );
        }
    }
}
