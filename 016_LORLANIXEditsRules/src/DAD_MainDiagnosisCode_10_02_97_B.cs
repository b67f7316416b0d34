/*
 * Edit "10 02 97b" passes the FieldEdit(1) of FK11104 and FK11309 to MainDiagnosisCode_10_02_97_B
 * on the fiscal year's rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_MainDiagnosisCode_10_02_97_B : cEdit {
    public DAD_MainDiagnosisCode_10_02_97_B(IModule module, bool externalOccurrence)
        : base(module, "10 02 97b", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        if (ExternalOccurrence) occurrenceNumber = 0;

        // This takes the same inputs as edit 10 02 97a, so a change to the field list here needs
        // the matching change there.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            MainDiagnosisCode_10_02_97_B(
                messages,
                Module.Fields["FK11104"].FieldEdit(1),
                Module.Fields["FK11309"].FieldEdit(1));
    }
}
