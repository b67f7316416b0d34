/*
 * Edit "10 02 91" sends the occurrence number and all edits of FK11104 and FK11105 to
 * DiagnosisCode_10_02_91 on the fiscal year's rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_91 : cEdit {
    public DAD_DiagnosisCode_10_02_91(IModule module, bool externalOccurrence)
        : base(module, "10 02 91", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The occurrenceNumber goes through as received, even when ExternalOccurrence is set.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_91(
                messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits());
    }
}
