/*
 * Runs edit check "18 09 10c", which reads the same inputs as check 18 09 05b: the mother's
 * medical record number and the FK21911 field edit. A different method on the object for that
 * fiscal year handles them.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data.Common;

namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Check - #18  09 10 C
/// </summary>
public class SDS_Breastfeeding_18_09_10_C : cEdit
{
    /// <summary>
    /// The base class receives the code "18 09 10c", which tells this check apart from its sibling
    /// checks.
    /// </summary>
    public SDS_Breastfeeding_18_09_10_C(IModule module, bool externalOccurrence) : base(module, "18 09 10c", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null factory result for the fiscal year stops the check before it runs. Otherwise the
        // messages go first, then the record number, then the FK21911 field edit.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Breastfeeding_18_09_10_C(
        messages,
        Module.ModuleElement.RecordElement[eRecordSettingKey.MothersMedicalRecordNumber],
        Module.Fields["FK21911"].FieldEdit());
    }
}
