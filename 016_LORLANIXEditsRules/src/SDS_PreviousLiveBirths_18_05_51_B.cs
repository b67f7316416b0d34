/*
 * Runs edit check "18 05 51b" by passing the FK21906 field edit and the mother's medical record
 * number to the method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data.Common;

namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Check - #18  05 51 B
/// </summary>
public class SDS_PreviousLiveBirths_18_05_51_B : cEdit
{
    /// <summary>
    /// "18 05 51b" is passed to the base class as this check's code.
    /// </summary>
    public SDS_PreviousLiveBirths_18_05_51_B(IModule module, bool externalOccurrence) : base(module, "18 05 51b", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // If no method object exists for the fiscal year, the ?. operator skips the call and the
        // messages are left as they were.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousLiveBirths_18_05_51_B(
        messages,
        Module.ModuleElement.RecordElement[eRecordSettingKey.MothersMedicalRecordNumber],
        Module.Fields["FK21906"].FieldEdit());
    }
}
