#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 02 05f SVC, validation of dates entered in the provider flow. The edit ensures
/// that the date entered after the year selected in the Number of Previous PreTerm Deliveries field is
/// NOT greater than the current date.
/// </summary>
public class DAD_PreviousPreTermDeliveries_18_02_05_F(IModule module, bool externalOccurrence):cEdit(module, "18 02 05f", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the date entered after the year selected in the Number of
    /// Previous PreTerm Deliveries field is NOT greater than the current date.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Here the field under test, FK11903, comes first, then FK11902, FK11904, FK11905 and
        // FK11906. The checker receives the values by position, so swapping the first argument
        // would validate the wrong field's date. When the factory returns null for the fiscal
        // year, no message is added. Only occurrence 1 of each field is read.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_05_F(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11903"].FieldEdit(1), Module.Fields["FK11902"].FieldEdit(1), Module.Fields["FK11904"].FieldEdit(1), Module.Fields["FK11905"].FieldEdit(1), Module.Fields["FK11906"].FieldEdit(1));
    }
    #endregion Overridden methods
}
