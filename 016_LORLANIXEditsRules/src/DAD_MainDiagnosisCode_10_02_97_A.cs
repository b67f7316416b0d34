/*
 * Edit "10 02 97a" passes the FieldEdit(1) of FK11104 and FK11309 to MainDiagnosisCode_10_02_97_A
 * on the fiscal year's rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_MainDiagnosisCode_10_02_97_A : cEdit {
    public DAD_MainDiagnosisCode_10_02_97_A(IModule module, bool externalOccurrence)
        : base(module, "10 02 97a", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        if (ExternalOccurrence) occurrenceNumber = 0;

        // This takes the same inputs as edit 10 02 97b; only the method called differs.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            MainDiagnosisCode_10_02_97_A(
                messages,
                Module.Fields["FK11104"].FieldEdit(1),
                Module.Fields["FK11309"].FieldEdit(1));
    }
}
