/*
 * Runs edit check "18 08 16" by handing two field edits, FK21910 and FK21907, plus the mother's
 * medical record number, to the method for the fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data.Common;

namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Check - #18  08 16
/// </summary>
public class SDS_DateOfMenses_18_08_16 : cEdit
{
    /// <summary>
    /// "18 08 16" is passed to the base class as this check's identifying code.
    /// </summary>
    public SDS_DateOfMenses_18_08_16(IModule module, bool externalOccurrence) : base(module, "18 08 16", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The target method takes FK21910 before FK21907, so the order of these arguments must be
        // kept. A null factory result skips the check entirely.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateOfMenses_18_08_16(
        messages,
        Module.ModuleElement.RecordElement[eRecordSettingKey.MothersMedicalRecordNumber],
        Module.Fields["FK21910"].FieldEdit(),
        Module.Fields["FK21907"].FieldEdit());
    }
}
