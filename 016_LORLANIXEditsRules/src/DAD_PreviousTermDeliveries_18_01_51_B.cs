#nullable disable

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 01 51b SVC, a validation of dates entered in the provider flow. The edit ensures
/// that the date entered after the year selected in the Number of Previous Term Deliveries field is NOT
/// equal to two years prior to the current date.
/// </summary>
public class DAD_PreviousTermDeliveries_18_01_51_B(IModule module, bool externalOccurrence = false):cEdit(module, "18 01 51b", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the date entered after the year selected in the Number of
    /// Previous Term Deliveries field is NOT equal to two years prior to the current date.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // This passes the same integer secondary-edit lock and the same FK11902 field as variants
        // a, c and d, and only the checker method changes. When the factory returns null for the
        // fiscal year, no message is added. Only occurrence 1 of the field is read by this edit.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_51_B(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesSecondaryEdit]), Module.Fields["FK11902"].FieldEdit(1));
    }
    #endregion Overridden methods
}
