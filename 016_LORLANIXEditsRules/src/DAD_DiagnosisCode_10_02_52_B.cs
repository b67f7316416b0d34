/*
 * Edit "10 02 52b" sends the occurrence number, all edits of FK11104 and the FieldEdit(1) of
 * FK10106 to the fiscal year's rule object, the same inputs as edit 10 02 52a.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_52_B : cEdit {
    public DAD_DiagnosisCode_10_02_52_B(IModule module, bool externalOccurrence)
        : base(module, "10 02 52b", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // External occurrences reach the rule as occurrence 0.
        if (ExternalOccurrence) occurrenceNumber = 0;

        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_52_B(
                messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK10106"].FieldEdit(1));
    }
}
