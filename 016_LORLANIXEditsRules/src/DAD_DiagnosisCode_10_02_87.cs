/*
 * Edit "10 02 87" gives the fiscal year's rule object all edits of FK11104 and FK11105 and the
 * FieldEdit(1) of FK10305, with no occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_87 : cEdit {
    public DAD_DiagnosisCode_10_02_87(IModule module, bool externalOccurrence)
        : base(module, "10 02 87", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        if (ExternalOccurrence) occurrenceNumber = 0;

        // If Create returns null for the fiscal year, the call and its field lookups are skipped,
        // so no message is produced.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_87(
                messages,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits(),
                Module.Fields["FK10305"].FieldEdit(1));
    }
}
