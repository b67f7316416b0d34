#nullable disable

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 09 10d SVC, a validation of dates entered in the single entry flow. The edit ensures
/// that the date entered in the Date of Breastfeeding field is NOT greater than the current date.
/// </summary>
public class DAD_Breastfeeding_18_09_10_D(IModule module, bool externalOccurrence):cEdit(module, "18 09 10d", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the date entered in the Date of Breastfeeding
    /// field is NOT greater than the current date.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // This reads the field keyed FK11911 and the raw date-entry lock setting. The
        // null-conditional call means a fiscal year without a checker adds no message. Only
        // occurrence 1 of the field is examined.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Breastfeeding_18_09_10_D(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesDateEditEntry], Module.Fields["FK11911"].FieldEdit(1));
    }
    #endregion Overridden methods
}
