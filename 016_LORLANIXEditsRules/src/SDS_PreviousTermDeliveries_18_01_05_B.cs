/*
 * Runs edit check "18 01 05b", which takes the birth date and the mother's medical record number
 * from the record element. It also takes five field edits, FK21902 through FK21906 in ascending
 * key order, and passes them all to the method for the fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data.Common;

namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Check - #18  01 05 B
/// </summary>
public class SDS_PreviousTermDeliveries_18_01_05_B : cEdit
{
    /// <summary>
    /// The base class receives the code "18 01 05b" for this check.
    /// </summary>
    public SDS_PreviousTermDeliveries_18_01_05_B(IModule module, bool externalOccurrence) : base(module, "18 01 05b", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The birth date is passed before the record number. FK21902 leads the field edits, and
        // FK21903 through FK21906 follow. The arguments are positional, so any change in order
        // would mismatch the target's parameters. A null factory result skips the check and adds
        // no message.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_05_B(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
            Module.ModuleElement.RecordElement[eRecordSettingKey.MothersMedicalRecordNumber],
            Module.Fields["FK21902"].FieldEdit(),
            Module.Fields["FK21903"].FieldEdit(),
            Module.Fields["FK21904"].FieldEdit(),
            Module.Fields["FK21905"].FieldEdit(),
            Module.Fields["FK21906"].FieldEdit());
    }
}
