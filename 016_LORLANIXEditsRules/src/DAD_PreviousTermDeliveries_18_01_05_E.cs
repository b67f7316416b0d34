#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 01 05e SVC, a validation of dates entered in the single entry flow. The edit ensures
/// that the date entered after the year selected in the Number of Previous Term Deliveries field is NOT
/// greater than the current date.
/// </summary>
public class DAD_PreviousTermDeliveries_18_01_05_E(IModule module, bool externalOccurrence) : cEdit(module, "18 01 05e", externalOccurrence)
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
        // This passes only the field keyed FK11902, together with the raw lock setting. When no
        // checker exists for the fiscal year, the null-conditional call does nothing and the edit
        // raises no message. Only occurrence 1 is read, so any other occurrences of the field are
        // never checked by this edit.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_05_E(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11902"].FieldEdit(1));
    }
    #endregion Overridden methods
}
