/*
 * Runs edit check "18 04 05d" by passing the mother's medical record number and five field edits
 * to the method for the fiscal year: FK21905, then FK21902, FK21903 and FK21904, and last FK21907.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data.Common;

namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Check - #18  04 05 D
/// </summary>
public class SDS_PreviousTherapeuticAbortions_18_04_05_D : cEdit
{
    /// <summary>
    /// The base class receives "18 04 05d" as this check's code.
    /// </summary>
    public SDS_PreviousTherapeuticAbortions_18_04_05_D(IModule module, bool externalOccurrence) : base(module, "18 04 05d", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // FK21905 leads, FK21902 through FK21904 follow in ascending order, and FK21907 comes
        // last. The target takes them by position. A null factory result means nothing is checked.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_18_04_05_D(
        messages,
        Module.ModuleElement.RecordElement[eRecordSettingKey.MothersMedicalRecordNumber],
        Module.Fields["FK21905"].FieldEdit(),
        Module.Fields["FK21902"].FieldEdit(),
        Module.Fields["FK21903"].FieldEdit(),
        Module.Fields["FK21904"].FieldEdit(),
        Module.Fields["FK21907"].FieldEdit());
    }
}
