/*
 * Edit "10 02 61b" sends the occurrence number and all edits of four fields, FK11104, FK11105,
 * FK10903 and FK10904, to DiagnosisCode_10_02_61_B on the fiscal year's rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_61_B : cEdit {
    public DAD_DiagnosisCode_10_02_61_B(IModule module, bool externalOccurrence)
        : base(module, "10 02 61b", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // For an external occurrence the rule receives 0 instead of the caller's number.
        if (ExternalOccurrence) occurrenceNumber = 0;

        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_61_B(
                messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits(),
                Module.Fields["FK10903"].FieldEdits(),
                Module.Fields["FK10904"].FieldEdits());
    }
}
