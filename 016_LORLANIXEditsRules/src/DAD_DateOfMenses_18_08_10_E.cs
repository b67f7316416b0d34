#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 08 10e SVC, a validation of dates entered in the single entry flow. The edit ensures
/// that the date entered in the Date of Menses field is NOT greater than the current date.
/// </summary>
public class DAD_DateOfMenses_18_08_10_E(IModule module, bool externalOccurrence = false): cEdit(module, "18 08 10e", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the date entered in the Date of Menses field is NOT
    /// greater than the current date.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // This reads the field keyed FK11910 and the raw date-entry lock setting. If the factory
        // has no checker for the fiscal year, the edit is skipped and no message is produced. Only
        // the first occurrence of the field is passed to the checker.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateOfMenses_18_08_10_E(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11910"].FieldEdit(1));
    }
    #endregion Overridden methods
}
