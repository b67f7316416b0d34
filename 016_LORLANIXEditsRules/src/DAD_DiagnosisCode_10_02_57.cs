/*
 * Edit "10 02 57" passes the occurrence number to the fiscal year's rule object, together with
 * FK11104 in two forms: its FieldEdit(1) and all of its edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_57 : cEdit {
    public DAD_DiagnosisCode_10_02_57(IModule module, bool externalOccurrence)
        : base(module, "10 02 57", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The occurrenceNumber goes through unchanged, even when ExternalOccurrence is true.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_57(
                messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdit(1),
                Module.Fields["FK11104"].FieldEdits());
    }
}
