/*
 * Edit "10 02 61a" gives the fiscal year's rule object the occurrence number, the FieldEdit(1) of
 * FK11104, and all edits of FK11104 and FK11105.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_61_A : cEdit {
    public DAD_DiagnosisCode_10_02_61_A(IModule module, bool externalOccurrence)
        : base(module, "10 02 61a", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The occurrenceNumber is not zeroed for external occurrences, unlike in edit 10 02 61b.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_61_A(
                messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdit(1),
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits());
    }
}
