/*
 * Edit "10 02 54" passes the occurrence number, all edits of FK11104 and the FieldEdit(1) of
 * FK10305 to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_54 : cEdit {
    public DAD_DiagnosisCode_10_02_54(IModule module, bool externalOccurrence)
        : base(module, "10 02 54", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The occurrenceNumber is forwarded unchanged, even when ExternalOccurrence is true.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_54(
                messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK10305"].FieldEdit(1));
    }
}
