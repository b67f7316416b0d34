/*
 * Runs edit check "18 02 05d" by passing the mother's medical record number and five field edits
 * to the method for the fiscal year: FK21903, then FK21902, FK21904 and FK21905, and last FK21907.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data.Common;

namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Check - #18  02 05 D
/// </summary>
public class SDS_PreviousPreTermDeliveries_18_02_05_D : cEdit
{
    /// <summary>
    /// The base class receives "18 02 05d" as this check's code.
    /// </summary>
    public SDS_PreviousPreTermDeliveries_18_02_05_D(IModule module, bool externalOccurrence) : base(module, "18 02 05d", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // FK21903 comes first, the other three keys from FK21902 to FK21905 follow in ascending
        // order, and FK21907 comes last. The target takes these by position. A null factory result
        // skips the check.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_05_D(
        messages,
        Module.ModuleElement.RecordElement[eRecordSettingKey.MothersMedicalRecordNumber],
        Module.Fields["FK21903"].FieldEdit(),
        Module.Fields["FK21902"].FieldEdit(),
        Module.Fields["FK21904"].FieldEdit(),
        Module.Fields["FK21905"].FieldEdit(),
        Module.Fields["FK21907"].FieldEdit());
    }
}
