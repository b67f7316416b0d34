/*
 * Runs edit check "18 03 05e" by sending the FK21904 field edit and the mother's medical record
 * number to the method chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data.Common;

namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Check - #18  03 05 E
/// </summary>
public class SDS_PreviousSpontaneousAbortions_18_03_05_E : cEdit
{
    /// <summary>
    /// "18 03 05e" is given to the base class as the code for this check.
    /// </summary>
    public SDS_PreviousSpontaneousAbortions_18_03_05_E(IModule module, bool externalOccurrence) : base(module, "18 03 05e", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // When there is no method object for the fiscal year, the ?. operator skips the call and
        // no message is written.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_18_03_05_E(
        messages,
        Module.ModuleElement.RecordElement[eRecordSettingKey.MothersMedicalRecordNumber],
        Module.Fields["FK21904"].FieldEdit());
    }
}
