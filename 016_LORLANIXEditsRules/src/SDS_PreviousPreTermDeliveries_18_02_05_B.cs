/*
 * Runs edit check "18 02 05b", which takes the birth date and the mother's medical record number
 * from the record element. It also takes five field edits, FK21903 first and then FK21902,
 * FK21904, FK21905 and FK21906, and passes them all to the method for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Check - #18  02 05 B
/// </summary>
public class SDS_PreviousPreTermDeliveries_18_02_05_B : cEdit
{
    /// <summary>
    /// The base class receives the code "18 02 05b" for this check.
    /// </summary>
    public SDS_PreviousPreTermDeliveries_18_02_05_B(IModule module, bool externalOccurrence) : base(module, "18 02 05b", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The birth date is passed before the record number, and FK21903 leads the field edits,
        // with the others in ascending key order. The arguments are positional, so this order must
        // be kept. A null factory result skips the call and adds no message.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_05_B(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
            Module.ModuleElement.RecordElement[eRecordSettingKey.MothersMedicalRecordNumber],
            Module.Fields["FK21903"].FieldEdit(),
            Module.Fields["FK21902"].FieldEdit(),
            Module.Fields["FK21904"].FieldEdit(),
            Module.Fields["FK21905"].FieldEdit(),
            Module.Fields["FK21906"].FieldEdit());
    }
}
