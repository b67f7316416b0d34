#nullable disable

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides edit 18 01 51c SVC, a validation of dates entered in the provider flow. The edit ensures
/// that the date entered after the year selected in the Number of Previous Term Deliveries field is
/// NOT equal to three years prior to the current date.
/// </summary>
public class DAD_PreviousTermDeliveries_18_01_51_C(IModule module, bool externalOccurrence = false):cEdit(module, "18 01 51c", externalOccurrence)
{
    #region Overridden methods
    /// <summary>
    /// This method checks to ensure that the date entered after the year selected in the Number of
    /// Previous Term Deliveries field is NOT equal to three years prior to the current date.
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    /// <param name="messages"></param>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The secondary-edit lock is converted with ParseInteger before the call, and the checker
        // receives the integer form. The arguments are identical to the other 18 01 51 variants,
        // so the method name alone selects the rule. An unsupported fiscal year skips the edit
        // silently, and only occurrence 1 is read.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_51_C(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.Lock18SeriesSecondaryEdit]), Module.Fields["FK11902"].FieldEdit(1));
    }
    #endregion Overridden methods
}
