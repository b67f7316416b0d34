/*
 * Edit "10 02 93a" passes the occurrence number and all edits of FK11104 and FK11105 to
 * DiagnosisCode_10_02_93_A on the fiscal year's rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_93_A : cEdit {
    public DAD_DiagnosisCode_10_02_93_A(IModule module, bool externalOccurrence)
        : base(module, "10 02 93a", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // Edits 93b, 93c and 93d take the same inputs and differ only in the method called.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_93_A(
                messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits());
    }
}
