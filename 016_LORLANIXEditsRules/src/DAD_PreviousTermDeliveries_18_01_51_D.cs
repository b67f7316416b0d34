#nullable disable

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 01 51d SVC, a validation of dates entered in the provider flow. The edit ensures
/// that the date entered after the year selected in the Number of Previous Term Deliveries field is
/// NOT equal to four years prior to the current date.
/// </summary>
public class DAD_PreviousTermDeliveries_18_01_51_D(IModule module, bool externalOccurrence = false):cEdit(module, "18 01 51d", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the date entered after the year selected in the Number of
    /// Previous Term Deliveries field is NOT equal to four years prior to the current date.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // This is the fourth variant of 18 01 51. It passes the same ParseInteger secondary-edit
        // lock and the same FK11902 field, and only the checker method differs. If the factory
        // yields no checker for the fiscal year, the null-conditional call adds no message. Only
        // the first occurrence of the field is checked.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_51_D(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesSecondaryEdit]), Module.Fields["FK11902"].FieldEdit(1));
    }
    #endregion Overridden methods
}
