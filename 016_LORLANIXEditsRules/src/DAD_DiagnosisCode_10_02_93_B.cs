/*
 * Edit "10 02 93b" passes the occurrence number and all edits of FK11104 and FK11105 to
 * DiagnosisCode_10_02_93_B on the fiscal year's rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_93_B : cEdit {
    public DAD_DiagnosisCode_10_02_93_B(IModule module, bool externalOccurrence)
        : base(module, "10 02 93b", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The inputs match those of edits 93a, 93c and 93d, and occurrenceNumber goes through
        // unchanged.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_93_B(
                messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits());
    }
}
