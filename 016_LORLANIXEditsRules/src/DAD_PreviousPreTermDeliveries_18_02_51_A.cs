#nullable disable

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 02 51a SVC, a validation of dates entered in the provider flow. The edit ensures
/// that the date entered after the year selected in the Number of Previous PreTerm Deliveries field is
/// NOT equal to one year prior to the current date.
/// </summary>
public class DAD_PreviousPreTermDeliveries_18_02_51_A(IModule module, bool externalOccurrence = false) : cEdit(module, "18 02 51a", externalOccurrence)
{
    #region Overridden methods    
    /// <summary>
    /// This method checks to ensure that the date entered after the year selected in the Number of
    /// Previous PreTerm Deliveries field is NOT equal to one year prior to the current date.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // This passes the secondary-edit lock converted with ParseInteger rather than the raw
        // date-entry lock, together with the FK11903 field. The a through d variants of 18 02 51
        // share these arguments and differ only in the checker method. A fiscal year without a
        // checker skips the edit. Only occurrence 1 is read.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_51_A(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesSecondaryEdit]), Module.Fields["FK11903"].FieldEdit(1));
    }
    #endregion Overridden methods
}
