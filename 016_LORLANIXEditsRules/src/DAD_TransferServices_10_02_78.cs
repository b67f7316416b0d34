/*
 * Edit "10 02 78" passes the occurrence number, the record's CareType setting, the FieldEdit(1) of
 * FK12706 and all edits of FK10903 to the fiscal year's rule object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
public class DAD_TransferServices_10_02_78 : cEdit {
    /// <summary>
    /// The externalOccurrence argument defaults to false.
    /// </summary>
    public DAD_TransferServices_10_02_78(IModule module, bool externalOccurrence = false)
        : base(module, "10 02 78", externalOccurrence) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The occurrenceNumber is forwarded unchanged, even for external occurrences.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            TransferServices_10_02_78(
                messages,
                occurrenceNumber,
                Module.ModuleElement.RecordElement[eRecordSettingKey.CareType],
                Module.Fields["FK12706"].FieldEdit(1),
                Module.Fields["FK10903"].FieldEdits());
    }
}
