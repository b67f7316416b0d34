/*
 * Edit "10 02 53b" is registered under that code even though the class name has no suffix. It
 * gives the fiscal year's rule object the occurrence number, the record's UFI setting as an
 * integer, all edits of FK11104 and the FieldEdit(1) of FK10306.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;
public class DAD_DiagnosisCode_10_02_53 : cEdit {
    public DAD_DiagnosisCode_10_02_53(IModule module, bool externalOccurrence)
        : base(module, "10 02 53b", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The occurrenceNumber is passed as received. This edit has no step that zeroes it for
        // external occurrences.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            DiagnosisCode_10_02_53(
                messages,
                occurrenceNumber,
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.UFI]),
                Module.Fields["FK11104"].FieldEdits(),
                Module.Fields["FK10306"].FieldEdit(1));
    }
}
