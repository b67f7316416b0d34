/*
 * Edit "10 02 64" passes the occurrence number, all edits of FK11104 and FK11105, and the
 * FieldEdit(1) of FK11104 to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_64 : cEdit {
    public DAD_DiagnosisCode_10_02_64(IModule module, bool externalOccurrence)
        : base(module, "10 02 64", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The occurrenceNumber is forwarded as received, with no zeroing for external occurrences.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_64(
                messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits(),
                Module.Fields["FK11104"].FieldEdit(1));
    }
}
