/*
 * Edit "10 02 52a" sends the occurrence number, all edits of FK11104 and the FieldEdit(1) of
 * FK10106 to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_52_A : cEdit {
    public DAD_DiagnosisCode_10_02_52_A(IModule module, bool externalOccurrence)
        : base(module, "10 02 52a", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // When ExternalOccurrence is set, the rule sees occurrence 0 instead of the caller's
        // number.
        if (ExternalOccurrence) occurrenceNumber = 0;

        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_52_A(
                messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK10106"].FieldEdit(1));
    }
}
