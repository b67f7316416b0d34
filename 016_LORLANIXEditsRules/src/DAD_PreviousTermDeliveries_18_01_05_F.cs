#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 01 05f SVC, validation of dates entered in the provider flow. The edit ensures
/// that the date entered after the year selected in the Number of Previous Term Deliveries field is NOT
/// greater than the current date.
/// </summary>
public class DAD_PreviousTermDeliveries_18_01_05_F(IModule module, bool externalOccurrence):cEdit(module, "18 01 05f", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the date entered after the year selected in the Number of Previous
    /// Term Deliveries field is NOT greater than the current date.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The field being edited, FK11902, goes first, followed by the other four fields in
        // ascending key order. The provider-flow edits for 18 02 through 18 05 reuse this shape,
        // always putting their own field first. Keep that order so the checker can tell which
        // field is under test. An unsupported fiscal year skips the edit.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_05_F(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11902"].FieldEdit(1), Module.Fields["FK11903"].FieldEdit(1), Module.Fields["FK11904"].FieldEdit(1), Module.Fields["FK11905"].FieldEdit(1), Module.Fields["FK11906"].FieldEdit(1));
    }
    #endregion Overridden methods
}
