/*
 * Edit "10 02 59C" is registered with an upper-case suffix. It passes the occurrence number, all
 * edits of FK11104 and FK11105, and the FieldEdit(1) of FK11104 to the fiscal year's rule object.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_59 : cEdit {
    public DAD_DiagnosisCode_10_02_59(IModule module, bool externalOccurrence)
        : base(module, "10 02 59C", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // There is no external reset here, so the caller's occurrenceNumber reaches the rule as
        // given.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_59(
                messages,
                occurrenceNumber,
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK11105"].FieldEdits(),
                Module.Fields["FK11104"].FieldEdit(1));
    }
}
