/*
 * Runs edit check "18 09 05b" by passing the mother's medical record number and the FK21911 field
 * edit to the method for the record's fiscal year, which writes any finding into the messages it
 * is given.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data.Common;

namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Check - #18  09 05 B
/// </summary>
public class SDS_Breastfeeding_18_09_05_B : cEdit
{
    /// <summary>
    /// The base class receives the fixed code "18 09 05b" that identifies this check.
    /// </summary>
    public SDS_Breastfeeding_18_09_05_B(IModule module, bool externalOccurrence) : base(module, "18 09 05b", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // If the factory returns null for this fiscal year, the ?. operator skips the call and no
        // message is added. The arguments are positional, so their order must match the target
        // method.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Breastfeeding_18_09_05_B(
        messages,
        Module.ModuleElement.RecordElement[eRecordSettingKey.MothersMedicalRecordNumber],
        Module.Fields["FK21911"].FieldEdit());
    }
}
