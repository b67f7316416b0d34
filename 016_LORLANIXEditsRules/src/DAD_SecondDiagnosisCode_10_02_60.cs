/*
 * Edit "10 02 60" sends the record's BirthDate setting as it is, FK11104's FieldEdit(2) and
 * FK10405's FieldEdit(1) to the fiscal year's rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_SecondDiagnosisCode_10_02_60 : cEdit {
    /// <summary>
    /// The externalOccurrence argument defaults to false.
    /// </summary>
    public DAD_SecondDiagnosisCode_10_02_60(IModule module, bool externalOccurrence = false)
        : base(module, "10 02 60", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        if (ExternalOccurrence) occurrenceNumber = 0;

        // FK11104 is read with argument 2 here, unlike the argument 1 used by the main-diagnosis
        // edits.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            SecondDiagnosisCode_10_02_60(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
                Module.Fields["FK11104"].FieldEdit(2),
                Module.Fields["FK10405"].FieldEdit(1));
    }
}
