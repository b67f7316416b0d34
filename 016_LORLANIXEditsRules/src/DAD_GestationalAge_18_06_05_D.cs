#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edit 18 06 05d. It hands the checker the field keyed FK11907 first, followed by FK11902 through
/// FK11905, so that the checker's date can be compared against those other fields. Keep this order,
/// because the checker receives the values by position.
/// </summary>
public class DAD_GestationalAge_18_06_05_D(IModule module, bool externalOccurrence):cEdit(module, "18 06 05d", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the date entered in the Abortion Dates fields is NOT greater than the current date.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // When the factory has no checker for the record's fiscal year, the null-conditional call
        // skips the edit and adds no message. Only the first occurrence of each field is read.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_18_06_05_D(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11907"].FieldEdit(1), Module.Fields["FK11902"].FieldEdit(1), Module.Fields["FK11903"].FieldEdit(1), Module.Fields["FK11904"].FieldEdit(1), Module.Fields["FK11905"].FieldEdit(1));
    }
    #endregion Overridden methods
}
