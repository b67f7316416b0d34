/*
 * Runs edit check "18 01 05d" by passing the mother's medical record number and five field edits
 * to the method for the fiscal year: FK21902 through FK21905 in ascending order, then FK21907.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data.Common;

namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Check - #18  01 05 D
/// </summary>
public class SDS_PreviousTermDeliveries_18_01_05_D : cEdit
{
    /// <summary>
    /// The base class receives "18 01 05d" as this check's code.
    /// </summary>
    public SDS_PreviousTermDeliveries_18_01_05_D(IModule module, bool externalOccurrence) : base(module, "18 01 05d", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // FK21902 leads, FK21903 through FK21905 follow, and FK21907 comes last. The target method
        // takes them by position. A null factory result for the fiscal year skips the check.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_05_D(
        messages,
        Module.ModuleElement.RecordElement[eRecordSettingKey.MothersMedicalRecordNumber],
        Module.Fields["FK21902"].FieldEdit(),
        Module.Fields["FK21903"].FieldEdit(),
        Module.Fields["FK21904"].FieldEdit(),
        Module.Fields["FK21905"].FieldEdit(),
        Module.Fields["FK21907"].FieldEdit());
    }
}
