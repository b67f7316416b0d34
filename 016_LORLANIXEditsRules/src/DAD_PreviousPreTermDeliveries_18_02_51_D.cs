#nullable disable

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 02 51d SVC, a validation of dates entered in the provider flow. The edit ensures
/// that the date entered after the year selected in the Number of Previous PreTerm Deliveries field is
/// NOT equal to four years prior to the current date.
/// </summary>
public class DAD_PreviousPreTermDeliveries_18_02_51_D(IModule module, bool externalOccurrence = false) : cEdit(module, "18 02 51d", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the date entered after the year selected in the Number of
    /// Previous PreTerm Deliveries field is NOT equal to four years prior to the current date.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // This is the fourth variant of 18 02 51. It passes the ParseInteger secondary-edit lock
        // and the FK11903 field, the same as a, b and c, with only the checker method changed. If
        // no checker exists for the fiscal year, the edit is skipped silently. Only the first
        // occurrence of the field is checked.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_51_D(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesSecondaryEdit]), Module.Fields["FK11903"].FieldEdit(1));
    }
    #endregion Overridden methods
}
