#nullable disable

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 01 51a SVC, a validation of dates entered in the provider flow. The edit ensures
/// that the date entered after the year selected in the Number of Previous Term Deliveries field is NOT
/// equal to one year prior to the current date.
/// </summary>
public class DAD_PreviousTermDeliveries_18_01_51_A(IModule module, bool externalOccurrence = false):cEdit(module, "18 01 51a", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the date entered after the year selected in the Number of
    /// Previous Term Deliveries field is NOT equal to one year prior to the current date.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Unlike the date-entry edits, this passes the secondary-edit lock setting converted
        // through ParseInteger rather than the raw setting, so the checker receives an integer.
        // The a, b, c and d variants of 18 01 51 differ only in the checker method they call. A
        // fiscal year with no checker skips the edit.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_51_A(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesSecondaryEdit]), Module.Fields["FK11902"].FieldEdit(1));
    }
    #endregion Overridden methods
}
