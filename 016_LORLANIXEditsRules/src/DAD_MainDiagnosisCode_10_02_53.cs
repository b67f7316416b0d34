/*
 * Edit "10 02 53a" sends the fiscal year's rule object the record's BFI setting as an integer,
 * plus the FieldEdit(1) of FK11104 and FK10305.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;
public class DAD_MainDiagnosisCode_10_02_53 : cEdit {
    public DAD_MainDiagnosisCode_10_02_53(IModule module, bool externalOccurrence)
        : base(module, "10 02 53a", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        if (ExternalOccurrence) occurrenceNumber = 0;

        // The BFI value is converted by cCommonMethods.ParseInteger before the call. If Create
        // returns null, the parse and the field lookups are skipped.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            MainDiagnosisCode_10_02_53(
                messages,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.BFI]),
                Module.Fields["FK11104"].FieldEdit(1),
                Module.Fields["FK10305"].FieldEdit(1));
    }
}
