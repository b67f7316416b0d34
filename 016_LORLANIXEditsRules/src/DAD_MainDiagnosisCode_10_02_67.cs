/*
 * Edit "10 02 67" hands the FieldEdit(1) of FK11104 to MainDiagnosisCode_10_02_67 on the rule
 * object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_MainDiagnosisCode_10_02_67 : cEdit {
    public DAD_MainDiagnosisCode_10_02_67(IModule module, bool externalOccurrence)
        : base(module, "10 02 67", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        if (ExternalOccurrence) occurrenceNumber = 0;

        // Only the messages and that single edit are passed; no occurrence number reaches the
        // rule.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            MainDiagnosisCode_10_02_67(
                messages,
                Module.Fields["FK11104"].FieldEdit(1));
    }
}
