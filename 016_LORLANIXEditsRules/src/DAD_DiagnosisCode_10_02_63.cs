/*
 * Edit "10 02 63" passes the occurrence number, all edits of FK11104 and FK11105, and the
 * FieldEdit(1) of FK10405 to the fiscal year's rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_63 : cEdit {
    /// <summary>
    /// The externalOccurrence argument defaults to false, so callers may omit it.
    /// </summary>
    public DAD_DiagnosisCode_10_02_63(IModule module, bool externalOccurrence = false)
        : base(module, "10 02 63", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // External occurrences are passed on as 0.
        if (ExternalOccurrence) occurrenceNumber = 0;

        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_63(
                messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits(),
                Module.Fields["FK10405"].FieldEdit(1));
    }
}
