/*
 * Edit "10 02 84" forwards the occurrence number and all edits of FK11104 and FK11105 to
 * DiagnosisCode_10_02_84 on the fiscal year's rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_84 : cEdit {
    public DAD_DiagnosisCode_10_02_84(IModule module, bool externalOccurrence)
        : base(module, "10 02 84", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // When ExternalOccurrence is true, the rule sees occurrence 0.
        if (ExternalOccurrence) occurrenceNumber = 0;

        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_84(
                messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits());
    }
}
