/*
 * Edit "10 02 82" passes the occurrence number, the FieldEdit(1) of FK10305, and all edits of
 * FK11104 and FK11105 to the fiscal year's rule object. These are the same inputs as edit 10 02
 * 81.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_82 : cEdit {
    public DAD_DiagnosisCode_10_02_82(IModule module, bool externalOccurrence)
        : base(module, "10 02 82", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The occurrenceNumber goes through unchanged, even for external occurrences.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_82(
                messages,
                occurrenceNumber,
                Module.Fields["FK10305"].FieldEdit(1),
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits());
    }
}
