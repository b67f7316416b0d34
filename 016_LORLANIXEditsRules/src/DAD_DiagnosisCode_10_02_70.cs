/*
 * Edit "10 02 70" forwards the occurrence number, all edits of FK11104 and the FieldEdit(1) of
 * FK10306 to the fiscal year's rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_70 : cEdit {
    public DAD_DiagnosisCode_10_02_70(IModule module, bool externalOccurrence)
        : base(module, "10 02 70", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // If the edit was built as external, the rule receives occurrence 0.
        if (ExternalOccurrence) occurrenceNumber = 0;

        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_70(
                messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK10306"].FieldEdit(1));
    }
}
