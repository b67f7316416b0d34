/*
 * Runs edit check "18 08 05", which needs two fields, FK21910 and FK20302, along with the mother's
 * medical record number. All of them go to the method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data.Common;

namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Check - #18  08 05
/// </summary>
public class SDS_DateOfMenses_18_08_05 : cEdit
{
    /// <summary>
    /// The base class is given the code "18 08 05" for this check.
    /// </summary>
    public SDS_DateOfMenses_18_08_05(IModule module, bool externalOccurrence) : base(module, "18 08 05", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // FK21910 is passed before FK20302. Swapping them would send each value to the other
        // parameter. A null factory result means the check does not run.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateOfMenses_18_08_05(
        messages,
        Module.ModuleElement.RecordElement[eRecordSettingKey.MothersMedicalRecordNumber],
        Module.Fields["FK21910"].FieldEdit(),
        Module.Fields["FK20302"].FieldEdit());
    }
}
