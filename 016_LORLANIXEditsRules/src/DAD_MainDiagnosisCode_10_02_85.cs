/*
 * Edit "10 02 85" passes the FieldEdit(1) of FK11104 and of FK10305 to MainDiagnosisCode_10_02_85
 * on the fiscal year's rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_MainDiagnosisCode_10_02_85 : cEdit {
    public DAD_MainDiagnosisCode_10_02_85(IModule module, bool externalOccurrence)
        : base(module, "10 02 85", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        if (ExternalOccurrence) occurrenceNumber = 0;

        // If Create returns null for this fiscal year, nothing runs and no message is added.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            MainDiagnosisCode_10_02_85(
                messages,
                Module.Fields["FK11104"].FieldEdit(1),
                Module.Fields["FK10305"].FieldEdit(1));
    }
}
