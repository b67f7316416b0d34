/*
 * Runs edit check "18 08 10d" by passing the mother's medical record number and the FK21910 field
 * edit to the method for the fiscal year. The same field is also checked by "18 08 10e".
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data.Common;


namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Check - #18  08 10 D
/// </summary>
public class SDS_DateOfMenses_18_08_10_D : cEdit
{
    /// <summary>
    /// "18 08 10d" is the code this check registers with the base class.
    /// </summary>
    public SDS_DateOfMenses_18_08_10_D(IModule module, bool externalOccurrence) : base(module, "18 08 10d", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The factory is called again on every validation with the current fiscal year. If it
        // returns null, the ?. operator skips the call and no message is written.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateOfMenses_18_08_10_D(
        messages,
        Module.ModuleElement.RecordElement[eRecordSettingKey.MothersMedicalRecordNumber],
        Module.Fields["FK21910"].FieldEdit());
    }
}
