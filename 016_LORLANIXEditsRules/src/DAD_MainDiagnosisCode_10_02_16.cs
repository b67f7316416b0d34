/*
 * Edit "10 02 16" passes only the messages and the FieldEdit(1) of FK11104 to
 * MainDiagnosisCode_10_02_16 on the fiscal year's rule object.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules;
public class DAD_MainDiagnosisCode_10_02_16 : cEdit {
    public DAD_MainDiagnosisCode_10_02_16(IModule module, bool externalOccurrence)
        : base(module, "10 02 16", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The rule gets no occurrence number at all.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            MainDiagnosisCode_10_02_16(
                messages, 
                Module.Fields["FK11104"].FieldEdit(1));
    }
}
