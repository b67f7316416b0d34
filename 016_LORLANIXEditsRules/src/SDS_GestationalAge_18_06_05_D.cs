/*
 * Runs edit check "18 06 05d" by passing the FK21907 field edit, followed by the edits for FK21902
 * through FK21905, to the method for the fiscal year. The mother's medical record number is also
 * passed.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data.Common;

namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Check - #18  06 05 D
/// </summary>
public class SDS_GestationalAge_18_06_05_D : cEdit
{
    /// <summary>
    /// "18 06 05d" is the code given to the base class.
    /// </summary>
    public SDS_GestationalAge_18_06_05_D(IModule module, bool externalOccurrence) : base(module, "18 06 05d", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // FK21907 comes first and the other four follow in ascending key order. The target method
        // takes them by position, so reordering would mismatch the parameters. A null factory
        // result skips the check.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_18_06_05_D(
        messages,
        Module.ModuleElement.RecordElement[eRecordSettingKey.MothersMedicalRecordNumber],
        Module.Fields["FK21907"].FieldEdit(),
        Module.Fields["FK21902"].FieldEdit(),
        Module.Fields["FK21903"].FieldEdit(),
        Module.Fields["FK21904"].FieldEdit(),
        Module.Fields["FK21905"].FieldEdit());
    }
}
