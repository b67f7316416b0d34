/*
 * Edit "10 02 16a" gets the fiscal year's rule object from DAD_EditMethodFactory.Create and hands
 * it all edits of FK11104 and FK11105, plus the FieldEdit(1) of FK10306 and FK11907.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_16_A : cEdit {
    public DAD_DiagnosisCode_10_02_16_A(IModule module, bool externalOccurrence)
        : base(module, "10 02 16a", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        if (ExternalOccurrence) occurrenceNumber = 0;

        // The argument list is the same as edit 10 02 16b's, so changing the fields here needs the
        // matching change there.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_16_A(
                messages,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits(),
                Module.Fields["FK10306"].FieldEdit(1),
                Module.Fields["FK11907"].FieldEdit(1)
            );
    }
}
